// Stand-in for DevComponents DotNetBar (CheckBoxItem), written from this program's callers.
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    /// <summary>Data of a check box item's change.</summary>
    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(CheckBoxItem item, eEventSource source)
        {
            Item = item;
            EventSource = source;
        }

        public CheckBoxItem Item { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>Check box (or radio button) item. A click toggles it, copies the state to the
    /// bound command and executes the command.</summary>
    public class CheckBoxItem : BaseItem
    {
        private CheckState _CheckState = CheckState.Unchecked;

        public CheckBoxItem() { }

        public CheckBoxItem(string name) : base(name) { }

        public CheckBoxItem(string name, string text) : base(name, text) { }

        public event CheckBoxChangeEventHandler CheckedChanged;
        public event CheckBoxChangeEventHandler CheckedChanging;

        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public bool ThreeState { get; set; }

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
            var args = new CheckBoxChangeEventArgs(this, source);
            CheckedChanging?.Invoke(this, args);
            if (args.Cancel) return;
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
            box.BackColor = System.Drawing.Color.Transparent;
            box.AutoSize = true;
            box.Click += (s, e) => RaiseClick();
            return new ToolStripControlHost(box);
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            var mi = v as ToolStripMenuItem;
            if (mi != null) mi.CheckState = _CheckState;
            var host = v as ToolStripControlHost;
            if (host == null) return;
            host.Control.Text = Text;
            var cb = host.Control as CheckBox;
            if (cb != null) cb.CheckState = _CheckState;
            var rb = host.Control as RadioButton;
            if (rb != null) rb.Checked = Checked;
        }
    }
}
