// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Edits a cell in place with a Windows Forms control. Without handlers the value goes in and
    /// out of the control's Value property, or its Text when it has none.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class CellEditor : Component {
        public Control Control { get; set; }
        public CellEditorDisplayMode DisplayMode { get; set; }
        /// <summary>The control takes the cell's width (else its preferred or own width).</summary>
        public bool UseCellWidth { get; set; } = true;
        public bool UseCellHeight { get; set; } = true;
        public bool UsePreferredWidth { get; set; }
        public bool UsePreferredHeight { get; set; }
        /// <summary>The control keeps the left and right keys (else they move between cells).</summary>
        public bool UsesLeftRightKeys { get; set; } = true;
        /// <summary>The control keeps the up and down keys (else they move between rows).</summary>
        public bool UsesUpDownKeys { get; set; }

        public event CellEditorInitializeHandler InitializeControl;
        public event CellEditorGetValueHandler GetControlValue;
        public event CellEditorSetValueHandler SetControlValue;

        internal void OnInitializeControl(Control control, CellWidget cellWidget, bool newControl) {
            InitializeControl?.Invoke(this, new CellEditorInitializeEventArgs(control, cellWidget, newControl));
        }

        internal void OnSetControlValue(Control control, object value) {
            if (SetControlValue != null) {
                SetControlValue(this, new CellEditorSetValueEventArgs(control, value));
                return;
            }
            var prop = TypeDescriptor.GetProperties(control)["Value"];
            if (prop != null && !prop.IsReadOnly && (value == null || prop.PropertyType.IsInstanceOfType(value)))
                prop.SetValue(control, value);
            else
                control.Text = Convert.ToString(value);
        }

        internal object OnGetControlValue(Control control, object oldValue) {
            object value;
            var prop = TypeDescriptor.GetProperties(control)["Value"];
            value = prop != null ? prop.GetValue(control) : control.Text;
            if (GetControlValue != null) {
                var e = new CellEditorGetValueEventArgs(control, value);
                GetControlValue(this, e);
                value = e.Value;
            }
            return value;
        }
    }
}
