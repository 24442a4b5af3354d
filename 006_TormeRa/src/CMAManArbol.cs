/*
 * Manages a tree of diet items in an ObjectListView TreeListView: it sets up the tree's columns
 * and child lookups, reports selection changes, and handles drag and drop of items within the tree
 * or from search results. Assigning Arbol first unhooks the old tree and then hooks the new one. A
 * drop is checked in DoArbol_ModelCanDrop, then carried out in DoArbol_ModelDropped. That step
 * copies the dragged items to the clipboard, deletes the originals, and pastes the copies next to
 * or inside the target. MoverNodo swaps two siblings and rebuilds the whole view.
 */
using BrightIdeasSoftware;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using EvleLia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public class CMAManArbol
    {
        /// <summary>
        /// Setting the tree removes handlers and getters from the current tree before hooking the
        /// new one, so the old control stops calling into this object.
        /// </summary>
        public TreeListView Arbol
        {
            get { return FArbol; }
            set
            {
                DisposeArbol();
                SetArbol(value);
            }
        }
        /// <summary>
        /// Backing field for Arbol; writing it directly skips both the unhooking and the setup.
        /// </summary>
        internal TreeListView FArbol;
        /// <summary>
        /// Passed to OnSeleccionarItemArbol each time the selection changes.
        /// </summary>
        public bool EsCambioValor { get; set; }
        /// <summary>
        /// Read only inside SetArbol, so it must be set before the tree is assigned to take effect.
        /// </summary>
        public bool HabilitarDragAndDrop { get; set; }
        public SeleccionarItemArbolDelegate OnSeleccionarItemArbol = null;
        /// <summary>
        /// Receives the result of the paste that completes a move.
        /// </summary>
        public ListaItemArbolDelegate OnSoltarAgregar = null;
        /// <summary>
        /// Receives the dragged items before they are removed from their containers.
        /// </summary>
        public ListaItemArbolDelegate OnSoltarBorrar = null;
        /// <summary>
        /// Supplies the project search control whose results are updated for dragged tree items.
        /// </summary>
        public FormMenusPlus Form = null;
        private readonly object _lock = new object();

        public CMAManArbol()
        {
            FArbol = null;
        }

        /// <summary>
        /// Columns are cleared and IniciarColumnas is called before any other setup, so subclasses
        /// rebuild their columns for each new tree. A null tree only clears the field.
        /// </summary>
        public virtual void SetArbol(TreeListView val)
        {
            FArbol = val;
            if (FArbol == null)
                return;
            Arbol.Columns.Clear();
            IniciarColumnas();
            Arbol.AllowColumnReorder = true;
            Arbol.IsSimpleDragSource = true;
            Arbol.IsSimpleDropSink = true;
            Arbol.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            Arbol.GridLines = true;

            if (HabilitarDragAndDrop)
            {
                Arbol.DragSource = new SimpleDragSource();
                // RearrangingDropSink(true) allows drops between items; CanDropOnItem also allows
                // drops onto an item, which arrive as DropTargetLocation.Item.
                Arbol.DropSink = new RearrangingDropSink(true);

                (Arbol.DropSink as SimpleDropSink).CanDropOnItem = true;
                Arbol.ModelCanDrop += DoArbol_ModelCanDrop;
                Arbol.ModelDropped += DoArbol_ModelDropped;
            }
            else
            {
                Arbol.DragSource = null;
                Arbol.DropSink = null;
                Arbol.ModelCanDrop -= DoArbol_ModelCanDrop;
                Arbol.ModelDropped -= DoArbol_ModelDropped;
            }

            Arbol.CanExpandGetter = delegate (object x)
            {
                // A null Nodos list makes the comparison false, so the node shows no expand
                // marker.
                return (((CIAItemArbol)x).Nodos?.Count > 0);
            };

            Arbol.ChildrenGetter = delegate (object x)
            {
                return (((CIAItemArbol)x).Nodos);
            };
            Arbol.SelectedIndexChanged += DoArbol_SelectChange;
            Arbol.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
        }

        /// <summary>
        /// Leaves the tree's columns in place but clears their getters, so they no longer call
        /// delegates held by this object.
        /// </summary>
        public void DisposeArbol()
        {
            if (Arbol == null)
                return;

            Arbol.CanExpandGetter = null;
            Arbol.ChildrenGetter = null;
            Arbol.ModelCanDrop -= DoArbol_ModelCanDrop;
            Arbol.ModelDropped -= DoArbol_ModelDropped;
            Arbol.SelectedIndexChanged -= DoArbol_SelectChange;

            foreach (OLVColumn col in Arbol.Columns)
            {
                // Each delegate in the invocation list is removed in turn, which leaves
                // AspectGetter null once the loop ends.
                Delegate[] aspectGetters = col.AspectGetter?.GetInvocationList();
                if (aspectGetters != null)
                {
                    foreach (AspectGetterDelegate d in aspectGetters)
                    {
                        col.AspectGetter = (AspectGetterDelegate)Delegate.Remove(col.AspectGetter, d);
                    }
                }

                Delegate[] imageGetters = col.ImageGetter?.GetInvocationList();
                if (imageGetters != null)
                {
                    foreach (ImageGetterDelegate d in imageGetters)
                    {
                        col.ImageGetter = (ImageGetterDelegate)Delegate.Remove(col.ImageGetter, d);
                    }
                }
            }

        }

        public virtual void IniciarColumnas()
        {

        }

        /// <summary>
        /// The column is added to both AllColumns and Columns so ObjectListView treats it as
        /// visible. AspectName makes the column read the model property whose name equals the
        /// title.
        /// </summary>
        public OLVColumn AgregarColumna(string titulo, int ancho)
        {
            OLVColumn Col = new OLVColumn() { AspectName = titulo, Text = titulo, Width = ancho };

            Arbol.AllColumns.Add(Col);
            Arbol.Columns.Add(Col);
            return Col;
        }

        public void DoArbol_SelectChange(object sender, EventArgs e)
        {
            // The selected item is not passed; the handler receives null and the current
            // EsCambioValor.
            OnSeleccionarItemArbol?.Invoke(null, EsCambioValor);
        }

        //.Drag and Drop

        internal void DoArbol_ModelCanDrop(object sender, ModelDropEventArgs e) 
        {       
            // Effect starts as None, so every early return below refuses the drop. Only the two
            // Move assignments accept it.
            try
            {
                e.Handled = true;
                e.Effect = DragDropEffects.None;
                CIAItemArbol TargetObjectData;

                // Search-result nodes wrap a tree item and are checked by
                // DoArbol_ModelCanDrop_NodoExterno instead.
                if (e.SourceModels[0] is NodoResultadoBusqueda)
                {
                    DoArbol_ModelCanDrop_NodoExterno(e);
                    return;
                }

                TargetObjectData = (CIAItemArbol)e.TargetModel;
                if (TargetObjectData == null)        
                    return;
           
                // The local function reads the first dragged model again at each call; only that
                // first model decides the type checks below.
                CIAItemArbol ItemOrigen() => e.SourceModels[0] as CIAItemArbol;
                if (ItemOrigen() is CIAAdecuacion)
                    return;
                if (ItemOrigen() is CIADummyCQ)
                    return;
                if (ItemOrigen() is CIARecomendaciones)
                    return;
                // Items held directly by a feeding plan cannot be dragged.
                if (ItemOrigen().Contenedor is CIAPlanAlimentacion)
                    return;

                if (ItemOrigen() is CIAContenedorDieta)
                {
                    CIAContenedorDieta cont = ItemOrigen() as CIAContenedorDieta;
                    // A diet container named "Adicional" whose Raiz is "A" cannot be dragged.
                    if (cont.Nombre.Equals("Adicional") && cont.Raiz.Equals("A"))
                        return;
                }

                if (e.SourceModels.Contains(e.TargetModel))
                {
                    e.InfoMessage = "No puede soltar sobre si";
                    return;
                }

                IEnumerable<CIAItemArbol> draggedObjects = e.SourceModels.Cast<CIAItemArbol>();

                //No moverse sobre planes de alimentacion.
                if (!(TargetObjectData is CIAPlanAlimentacion) && ItemOrigen() is CIAPlanAlimentacion)
                    return;

                if (TargetObjectData is CIAAdecuacion || TargetObjectData is CIADummyCQ  ||
                    TargetObjectData is CIAPlanAlimentacion || TargetObjectData is CIARecomendaciones)
                {
                    e.InfoMessage = "No se puede soltar aquí";
                    return;
                }

                // A client item cannot take children, but drops above or below it still pass this
                // check.
                if (e.DropTargetLocation == DropTargetLocation.Item && TargetObjectData is CIACustomCliente)
                    return;

                // We can always drop at the top-level
                if (e.DropTargetLocation == DropTargetLocation.Background)
                {
                    var target = e.DropTargetIndex;

                    // Within the same list, promoting items that all have no container would
                    // change nothing, so the drop is refused.
                    if (e.SourceListView == e.ListView) {
                        if (draggedObjects.All(x => x.Contenedor == null)) {
                            e.InfoMessage = "Dragged objects are already roots";                            
                            return;
                        }
                    }

                    e.Effect = DragDropEffects.Move;
                    e.InfoMessage = "Drop on background to promote to roots";
                    return;
                }

                // Can't drop on self or descendants
                var target2 = (CIAItemArbol)e.TargetModel;
                // Every ancestor of the target is compared, so dropping onto any descendant of a
                // dragged node is caught here.
                if (draggedObjects.Any(x => ArbolUtil.EsDescendiente(target2, x))) {                    
                    e.InfoMessage = "Cannot drop on descendant (think of the temporal paradoxes!)";
                    return;
                }

                e.Effect = DragDropEffects.Move;
            } catch {
                e.Handled = false;
            }
        }

        internal void DoArbol_ModelDropped(object sender, ModelDropEventArgs e)
        {
            try
            {
                e.Handled = true;

                // The offset encodes the drop position for the helpers: 0 means above the target,
                // 1 below it, and 3 onto it as a child.
                switch (e.DropTargetLocation)
                {
                    case DropTargetLocation.AboveItem:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel, e.SourceModels, 0);
                        break;

                    case DropTargetLocation.BelowItem:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel, e.SourceModels, 1);
                        break;

                    case DropTargetLocation.Item:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel, e.SourceModels, 3); break;

                    case DropTargetLocation.Background:
                        // A background drop moves nothing here but still refreshes the view and
                        // flags the project as modified.
                        break;

                    default:
                        // Unknown locations return before the refresh and before the project is
                        // flagged as modified.
                        return;
                }

                e.RefreshObjects();
                Configuracion.Proyecto.Modificado = true;
            } catch
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Applies the same rules as DoArbol_ModelCanDrop, but each rule checks the tree item
        /// wrapped by the search-result node.
        /// </summary>
        internal void DoArbol_ModelCanDrop_NodoExterno(ModelDropEventArgs e)
        {
            e.Handled = true;
            e.Effect = DragDropEffects.None;
            CIAItemArbol TargetObjectData = (CIAItemArbol)e.TargetModel;
            if (TargetObjectData == null)
                return;

            CIAItemArbol ItemOrigen() => (e.SourceModels[0] as NodoResultadoBusqueda)?.Item;
            if (ItemOrigen() is CIAAdecuacion)
                return;
            if (ItemOrigen() is CIARecomendaciones)
                return;
            if (ItemOrigen() is CIAPlanAlimentacion)
                return;

            if (ItemOrigen() is CIAContenedorDieta) {
                CIAContenedorDieta cont = ItemOrigen() as CIAContenedorDieta;
                if (cont.Nombre.Equals("Adicional") && cont.Raiz.Equals("A"))
                    return;
            }

            IEnumerable<NodoResultadoBusqueda> draggedObjects = e.SourceModels.Cast<NodoResultadoBusqueda>();
            // Each wrapped item is compared with the target using ==, so a search result cannot be
            // dropped on the item it points to.
            if (draggedObjects.FirstOrDefault(x => x.Item == (CIAItemArbol)e.TargetModel) != null)
            {
                e.InfoMessage = "Cannot drop on self";
                return;
            }

            //No moverse sobre planes de alimentacion.
            if (!(TargetObjectData is CIAPlanAlimentacion) && ItemOrigen() is CIAPlanAlimentacion)
                return;
            if (TargetObjectData is CIAAdecuacion || TargetObjectData is CIAPlanAlimentacion || TargetObjectData is CIARecomendaciones)
            {
                return;
            }

            if (e.DropTargetLocation == DropTargetLocation.Item && TargetObjectData is CIACustomCliente)
                return;

            // We can always drop at the top-level
            if (e.DropTargetLocation == DropTargetLocation.Background)
            {
                var target = e.DropTargetIndex;

                if (e.SourceListView == e.ListView)
                {
                    if (draggedObjects.All(x => x.Item.Contenedor == null))
                    {
                        e.InfoMessage = "Dragged objects are already roots";
                        return;
                    }
                }

                e.Effect = DragDropEffects.Move;
                e.InfoMessage = "Drop on background to promote to roots";
                return;
            }

            // Can't drop on self or descendants
            var target2 = (CIAItemArbol)e.TargetModel;
            // Only the target's direct container is compared with each dragged item here.
            if (draggedObjects.Any(x => target2.Contenedor == x.Item))
            {
                e.InfoMessage = "Cannot drop on descendant (think of the temporal paradoxes!)";
                return;
            }

            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The move is done as copy, delete, paste: each dragged item is copied to the clipboard,
        /// the originals are removed, and the copies are pasted under the container worked out from
        /// the offset.
        /// </summary>
        private void MoveObjectsToSibling(TreeListView arbolDestino, TreeListView arbolOrigen, CIAItemArbol destino, IList paraMover, int siblingOffset)
        {
            CIAItemArbol GetItemArbol(object x)
            {
                if (x is NodoResultadoBusqueda r)
                    return r.Item;
                return x as CIAItemArbol;
            }

            try
            {
                // The move stops when the trial check on the target's feeding plan fails.
                if (FormMenusPlus.Validar.VerificarTrial(destino.GetPlanAlimentacion(), null) == false)
                    return;

                ArrayList arrayOrigen = arbolOrigen.Roots as ArrayList;
                IEnumerable auxDestino = arbolDestino != arbolOrigen ? arbolDestino.Roots : null;
                CIAItemArbol itemContenedor = null;

                itemContenedor = GetItemContenedor(siblingOffset, destino);
                // The index is read again after the dragged items are removed, so removing a
                // dragged sibling that sat above the target does not push the paste one slot lower.
                int indexNuevaUbicacion = GetIndexNuevaUbicacion(siblingOffset, destino);
                List<CIAItemArbol> copiar = new List<CIAItemArbol>();
                foreach (object objeto in paraMover)
                {
                    // For search-result nodes this takes the wrapped tree item. Only items dragged
                    // from the tree itself update the search results.
                    itemContenedor = GetItemArbol(objeto);
                    if (!(objeto is NodoResultadoBusqueda))
                        ArbolUtil.ActualizarArbolBusqueda(itemContenedor, Form.controlBuscarEnProyecto.ControlBuscarElementos);
                    copiar.Add(itemContenedor);
                }

                MPUtil.CopiarElementoPortapapeles(copiar);
                EliminarElementos(paraMover);
                indexNuevaUbicacion = GetIndexNuevaUbicacion(siblingOffset, destino);
                itemContenedor = GetItemContenedor(siblingOffset, destino);
                // The pasted items go to OnSoltarAgregar.
                var result = MPUtil.PegarDesdePortapapeles(itemContenedor, indexNuevaUbicacion);
                OnSoltarAgregar?.Invoke(result);
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
        }
        private void MoveObjectsToChildren(TreeListView targetTree, TreeListView sourceTree, CIAItemArbol target, IList toMove)
        {
        }

        /// <summary>
        /// If any entry is a search-result node, the method returns before calling OnSoltarBorrar
        /// and before removing anything.
        /// </summary>
        private void EliminarElementos(IList paraMover)
        {
            LItemArbol eliminar = new LItemArbol();
            foreach (object item in paraMover)
            {
                if (item is NodoResultadoBusqueda)
                    return;

                CIAItemArbol item2 = item as CIAItemArbol;
                eliminar.Add(item2);
            }
            OnSoltarBorrar?.Invoke(eliminar);

            foreach (CIAItemArbol item2 in eliminar)
            {
                CIAPlanAlimentacion auxPlan = item2.GetPlanAlimentacion();
                // Client foods are also removed from the plan's food list before they leave their
                // container.
                if (item2 is CIAAlimentoCliente alimentoCliente)
                    auxPlan.Alimentos.RemoverCliente(alimentoCliente);
                item2.Contenedor.Borrar(item2);
            }
        }

        private int GetIndexNuevaUbicacion(int siblingOffset, CIAItemArbol target)
        {
            try
            {
                // A target with no container makes the dereference throw and the catch return -1.
                // Example: target at index 2, offset 0 gives 2, offset 1 gives 3, offset 3 (drop
                // on the item) gives -1.
                int indexNuevaUbicacion = (target.Contenedor as CIAItemArbol).Nodos.IndexOf(target);
                switch (siblingOffset)
                {
                    case 1: indexNuevaUbicacion = indexNuevaUbicacion + 1; break;
                    case 3: indexNuevaUbicacion = -1; break;
                    default: break;
                }
                return indexNuevaUbicacion;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Offsets 0 and 1 give the target's container and offset 3 gives the target itself; any
        /// other offset gives null. A null target makes the dereference throw and the catch returns
        /// the target, that is null.
        /// </summary>
        private CIAItemArbol GetItemContenedor(int siblingOffset, CIAItemArbol target)
        {
            try
            {
                CIAItemArbol itemContenedor = null;
                switch (siblingOffset)
                {
                    case 0:
                    case 1:
                        itemContenedor = target.Contenedor;
                        break;
                    case 3:
                        itemContenedor = target;
                        break;
                }
                return itemContenedor;
            }
            catch
            {
                return target;
            }
        }

        /// <summary>
        /// Returns the item itself if it is a diet container, otherwise its direct container if
        /// that is one, otherwise null.
        /// </summary>
        public CIAContenedorDieta GetContenedor(CIAItemArbol itemArbol)
        {
            if (itemArbol == null)
                return null;

            CIAContenedorDieta contenedorDieta = itemArbol as CIAContenedorDieta;
            if (contenedorDieta == null)
                contenedorDieta = itemArbol.Contenedor as CIAContenedorDieta;
            return contenedorDieta;
        }
        public void MoverNodo(CIAItemArbol nodo, int indiceActual, int indiceNuevo)
        {
            // The lock keeps two concurrent calls from interleaving their swaps on a shared
            // container.
            lock (_lock)
            {
                CIACustomContenedor contendor = nodo.Contenedor;
                MoverItemArbol(contendor, indiceActual, indiceNuevo);
            }
        }
        /// <summary>
        /// The two positions are swapped, not shifted: swapping indices 1 and 3 of [a,b,c,d] gives
        /// [a,d,c,b]. Both indices must be in range.
        /// </summary>
        protected void MoverItemArbol(CIACustomContenedor contenedor, int indiceActual, int indiceNuevo)
        {
            var temp = contenedor.Nodos[indiceActual];
            contenedor.Nodos[indiceActual] = contenedor.Nodos[indiceNuevo];
            contenedor.Nodos[indiceNuevo] = temp;
            Configuracion.Proyecto.Modificado = true;
            // RebuildAll(true) rebuilds every node while keeping expansion and selection state,
            // and the project is marked modified before that.
            Arbol.RebuildAll(true);
        }
    }
}
