// Stand-in for DevComponents DotNetBar (SuperTabControlPanel), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Page of a tab control, shown while its tab is selected.</summary>
    public class SuperTabControlPanel : Panel
    {
        public SuperTabControlPanel()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>Tab that shows this panel.</summary>
        public SuperTabItem TabItem { get; set; }
    }
}
