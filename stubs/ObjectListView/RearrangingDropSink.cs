// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A drop sink that, unless a handler takes the drop, moves the dragged models to the place
    /// they are dropped between.
    /// </summary>
    public class RearrangingDropSink : SimpleDropSink
    {
        public RearrangingDropSink()
        {
            CanDropBetween = true;
            CanDropOnBackground = true;
            CanDropOnItem = false;
        }

        public RearrangingDropSink(bool acceptDropsFromOtherLists) : this()
        {
            AcceptExternal = acceptDropsFromOtherLists;
        }

        public bool AcceptExternal { get; set; }

        protected override void OnModelCanDrop(ModelDropEventArgs e)
        {
            base.OnModelCanDrop(e);
            if (e.Handled)
            {
                return;
            }
            e.Effect = DragDropEffects.Move;
            if (!AcceptExternal && e.SourceListView != null && e.SourceListView != ListView)
            {
                e.Effect = DragDropEffects.None;
                e.DropTargetLocation = DropTargetLocation.None;
            }
            // Rearranging a list on its own background would change nothing.
            if (e.DropTargetLocation == DropTargetLocation.Background && e.SourceListView == ListView)
            {
                e.Effect = DragDropEffects.None;
                e.DropTargetLocation = DropTargetLocation.None;
            }
        }

        protected override void OnModelDropped(ModelDropEventArgs e)
        {
            base.OnModelDropped(e);
            if (!e.Handled)
            {
                RearrangeModels(e);
            }
        }

        protected virtual void RearrangeModels(ModelDropEventArgs e)
        {
            // This stub finds the drop position by looking TargetModel up in the list and does
            // nothing when it is not there, while ObjectListView's own RearrangingDropSink moves
            // the models to DropTargetIndex, or one past it for BelowItem, directly.
            int indice = ListView.IndexOfObjeto(e.TargetModel);
            switch (e.DropTargetLocation)
            {
                case DropTargetLocation.AboveItem:
                    if (indice < 0) return;
                    ListView.MoveObjects(indice, e.SourceModels);
                    break;
                case DropTargetLocation.BelowItem:
                    if (indice < 0) return;
                    ListView.MoveObjects(indice + 1, e.SourceModels);
                    break;
                case DropTargetLocation.Background:
                    ListView.AddObjects(e.SourceModels);
                    break;
                default:
                    return;
            }
            if (e.SourceListView != null && e.SourceListView != ListView)
            {
                e.SourceListView.RemoveObjects(e.SourceModels);
            }
        }
    }
}
