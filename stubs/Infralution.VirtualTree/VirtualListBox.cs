// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infralution.Controls {
    /// <summary>List box over a data source whose item texts come from the GetItemText event.</summary>
    public class VirtualListBox : ListBox, ISupportInitialize {
        public event GetItemTextHandler GetItemText;

        public VirtualListBox() { IntegralHeight = false; }

        public bool AllowMultiSelect {
            get => SelectionMode == System.Windows.Forms.SelectionMode.MultiExtended;
            set => SelectionMode = value ? System.Windows.Forms.SelectionMode.MultiExtended : System.Windows.Forms.SelectionMode.One;
        }

        public bool AllowHorizontalScrolling { get => HorizontalScrollbar; set => HorizontalScrollbar = value; }

        /// <summary>Typing selects the next item whose text starts with the keys typed.</summary>
        public bool TextSearchEnabled { get; set; } = true;

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        protected override void OnFormat(ListControlConvertEventArgs e) {
            base.OnFormat(e);
            if (GetItemText == null) return;
            var args = new GetItemTextEventArgs(e.ListItem, e.Value?.ToString());
            GetItemText(this, args);
            e.Value = args.Text;
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (!TextSearchEnabled) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
