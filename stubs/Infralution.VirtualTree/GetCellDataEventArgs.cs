// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Asks the handler for the value and display data of one cell.</summary>
    public class GetCellDataEventArgs : EventArgs {
        public GetCellDataEventArgs(Row row, Column column, CellData cellData) { Row = row; Column = column; CellData = cellData; }
        public Row Row { get; }
        public Column Column { get; }
        public CellData CellData { get; }
    }

    public delegate void GetCellDataHandler(object sender, GetCellDataEventArgs e);
}
