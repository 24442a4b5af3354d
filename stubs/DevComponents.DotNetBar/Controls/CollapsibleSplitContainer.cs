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

        // As in .NET (Mono's split container leaves both collapsed): at most one panel is
        // collapsed, so collapsing one shows the other.
        public new bool Panel1Collapsed
        {
            get { return base.Panel1Collapsed; }
            set { if (value) base.Panel2Collapsed = false; base.Panel1Collapsed = value; }
        }

        public new bool Panel2Collapsed
        {
            get { return base.Panel2Collapsed; }
            set { if (value) base.Panel1Collapsed = false; base.Panel2Collapsed = value; }
        }
    }
}
