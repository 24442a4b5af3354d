// Stand-in for DevComponents DotNetBar (ItemDockContainer), written from this program's callers.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Item laying its sub items out in a row spanning the width of its container: items docked
    /// right sit at the right edge, the others at the left.
    /// </summary>
    public class ItemDockContainer : BaseItem
    {
        private readonly Dictionary<BaseItem, eItemDock> _docks = new Dictionary<BaseItem, eItemDock>();

        /// <summary>Whether the last item takes the remaining width.</summary>
        public bool LastChildFill { get; set; }

        public void SetDock(BaseItem item, eItemDock dock) { _docks[item] = dock; }

        public eItemDock GetDock(BaseItem item)
        {
            eItemDock d;
            return _docks.TryGetValue(item, out d) ? d : eItemDock.Left;
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            var strip = new RowStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, CanOverflow = false };
            strip.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
            ItemHost.AddViews(strip.Items, SubItems, false, null);
            foreach (ToolStripItem v in strip.Items)
            {
                var item = v.Tag as BaseItem;
                if (item != null && GetDock(item) == eItemDock.Right) v.Alignment = ToolStripItemAlignment.Right;
            }
            var host = new ToolStripControlHost(strip) { AutoSize = false, Margin = Padding.Empty };
            int height = strip.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(System.Drawing.Size.Empty).Height).DefaultIfEmpty(22).Max() + 4;
            host.Height = strip.Height = height;
            // The row spans the width of the strip showing it.
            host.OwnerChanged += (s, e) =>
            {
                var owner = host.Owner;
                if (owner == null) return;
                owner.Resize += (o, a) => host.Width = System.Math.Max(0, owner.DisplayRectangle.Width - 2);
                host.Width = System.Math.Max(0, owner.DisplayRectangle.Width - 2);
            };
            return host;
        }

        /// <summary>Row of the container: as wide as the host gives it.</summary>
        private sealed class RowStrip : ToolStrip
        {
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize) { return Size; }
        }
    }
}
