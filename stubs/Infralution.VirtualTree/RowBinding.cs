// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Supplies the children, parent, row data and cell data for the rows whose item it binds
    /// to, and handles dragging those rows. The tree uses the first binding of
    /// <see cref="VirtualTree.RowBindings"/> that binds to a row's item.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class RowBinding : Component {
        protected RowBinding() {
            Style = new Style();
            CellBindings = new CellBindingList();
        }

        [Browsable(false)]
        public VirtualTree Tree { get; internal set; }
        public string Name { get; set; }
        public CellBindingList CellBindings { get; }
        /// <summary>Style the rows of this binding draw with, over the tree's row style.</summary>
        public Style Style { get; }
        public Image Image { get; set; }
        public Image ExpandedImage { get; set; }
        public bool AutoFitHeight { get; set; }
        /// <summary>The first cell's text spans all the columns.</summary>
        public bool SpanningRow { get; set; }
        public bool AllowDrag { get; set; }
        public bool AllowDropAboveRow { get; set; }
        public bool AllowDropBelowRow { get; set; }
        public bool AllowDropOnRow { get; set; }

        /// <summary>True when this binding supplies the data of the item's rows.</summary>
        public abstract bool BindsTo(object item);

        public virtual IList GetChildrenForRow(Row row) => null;

        public virtual object GetParentForItem(object item) => null;

        public virtual void GetRowData(Row row, RowData rowData) {
            rowData.Image = Image;
            rowData.ExpandedImage = ExpandedImage;
            rowData.AutoFitHeight = AutoFitHeight;
            rowData.Style = Style;
        }

        public CellBinding GetCellBinding(Column column) {
            foreach (var cb in CellBindings)
                if (cb.Column == column) return cb;
            return null;
        }

        public virtual void GetCellData(Row row, Column column, CellData cellData) {
            GetCellBinding(column)?.GetCellData(row.Item, cellData);
        }

        /// <summary>Stores the edited value; false when the column has no binding or the value was refused.</summary>
        public virtual bool SetCellValue(Row row, Column column, object oldValue, object newValue) {
            var cb = GetCellBinding(column);
            return cb != null && cb.SetValue(row.Item, newValue);
        }

        public virtual bool GetAllowDrag(Row row) => AllowDrag;

        /// <summary>
        /// Where the rows carried by the data may be dropped on the row: the allowed locations,
        /// or none when the data carries no rows or the row is one of them or lies below one.
        /// </summary>
        public virtual RowDropLocation GetAllowedDropLocations(Row row, IDataObject data) {
            var rows = data?.GetData(typeof(Row[])) as Row[];
            if (row == null || rows == null || rows.Length == 0) return RowDropLocation.None;
            foreach (var r in rows)
                if (r == row || row.IsDescendant(r)) return RowDropLocation.None;
            var result = RowDropLocation.None;
            if (AllowDropAboveRow) result |= RowDropLocation.Above;
            if (AllowDropBelowRow) result |= RowDropLocation.Below;
            if (AllowDropOnRow) result |= RowDropLocation.OnRow;
            return result;
        }

        /// <summary>Drops the dragged rows: moves them above (offset -1), onto (0) or below (+1) the row.</summary>
        public virtual void OnDrop(Row row, RowDropLocation dropLocation, IDataObject data, DragDropEffects dropEffect) {
            var rows = data?.GetData(typeof(Row[])) as Row[];
            if (rows == null || rows.Length == 0) return;
            int offset = dropLocation == RowDropLocation.Above ? -1 : dropLocation == RowDropLocation.Below ? 1 : 0;
            MoveRow(row, rows, offset);
        }

        /// <summary>
        /// Moves the items of the dropped rows out of their parents' child lists: offset 0 adds them
        /// to the row's own children, -1 inserts them before the row and +1 after it.
        /// </summary>
        protected virtual void MoveRow(Row row, Row[] dropRows, int siblingOffset) {
            var tree = row.Tree;
            IList destino;
            int index;
            if (siblingOffset == 0) {
                destino = tree.GetChildItems(row);
                index = destino?.Count ?? 0;
            } else {
                destino = row.ParentRow == null ? null : tree.GetChildItems(row.ParentRow);
                index = destino == null ? 0 : destino.IndexOf(row.Item) + (siblingOffset > 0 ? 1 : 0);
            }
            if (destino == null || destino.IsReadOnly || destino.IsFixedSize) return;
            foreach (var dropRow in dropRows) {
                var origen = dropRow.ParentRow == null ? null : tree.GetChildItems(dropRow.ParentRow);
                if (origen == null || origen.IsReadOnly || origen.IsFixedSize) continue;
                int old = origen.IndexOf(dropRow.Item);
                if (old < 0) continue;
                origen.RemoveAt(old);
                if (origen == destino && old < index) index--;
                destino.Insert(index++, dropRow.Item);
            }
            tree.UpdateRows(true);
        }
    }
}
