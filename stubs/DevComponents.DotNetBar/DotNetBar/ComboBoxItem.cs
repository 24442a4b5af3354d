// Stand-in for DevComponents DotNetBar (ComboBoxItem), written from this program's callers.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar
{
    /// <summary>Combo box shown in a toolbar, with an optional caption.</summary>
    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBoxEx _combo = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CaptionedControl _panel;
        private string _Caption = "";
        private int _ComboWidth = 64;

        public ComboBoxItem()
        {
            // Own binding context, so a DataSource assigned before the item is placed on a form
            // fills the list at once.
            _combo.BindingContext = new BindingContext();
            _panel = new CaptionedControl(_combo);
            _combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            _combo.TextChanged += (s, e) => ComboTextChanged();
            LayoutPanel();
        }

        public ComboBoxItem(string name) : this() { Name = name; }

        public ComboBoxItem(string name, string text) : this(name) { Text = text; }

        public event EventHandler SelectedIndexChanged;

        /// <summary>The combo box control of the item.</summary>
        public ComboBoxEx ComboBoxEx { get { return _combo; } }

        public ComboBox.ObjectCollection Items { get { return _combo.Items; } }

        public int SelectedIndex { get { return _combo.SelectedIndex; } set { _combo.SelectedIndex = value; } }
        public object SelectedItem { get { return _combo.SelectedItem; } set { _combo.SelectedItem = value; } }
        public string DisplayMember { get { return _combo.DisplayMember; } set { _combo.DisplayMember = value; } }
        public int DropDownHeight { get { return _combo.DropDownHeight; } set { _combo.DropDownHeight = value; } }
        public int ItemHeight { get { return _combo.ItemHeight; } set { _combo.ItemHeight = value; } }
        public ComboBoxStyle DropDownStyle { get { return _combo.DropDownStyle; } set { _combo.DropDownStyle = value; } }
        public bool AlwaysShowCaption { get; set; }
        /// <summary>When set, changes of items do not relayout the combo box (the items are added in bulk).</summary>
        public bool SuspendLayout
        {
            get { return _suspendLayout; }
            set { _suspendLayout = value; LayoutPanel(); }
        }

        private bool _suspendLayout;

        public string Caption { get { return _Caption; } set { _Caption = value ?? ""; LayoutPanel(); } }
        public int ComboWidth { get { return _ComboWidth; } set { _ComboWidth = value; LayoutPanel(); } }

        /// <summary>Text of the combo box.</summary>
        public override string Text
        {
            get { return _combo.Text; }
            set { _combo.Text = value; }
        }

        private bool _inText;

        private void ComboTextChanged()
        {
            if (_inText) return;
            _inText = true;
            try { base.Text = _combo.Text; }
            finally { _inText = false; }
        }

        private void LayoutPanel()
        {
            if (_suspendLayout) return;
            _panel.Layout(_Caption, _ComboWidth);
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            LayoutPanel();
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
