// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
namespace BrightIdeasSoftware
{
    /// <summary>Where, relative to the rows, a drop would land.</summary>
    public enum DropTargetLocation
    {
        None,
        Background,
        Item,
        AboveItem,
        BelowItem
    }
}
