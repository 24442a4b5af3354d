// Stand-in for DevComponents DotNetBar (ListBoxAdvItems), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevComponents.DotNetBar
{
    /// <summary>Items of a ListBoxAdv; each change is mirrored by the list's entries.</summary>
    public class ListBoxAdvItems : Collection<object>
    {
        private readonly ListBoxAdv _owner;

        internal ListBoxAdvItems(ListBoxAdv owner) { _owner = owner; }

        internal void Reset(IEnumerable<object> items)
        {
            _owner.BeginUpdate();
            try
            {
                Items.Clear();
                _owner.BaseItems.Clear();
                foreach (var i in items) Add(i);
            }
            finally
            {
                _owner.EndUpdate();
            }
        }

        public void AddRange(IEnumerable<object> items)
        {
            foreach (var i in items) Add(i);
        }

        /// <summary>Sorts the items with <paramref name="comparison"/>, keeping their entries.</summary>
        public void Sort(Comparison<object> comparison)
        {
            var pairs = Items.Select((item, i) => new { item, visual = _owner.BaseItems[i] }).ToList();
            pairs.Sort((a, b) => comparison(a.item, b.item));
            Items.Clear();
            _owner.BaseItems.Clear();
            foreach (var p in pairs)
            {
                Items.Add(p.item);
                _owner.BaseItems.Add(p.visual);
            }
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            _owner.BaseItems.Insert(index, _owner.CreateVisual(item));
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            _owner.BaseItems[index] = _owner.CreateVisual(item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.BaseItems.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _owner.BaseItems.Clear();
        }
    }
}
