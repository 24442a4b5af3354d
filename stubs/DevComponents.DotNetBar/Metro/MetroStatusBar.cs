// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroStatusBar), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Status bar of items at the bottom of a form.</summary>
    public class MetroStatusBar : ItemControl
    {
        public MetroStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 22;
        }
    }
}
