// Stand-in for DevComponents DotNetBar (laying items out as ToolStrip items), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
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
                    if (container.ShowsTitleInline && !string.IsNullOrEmpty(container.TitleText)) target.Add(Title(container));
                    AddViews(target, container.SubItems, inMenu, host);
                    continue;
                }
                if (item.BeginGroup && target.Count > 0) target.Add(Separator(item, inMenu));
                target.Add(item.GetView(inMenu));
            }
        }

        /// <summary>Label showing a container's title before its items.</summary>
        private static ToolStripItem Title(ItemContainer container)
        {
            var label = new ToolStripLabel(TextMarkup.ToPlain(container.TitleText)) { Visible = container.InlineVisible };
            label.Font = container.TitleStyle.Font ?? new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Bold);
            container.VisibleChanged += (o, e) => label.Visible = container.InlineVisible;
            return label;
        }

        private static ToolStripItem Separator(BaseItem item, bool inMenu)
        {
            var s = new ToolStripSeparator();
            s.Visible = item.Visible;
            item.VisibleChanged += (o, e) => s.Visible = item.Visible;
            return s;
        }

        /// <summary>Hosts <paramref name="control"/> at <paramref name="size"/>, read before the host
        /// is made since making it resizes the control.</summary>
        internal static ToolStripControlHost HostFor(Control control, System.Drawing.Size size)
        {
            var host = new ToolStripControlHost(control) { AutoSize = false };
            host.Size = size;
            control.Size = size;
            return host;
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
