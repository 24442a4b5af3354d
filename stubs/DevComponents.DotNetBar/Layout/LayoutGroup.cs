// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutGroup), written from this program's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Group of layout items, laid out in rows inside the group, under an optional caption.</summary>
    public class LayoutGroup : LayoutItemBase
    {
        private const int Padding = 2;
        private Rectangle _captionBounds;

        public LayoutGroup()
        {
            Items = new LayoutItemCollection(this);
            Width = 100;
            WidthType = eLayoutSizeType.Percent;
        }

        public LayoutItemCollection Items { get; }
        public eGroupAppearance Appearance { get; set; }
        public int CaptionHeight { get; set; } = 22;
        public SimpleStyle CaptionStyle { get; } = new SimpleStyle();

        internal void ItemsChanged() { OnLayoutChanged(); }

        private bool ShowsCaption { get { return Appearance != eGroupAppearance.None && Text.Length > 0; } }

        internal override void Arrange(Rectangle bounds, Font font)
        {
            base.Arrange(bounds, font);
            var content = bounds;
            _captionBounds = Rectangle.Empty;
            if (ShowsCaption)
            {
                _captionBounds = new Rectangle(bounds.Left + Padding, bounds.Top, bounds.Width - 2 * Padding, CaptionHeight);
                content = new Rectangle(bounds.Left, bounds.Top + CaptionHeight, bounds.Width, bounds.Height - CaptionHeight);
            }
            if (Appearance == eGroupAppearance.GroupPanel) content.Inflate(-Padding, -Padding);
            ArrangeItems(content, font);
        }

        /// <summary>Places the items in rows within <paramref name="content"/>.</summary>
        internal void ArrangeItems(Rectangle content, Font font)
        {
            int x = content.Left, y = content.Top, rowHeight = 0;
            foreach (var item in Items)
            {
                if (!item.Visible)
                {
                    item.SetShown(false);
                    continue;
                }
                item.SetShown(true);
                int w = Math.Min(item.ResolveWidth(content.Width), Math.Max(content.Width, 0));
                int h = item.ResolveHeight(content.Height);
                if (x > content.Left && x + w > content.Right)
                {
                    x = content.Left;
                    y += rowHeight;
                    rowHeight = 0;
                }
                item.Arrange(new Rectangle(x, y, w, h), font);
                x += w;
                rowHeight = Math.Max(rowHeight, h);
            }
        }

        internal override void SetShown(bool shown)
        {
            foreach (var item in Items) item.SetShown(shown && item.Visible);
        }

        internal override void Paint(Graphics g, Font font, Color foreColor)
        {
            if (Appearance == eGroupAppearance.GroupPanel || Appearance == eGroupAppearance.FlatOutlook)
                ControlPaint.DrawBorder(g, Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (!_captionBounds.IsEmpty)
            {
                var flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                    | (TextAlignment == eTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextAlignment == eTextAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
                var captionFont = CaptionStyle.Font ?? new Font(font, FontStyle.Bold);
                TextRenderer.DrawText(g, Text, captionFont, _captionBounds, foreColor, flags);
                if (Appearance == eGroupAppearance.FlatOutlook || Appearance == eGroupAppearance.Flow)
                    using (var pen = new Pen(SystemColors.ControlDark))
                        g.DrawLine(pen, _captionBounds.Left, _captionBounds.Bottom - 1, _captionBounds.Right, _captionBounds.Bottom - 1);
            }
            foreach (var item in Items)
                if (item.Visible) item.Paint(g, font, foreColor);
        }
    }
}
