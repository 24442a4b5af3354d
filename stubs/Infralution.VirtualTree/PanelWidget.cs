// Stand-in for Infralution.VirtualTree, written from this program's callers.
namespace Infralution.Controls.VirtualTree {
    /// <summary>The area of the tree holding the header and the rows.</summary>
    public class PanelWidget : Widget {
        public PanelWidget(VirtualTree tree) : base(tree, null) { }

        public VirtualTree Tree => (VirtualTree)Control;
    }
}
