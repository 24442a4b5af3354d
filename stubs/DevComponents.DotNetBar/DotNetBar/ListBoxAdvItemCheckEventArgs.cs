// Stand-in for DevComponents DotNetBar (ListBoxAdvItemCheckEventArgs), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a change of an entry's check state; Cancel keeps the old state.</summary>
    public class ListBoxAdvItemCheckEventArgs : System.EventArgs
    {
        public ListBoxAdvItemCheckEventArgs(ListBoxItem item, CheckState newState)
        {
            Item = item;
            CheckState = newState;
        }

        public ListBoxItem Item { get; }
        public CheckState CheckState { get; }
        public bool Cancel { get; set; }
    }
}
