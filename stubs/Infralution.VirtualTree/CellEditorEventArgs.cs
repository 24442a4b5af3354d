// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Event data about the control of a cell editor.</summary>
    public class CellEditorEventArgs : EventArgs {
        public CellEditorEventArgs(Control control) { Control = control; }
        public Control Control { get; }
    }

    /// <summary>Raised before the editor control is shown over a cell.</summary>
    public class CellEditorInitializeEventArgs : CellEditorEventArgs {
        public CellEditorInitializeEventArgs(Control control, CellWidget cellWidget, bool newControl) : base(control) {
            CellWidget = cellWidget; NewControl = newControl;
        }
        public CellWidget CellWidget { get; }
        /// <summary>True the first time this control instance is initialized.</summary>
        public bool NewControl { get; }
    }

    /// <summary>Asks the handler to read the edited value out of the control.</summary>
    public class CellEditorGetValueEventArgs : CellEditorEventArgs {
        public CellEditorGetValueEventArgs(Control control, object value) : base(control) { Value = value; }
        public object Value { get; set; }
    }

    /// <summary>Asks the handler to put the cell value into the control.</summary>
    public class CellEditorSetValueEventArgs : CellEditorEventArgs {
        public CellEditorSetValueEventArgs(Control control, object value) : base(control) { Value = value; }
        public object Value { get; }
    }

    public delegate void CellEditorInitializeHandler(object sender, CellEditorInitializeEventArgs e);
    public delegate void CellEditorGetValueHandler(object sender, CellEditorGetValueEventArgs e);
    public delegate void CellEditorSetValueHandler(object sender, CellEditorSetValueEventArgs e);
}
