// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Controls {
    /// <summary>
    /// Drawing attributes of a row, cell or header. A style made from a parent takes every
    /// attribute it does not set itself from that parent, so a change to the parent shows in the
    /// children.
    /// </summary>
    public class Style {
        private readonly Style _parent;
        private Color? _backColor, _foreColor, _borderColor, _gradientColor;
        private Border3DStyle? _borderStyle;
        private Border3DSide? _borderSide;
        private int? _borderWidth, _borderRadius;
        private Font _font;
        private StringAlignment? _horzAlignment, _vertAlignment;
        private bool? _wordWrap;
        private StringTrimming? _stringTrimming;

        public Style() { }

        public Style(Style parent) { _parent = parent; }

        public Style(Style parent, StyleDelta delta) : this(parent) {
            if (delta != null) _font = delta.Font;
        }

        /// <summary>Control whose font a root style takes when it sets none.</summary>
        internal Control Control { get; set; }

        /// <summary>
        /// A style over <paramref name="parent"/> that keeps the attributes this style and its own
        /// parents set.
        /// </summary>
        public Style Sobre(Style parent) {
            var s = new Style(parent);
            for (var o = this; o != null; o = o._parent) {
                s._backColor = s._backColor ?? o._backColor;
                s._foreColor = s._foreColor ?? o._foreColor;
                s._borderColor = s._borderColor ?? o._borderColor;
                s._gradientColor = s._gradientColor ?? o._gradientColor;
                s._borderStyle = s._borderStyle ?? o._borderStyle;
                s._borderSide = s._borderSide ?? o._borderSide;
                s._borderWidth = s._borderWidth ?? o._borderWidth;
                s._borderRadius = s._borderRadius ?? o._borderRadius;
                s._font = s._font ?? o._font;
                s._horzAlignment = s._horzAlignment ?? o._horzAlignment;
                s._vertAlignment = s._vertAlignment ?? o._vertAlignment;
                s._wordWrap = s._wordWrap ?? o._wordWrap;
                s._stringTrimming = s._stringTrimming ?? o._stringTrimming;
            }
            return s;
        }

        public Color BackColor { get => _backColor ?? _parent?.BackColor ?? Color.Empty; set => _backColor = value; }
        public Color ForeColor { get => _foreColor ?? _parent?.ForeColor ?? SystemColors.ControlText; set => _foreColor = value; }
        public Color BorderColor { get => _borderColor ?? _parent?.BorderColor ?? SystemColors.ControlLight; set => _borderColor = value; }
        /// <summary>Second colour of a vertical gradient fill; empty for a plain fill.</summary>
        public Color GradientColor { get => _gradientColor ?? _parent?.GradientColor ?? Color.Empty; set => _gradientColor = value; }
        public Border3DStyle BorderStyle { get => _borderStyle ?? _parent?.BorderStyle ?? Border3DStyle.Flat; set => _borderStyle = value; }
        public Border3DSide BorderSide { get => _borderSide ?? _parent?.BorderSide ?? Border3DSide.All; set => _borderSide = value; }
        /// <summary>Width of the border in pixels; 0 draws none.</summary>
        public int BorderWidth { get => _borderWidth ?? _parent?.BorderWidth ?? 0; set => _borderWidth = value; }
        public int BorderRadius { get => _borderRadius ?? _parent?.BorderRadius ?? 0; set => _borderRadius = value; }
        public Font Font { get => _font ?? _parent?.Font ?? Control?.Font ?? System.Windows.Forms.Control.DefaultFont; set => _font = value; }
        public StringAlignment HorzAlignment { get => _horzAlignment ?? _parent?.HorzAlignment ?? StringAlignment.Near; set => _horzAlignment = value; }
        public StringAlignment VertAlignment { get => _vertAlignment ?? _parent?.VertAlignment ?? StringAlignment.Center; set => _vertAlignment = value; }
        public bool WordWrap { get => _wordWrap ?? _parent?.WordWrap ?? false; set => _wordWrap = value; }
        public StringTrimming StringTrimming { get => _stringTrimming ?? _parent?.StringTrimming ?? StringTrimming.EllipsisCharacter; set => _stringTrimming = value; }

        /// <summary>Text layout for this style.</summary>
        public StringFormat StringFormat {
            get {
                var f = new StringFormat {
                    Alignment = HorzAlignment,
                    LineAlignment = VertAlignment,
                    Trimming = StringTrimming
                };
                if (!WordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
                return f;
            }
        }

        /// <summary>Fills the background (plain or gradient) and draws the border.</summary>
        public void DrawBackground(Graphics graphics, Rectangle bounds) {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            if (GradientColor != Color.Empty && BackColor != Color.Empty) {
                using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, BackColor, GradientColor, 90f))
                    graphics.FillRectangle(b, bounds);
            } else if (BackColor != Color.Empty) {
                using (var b = new SolidBrush(BackColor))
                    graphics.FillRectangle(b, bounds);
            }
            if (BorderStyle != Border3DStyle.Flat) {
                ControlPaint.DrawBorder3D(graphics, bounds, BorderStyle, BorderSide);
                return;
            }
            if (BorderWidth <= 0) return;
            using (var pen = new Pen(BorderColor, BorderWidth)) {
                var r = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                if ((BorderSide & Border3DSide.Left) != 0) graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if ((BorderSide & Border3DSide.Top) != 0) graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if ((BorderSide & Border3DSide.Right) != 0) graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if ((BorderSide & Border3DSide.Bottom) != 0) graphics.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }

        /// <summary>Draws text in the bounds with this style's font, colour and alignment.</summary>
        public void DrawString(Graphics graphics, string text, Rectangle bounds) {
            if (string.IsNullOrEmpty(text)) return;
            using (var brush = new SolidBrush(ForeColor))
            using (var format = StringFormat)
                graphics.DrawString(text, Font, brush, bounds, format);
        }
    }
}
