// Stand-in for DevComponents DotNetBar (ButtonItem), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Button item: a toolbar button, a drop-down or split button when it has sub items,
    /// and a menu item inside popups.</summary>
    public class ButtonItem : PopupItem
    {
        private Image _Image;
        private bool _Checked;
        private bool _FontBold;
        private Color _ForeColor = Color.Empty;
        private eButtonStyle _ButtonStyle;
        private string _AlternateShortCutText = "";
        private Size _ImageFixedSize = Size.Empty;
        private Image _scaled;

        /// <summary>The image at ImageFixedSize, when one is given.</summary>
        private Image ShownImage
        {
            get
            {
                if (_Image == null || _ImageFixedSize.IsEmpty || _Image.Size == _ImageFixedSize) return _Image;
                return _scaled ?? (_scaled = new Bitmap(_Image, _ImageFixedSize));
            }
        }

        public ButtonItem() { }

        public ButtonItem(string name) : base(name) { }

        public ButtonItem(string name, string text) : base(name, text) { }

        public event EventHandler CheckedChanged;

        public Image Image { get { return _Image; } set { _Image = value; _scaled = null; UpdateViews(); } }
        public Image ImageSmall { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eButtonStyle ButtonStyle { get { return _ButtonStyle; } set { _ButtonStyle = value; UpdateViews(); } }
        public eButtonColor ColorTable { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public string Symbol { get; set; } = "";
        /// <summary>
        /// Symbol, SymbolColor, SymbolSet and SymbolSize are only stored and never drawn here.
        /// DotNetBar draws the symbol as a font glyph; the fallback for that is below.
        /// </summary>
        public Color SymbolColor { get; set; } = Color.Empty;
        public eSymbolSet SymbolSet { get; set; }
        public float SymbolSize { get; set; }
        public eNotificationMarkPosition NotificationMarkPosition { get; set; }
        /// <summary>
        /// Only stored: no notification mark is drawn here, while DotNetBar draws a small mark on
        /// the button showing this text.
        /// </summary>
        public string NotificationMarkText { get; set; } = "";
        public Image ImageAlt { get; set; }
        public Size ImageFixedSize { get { return _ImageFixedSize; } set { _ImageFixedSize = value; _scaled = null; UpdateViews(); } }
        public Font PopupFont { get; set; }
        public Point NotificationMarkOffset { get; set; }
        public int NotificationMarkSize { get; set; }
        public bool AutoCheckOnClick { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public string OptionGroup { get; set; } = "";
        public bool SplitButton { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public int SubItemsExpandWidth { get; set; }
        public bool FontBold { get { return _FontBold; } set { _FontBold = value; UpdateViews(); } }
        public Color ForeColor { get { return _ForeColor; } set { _ForeColor = value; UpdateViews(); } }
        /// <summary>
        /// Stored but never applied to the view, while DotNetBar uses this colour for the text
        /// while the mouse is over the button.
        /// </summary>
        public Color HotForeColor { get; set; } = Color.Empty;

        /// <summary>Shortcut text shown beside the item in menus.</summary>
        public string AlternateShortCutText
        {
            get { return _AlternateShortCutText; }
            set { _AlternateShortCutText = value ?? ""; UpdateViews(); }
        }

        public bool Checked
        {
            get { return _Checked; }
            set
            {
                if (_Checked == value) return;
                _Checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                {
                    foreach (var other in Parent.SubItems.OfType<ButtonItem>())
                        if (other != this && other.OptionGroup == OptionGroup) other.Checked = false;
                }
                UpdateViews();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void OnCommandChecked(bool isChecked) { Checked = isChecked; }
        internal override void OnCommandImage(Image image) { Image = image; }

        protected override void OnClick()
        {
            if (AutoCheckOnClick)
            {
                Checked = string.IsNullOrEmpty(OptionGroup) ? !_Checked : true;
                if (Command != null) Command.Checked = _Checked;
            }
            base.OnClick();
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            if (inMenu || !HasSubItems || !SplitButton)
                return base.CreateView(inMenu);
            var split = new ToolStripSplitButton();
            FillDropDown(split);
            split.ButtonClick += (s, e) => RaiseClick();
            return split;
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            v.Image = ShownImage;
            if (!_ImageFixedSize.IsEmpty) v.ImageScaling = ToolStripItemImageScaling.None;
            bool textOnly = _ButtonStyle == eButtonStyle.TextOnlyAlways;
            v.DisplayStyle = _Image == null || textOnly ? ToolStripItemDisplayStyle.Text
                : (inMenuOrText(v) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image);
            v.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText
                : ImagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage
                : ImagePosition == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : TextImageRelation.ImageBeforeText;
            // Symbols are font glyphs this build cannot draw: a button showing only a symbol
            // shows its tooltip (or a bullet) instead, so that it stays visible and usable.
            if (_Image == null && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Symbol))
            {
                v.Text = string.IsNullOrEmpty(Tooltip) ? "•" : Tooltip;
                v.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            if (!_ForeColor.IsEmpty) v.ForeColor = _ForeColor;
            if (v.DisplayStyle == ToolStripItemDisplayStyle.Image && string.IsNullOrEmpty(Tooltip)) v.ToolTipText = Text;
            if (_FontBold && v.Font != null && !v.Font.Bold) v.Font = new Font(v.Font, FontStyle.Bold);
            if (!_FontBold && v.Font != null && v.Font.Bold) v.Font = new Font(v.Font, FontStyle.Regular);
            var b = v as ToolStripButton;
            if (b != null) b.Checked = _Checked;
            var mi = v as ToolStripMenuItem;
            if (mi != null)
            {
                mi.Checked = _Checked;
                mi.ShortcutKeyDisplayString = _AlternateShortCutText;
            }
        }

        /// <summary>Text is shown with the image in menus and when the style asks for it.</summary>
        private bool inMenuOrText(ToolStripItem v)
        {
            return v is ToolStripMenuItem || _ButtonStyle == eButtonStyle.ImageAndText;
        }
    }
}
