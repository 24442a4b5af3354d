// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Asks the handler for the display data (image, error, height) of a row.</summary>
    public class GetRowDataEventArgs : EventArgs {
        public GetRowDataEventArgs(Row row, RowData rowData) { Row = row; RowData = rowData; }
        public Row Row { get; }
        public RowData RowData { get; }
    }

    public delegate void GetRowDataHandler(object sender, GetRowDataEventArgs e);
}
