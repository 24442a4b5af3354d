// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Drawing;

namespace Infralution.Controls.VirtualTree {
    /// <summary>The column header strip; paints its background and then one widget per visible column.</summary>
    public class HeaderWidget : Widget {
        public HeaderWidget(PanelWidget panelWidget) : base(panelWidget.Tree, panelWidget) { }

        public VirtualTree Tree => (VirtualTree)Control;

        protected virtual void PaintBackground(Graphics graphics) {
            using (var b = new SolidBrush(SystemColors.Control))
                graphics.FillRectangle(b, Bounds);
        }

        public override void OnPaint(Graphics graphics) {
            PaintBackground(graphics);
            foreach (var w in Tree.VisibleColumnHeaders())
                w.OnPaint(graphics);
        }
    }
}
