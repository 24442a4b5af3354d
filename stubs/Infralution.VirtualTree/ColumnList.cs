// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections.ObjectModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>The columns of a tree, in display order.</summary>
    public class ColumnList : Collection<Column> {
        private readonly VirtualTree _tree;
        private int _suspend;

        public ColumnList(VirtualTree tree) { _tree = tree; }

        /// <summary>Holds back the relayout of the tree until <see cref="ResumeChangeNotification"/>.</summary>
        public void SuspendChangeNotification() => _suspend++;

        public void ResumeChangeNotification() {
            if (_suspend > 0) _suspend--;
            Changed();
        }

        protected override void InsertItem(int index, Column item) {
            item.Tree = _tree;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, Column item) {
            this[index].Tree = null;
            item.Tree = _tree;
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index) {
            this[index].Tree = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems() {
            foreach (var c in this) c.Tree = null;
            base.ClearItems();
            Changed();
        }

        private void Changed() {
            if (_suspend == 0) _tree?.OnColumnsChanged();
        }
    }
}
