// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Drags the selected model objects of the list with the left button.</summary>
    public class SimpleDragSource : IDragSource
    {
        public virtual object StartDrag(ObjectListView olv, MouseButtons button, OLVListItem item)
        {
            if (button != MouseButtons.Left)
            {
                return null;
            }
            var modelos = olv.SelectedObjects;
            if (modelos.Count == 0 && item != null)
            {
                modelos.Add(item.RowObject);
            }
            return modelos.Count == 0 ? null : new OLVDataObject(olv, modelos);
        }

        public virtual DragDropEffects GetAllowedEffects(object dragObject)
        {
            return DragDropEffects.All | DragDropEffects.Link;
        }
    }
}
