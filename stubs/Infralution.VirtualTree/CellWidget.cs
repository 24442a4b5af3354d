// Stand-in for Infralution.VirtualTree, written from this program's callers.
namespace Infralution.Controls.VirtualTree {
    /// <summary>A cell of a row: sender of CellClick and the cell an editor works on.</summary>
    public class CellWidget : Widget {
        public CellWidget(VirtualTree tree, Row row, Column column, CellData cellData) : base(tree, null) {
            Row = row; Column = column; CellData = cellData;
        }

        public Row Row { get; }
        public Column Column { get; }
        public CellData CellData { get; }
    }
}
