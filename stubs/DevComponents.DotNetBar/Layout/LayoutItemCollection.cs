// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutItemCollection), written from this program's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Items of a layout group.</summary>
    public class LayoutItemCollection : Collection<LayoutItemBase>
    {
        private readonly LayoutGroup _owner;

        internal LayoutItemCollection(LayoutGroup owner) { _owner = owner; }

        public void AddRange(LayoutItemBase[] items)
        {
            foreach (var i in items) Add(i);
        }

        protected override void InsertItem(int index, LayoutItemBase item)
        {
            base.InsertItem(index, item);
            item.LayoutChanged += ItemChanged;
            _owner.ItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].LayoutChanged -= ItemChanged;
            base.RemoveItem(index);
            _owner.ItemsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var i in this) i.LayoutChanged -= ItemChanged;
            base.ClearItems();
            _owner.ItemsChanged();
        }

        private void ItemChanged(object sender, EventArgs e) { _owner.ItemsChanged(); }
    }
}
