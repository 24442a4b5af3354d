// Stand-in for DevComponents DotNetBar (ContextMenuBar), written from this program's callers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Holds popup items used as context menus: the sub items of the item given to a
    /// control open as its context menu.</summary>
    public class ContextMenuBar : Bar
    {
        private readonly Dictionary<Control, ButtonItem> _menus = new Dictionary<Control, ButtonItem>();

        public ContextMenuBar()
        {
            Visible = false;
        }

        /// <summary>Makes <paramref name="item"/>'s sub items the context menu of <paramref name="control"/>.</summary>
        public void SetContextMenuEx(Control control, ButtonItem item)
        {
            if (control == null) return;
            if (item == null)
            {
                _menus.Remove(control);
                control.ContextMenuStrip = null;
                return;
            }
            _menus[control] = item;
            var menu = new ContextMenuStrip();
            menu.Opening += (s, e) =>
            {
                ItemHost.ClearViews(menu.Items);
                ItemHost.AddViews(menu.Items, item.SubItems, true, null);
                e.Cancel = menu.Items.Count == 0;
            };
            control.ContextMenuStrip = menu;
        }
    }
}
