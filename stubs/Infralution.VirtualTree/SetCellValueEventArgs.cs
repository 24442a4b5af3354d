// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.ComponentModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Hands the value entered in a cell editor to the handler, which stores it or cancels.</summary>
    public class SetCellValueEventArgs : CancelEventArgs {
        public SetCellValueEventArgs(Row row, Column column, object oldValue, object newValue) {
            Row = row; Column = column; OldValue = oldValue; NewValue = newValue;
        }
        public Row Row { get; }
        public Column Column { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void SetCellValueHandler(object sender, SetCellValueEventArgs e);
}
