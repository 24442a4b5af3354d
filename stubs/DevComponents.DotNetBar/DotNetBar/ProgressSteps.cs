// Stand-in for DevComponents DotNetBar (ProgressSteps), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Row of steps, each showing how far it is done.</summary>
    public class ProgressSteps : ItemControl
    {
        public ProgressSteps()
        {
            Dock = DockStyle.Top;
            Height = 32;
        }
    }
}
