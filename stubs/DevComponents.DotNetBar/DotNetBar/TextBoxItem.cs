// Stand-in for DevComponents DotNetBar (TextBoxItem), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace DevComponents.DotNetBar
{
    /// <summary>Text box shown in a toolbar, with an optional caption and custom buttons.</summary>
    public class TextBoxItem : BaseItem
    {
        private readonly TextBoxX _box = new TextBoxX();
        private readonly CaptionedControl _panel;
        private string _Caption = "";
        private int _TextBoxWidth = 64;
        private bool _inText;

        public TextBoxItem()
        {
            _panel = new CaptionedControl(_box);
            _box.TextChanged += (s, e) =>
            {
                if (_inText) return;
                _inText = true;
                try { base.Text = _box.Text; }
                finally { _inText = false; }
            };
            _box.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            _box.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            _box.ButtonCustomClick += (s, e) => ButtonCustomClick?.Invoke(this, e);
            _box.ButtonCustom2Click += (s, e) => ButtonCustom2Click?.Invoke(this, e);
            _panel.Layout(_Caption, _TextBoxWidth);
        }

        public TextBoxItem(string name) : this() { Name = name; }

        public TextBoxItem(string name, string text) : this(name) { Text = text; }

        public event KeyEventHandler KeyUp;
        public event KeyEventHandler KeyDown;
        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;

        /// <summary>The text box control of the item.</summary>
        public TextBoxX TextBox { get { return _box; } }

        public InputButtonSettings ButtonCustom { get { return _box.ButtonCustom; } }
        public InputButtonSettings ButtonCustom2 { get { return _box.ButtonCustom2; } }
        /// <summary>
        /// AlwaysShowCaption is only stored in this stub, and Caption alone decides what the
        /// caption shows, whereas DotNetBar uses this flag to decide when the caption is displayed.
        /// </summary>
        public bool AlwaysShowCaption { get; set; }
        public string WatermarkText { get { return _box.WatermarkText; } set { _box.WatermarkText = value; } }
        public eWatermarkBehavior WatermarkBehavior { get { return _box.WatermarkBehavior; } set { _box.WatermarkBehavior = value; } }
        public Color WatermarkColor { get { return _box.WatermarkColor; } set { _box.WatermarkColor = value; } }

        public string Caption { get { return _Caption; } set { _Caption = value ?? ""; _panel.Layout(_Caption, _TextBoxWidth); } }
        public int TextBoxWidth { get { return _TextBoxWidth; } set { _TextBoxWidth = value; _panel.Layout(_Caption, _TextBoxWidth); } }

        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value ?? ""; }
        }

        /// <summary>Gives the input focus to the text box.</summary>
        public void Focus() { _box.Focus(); }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            return ItemHost.HostFor(_panel, _panel.DesiredSize);
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            v.Size = _panel.DesiredSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _panel.Dispose();
            base.Dispose(disposing);
        }
    }
}
