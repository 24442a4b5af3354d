// Stand-in for DevComponents DotNetBar (TabControlPanel), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Page of a TabControl, painted with its style.</summary>
    public class TabControlPanel : PanelEx
    {
        public TabControlPanel()
        {
            Dock = DockStyle.Fill;
        }

        public TabItem TabItem { get; set; }
    }
}
