// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.LayoutSpacerItem), written from this program's callers.
namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Empty space in a layout.</summary>
    public class LayoutSpacerItem : LayoutItemBase
    {
    }
}
