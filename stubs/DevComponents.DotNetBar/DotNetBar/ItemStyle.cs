// Stand-in for DevComponents DotNetBar (ItemStyle), written from this program's callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    /// <summary>Style of a panel (PanelEx, ExpandablePanel, TabControlPanel): colours, border and text alignment.</summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1.Changed += (s, e) => OnChanged();
            BackColor2.Changed += (s, e) => OnChanged();
            ForeColor.Changed += (s, e) => OnChanged();
            BorderColor.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
        private eBorderType _Border;
        public eBorderType Border { get { return _Border; } set { _Border = value; OnChanged(); } }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int BorderWidth { get; set; } = 1;
        public DashStyle BorderDashStyle { get; set; } = DashStyle.Solid;
        public Font Font { get; set; }

        /// <summary>Paints background and border of the given rectangle with this style.</summary>
        internal void Paint(Graphics g, Rectangle r, Color back)
        {
            Color c1 = BackColor1.Resolve(back);
            Color c2 = BackColor2.Resolve(c1);
            if (r.Width <= 0 || r.Height <= 0) return;
            using (Brush b = c1 == c2 ? (Brush)new SolidBrush(c1) : new LinearGradientBrush(r, c1, c2, GradientAngle))
                g.FillRectangle(b, r);
            if (_Border == eBorderType.None) return;
            Color bc = BorderColor.Resolve(SystemColors.ControlDark);
            using (var pen = new Pen(bc, Math.Max(1, BorderWidth)) { DashStyle = BorderDashStyle })
            {
                if ((BorderSide & eBorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                if ((BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                if ((BorderSide & eBorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                if ((BorderSide & eBorderSide.Right) != 0) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
        }
    }
}
