// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Starts drags out of an ObjectListView.</summary>
    public interface IDragSource
    {
        /// <summary>The object to drag, or null when no drag should start.</summary>
        object StartDrag(ObjectListView olv, MouseButtons button, OLVListItem item);

        DragDropEffects GetAllowedEffects(object dragObject);
    }
}
