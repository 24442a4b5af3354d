// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.TextBoxDropDown), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Text box with clear, custom and drop-down buttons at its right edge.</summary>
    public class TextBoxDropDown : UserControl
    {
        private readonly TextBoxX _box = new TextBoxX { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown _popup = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };

        public TextBoxDropDown()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            Height = _box.PreferredHeight + 2;
            Controls.Add(_box);
            ButtonDropDown = AddButton("▼", ShowDropDown);
            ButtonCustom = AddButton("…", () => ButtonCustomClick?.Invoke(this, EventArgs.Empty));
            ButtonClear = AddButton("×", () =>
            {
                var e = new CancelEventArgs();
                ButtonClearClick?.Invoke(this, e);
                if (!e.Cancel) _box.Text = "";
            });
            _box.TextChanged += (s, e) => OnTextChanged(e);
        }

        public event EventHandler ButtonCustomClick;
        public event CancelEventHandler ButtonClearClick;

        /// <summary>The inner text box.</summary>
        public TextBox TextBox { get { return _box; } }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonClear { get; }
        public InputButtonSettings ButtonCustom { get; }
        public InputButtonSettings ButtonDropDown { get; }
        /// <summary>
        /// Style, BackgroundStyle and WatermarkImage are only stored in this stub and change
        /// nothing on screen, whereas DotNetBar paints the control with them.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public Image WatermarkImage { get; set; }
        public Control DropDownControl { get; set; }
        public string WatermarkText { get { return _box.WatermarkText; } set { _box.WatermarkText = value; } }
        public eWatermarkBehavior WatermarkBehavior { get { return _box.WatermarkBehavior; } set { _box.WatermarkBehavior = value; } }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value; }
        }

        public void SelectAll() { _box.SelectAll(); }

        /// <summary>Without AutoSize the box keeps the size it was given, also inside a toolbar.</summary>
        public override Size GetPreferredSize(Size proposedSize) =>
            AutoSize ? base.GetPreferredSize(proposedSize) : Size;

        public new bool Focus() { return _box.Focus(); }

        private InputButtonSettings AddButton(string glyph, Action click)
        {
            var settings = new InputButtonSettings(glyph);
            var b = new Button { Dock = DockStyle.Right, Width = 22, FlatStyle = FlatStyle.Flat, Visible = false, TabStop = false, Text = glyph };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => click();
            settings.Changed += (s, e) =>
            {
                b.Visible = settings.Visible;
                b.Text = settings.Image == null ? settings.Caption : "";
                b.Image = settings.Image;
            };
            Controls.Add(b);
            return settings;
        }

        private void ShowDropDown()
        {
            if (DropDownControl == null) return;
            _popup.Items.Clear();
            _popup.Items.Add(new ToolStripControlHost(DropDownControl) { AutoSize = false, Size = DropDownControl.Size, Margin = Padding.Empty });
            _popup.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popup.Dispose();
            base.Dispose(disposing);
        }
    }
}
