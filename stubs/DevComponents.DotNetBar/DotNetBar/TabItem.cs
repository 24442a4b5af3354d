// Stand-in for DevComponents DotNetBar (TabItem), written from this program's callers.
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>Tab of a TabControl or TabStrip.</summary>
    public class TabItem : SuperTabItem
    {
        public TabItem() { }

        public TabItem(IContainer container) { container?.Add(this); }
    }
}
