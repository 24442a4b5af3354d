// Stand-in for DevComponents DotNetBar (LabelItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Text (and image) shown in a toolbar or menu, as a ToolStrip label.</summary>
    public class LabelItem : BaseItem
    {
        private Color _ForeColor = Color.Empty;
        private Color _BackColor = Color.Empty;
        private Font _Font;
        private bool _FontBold;
        private Image _Image;
        private int _Width;

        public LabelItem() { }

        public LabelItem(string name) : base(name) { }

        public LabelItem(string name, string text) : base(name, text) { }

        public Color ForeColor { get { return _ForeColor; } set { _ForeColor = value; UpdateViews(); } }
        public Color BackColor { get { return _BackColor; } set { _BackColor = value; UpdateViews(); } }
        public Font Font { get { return _Font; } set { _Font = value; UpdateViews(); } }
        public bool FontBold { get { return _FontBold; } set { _FontBold = value; UpdateViews(); } }
        public Image Image { get { return _Image; } set { _Image = value; UpdateViews(); } }

        /// <summary>Icon shown when no image is given.</summary>
        public Icon Icon { get { return _Icon; } set { _Icon = value; UpdateViews(); } }

        private Icon _Icon;

        /// <summary>Raised when a link (&lt;a href&gt; markup) of the text is clicked.</summary>
        public event MarkupLinkClickEventHandler MarkupLinkClick;
        public int Width { get { return _Width; } set { _Width = value; UpdateViews(); } }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; } = Color.Empty;
        public bool DividerStyle { get; set; }
        public int ImageTextSpacing { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public bool WordWrap { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public string Symbol { get; set; } = "";
        public Color SymbolColor { get; set; } = Color.Empty;
        public eSymbolSet SymbolSet { get; set; }
        public float SymbolSize { get; set; }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            var label = new ToolStripLabel();
            // In the library, MarkupLinkClick is raised only when the click lands on a link. This
            // stub raises it for a click anywhere on the label, provided the text contains a link.
            label.Click += (s, e) =>
            {
                // A text with a link raises MarkupLinkClick for its first link.
                var m = System.Text.RegularExpressions.Regex.Match(Text ?? "", "<a(?:\\s+href=\"([^\"]*)\")?[^>]*>(.*?)</a>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (m.Success) MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(TextMarkup.ToPlain(m.Groups[2].Value), m.Groups[1].Value));
                RaiseClick();
            };
            return label;
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            var link = v as ToolStripLabel;
            if (link != null) link.IsLink = (Text ?? "").IndexOf("<a", System.StringComparison.OrdinalIgnoreCase) >= 0;
            v.Image = _Image ?? _Icon?.ToBitmap();
            v.Padding = new Padding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
            if (!_ForeColor.IsEmpty) v.ForeColor = _ForeColor;
            if (!_BackColor.IsEmpty) v.BackColor = _BackColor;
            Font f = _Font ?? v.Font;
            if (f != null) v.Font = _FontBold && !f.Bold ? new Font(f, FontStyle.Bold) : f;
            if (_Width > 0)
            {
                v.AutoSize = false;
                v.Width = _Width;
                v.Height = v.GetPreferredSize(Size.Empty).Height;
            }
            v.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }
}
