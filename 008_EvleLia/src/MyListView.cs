/*
 * List view that drops mouse button messages landing on no item or outside the client area, so
 * clicks on empty space never reach the base list handling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class MyListView : ListView
{
    protected override void WndProc(ref Message m)
    {
        if (m.Msg >= 0x0201 && m.Msg <= 0x0209) // Range of the Mouse Button Messages
        {
            // The low 16 bits of LParam hold x and the high bits hold y; for example, 0x00320014
            // gives the point (20, 50).
            Point cursorPosition = new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16);
            ListViewHitTestInfo hit = this.HitTest(cursorPosition);
            ListViewHitTestLocations[] removables = new ListViewHitTestLocations[]
            {
            ListViewHitTestLocations.None,
            ListViewHitTestLocations.BelowClientArea,
            ListViewHitTestLocations.RightOfClientArea,
            ListViewHitTestLocations.LeftOfClientArea,
            ListViewHitTestLocations.AboveClientArea
            };

            if (new List<ListViewHitTestLocations>(removables).Contains(hit.Location))
                return;
        }
        base.WndProc(ref m);
    }
}
