// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
namespace BrightIdeasSoftware
{
    /// <summary>Returns the value a column shows for a model object.</summary>
    public delegate object AspectGetterDelegate(object rowObject);
}
