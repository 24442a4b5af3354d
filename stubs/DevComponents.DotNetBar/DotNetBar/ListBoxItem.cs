// Stand-in for DevComponents DotNetBar (ListBoxItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Entry of a ListBoxAdv, optionally standing for a data item.</summary>
    public class ListBoxItem : BaseItem
    {
        private CheckState _CheckState;

        public ListBoxItem() { }

        public ListBoxItem(string text) { Text = text; }

        /// <summary>Data item the entry shows, when the list is bound.</summary>
        public object DataItem { get; internal set; }

        internal ListBoxAdv Owner { get; set; }

        public Image Image { get; set; }
        public string Symbol { get; set; } = "";
        public eSymbolSet SymbolSet { get; set; }
        public Color SymbolColor { get; set; } = Color.Empty;

        public CheckState CheckState
        {
            get { return _CheckState; }
            set
            {
                _CheckState = value;
                Owner?.Invalidate();
            }
        }

        public bool IsSelected { get { return Owner != null && Owner.SelectedItemVisual == this; } }
    }

    public delegate void ListBoxAdvItemCheckEventHandler(object sender, ListBoxAdvItemCheckEventArgs e);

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

    public delegate void DataItemVisualEventHandler(object sender, DataItemVisualEventArgs e);

    /// <summary>Data of the creation of the visual that shows a data item.</summary>
    public class DataItemVisualEventArgs : System.EventArgs
    {
        public DataItemVisualEventArgs(object visual, object dataItem)
        {
            Visual = visual;
            DataItem = dataItem;
        }

        public object Visual { get; }
        public object DataItem { get; }
    }
}
