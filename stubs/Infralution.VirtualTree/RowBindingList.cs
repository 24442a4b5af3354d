// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections.ObjectModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>The row bindings of a tree, tried in order.</summary>
    public class RowBindingList : Collection<RowBinding> {
        private readonly VirtualTree _tree;

        public RowBindingList(VirtualTree tree) { _tree = tree; }

        protected override void InsertItem(int index, RowBinding item) {
            item.Tree = _tree;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, RowBinding item) {
            item.Tree = _tree;
            base.SetItem(index, item);
        }
    }
}
