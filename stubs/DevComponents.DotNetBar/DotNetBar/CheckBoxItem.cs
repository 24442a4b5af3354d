// Stand-in for DevComponents DotNetBar (CheckBoxItem), written from this program's callers.
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Check box (or radio button) item. A click toggles it, copies the state to the
    /// bound command and executes the command.</summary>
    public class CheckBoxItem : BaseItem
    {
        private CheckState _CheckState = CheckState.Unchecked;

        public CheckBoxItem() { }

        public CheckBoxItem(string name) : base(name) { }

        public CheckBoxItem(string name, string text) : base(name, text) { }

        public event CheckBoxChangeEventHandler CheckedChanged;

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public bool Checked
        {
            get { return _CheckState != CheckState.Unchecked; }
            set { SetCheckState(value ? CheckState.Checked : CheckState.Unchecked, eEventSource.Code); }
        }

        public CheckState CheckState
        {
            get { return _CheckState; }
            set { SetCheckState(value, eEventSource.Code); }
        }

        private void SetCheckState(CheckState state, eEventSource source)
        {
            if (_CheckState == state) return;
            _CheckState = state;
            // Radio buttons of the same parent act as one group.
            if (state == CheckState.Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (var other in Parent.SubItems.OfType<CheckBoxItem>())
                    if (other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton) other.SetCheckState(CheckState.Unchecked, source);
            }
            UpdateViews();
            CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs(this, source));
        }

        internal override void OnCommandChecked(bool isChecked) { Checked = isChecked; }

        protected override void OnClick()
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton)
                SetCheckState(CheckState.Checked, eEventSource.Mouse);
            else
                SetCheckState(Checked ? CheckState.Unchecked : CheckState.Checked, eEventSource.Mouse);
            if (Command != null) Command.Checked = Checked;
            base.OnClick();
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            if (inMenu)
            {
                var mi = new ToolStripMenuItem();
                mi.Click += (s, e) => RaiseClick();
                return mi;
            }
            Control box = CheckBoxStyle == eCheckBoxStyle.RadioButton ? (Control)new RadioButton { AutoCheck = false } : new CheckBox { AutoCheck = false };
            box.Click += (s, e) => RaiseClick();
            return ItemHost.HostFor(box, box.Size);
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            var mi = v as ToolStripMenuItem;
            if (mi != null) mi.CheckState = _CheckState;
            var host = v as ToolStripControlHost;
            if (host == null) return;
            host.Control.Text = TextMarkup.ToPlain(Text);
            // The box is as wide as its text, on one line.
            var size = TextRenderer.MeasureText(host.Control.Text, host.Control.Font);
            var boxSize = new System.Drawing.Size(size.Width + 24, System.Math.Max(size.Height + 4, 20));
            host.Control.Size = boxSize;
            host.Size = boxSize;
            var cb = host.Control as CheckBox;
            if (cb != null) cb.CheckState = _CheckState;
            var rb = host.Control as RadioButton;
            if (rb != null) rb.Checked = Checked;
        }
    }
}
