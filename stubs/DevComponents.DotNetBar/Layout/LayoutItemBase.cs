// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutItemBase), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>
    /// Item of a layout: it takes Width (pixels, or percent of its group's width) by Height
    /// (pixels, or percent of the group's height), never less than MinSize. Items follow one
    /// another in rows, wrapping when the row is full.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class LayoutItemBase : Component
    {
        private int _Width = 100;
        private int _Height = 28;
        private bool _Visible = true;
        private string _Text = "";

        /// <summary>Raised when a value that changes the layout is set.</summary>
        internal event EventHandler LayoutChanged;

        protected void OnLayoutChanged() { LayoutChanged?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public Size MinSize { get; set; } = new Size(32, 18);
        public eLayoutSizeType WidthType { get; set; }
        public eLayoutSizeType HeightType { get; set; }
        public eLayoutPosition TextPosition { get; set; }
        public eTextAlignment TextAlignment { get; set; }
        public eTextLineAlignment TextLineAlignment { get; set; }

        public int Width { get { return _Width; } set { _Width = value; OnLayoutChanged(); } }
        public int Height { get { return _Height; } set { _Height = value; OnLayoutChanged(); } }
        public bool Visible { get { return _Visible; } set { _Visible = value; OnLayoutChanged(); } }
        public string Text { get { return _Text; } set { _Text = value ?? ""; OnLayoutChanged(); } }

        /// <summary>Bounds given by the last layout, in the layout control's coordinates.</summary>
        internal Rectangle Bounds { get; set; }

        /// <summary>Places the item (and what it holds) within <paramref name="bounds"/>.</summary>
        internal virtual void Arrange(Rectangle bounds, Font font)
        {
            Bounds = bounds;
        }

        /// <summary>Paints the item's texts.</summary>
        internal virtual void Paint(Graphics g, Font font, Color foreColor) { }

        /// <summary>Shows or hides what the item holds.</summary>
        internal virtual void SetShown(bool shown) { }

        internal int ResolveWidth(int available)
        {
            int w = WidthType == eLayoutSizeType.Percent ? available * _Width / 100 : _Width;
            return Math.Max(w, MinSize.Width);
        }

        internal int ResolveHeight(int available)
        {
            int h = HeightType == eLayoutSizeType.Percent ? available * _Height / 100 : _Height;
            return Math.Max(h, MinSize.Height);
        }
    }
}
