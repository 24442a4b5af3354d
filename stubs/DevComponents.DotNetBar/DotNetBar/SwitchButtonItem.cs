// Stand-in for DevComponents DotNetBar (SwitchButtonItem), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar
{
    /// <summary>On/off switch with a caption. A change made by the user executes the bound
    /// command; the command's checked state sets the switch.</summary>
    public class SwitchButtonItem : BaseItem
    {
        private readonly SizedPanel _panel = new SizedPanel { Height = 24 };
        private readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly SwitchButton _switch = new SwitchButton { Dock = DockStyle.Right, Width = 56 };
        private bool _fromCode;

        public SwitchButtonItem()
        {
            _panel.Controls.Add(_caption);
            _panel.Controls.Add(_switch);
            _panel.Width = 200;
            TextPadding.Changed += (s, e) => _caption.Padding = TextPadding.ToPadding();
            Margin.Changed += (s, e) => Refresh();
            _switch.ValueChanged += (s, e) =>
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
                if (!_fromCode) Command?.Execute(this);
            };
        }

        public event EventHandler ValueChanged;

        public ElementPadding TextPadding { get; } = new ElementPadding();
        public ElementPadding Margin { get; } = new ElementPadding();

        public bool Value
        {
            get { return _switch.Value; }
            set
            {
                _fromCode = true;
                try { _switch.Value = value; }
                finally { _fromCode = false; }
            }
        }

        public string OnText { get { return _switch.OnText; } set { _switch.OnText = value; } }
        public string OffText { get { return _switch.OffText; } set { _switch.OffText = value; } }

        internal override void OnCommandChecked(bool isChecked) { Value = isChecked; }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            return ItemHost.HostFor(_panel, new Size(200, 24));
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            v.Margin = Margin.ToPadding();
            // Markup tags in Text become plain caption text here, while DotNetBar renders text
            // markup.
            _caption.Text = TextMarkup.ToPlain(Text);
            _switch.Enabled = Enabled;
        }

        /// <summary>Panel that asks the ToolStrip for its own size.</summary>
        private sealed class SizedPanel : Panel
        {
            public override Size GetPreferredSize(Size proposedSize) { return Size; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _panel.Dispose();
            base.Dispose(disposing);
        }
    }
}
