/*
 * Adapts an ObjectListView TreeListView to the ManArbol tree-manager contract: tree items
 * (CIAItemArbol) are shown with their Nodos as children, and the selection, expansion and index
 * calls are forwarded to the control. Assigning Arbol first detaches delegates and handlers from
 * the previous control and then sets up the new one, clearing its columns and rebuilding them
 * through the overridable IniciarColumnas. When drag and drop is enabled, ModelCanDrop runs each
 * drag through a chain of refusals, and search-result nodes take a separate branch. ModelDropped
 * moves accepted items by copying them to the clipboard, deleting the originals and pasting them
 * into the target container at a computed index. The CMAAQuimico subclasses build name, optional
 * cost, weight and per-nutrient columns from the project configuration, and IndiceAQ records how
 * many columns come before the analysis ones.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using FlexCel.Core;
using EvleLia;
using VelvaTix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BrightIdeasSoftware;

// ***************
// ReSharper disable RedundantNameQualifier

namespace TormeRa
{
    /// <summary>
    /// The members that touch the control go through FArbol, which stays null until SetArbol
    /// receives a tree. Of the calls that forward to the control, only ClearObjects guards against
    /// a null tree.
    /// </summary>
    public class ManArbolOLV : ManArbol
    {
        internal TreeListView FArbol;

        protected override System.Windows.Forms.Control Control { get => FArbol; }

        public TreeListView Arbol
        {
            get => FArbol;
            set
            {
                // DisposeArbol runs on the current control before FArbol is replaced, so the
                // getters and handlers attached to the old tree are removed, and the ones SetArbol
                // adds are not doubled when the same control is assigned again.
                DisposeArbol();
                SetArbol(value);
            }
        }

        public ManArbolOLV()
        {
            FArbol = null;
        }

        /// <summary>
        ///     Llena el arbol
        /// </summary>
        /// <param name="obj"></param>
        public override void AsignarRaiz(CIAItemArbol obj)
        {
            // The roots are replaced by a one-element list holding obj, so any earlier roots leave
            // the tree. LItemArbol is assignable to List<CIAItemArbol>, which is why this
            // initializer fits the declaration.
            List<CIAItemArbol> lstPlanAlimenticio = new LItemArbol
            {
                obj
            };
            Arbol.Roots = lstPlanAlimenticio;
        }

        /// <summary>
        ///     Asigna y configura el arbol
        /// </summary>
        /// <param name="val"></param>
        public virtual void SetArbol(TreeListView val)
        {
            FArbol = val;
            if (FArbol == null)
            {
                return;
            }

            // The visible columns are cleared before IniciarColumnas adds the subclass's columns,
            // so assigning a tree again does not stack a second set of columns on screen.
            Arbol.Columns.Clear();
            IniciarColumnas();

            Arbol.AllowColumnReorder = true;
            Arbol.IsSimpleDragSource = true;
            Arbol.IsSimpleDropSink = true;

            Arbol.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            Arbol.GridLines = true;

            // Configurar DragAndDrop
            if (HabilitarDragAndDrop)
            {
                // RearrangingDropSink(true) accepts drops from other lists, which is how
                // search-result nodes arrive. CanDropOnItem lets a drop land on a row itself
                // (DropTargetLocation.Item) as well as above or below it.
                Arbol.DragSource = new SimpleDragSource();
                Arbol.DropSink = new RearrangingDropSink(true);
                ((SimpleDropSink)Arbol.DropSink).CanDropOnItem = true;
                Arbol.ModelCanDrop += DoArbol_ModelCanDrop;
                Arbol.ModelDropped += DoArbol_ModelDropped;
            }
            else
            {
                // With drag and drop off, the source and sink are removed and both handlers are
                // detached; in C#, removing a handler that was never added has no effect.
                Arbol.DragSource = null;
                Arbol.DropSink = null;
                Arbol.ModelCanDrop -= DoArbol_ModelCanDrop;
                Arbol.ModelDropped -= DoArbol_ModelDropped;
            }

            // A node can expand only when Nodos is an IList<CIAItemArbol> with at least one
            // element. For any other Nodos, or null, the ?. yields null and null > 0 is false, so
            // no expand glyph is shown; an empty list also gives false.
            Arbol.CanExpandGetter = delegate (object x)
            {
                return (((CIAItemArbol)x).Nodos as IList<CIAItemArbol>)?.Count > 0;
            };
            // Children come straight from each item's Nodos. After a drop, the ModelDropped
            // handler calls RefreshObjects so the rows are read again.
            Arbol.ChildrenGetter = delegate (object x)
            {
                return ((CIAItemArbol)x).Nodos;
            };
            Arbol.SelectedIndexChanged += DoArbol_SelectChange;
            Arbol.SelectColumnsOnRightClickBehaviour = TreeListView.ColumnSelectBehaviour.None;
        }

        /// <summary>
        /// Removes what SetArbol attached: the expand and children getters, the drop and selection
        /// handlers, and each column's aspect and image getters. The columns themselves stay on the
        /// control.
        /// </summary>
        public void DisposeArbol()
        {
            if (Arbol == null)
            {
                return;
            }

            Arbol.CanExpandGetter = null;
            Arbol.ChildrenGetter = null;
            Arbol.ModelCanDrop -= DoArbol_ModelCanDrop;
            Arbol.ModelDropped -= DoArbol_ModelDropped;
            Arbol.SelectedIndexChanged -= DoArbol_SelectChange;

            foreach (OLVColumn column in Arbol.Columns)
            {
                // The invocation list is taken as a snapshot because each Delegate.Remove builds a
                // new delegate. Removing the snapshot's entries one by one leaves the property
                // null once the last entry is gone.
                Delegate[] aspectGetters = column.AspectGetter?.GetInvocationList();
                if (aspectGetters != null)
                {
                    foreach (Delegate d in aspectGetters)
                    {
                        column.AspectGetter = (AspectGetterDelegate)Delegate.Remove(column.AspectGetter, d);
                    }
                }

                Delegate[] imageGetters = column.ImageGetter?.GetInvocationList();
                if (imageGetters != null)
                {
                    foreach (Delegate d in imageGetters)
                    {
                        column.ImageGetter = (ImageGetterDelegate)Delegate.Remove(column.ImageGetter, d);
                    }
                }
            }
        }

        /// <summary>
        ///     Iniciar Columnas
        /// </summary>
        protected virtual void IniciarColumnas()
        {
        }

        /// <summary>
        /// Shared getters for the name column in the subclasses. A row that is not a CIAItemArbol
        /// yields null instead of throwing.
        /// </summary>
        protected object DoAspectGetterNombre(object x)
        {
            return (x as CIAItemArbol)?.Nombre;
        }

        protected object DoImageGetter(object x)
        {
            return (x as CIAItemArbol)?.IndiceImagen;
        }

        /// <summary>
        /// The header, AspectName and tooltip all default to the title. The column is added to both
        /// AllColumns and Columns so it shows at once. Without an AspectGetter, ObjectListView
        /// reads the aspect by that AspectName, which is how CMAAQuimicoDescripcion fills its
        /// columns.
        /// </summary>
        protected OLVColumn AgregarColumna(string titulo, int ancho, HorizontalAlignment textAlign = HorizontalAlignment.Left, string ayuda = null)
        {
            OLVColumn column = new OLVColumn
            {
                AspectName = titulo,
                Text = titulo,
                Width = ancho,
                TextAlign = textAlign,
                ToolTipText = ayuda ?? titulo
            };

            Arbol.AllColumns.Add(column);
            Arbol.Columns.Add(column);

            return column;
        }

        /// <summary>
        /// Decides the drop effect while a drag hovers. Handled is set and Effect is forced to None
        /// up front, so every early return refuses the drop and only the two Move assignments
        /// accept it. InfoMessage is the text ObjectListView shows as feedback. Any exception,
        /// including one from the search-result branch, ends as Handled = false.
        /// </summary>
        internal void DoArbol_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            try
            {
                e.Handled = true;
                e.Effect = DragDropEffects.None;

                // Only the first dragged model picks the branch, so a mixed selection is judged by
                // its first element.
                if (e.SourceModels[0] is NodoResultadoBusqueda)
                {
                    DoArbol_ModelCanDrop_NodoExterno(e);
                    return;
                }

                // A null TargetModel casts to null and fails the type test that follows, so the
                // drop is refused there.
                CIAItemArbol target = (CIAItemArbol)e.TargetModel;

                // Item arbol predecesor valido
                if (!(target is CIAItemArbol itemPredecesor))
                {
                    return;
                }

                CIAItemArbol itemTarget = target;
                // nodoOrigen is null when the first source is not a CIAItemArbol. The type tests
                // below are then false, and reading Contenedor throws, which the catch turns into
                // Handled = false.
                CIAItemArbol nodoOrigen = e.SourceModels[0] as CIAItemArbol;

                CIAItemArbol ItemOrigen() => nodoOrigen;

                // Adecuacion siempre es fijo
                if (ItemOrigen() is CIAAdecuacion)
                {
                    return;
                }

                // Seccion dummy
                if (ItemOrigen() is CIADummyCQ)
                {
                    return;
                }

                // Recomendaciones tipo "F", "G"
                if (ItemOrigen() is CIARecomendaciones)
                {
                    return;
                }

                // Nutrimentos calculados
                if (ItemOrigen().Contenedor is CIAPlanAlimentacion)
                {
                    return;
                }

                // Item adicional
                if (ItemOrigen() is CIAContenedorDieta contenedorOrigen && contenedorOrigen.Nombre.Equals("Adicional") && contenedorOrigen.Raiz.Equals("A"))
                {
                    return;
                }

                // No en mismo parent y no en hijos
                if (e.SourceModels.Contains(e.TargetModel))
                {
                    e.InfoMessage = "No puede soltar sobre si";
                    return;
                }

                // Forzar elementos dentro del mismo plan
                IEnumerable<CIAItemArbol> arrData = e.SourceModels.Cast<CIAItemArbol>();


                // A plan item is refused on any target that is not a plan, and the next check
                // refuses plan targets together with adecuación, dummy and recommendation targets.
                if (!(itemTarget is CIAPlanAlimentacion) && ItemOrigen() is CIAPlanAlimentacion)
                {
                    return;
                }

                if (itemTarget is CIAAdecuacion || itemTarget is CIADummyCQ || itemTarget is CIAPlanAlimentacion || itemTarget is CIARecomendaciones)
                {
                    e.InfoMessage = "No se puede soltar aquí";
                    return;
                }

                // No poner elementos custom de menu dentro de cliente
                if (e.DropTargetLocation == DropTargetLocation.Item && (target is CIACustomCliente))
                {
                    return;
                }

                if (e.DropTargetLocation == DropTargetLocation.Background)
                {
                    int index = e.DropTargetIndex;

                    if (e.SourceListView == e.ListView)
                    {
                        if (arrData.All(x => x.Contenedor == null))
                        {
                            e.InfoMessage = "Dragged objects are already roots";
                            return;
                        }
                    }

                    e.Effect = DragDropEffects.Move;
                    e.InfoMessage = "Drop on background to promote to roots";
                    return;
                }
                
                // Si es item contendor en donde se esta dropeando, no permitir soltar
                CIAItemArbol target1 = (CIAItemArbol)e.TargetModel;
                // Dropping onto any descendant of a dragged item is refused. Every level of
                // containers above the target is checked.
                if (arrData.Any(x => ArbolUtil.EsDescendiente(target1, x)))
                {
                    e.InfoMessage = "Cannot drop on descendant (think of the temporal paradoxes!)";
                    return;
                }

                // Reaching this line means the drop is on a row of an ordinary item, so it passed
                // every check above and is accepted as a move.
                e.Effect = DragDropEffects.Move;
            }
            catch
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Carries out an accepted drop. The siblingOffset passed on encodes the location: 0
        /// inserts before the target, 1 after it, and 3 pastes into the target itself. Each case
        /// then jumps to the Background case, which re-reads the dropped rows and marks the project
        /// modified. A Background drop moves nothing and runs only that refresh.
        /// </summary>
        internal void DoArbol_ModelDropped(object sender, ModelDropEventArgs e)
        {
            try
            {
                e.Handled = true;
                switch (e.DropTargetLocation)
                {
                    case DropTargetLocation.AboveItem:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel,
                            e.SourceModels, 0);
                        goto case DropTargetLocation.Background;
                    case DropTargetLocation.BelowItem:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel,
                            e.SourceModels, 1);
                        goto case DropTargetLocation.Background;
                    case DropTargetLocation.Item:
                        MoveObjectsToSibling(e.ListView as TreeListView, e.SourceListView as TreeListView, (CIAItemArbol)e.TargetModel,
                            e.SourceModels, 3);
                        goto case DropTargetLocation.Background;
                    case DropTargetLocation.Background:
                        {
                            e.RefreshObjects();
                            Configuracion.Proyecto.Modificado = true;
                            break;
                        }
                }
            }
            catch
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Filter for nodes dragged from the search results, each wrapping its tree item in Item;
        /// tm() unwraps the first one. It runs inside the caller's try, so an exception here, such
        /// as one from a null Item, ends as Handled = false.
        /// </summary>
        internal void DoArbol_ModelCanDrop_NodoExterno(ModelDropEventArgs e)
        {
            e.Handled = true;
            e.Effect = DragDropEffects.None;

            if (!(e.TargetModel is CIAItemArbol target))
            {
                return;
            }

            CIAItemArbol itemTarget = target;

            // Aqui indico los elementos que no se puede soltar
            if (tm() is CIAAdecuacion || tm() is CIARecomendaciones || tm() is CIAPlanAlimentacion)
            {
                return;
            }

            // Item adicional
            CIAItemArbol tm() => (e.SourceModels[0] as NodoResultadoBusqueda)?.Item;
            if (tm() is CIAContenedorDieta contenedorOrigen && contenedorOrigen.Nombre.Equals("Adicional") && contenedorOrigen.Raiz.Equals("A"))
            {
                return;
            }

            IEnumerable<NodoResultadoBusqueda> arrData = e.SourceModels.Cast<NodoResultadoBusqueda>();
            // The drop is refused when the target is the Item of any dragged result node.
            if (arrData.FirstOrDefault(x => x.Item == (CIAItemArbol)e.TargetModel) != null)
            {
                e.InfoMessage = "No se puede soltar sobre si mismo";
                return;
            }

            if (!(itemTarget is CIAPlanAlimentacion) && tm() is CIAPlanAlimentacion)
            {
                return;
            }

            if (itemTarget is CIAAdecuacion || itemTarget is CIARecomendaciones || itemTarget is CIAPlanAlimentacion)
            {
                return;
            }

            // No poner elementos custom de menu dentro de cliente
            if (e.DropTargetLocation == DropTargetLocation.Item && (target is CIACustomCliente))
            {
                return;
            }

            if (e.DropTargetLocation == DropTargetLocation.Background)
            {
                int index = e.DropTargetIndex;

                if (e.SourceListView == e.ListView)
                {
                    if (arrData.All(x => x.Item.Contenedor == null))
                    {
                        e.InfoMessage = "Los objetos arrastrados son ya elementos raices";
                        return;
                    }
                }

                e.Effect = DragDropEffects.Move;
                e.InfoMessage = "Drop on background to promote to roots";
                return;
            }

            CIAItemArbol target1 = (CIAItemArbol)e.TargetModel;
            // Si es item contendor en donde se esta dropeando, no permitir soltar
            if (arrData.Any(x => target1.Contenedor == x.Item))
            {
                e.InfoMessage = "No se puede soltar en desendientes";
                return;
            }

            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        ///     Mover los elementos hermanos frm.
        /// </summary>
        /// <param name="arbolDestino"></param>
        /// <param name="arbolOrigen"></param>
        /// <param name="destino"></param>
        /// <param name="paraMover"></param>
        /// <param name="siblingOffset"></param>
        private void MoveObjectsToSibling(TreeListView arbolDestino, TreeListView arbolOrigen, CIAItemArbol destino, IList paraMover, int siblingOffset)
        {
            // Unwraps a search-result node to its Item and casts anything else, giving null for
            // other types.
            CIAItemArbol GetItemArbol(object x)
            {
                if (x is NodoResultadoBusqueda item)
                {
                    return item.Item;
                }

                return x as CIAItemArbol;
            }

            // The move is a cut and paste: items are copied to the clipboard, the originals are
            // deleted, then the items are pasted into the container at the recomputed index, and
            // OnSoltarAgregar receives what was pasted. Exceptions are logged and not rethrown.
            // Because deletion comes before pasting, an exception during the paste leaves the
            // originals already removed.
            try
            {
                // Validar si es trial para no mover
                if (!FormMenusPlus.Validar.VerificarTrial(destino.GetPlanAlimentacion(), null))
                {
                    return;
                }

                ArrayList lstItemsOrigen = arbolOrigen.Roots as ArrayList;
                ArrayList lstItemsDestino = arbolDestino != arbolOrigen ? arbolDestino.Roots as ArrayList : null;
                CIAItemArbol itemContenedor = null;

                itemContenedor = GetItemContenedor(siblingOffset, destino);
                // The index is read here and read again after the removal, so the paste uses the
                // target's position in the list once the dragged items were taken out of it.
                int index = GetIndexNuevaUbicacion(siblingOffset, destino);

                List<CIAItemArbol> lstAMover = new List<CIAItemArbol>();

                // Para pegar en el portapapeles
                foreach (object lstKey in paraMover)
                {
                    itemContenedor = GetItemArbol(lstKey);
                    if (!(lstKey is NodoResultadoBusqueda))
                    {
                        ArbolUtil.ActualizarArbolBusqueda(itemContenedor, Form.controlBuscarEnProyecto.ControlBuscarElementos);
                    }

                    lstAMover.Add(itemContenedor);
                }

                // The clipboard holds the unwrapped items, so the paste below works the same for
                // drags from the tree and from the search results.
                MPUtil.CopiarElementoPortapapeles(lstAMover);

                // Eliminar elementos
                EliminarElementos(paraMover);

                // Example: the target is at index 3 and a dragged sibling sits at 1. After removal
                // the target is at 2, so a below-drop pastes at 3 rather than 4.
                itemContenedor = GetItemContenedor(siblingOffset, destino);
                index = GetIndexNuevaUbicacion(siblingOffset, destino);
                LItemArbol respuestaAMover = itemContenedor.PegarDesdePortapapeles(index);

                OnSoltarAgregar?.Invoke(respuestaAMover);
            }
            catch (Exception exception)
            {
                LogUtil.AgregarError(exception);
            }
        }

        /// <summary>
        ///     Mover elementos hijos
        /// </summary>
        /// <param name="targetTree"></param>
        /// <param name="sourceTree"></param>
        /// <param name="target"></param>
        /// <param name="toMove"></param>
        private void MoveObjectsToChildren(TreeListView targetTree, TreeListView sourceTree, CIAItemArbol target, IList toMove)
        {
        }

        /// <summary>
        ///     Eliminar elementos
        /// </summary>
        /// <param name="paraMover"></param>
        private void EliminarElementos(IList paraMover)
        {
            // Deletion happens only when every dragged model is a tree item. Any search-result
            // node ends the method before OnSoltarBorrar or any removal, so a drag from the search
            // results leaves the originals in place.
            LItemArbol list = new LItemArbol();

            foreach (object lstKey in paraMover)
            {
                if (lstKey is NodoResultadoBusqueda)
                {
                    return;
                }

                CIAItemArbol itemArbol = lstKey as CIAItemArbol;
                list.Add(itemArbol);
            }

            // Listeners receive the whole list before anything is removed.
            OnSoltarBorrar?.Invoke(list);

            foreach (CIAItemArbol item in list)
            {
                CIAPlanAlimentacion plan = item.GetPlanAlimentacion();
                // For client foods, the plan's Alimentos list is updated before the node leaves
                // its container.
                if (item is CIAAlimentoCliente cliente)
                {
                    plan.Alimentos.RemoverCliente(cliente);
                }

                // A root item has a null Contenedor and throws here. The exception reaches
                // MoveObjectsToSibling's catch after the earlier items were already removed.
                item.Contenedor.Borrar(item);
            }
        }

        /// <summary>
        /// Returns an index inside the target's container: the target's own position for above (0),
        /// one past it for below (1), and -1 for a drop onto the item (3). Example: a target at
        /// index 3 with a below-drop gives 4. A target with no container, or with a container that
        /// is not a CIAItemArbol, throws and yields -1.
        /// </summary>
        private int GetIndexNuevaUbicacion(int siblingOffset, CIAItemArbol target)
        {
            try
            {
                // Calcular indice previo
                int index = ((CIAItemArbol)target.Contenedor).Nodos.IndexOf(target);

                // Reajustar segun offset de aumento
                switch (siblingOffset)
                {
                    case 1:
                        index++;
                        break;
                    case 3:
                        index = -1;
                        break;
                }

                return index;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the container that receives the paste: the target's parent for above or below,
        /// the target itself for a drop onto it, and null for any other offset. A null target
        /// throws on Contenedor and the catch returns that null.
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
                        {
                            // Coge el item parent del dropeado...
                            itemContenedor = target.Contenedor;
                        }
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

        public override void MostrarToolTip(CIAItemArbol itemArbol, string mensaje)
        {
        }

        public override void AsignarRaiz(IList<object> lstData)
        {
            FArbol.Roots = lstData;
        }

        public override object Seleccionado()
        {
            return FArbol.SelectedObject;
        }

        /// <summary>
        ///     Recarga el arbol
        /// </summary>
        public override void RebuildAll(bool valor = true)
        {
            // The flag is TreeListView.RebuildAll's choice of whether to keep the expansion state.
            FArbol.RebuildAll(valor);
        }

        /// <summary>
        ///     Refresca el arbol
        /// </summary>
        public override void RefreshTree()
        {
            FArbol.Refresh();
        }

        /// <summary>
        ///     Expandir el nodo escojido
        /// </summary>
        /// <param name="nodo"></param>
        public override void Expandir(object nodo)
        {
            object obj = null;
            if (nodo is CIAItemArbol item)
            {
                obj = item;
            }
            else
            {
                obj = nodo;
            }

            FArbol.Expand(obj);
        }

        /// <summary>
        ///     Expandir todo
        /// </summary>
        public override void ExpandAll(object nodo = null)
        {
            // The nodo argument is not used; the whole tree is expanded.
            FArbol.ExpandAll();
        }

        /// <summary>
        /// </summary>
        /// <param name="index"></param>
        public override void EnsureVisible(int index)
        {
            // Negative indexes, such as the -1 that IndexOf returns for a missing node, are
            // ignored instead of reaching the control.
            if (index < 0)
            {
                return;
            }

            FArbol.EnsureVisible(index);
        }

        /// <summary>
        ///     Garantizar que sea visible el nodo
        /// </summary>
        /// <param name="nodo"></param>
        public override void EnsureModelVisible(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return;
            }

            FArbol.EnsureModelVisible(nodo);
        }

        /// <summary>
        ///     Informa si el nodo es expandido
        /// </summary>
        /// <param name="nodo"></param>
        public override bool IsExpanded(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return false;
            }

            return FArbol.IsExpanded(nodo);
        }

        public override int GetItemCount()
        {
            return FArbol.GetItemCount();
        }

        public override void SelectObject(CIAItemArbol nodo, bool setFocus = true)
        {
            if (nodo == null)
            {
                return;
            }

            // setFocus is not read; only the selection is changed.
            FArbol.SelectedObject = nodo;
        }

        public override void Contraer(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return;
            }

            FArbol.Collapse(nodo);
        }

        public override void ContraerTodo()
        {
            FArbol.CollapseAll();
        }

        public override void SeleccionarElementoArbol(int index, bool expandAll = false)
        {
            // An index at or past the displayed row count does nothing. Otherwise the row is
            // scrolled into view and then selected.
            if (index >= FArbol.Items.Count)
            {
                return;
            }

            FArbol.EnsureVisible(index);
            FArbol.SelectedIndex = index;
        }

        public override int IndexOf(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return -1;
            }

            return FArbol.IndexOf(nodo);
        }

        public override CIAItemArbol GetModelObject(int index)
        {
            if (index < 0)
            {
                return null;
            }

            return FArbol.GetModelObject(index) as CIAItemArbol;
        }

        public override DummyItem ModelToItem(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return null;
            }

            OLVListItem item = FArbol.ModelToItem(nodo);
            if (item == null)
            {
                return null;
            }

            // Only the row's vertical position is carried into DummyItem. The result is null for a
            // null node or for one with no displayed row.
            return new DummyItem
            {
                Position = item.Position.Y
            };
        }

        public override void SetFocusedObject(CIAItemArbol nodo)
        {
            if (nodo == null)
            {
                return;
            }

            FArbol.FocusedObject = nodo;
        }

        public override void SetHideSelection(bool obj)
        {
            FArbol.HideSelection = obj;
        }

        public override void SetSelectedIndex(int index)
        {
            if (index < 0)
            {
                return;
            }

            FArbol.SelectedIndex = index;
        }

        public override void ArbolEncontrados(CIAItemArbol nodo)
        {
            // The row is looked up before RebuildAll, and its Index is then used to select the
            // row, scroll to it and focus. A node with no displayed row is skipped.
            OLVListItem item = FArbol.ModelToItem(nodo);
            if (item != null)
            {
                RebuildAll(true);
                SetSelectedIndex(item.Index);
                EnsureVisible(item.Index);
                Focus();
            }
        }

        public override void MostrarNodoNavegacion(string texto)
        {
            // Scans the displayed rows in order for the first whose text equals texto exactly
            // (ordinal, case-sensitive), selects it and stops.
            for (int x = FArbol.Items.Count, i = 0; i < x; i++)
            {
                OLVListItem item = (OLVListItem)FArbol.Items[i];
                if (item.Text.Equals(texto))
                {
                    RebuildAll(true);
                    SetSelectedIndex(item.Index);
                    EnsureVisible(item.Index);
                    Focus();
                    break;
                }
            }
        }

        public override CIAItemArbol GetRootItem()
        {
            // The model of the first displayed row, or null when that model is not a CIAItemArbol.
            return FArbol.GetItem(0).RowObject as CIAItemArbol;
        }

        public override void ClearObjects()
        {
            FArbol?.ClearObjects();
        }

        public override void SeleccionarTodo()
        {
            FArbol.SelectAll();
        }

        public override void Focus()
        {
            FArbol.Focus();
        }

        public override System.Windows.Forms.Control GetArbol()
        {
            return FArbol;
        }

        public override IList<object> SelectedItems()
        {
            return FArbol.SelectedItems.Cast<object>().ToList();
        }

        public override void SeleccionarItem(CIAItemArbol itemArbol)
        {
            // If the node is not among the displayed rows, the whole tree is expanded and the
            // lookup repeated. If it is still -1, SetSelectedIndex and EnsureVisible ignore it and
            // only Focus runs.
            int index = IndexOf(itemArbol);
            if (index == -1)
            {
                ExpandAll(null);
                index = IndexOf(itemArbol);
            }

            SetSelectedIndex(index);
            EnsureVisible(index);
            Focus();
        }
    }

    // ***************
    //ReSharper restore RedundantNameQualifier

    /// <summary>
    /// Column setup for chemical-analysis trees. IndiceAQ records the column count before the
    /// analysis columns (1 here, 1 or 2 in subclasses).
    /// </summary>
    public class CMAAQuimico : ManArbolOLV
    {
        /// <summary>
        /// Stays 0 until IniciarColumnas runs, which happens when a tree is assigned through
        /// SetArbol.
        /// </summary>
        public int IndiceAQ;

        public override void SetArbol(TreeListView val)
        {
            base.SetArbol(val);
        }

        public string Nombre { get; set; }

        public CMAAQuimico() : base()
        {
            IndiceAQ = 0;
            Nombre = "Alimentos";
        }

        protected override void IniciarColumnas()
		{
			OLVColumn col = AgregarColumna("Nombre", 200, HorizontalAlignment.Left, null);
			col.AspectGetter = DoAspectGetterNombre;
            col.ImageGetter = DoImageGetter;

            IniciarColumnasAQuimico();

			IndiceAQ = 1;
		}

        /// <summary>
        /// The project settings are read when the columns are built, not when cells are drawn,
        /// except for the C.S. flags read inside the net-weight getter. Each call appends columns
        /// through AgregarColumna.
        /// </summary>
        public void IniciarColumnasAQuimico()
		{
			if (Configuracion.Proyecto.VerCosto.Checked)
			{
				OLVColumn col = AgregarColumna("Costo", 60, HorizontalAlignment.Left, null);
				// Rows that are not CIACQuimica, and rows with zero cost, show blank; all others
				// show the rounded cost.
				col.AspectGetter = delegate (object x)
				{
					CIACQuimica ac = x as CIACQuimica;

					if (ac == null)
					{
						return "";
					}
					if (ac.Costo == 0)
					{
						return "";
					}
					return MathUtil.RedondearCosto(ac.Costo);
				};
			}

			if (Configuracion.Proyecto.VerPesoBruto.Checked)
			{
				OLVColumn colBruto = AgregarColumna("Peso bruto(g)", 75, HorizontalAlignment.Left, null);
				colBruto.AspectGetter = delegate (object x)
				{
					return MathUtil.RedondearDecimal((x as CIACQuimica)?.PesoBruto);
				};
			}

			OLVColumn colNeto = AgregarColumna("Peso neto(g)", 80, HorizontalAlignment.Left, null);
			// For chemical rows, C.S. wins when both the row's CS flag and
			// Configuracion.CSPesoNeto are set; otherwise zero shows blank and any other value is
			// rounded. Rows of other types show C.S. only while CSAnotacion is on.
			colNeto.AspectGetter = delegate (object x)
				{
					CIACQuimica ac = x as CIACQuimica;
					if (ac != null)
					{
						if (ac.CS && Configuracion.CSPesoNeto)
						{
							return "C.S.";

						}
						if (ac.PesoNeto == 0)
						{
							return "";
						}
						return MathUtil.RedondearPeso(ac.PesoNeto);
					}

					if (Configuracion.CSAnotacion)
					{
						return "C.S.";

					}
					return "";
				}
				;

			// One column per configured nutrient, in configuration order, headed by its name and
			// hidden when Visible is false. Each column's getter asks CantidadNutriente for that
			// nutrient's Id.
			foreach (CNutriente n in Configuracion.Proyecto.Nutrientes)
			{
				//No puedo mandar n como argumento al delegado porque me cambia las variables con el tiempo, n se despliega como una nueva instancia para cada delegado.
				int codigoNutriente = n.Id;
				OLVColumn cN = AgregarColumna(n.Nombre, 70, HorizontalAlignment.Left, null);
                cN.IsVisible = n.Visible;
                cN.AspectGetter = delegate (object x)
				{
					return CantidadNutriente(x, codigoNutriente);
				};
			}
			Arbol.Refresh();
		}

        /// <summary>
        /// A null row or a non-chemical row gives an empty string, and a zero amount gives null, so
        /// both show as blank. Otherwise CantNutriente's value is rounded: a row with 0 of a
        /// nutrient shows nothing rather than 0.
        /// </summary>
        protected object CantidadNutriente(object x, int nutriente)
		{
			if (x == null)
			{
				return string.Empty;
			}

			CIACQuimica it = (x as CIAItemArbol) as CIACQuimica;

			if (it == null)
			{
				return string.Empty;
			}

			decimal cantidad = it.CantNutriente(nutriente);
			if (cantidad == 0)
			{
				return null;
			}

			return MathUtil.RedondearDecimal(cantidad);
		}
    }

    public class CMAAQuimicoBruto : CMAAQuimico
    {
        public override void SetArbol(TreeListView val)
        {
            base.SetArbol(val);
            TreeListView _ = Arbol;
        }

        protected override void IniciarColumnas()
        {
            // The name column is wider (230), and a description column is added before the
            // analysis columns when VerDescripcion is checked, which is why IndiceAQ follows that
            // same setting.
            OLVColumn col = AgregarColumna("Nombre", 230, HorizontalAlignment.Left, null);
            col.AspectGetter = DoAspectGetterNombre;
            col.ImageGetter = DoImageGetter;

            if (Configuracion.Proyecto.VerDescripcion.Checked)
            {
                OLVColumn col2 = AgregarColumna("Descripción", 60, HorizontalAlignment.Left, null);
                // A row that is not a CIAItemArbol becomes null through as, and the ?. then yields
                // null.
                col2.AspectGetter = delegate (object x)
                    {
                         return ((EnlaceNodoGUI)(x as CIAItemArbol))?.Descripcion;
                    }
                    ;
            }

            IniciarColumnasAQuimico();
            IndiceAQ = Configuracion.Proyecto.VerDescripcion.Checked ? 2 : 1;
        }
    }

    public class CMAAQuimicoDescripcion : CMAAQuimico
	{
        protected override void IniciarColumnas()
		{
			// Neither column has an AspectGetter, so ObjectListView reads each row's aspect by the
			// AspectName, Alimentos or Descripción, and these rows get no image getter.
			AgregarColumna("Alimentos", 200, HorizontalAlignment.Left, null);
			AgregarColumna("Descripción", 120, HorizontalAlignment.Left, null);

			IniciarColumnasAQuimico();
			
			IndiceAQ = 2;
		}
    }
}
