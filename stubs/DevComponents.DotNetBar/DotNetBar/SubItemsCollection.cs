// Stand-in for DevComponents DotNetBar (SubItemsCollection), written from this program's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevComponents.DotNetBar
{
    /// <summary>Items held by an item or a container; every change is reported to the owner so
    /// that its views are rebuilt.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _owner;
        private readonly System.Action _changed;
        private int _suspend;

        internal SubItemsCollection(BaseItem owner) { _owner = owner; }

        private readonly IItemHost _host;

        internal SubItemsCollection(System.Action changed, IItemHost host = null)
        {
            _changed = changed;
            _host = host;
        }

        public BaseItem this[string name]
        {
            get { return this.FirstOrDefault(i => i.Name == name); }
        }

        public bool Contains(string name) { return this[name] != null; }

        /// <summary>Adds an item; returns its index.</summary>
        public new int Add(BaseItem item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(BaseItem[] items)
        {
            _suspend++;
            try { foreach (var i in items) Add(i); }
            finally { _suspend--; }
            Changed();
        }

        public void AddRange(IEnumerable<BaseItem> items) { AddRange(items.ToArray()); }

        public void Remove(string name)
        {
            var i = this[name];
            if (i != null) Remove(i);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = _owner;
            if (_host != null) item.Host = _host;
            Changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = _owner;
            if (_host != null) item.Host = _host;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            if (_host != null) this[index].Host = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (var i in this) i.Parent = null;
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (_suspend > 0) return;
            if (_owner != null) _owner.OnSubItemsChanged();
            _changed?.Invoke();
        }
    }
}
