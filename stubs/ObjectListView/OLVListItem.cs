// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>A row of an ObjectListView: the list view item that shows one model object.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object modelObject)
        {
            RowObject = modelObject;
        }

        public object RowObject { get; set; }

        /// <summary>Depth of the row in a TreeListView (0 for roots and flat lists).</summary>
        internal int Nivel { get; set; }
    }
}
