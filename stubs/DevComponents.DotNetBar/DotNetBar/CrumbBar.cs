// Stand-in for DevComponents DotNetBar (CrumbBar), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Bar showing the path from the root item to the selected item. Each step is a split button:
    /// its button selects that step and its drop-down lists the step's sub items.
    /// </summary>
    public class CrumbBar : ItemControl
    {
        private CrumbBarItem _SelectedItem;

        public CrumbBar()
        {
            Dock = DockStyle.Top;
            Height = 24;
        }

        /// <summary>With AutoSize the bar keeps the height of its row of steps.</summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize) =>
            new System.Drawing.Size(Width, Math.Max(24, Strip.GetPreferredSize(proposedSize).Height));

        public event CrumbBarSelectionEventHandler SelectedItemChanging;
        public event CrumbBarSelectionEventHandler SelectedItemChanged;

        public string PathSeparator { get; set; } = "\\";
        public new eCrumbBarStyle Style { get; set; }

        public CrumbBarItem SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                if (_SelectedItem == value) return;
                var args = new CrumbBarSelectionEventArgs(value);
                SelectedItemChanging?.Invoke(this, args);
                if (args.Cancel) return;
                _SelectedItem = value;
                InvalidateItems();
                SelectedItemChanged?.Invoke(this, args);
            }
        }

        /// <summary>Items from the root to the selected item.</summary>
        private List<CrumbBarItem> Path()
        {
            var path = new List<CrumbBarItem>();
            for (BaseItem i = _SelectedItem; i is CrumbBarItem; i = i.Parent) path.Insert(0, (CrumbBarItem)i);
            if (path.Count == 0)
            {
                var root = Items.OfType<CrumbBarItem>().FirstOrDefault();
                if (root != null) path.Add(root);
            }
            return path;
        }

        protected override void BuildViews(ToolStripItemCollection target)
        {
            foreach (var step in Path())
            {
                var item = step;
                var button = new ToolStripSplitButton(item.Text, item.Image) { ToolTipText = item.Tooltip, Tag = item };
                button.Font = item == _SelectedItem ? new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) : Font;
                button.ButtonClick += (s, e) => SelectedItem = item;
                foreach (var sub in item.SubItems.OfType<CrumbBarItem>())
                {
                    var child = sub;
                    var mi = new ToolStripMenuItem(child.Text, child.Image) { ToolTipText = child.Tooltip };
                    mi.Click += (s, e) => SelectedItem = child;
                    button.DropDownItems.Add(mi);
                }
                if (button.DropDownItems.Count == 0) button.DropDownButtonWidth = 0;
                target.Add(button);
            }
        }

        protected override void OnItemsChanged()
        {
            if (_SelectedItem != null && !Contains(Items, _SelectedItem)) _SelectedItem = null;
            base.OnItemsChanged();
        }

        private static bool Contains(IEnumerable<BaseItem> items, BaseItem target)
        {
            foreach (var i in items)
                if (i == target || Contains(i.SubItems, target)) return true;
            return false;
        }
    }
}
