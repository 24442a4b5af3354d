// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.SwitchButton), written from this program's callers.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>On/off switch, shown as a toggle button labelled with its on or off text.</summary>
    public class SwitchButton : CheckBox
    {
        private string _OnText = "ON";
        private string _OffText = "OFF";

        public SwitchButton()
        {
            Appearance = Appearance.Button;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            UpdateText();
        }

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText { get { return _OnText; } set { _OnText = value ?? ""; UpdateText(); } }
        public string OffText { get { return _OffText; } set { _OffText = value ?? ""; UpdateText(); } }

        private void UpdateText() { Text = Checked ? _OnText : _OffText; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateText();
            ValueChanged?.Invoke(this, e);
        }
    }
}
