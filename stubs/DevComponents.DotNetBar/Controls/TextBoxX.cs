// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.TextBoxX), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Text box with a watermark shown while it is empty and up to two custom buttons at
    /// its right edge.</summary>
    public class TextBoxX : TextBox
    {
        private readonly Label _watermark = new Label();
        private readonly Button _button1 = new Button();
        private readonly Button _button2 = new Button();
        private string _WatermarkText = "";

        public TextBoxX()
        {
            _watermark.Dock = DockStyle.Fill;
            _watermark.ForeColor = SystemColors.GrayText;
            _watermark.BackColor = Color.Transparent;
            _watermark.Click += (s, e) => Focus();
            Controls.Add(_watermark);
            ButtonCustom = SetupButton(_button1, () => ButtonCustomClick?.Invoke(this, EventArgs.Empty));
            ButtonCustom2 = SetupButton(_button2, () => ButtonCustom2Click?.Invoke(this, EventArgs.Empty));
            UpdateWatermark();
        }

        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;

        /// <summary>
        /// Border is only stored in this stub; DotNetBar's TextBoxX draws its border from this
        /// style.
        /// </summary>
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; }
        public InputButtonSettings ButtonCustom2 { get; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public bool PreventEnterBeep { get; set; }
        public Color WatermarkColor { get { return _watermark.ForeColor; } set { _watermark.ForeColor = value.IsEmpty ? SystemColors.GrayText : value; } }

        public string WatermarkText
        {
            get { return _WatermarkText; }
            set { _WatermarkText = value ?? ""; _watermark.Text = _WatermarkText; UpdateWatermark(); }
        }

        private InputButtonSettings SetupButton(Button button, Action click)
        {
            var settings = new InputButtonSettings("…");
            button.Dock = DockStyle.Right;
            button.Width = 22;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Cursor = Cursors.Default;
            button.Visible = false;
            button.Click += (s, e) => click();
            settings.Changed += (s, e) =>
            {
                button.Visible = settings.Visible;
                button.Text = settings.Image == null ? settings.Caption : "";
                button.Image = settings.Image;
            };
            Controls.Add(button);
            return settings;
        }

        private void UpdateWatermark()
        {
            bool show = _WatermarkText.Length > 0 && TextLength == 0
                && !(Focused && WatermarkBehavior == eWatermarkBehavior.HideOnFocus);
            _watermark.Visible = show;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdateWatermark();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateWatermark();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled && !DisabledBackColor.IsEmpty) BackColor = DisabledBackColor;
        }
    }
}
