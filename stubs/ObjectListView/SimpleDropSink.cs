// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Works out where over the list a drag of model objects is, asks the list's ModelCanDrop
    /// handlers whether it may drop there, and raises ModelDropped on the drop.
    /// </summary>
    public class SimpleDropSink : IDropSink
    {
        private ObjectListView listView;
        private ModelDropEventArgs args;

        public SimpleDropSink()
        {
            CanDropBetween = false;
            CanDropOnBackground = false;
            CanDropOnItem = true;
        }

        public ObjectListView ListView
        {
            get => listView;
            set
            {
                listView = value;
                args = null;
            }
        }

        public bool CanDropOnItem { get; set; }

        public bool CanDropBetween { get; set; }

        public bool CanDropOnBackground { get; set; }

        public virtual void Enter(DragEventArgs e)
        {
            Over(e);
        }

        /// <summary>
        /// This stub only recomputes the target and sets the drag effect, while ObjectListView's
        /// SimpleDropSink also draws feedback over the drop target and scrolls the list when the
        /// drag nears its top or bottom edge.
        /// </summary>
        public virtual void Over(DragEventArgs e)
        {
            args = Calcular(e);
            e.Effect = args == null ? DragDropEffects.None : args.Effect & e.AllowedEffect;
        }

        public virtual void Drop(DragEventArgs e)
        {
            ModelDropEventArgs drop = Calcular(e);
            args = null;
            if (drop == null || drop.Effect == DragDropEffects.None)
            {
                return;
            }
            drop.Handled = false;
            OnModelDropped(drop);
        }

        public virtual void Leave()
        {
            args = null;
        }

        /// <summary>Raises the list's ModelCanDrop; subclasses add their default after it.</summary>
        protected virtual void OnModelCanDrop(ModelDropEventArgs e)
        {
            ListView.OnModelCanDrop(e);
        }

        protected virtual void OnModelDropped(ModelDropEventArgs e)
        {
            ListView.OnModelDropped(e);
        }

        private ModelDropEventArgs Calcular(DragEventArgs e)
        {
            if (ListView == null)
            {
                return null;
            }
            var datos = e.Data as OLVDataObject;
            if (datos == null && e.Data != null && e.Data.GetDataPresent(typeof(OLVDataObject)))
            {
                datos = e.Data.GetData(typeof(OLVDataObject)) as OLVDataObject;
            }
            if (datos == null)
            {
                return null;
            }
            var resultado = new ModelDropEventArgs
            {
                DropSink = this,
                DataObject = datos,
                ListView = ListView,
                SourceListView = datos.ListView,
                SourceModels = datos.ModelObjects
            };
            CalcularDestino(resultado, ListView.PointToClient(new Point(e.X, e.Y)));
            resultado.TargetModel = ListView.GetModelObject(resultado.DropTargetIndex);
            if (resultado.DropTargetLocation != DropTargetLocation.None)
            {
                OnModelCanDrop(resultado);
            }
            return resultado;
        }

        /// <summary>
        /// The top and bottom quarters of a row mean between rows (when allowed), the rest means on
        /// the row; below the last row is the background.
        /// </summary>
        private void CalcularDestino(ModelDropEventArgs e, Point punto)
        {
            e.DropTargetLocation = DropTargetLocation.None;
            e.DropTargetIndex = -1;
            ListViewHitTestInfo hit = ListView.HitTest(punto);
            if (hit.Item == null)
            {
                if (CanDropOnBackground)
                {
                    e.DropTargetLocation = DropTargetLocation.Background;
                }
                return;
            }
            e.DropTargetIndex = hit.Item.Index;
            Rectangle r = hit.Item.Bounds;
            int cuarto = r.Height / 4;
            if (CanDropBetween && punto.Y < r.Top + cuarto)
            {
                e.DropTargetLocation = DropTargetLocation.AboveItem;
            }
            else if (CanDropBetween && punto.Y >= r.Bottom - cuarto)
            {
                e.DropTargetLocation = DropTargetLocation.BelowItem;
            }
            else if (CanDropOnItem)
            {
                e.DropTargetLocation = DropTargetLocation.Item;
            }
            else if (CanDropBetween)
            {
                e.DropTargetLocation = punto.Y < r.Top + r.Height / 2
                    ? DropTargetLocation.AboveItem
                    : DropTargetLocation.BelowItem;
            }
        }
    }
}
