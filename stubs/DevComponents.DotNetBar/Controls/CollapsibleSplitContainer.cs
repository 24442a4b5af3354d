// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.CollapsibleSplitContainer), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Split container; a double click on the splitter collapses the fixed (or first)
    /// panel and a second one restores it.</summary>
    public class CollapsibleSplitContainer : SplitContainer
    {
        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            if (FixedPanel == FixedPanel.Panel2) Panel2Collapsed = !Panel2Collapsed;
            else Panel1Collapsed = !Panel1Collapsed;
        }
    }
}
