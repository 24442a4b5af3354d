// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroToolbar), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Toolbar of items; ExtraItems are shown at its right edge.</summary>
    public class MetroToolbar : ItemControl
    {
        public MetroToolbar()
        {
            ExtraItems = new SubItemsCollection(() => InvalidateItems(), this);
            Dock = DockStyle.Top;
            Height = 28;
        }

        public SubItemsCollection ExtraItems { get; }

        /// <summary>Shows the button listing the items that do not fit.</summary>
        public bool ExpandButtonVisible
        {
            get { return Strip.CanOverflow; }
            set { Strip.CanOverflow = value; }
        }

        public bool Expanded { get; set; }

        protected override void AddExtraViews(ToolStripItemCollection target)
        {
            int start = target.Count;
            ItemHost.AddViews(target, ExtraItems, false, this);
            for (int i = start; i < target.Count; i++) target[i].Alignment = ToolStripItemAlignment.Right;
        }
    }
}
