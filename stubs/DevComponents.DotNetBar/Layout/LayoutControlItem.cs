// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutControlItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Layout item holding a control, with its text beside or above it.</summary>
    public class LayoutControlItem : LayoutItemBase
    {
        private const int Gap = 3;
        private Control _Control;

        public Control Control
        {
            get { return _Control; }
            set { _Control = value; OnLayoutChanged(); }
        }

        private Rectangle _textBounds;

        internal override void Arrange(Rectangle bounds, Font font)
        {
            base.Arrange(bounds, font);
            var inner = Rectangle.Inflate(bounds, -Gap, -Gap);
            Rectangle controlBounds = inner;
            _textBounds = Rectangle.Empty;
            if (Text.Length > 0)
            {
                var size = TextRenderer.MeasureText(Text, font);
                switch (TextPosition)
                {
                    case eLayoutPosition.Top:
                        _textBounds = new Rectangle(inner.Left, inner.Top, inner.Width, size.Height);
                        controlBounds = new Rectangle(inner.Left, inner.Top + size.Height + 1, inner.Width, inner.Height - size.Height - 1);
                        break;
                    case eLayoutPosition.Bottom:
                        _textBounds = new Rectangle(inner.Left, inner.Bottom - size.Height, inner.Width, size.Height);
                        controlBounds = new Rectangle(inner.Left, inner.Top, inner.Width, inner.Height - size.Height - 1);
                        break;
                    case eLayoutPosition.Right:
                        _textBounds = new Rectangle(inner.Right - size.Width, inner.Top, size.Width, inner.Height);
                        controlBounds = new Rectangle(inner.Left, inner.Top, inner.Width - size.Width - Gap, inner.Height);
                        break;
                    default:
                        _textBounds = new Rectangle(inner.Left, inner.Top, size.Width, inner.Height);
                        controlBounds = new Rectangle(inner.Left + size.Width + Gap, inner.Top, inner.Width - size.Width - Gap, inner.Height);
                        break;
                }
            }
            if (_Control == null) return;
            controlBounds.Width = System.Math.Max(0, controlBounds.Width);
            controlBounds.Height = System.Math.Max(0, controlBounds.Height);
            // Single-line controls keep their own height, centred in the space.
            int preferred = _Control.GetPreferredSize(controlBounds.Size).Height;
            if (_Control is TextBoxBase && !((TextBoxBase)_Control).Multiline || _Control is ComboBox || _Control is DateTimePicker)
                controlBounds = new Rectangle(controlBounds.Left, controlBounds.Top + System.Math.Max(0, (controlBounds.Height - preferred) / 2), controlBounds.Width, System.Math.Min(preferred, controlBounds.Height));
            _Control.Bounds = controlBounds;
        }

        internal override void Paint(Graphics g, Font font, Color foreColor)
        {
            if (_textBounds.IsEmpty) return;
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                | (TextPosition == eLayoutPosition.Top ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, Text, font, _textBounds, foreColor, flags);
        }

        internal override void SetShown(bool shown)
        {
            if (_Control != null) _Control.Visible = shown;
        }
    }
}
