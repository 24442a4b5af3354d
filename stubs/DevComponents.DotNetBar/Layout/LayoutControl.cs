// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutControl), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Control placing its child controls through the layout items of its root group.</summary>
    public class LayoutControl : ContainerControl
    {
        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            RootGroup.LayoutChanged += (s, e) => { PerformLayout(); Invalidate(); };
        }

        /// <summary>Group holding every item of the layout.</summary>
        public LayoutGroup RootGroup { get; } = new LayoutGroup();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var area = DisplayRectangle;
            RootGroup.Arrange(area, Font);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RootGroup.Paint(e.Graphics, Font, ForeColor);
        }
    }
}
