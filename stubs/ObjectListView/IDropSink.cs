// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Receives drops on an ObjectListView.</summary>
    public interface IDropSink
    {
        ObjectListView ListView { get; set; }

        void Enter(DragEventArgs args);

        void Over(DragEventArgs args);

        void Drop(DragEventArgs args);

        void Leave();
    }
}
