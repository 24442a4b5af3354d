// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
namespace BrightIdeasSoftware
{
    /// <summary>Returns the image of a row: an index or a key of the small image list.</summary>
    public delegate object ImageGetterDelegate(object rowObject);
}
