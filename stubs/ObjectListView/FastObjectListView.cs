// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
namespace BrightIdeasSoftware
{
    /// <summary>The fast variant of the ObjectListView; here it shows its objects the same way.</summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
