// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A drag of model objects over (or dropped on) an ObjectListView. Handlers of ModelCanDrop set
    /// Effect and InfoMessage; Handled tells the drop sink to skip its own default.
    /// </summary>
    public class ModelDropEventArgs : EventArgs
    {
        public IDropSink DropSink { get; internal set; }

        public OLVDataObject DataObject { get; internal set; }

        public ObjectListView ListView { get; internal set; }

        public ObjectListView SourceListView { get; internal set; }

        public IList SourceModels { get; internal set; }

        public object TargetModel { get; internal set; }

        public int DropTargetIndex { get; internal set; } = -1;

        public DropTargetLocation DropTargetLocation { get; internal set; }

        public DragDropEffects Effect { get; set; } = DragDropEffects.None;

        public bool Handled { get; set; }

        public string InfoMessage { get; set; }

        /// <summary>
        /// Refreshes the rows the operation touched: the dragged models in the source list and the
        /// target model in the receiving list.
        /// </summary>
        public void RefreshObjects()
        {
            var modelos = new ArrayList();
            if (SourceModels != null)
            {
                modelos.AddRange(SourceModels);
            }
            if (ListView == SourceListView)
            {
                if (TargetModel != null)
                {
                    modelos.Add(TargetModel);
                }
                ListView?.RefreshObjects(modelos);
            }
            else
            {
                SourceListView?.RefreshObjects(modelos);
                if (TargetModel != null)
                {
                    ListView?.RefreshObject(TargetModel);
                }
            }
        }
    }
}
