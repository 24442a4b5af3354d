// Stand-in for DevComponents DotNetBar (laying items out as ToolStrip items), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Control that lays out items; told when an item's structure changes.</summary>
    internal interface IItemHost
    {
        void InvalidateItems();
    }

    /// <summary>Turns items into ToolStrip items. Item containers are laid out inline: their items
    /// follow one another in the host, the first one starting a group.</summary>
    internal static class ItemHost
    {
        internal static void AddViews(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu, IItemHost host)
        {
            foreach (var item in items)
            {
                if (host != null) item.Host = host;
                var container = item as ItemContainer;
                if (container != null)
                {
                    if (target.Count > 0 && container.SubItems.Count > 0) target.Add(Separator(container, inMenu));
                    AddViews(target, container.SubItems, inMenu, host);
                    continue;
                }
                if (item.BeginGroup && target.Count > 0) target.Add(Separator(item, inMenu));
                target.Add(item.GetView(inMenu));
            }
        }

        private static ToolStripItem Separator(BaseItem item, bool inMenu)
        {
            var s = new ToolStripSeparator();
            s.Visible = item.Visible;
            item.VisibleChanged += (o, e) => s.Visible = item.Visible;
            return s;
        }

        /// <summary>Removes every view from a ToolStrip collection, disposing them.</summary>
        internal static void ClearViews(ToolStripItemCollection target)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem v in target) old.Add(v);
            target.Clear();
            foreach (var v in old)
                if (!(v is ToolStripControlHost)) v.Dispose();
        }
    }
}
