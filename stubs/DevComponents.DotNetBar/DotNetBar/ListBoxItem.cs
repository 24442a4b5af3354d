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
    }
}
