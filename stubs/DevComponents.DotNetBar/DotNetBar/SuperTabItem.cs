// Stand-in for DevComponents DotNetBar (SuperTabItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Tab of a tab strip; selecting it shows its attached control.</summary>
    public class SuperTabItem : BaseItem
    {
        private Image _Image;

        public SuperTabItem() { }

        /// <summary>Control (panel) shown while the tab is selected.</summary>
        public Control AttachedControl
        {
            get { return _AttachedControl; }
            set
            {
                _AttachedControl = value;
                Strip?.ShowAttachedControls();
            }
        }

        private Control _AttachedControl;

        /// <summary>
        /// PredefinedColor, Symbol, SymbolSet, SymbolSize, SymbolColor and TextAlignment are only
        /// stored in this stub and never drawn, unlike DotNetBar, which colours the tab and paints
        /// its symbol.
        /// </summary>
        public eTabItemColor PredefinedColor { get; set; }
        public string Symbol { get; set; } = "";
        public eSymbolSet SymbolSet { get; set; }
        public float SymbolSize { get; set; }
        public Color SymbolColor { get; set; } = Color.Empty;
        public eItemAlignment TextAlignment { get; set; }
        public bool CloseButtonVisible { get; set; } = true;
        public Image Image { get { return _Image; } set { _Image = value; UpdateViews(); } }

        /// <summary>Whether this is the selected tab of its strip.</summary>
        internal bool IsSelected { get { return Strip != null && Strip.SelectedTab == this; } }

        /// <summary>Strip showing the tab.</summary>
        internal SuperTabStrip Strip { get { return FindHost() as SuperTabStrip; } }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton { Margin = new Padding(1, 1, 0, 0) };
            b.Click += (s, e) =>
            {
                var strip = Strip;
                if (strip != null) strip.Select(this, eEventSource.Mouse);
                RaiseClick();
            };
            return b;
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            v.Image = _Image;
            v.DisplayStyle = _Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            var b = v as ToolStripButton;
            if (b == null) return;
            var owner = Strip;
            if (owner != null) v.Padding = owner.TabPadding;
            bool selected = IsSelected;
            b.Checked = selected;
            var baseFont = v.Owner?.Font ?? v.Font;
            var strip = Strip;
            Font f = selected ? strip?.SelectedTabFont : strip?.TabFont;
            v.Font = f ?? (selected && baseFont != null ? new Font(baseFont, FontStyle.Bold) : baseFont);
        }
    }
}
