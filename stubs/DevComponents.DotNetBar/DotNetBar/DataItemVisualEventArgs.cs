// Stand-in for DevComponents DotNetBar (DataItemVisualEventArgs), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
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
