// Stand-in for DevComponents DotNetBar (OfficeForm), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Form of the Office style.</summary>
    public class OfficeForm : Form
    {
    }
}
