// Stand-in for DevComponents DotNetBar (LabelX), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Label with a background style and text alignment settings.</summary>
    public class LabelX : Label
    {
        private StringAlignment _TextAlignment = StringAlignment.Near;
        private StringAlignment _TextLineAlignment = StringAlignment.Center;
        private bool _FontBold;
        private bool _WordWrap;

        public LabelX()
        {
            AutoSize = false;
            UpdateAlign();
            BackgroundStyle.StyleChanged += (s, e) =>
            {
                if (!BackgroundStyle.BackColor.IsEmpty) BackColor = BackgroundStyle.BackColor;
                if (!BackgroundStyle.TextColor.IsEmpty) ForeColor = BackgroundStyle.TextColor;
            };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public string Symbol { get; set; } = "";
        public float SymbolSize { get; set; }
        public Color SymbolColor { get; set; } = Color.Empty;
        public eImagePosition ImagePosition { get; set; }
        public int ImageTextSpacing { get; set; }
        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        public int PaddingRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }

        public bool FontBold
        {
            get { return _FontBold; }
            set
            {
                _FontBold = value;
                if (Font.Bold != value) Font = new Font(Font, value ? Font.Style | FontStyle.Bold : Font.Style & ~FontStyle.Bold);
            }
        }

        /// <summary>Whether the text wraps; otherwise it is cut with an ellipsis.</summary>
        public bool WordWrap
        {
            get { return _WordWrap; }
            set { _WordWrap = value; AutoEllipsis = !value; Invalidate(); }
        }

        public StringAlignment TextAlignment
        {
            get { return _TextAlignment; }
            set { _TextAlignment = value; UpdateAlign(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return _TextLineAlignment; }
            set { _TextLineAlignment = value; UpdateAlign(); }
        }

        private void UpdateAlign()
        {
            int h = _TextAlignment == StringAlignment.Near ? 0 : _TextAlignment == StringAlignment.Center ? 1 : 2;
            int v = _TextLineAlignment == StringAlignment.Near ? 0 : _TextLineAlignment == StringAlignment.Center ? 1 : 2;
            ContentAlignment[] map =
            {
                ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
                ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
                ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight,
            };
            TextAlign = map[v * 3 + h];
        }
    }
}
