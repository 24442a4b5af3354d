// Stand-in for DevComponents DotNetBar (DataItemVisualEventHandler), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void DataItemVisualEventHandler(object sender, DataItemVisualEventArgs e);
}
