// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.ComponentModel;

namespace BrightIdeasSoftware
{
    /// <summary>A style component that forms place in their designer containers.</summary>
    public class SimpleItemStyle : Component
    {
    }
}
