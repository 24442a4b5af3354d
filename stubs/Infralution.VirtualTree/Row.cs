// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections;
using System.Collections.Generic;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// A row of the tree for one item. Child rows are asked for on first use and kept, with
    /// their expanded state, until <see cref="UpdateChildren"/>.
    /// </summary>
    public class Row {
        private List<Row> _children;
        private bool _expanded;

        internal Row(VirtualTree tree, Row parentRow, object item) {
            Tree = tree;
            ParentRow = parentRow;
            Item = item;
        }

        public VirtualTree Tree { get; }
        public Row ParentRow { get; }
        public object Item { get; }
        public int Level => ParentRow == null ? 0 : ParentRow.Level + 1;

        /// <summary>The child rows, in the order of the child items.</summary>
        public IList<Row> ChildRows {
            get {
                if (_children == null) Cargar();
                return _children;
            }
        }

        public bool HasChildren => ChildRows.Count > 0;

        public bool Expanded {
            get => _expanded;
            set { if (value) Expand(); else Collapse(); }
        }

        public void Expand() {
            if (_expanded) return;
            _expanded = true;
            Tree.OnRowsChanged();
        }

        public void Collapse() {
            if (!_expanded) return;
            _expanded = false;
            Tree.OnRowsChanged();
        }

        public void ExpandChildren(bool recursive) {
            foreach (var c in ChildRows) {
                c._expanded = true;
                if (recursive) c.ExpandChildren(true);
            }
            Tree.OnRowsChanged();
        }

        public void CollapseChildren(bool recursive) {
            if (_children == null) return;
            foreach (var c in _children) {
                c._expanded = false;
                if (recursive) c.CollapseChildren(true);
            }
            Tree.OnRowsChanged();
        }

        /// <summary>
        /// Asks again for the child items. Rows of items still present are kept with their
        /// state; with <paramref name="recursive"/> their children are asked again too.
        /// </summary>
        public void UpdateChildren(bool updateChildren, bool recursive) {
            if (_children != null) Cargar();
            if (recursive && _children != null)
                foreach (var c in _children) {
                    // collapsed rows are asked again when next shown, unless every row is to be updated now
                    if (c._expanded || updateChildren) c.UpdateChildren(updateChildren, true);
                    else c._children = null;
                }
            Tree.OnRowsChanged();
        }

        /// <summary>The child rows already asked for, without asking.</summary>
        internal IEnumerable<Row> Cargadas => (IEnumerable<Row>)_children ?? new Row[0];

        private void Cargar() {
            var anteriores = _children;
            var items = Tree.GetChildItems(this);
            _children = new List<Row>();
            if (items == null) return;
            foreach (var item in items) {
                Row row = null;
                if (anteriores != null) {
                    row = anteriores.Find(r => Equals(r.Item, item));
                    if (row != null) anteriores.Remove(row);
                }
                _children.Add(row ?? new Row(Tree, this, item));
            }
        }

        /// <summary>True when <paramref name="row"/> is an ancestor of this row.</summary>
        public bool IsDescendant(Row row) {
            for (var p = ParentRow; p != null; p = p.ParentRow)
                if (p == row) return true;
            return false;
        }

        /// <summary>True when every ancestor is expanded, so the row is in the displayed list.</summary>
        public bool Visible {
            get {
                if (ParentRow == null) return Tree.ShowRootRow;
                for (var p = ParentRow; p != null; p = p.ParentRow)
                    if (!p._expanded && (p.ParentRow != null || Tree.ShowRootRow)) return false;
                return true;
            }
        }

        /// <summary>Index of the row among the displayed rows, or -1.</summary>
        public int RowIndex => Tree.IndiceFila(this);

        public bool Selected {
            get => Tree.SelectedRows.Contains(this);
            set => Tree.SeleccionarFila(this, value);
        }
    }
}
