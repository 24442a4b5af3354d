/*
 * Handles drag and drop for a virtual tree of CIAItemArbol nodes and of search results dropped
 * onto it. GetAllowDrag decides which rows can be picked up. GetAllowedDropLocations decides where
 * dragged tree rows or OLV search results may land. MoveRow and OnDrop carry out the drop: they
 * turn the dragged items into a string with CopiarEnCadena and paste it with PegarDesdeCadena into
 * the container and index chosen from the sibling offset. After pasting, OnSoltarAgregar gets the
 * new items, the tree is refreshed, the target row is expanded and the project is flagged as
 * modified.
 */
using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using static TormeRa.FormMenusPlus;
using EvleLia;
using EvleLia.Clases;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public class ItemArbolBinding : CustomBinding
    {
        /// <summary>
        /// siblingOffset chooses both the receiving container (GetItemContenedor) and the insert
        /// position (GetIndexNuevaUbicacion). A move is done as paste-then-delete, so the items in
        /// the tree afterwards are the pasted copies in pegados, not the dragged objects.
        /// </summary>
        protected override void MoveRow(Infralution.Controls.VirtualTree.Row row, Infralution.Controls.VirtualTree.Row[] dropRows, int siblingOffset)
        {
            // Unwraps a search-result node to its tree item; any other object is cast with as, so
            // a non-tree item gives null.
            CIAItemArbol GetItemArbol(object x) => x is NodoResultadoBusqueda r ? r.Item : (x as CIAItemArbol);

            // A single dragged ComposicionAlimento is not moved. The target row is selected and
            // OnAgregar is raised instead, so the add handler works on that selected row.
            if (dropRows.Count() == 1 && dropRows[0].Item is ComposicionAlimento)
            {
                row.Selected = true;
                OnAgregar?.Invoke();
                return;
            }

            var pDestino = (CIAItemArbol)row.Item;
            var itemsMover = dropRows.ToList();

            // Checks the destination's feeding plan against the trial limits; when the check
            // fails, the tree is left unchanged.
            if (!Validar.VerificarTrial(GetItemArbol(pDestino).GetPlanAlimentacion()))
                return;

            IxveLin.ItemArbol.CIAItemArbol contenedor = null;
            contenedor = GetItemContenedor(siblingOffset, pDestino);
            var index = GetIndexNuevaUbicacion(siblingOffset, pDestino);

            var cadenaCopiar = "";
            IxveLin.ItemArbol.LItemArbol pegados;
            var items = new List<CIAItemArbol>();
            foreach (var x in itemsMover)
            {
                // The loop reuses contenedor for each dragged item, which is why the destination
                // container is looked up again before pasting.
                contenedor = GetItemArbol(x.Item);

                // Only items dragged from the tree itself, not search-result nodes, are passed to
                // ArbolUtil.ActualizarArbolBusqueda with the project search control.
                if (!(x.Item is NodoResultadoBusqueda))
                    ArbolUtil.ActualizarArbolBusqueda(contenedor, Form.controlBuscarEnProyecto.ControlBuscarElementos);

                items.Add(contenedor);
            }
            // All dragged items go into one string in dropRows order, so the pasted block keeps
            // that order.
            cadenaCopiar = items.CopiarEnCadena();

            contenedor = GetItemContenedor(siblingOffset, pDestino);
            pegados = contenedor.PegarDesdeCadena(cadenaCopiar, index);
            OnSoltarAgregar?.Invoke(pegados);

            // Originals are deleted only after PegarDesdeCadena returns; if the paste throws, the
            // dragged items stay where they were.
            EliminarElementos(itemsMover);
            // The tree is refreshed from the root because both the source parent and the
            // destination parent have changed.
            row.Tree.RootRow.UpdateChildren(true, true);
            row.Expand();
            Configuracion.Proyecto.Modificado = true;

            if (EsManejadorMenus)
            {
                // The last pasted item is selected. For example, three pasted items select
                // pegados[2]. If that item is a CIAContenido, its feeding plan is selected
                // instead.
                var dest = pegados.Count == 0 ? null : pegados[pegados.Count - 1];
                if (dest != null)
                {
                    dest = dest is CIAContenido c ? c.PlanAlimentacion : dest;
                    Form?.ManejadorMenus?.ManArbol?.SeleccionarItem(dest);
                }
                Form.ActualizarArbolRecomendaciones(false);
            }
        }

        /// <summary>
        /// Rejects adequacy, dummy, recommendation, Persona, ControlPersona and CIAContenido items,
        /// as well as any item that sits directly inside a CIAPlanAlimentacion; every other item
        /// can be dragged.
        /// </summary>
        public override bool GetAllowDrag(Infralution.Controls.VirtualTree.Row row)
        {
            var item = row.Item as CIAItemArbol;

            if (item is CIAAdecuacion)
                return false;
            if (item is CIADummyCQ)
                return false;

            if (item is CIARecomendaciones)
                return false;

            if (item.Contenedor is CIAPlanAlimentacion)
                return false;

            if (item is Persona)
                return false;

            if (item is ControlPersona)
                return false;

            if (item is CIAContenido)
                return false;

            return true;
        }

        /// <summary>
        /// Checks run in this order: drop onto itself, OLV search results, the MPUtil rule, fixed
        /// container types, the base binding, and then the type rules in DropResultado.
        /// </summary>
        public override Infralution.Controls.VirtualTree.RowDropLocation GetAllowedDropLocations(Infralution.Controls.VirtualTree.Row row, IDataObject data)
        {
            // dropRows is null when the drag carries no Row array, as happens with an OLV search
            // drag.
            var dropRows = (Infralution.Controls.VirtualTree.Row[])data.GetData(typeof(Infralution.Controls.VirtualTree.Row[]));
            /*1 si se está cayendo sobre otro elemento*/
            if (row != null && dropRows != null && dropRows.Count() > 0
                && dropRows.FirstOrDefault(i => i == row) != null)
                return Infralution.Controls.VirtualTree.RowDropLocation.None;

            BrightIdeasSoftware.OLVDataObject dropResultado;

            // Builds the dragged model list, from the NodoResultadoBusqueda objects of the OLV
            // data or from the row items. It asks MPUtil.AllowedDropLocation first; when that
            // refuses but sets arrastrarX, the answer is OnRow rather than None.
            Infralution.Controls.VirtualTree.RowDropLocation DropResultado(Infralution.Controls.VirtualTree.Row x, Infralution.Controls.VirtualTree.Row[] y, bool esOlvDataObject)
            {
                var elementos = esOlvDataObject
                    ? dropResultado.ModelObjects.OfType<NodoResultadoBusqueda>().Select(i => (object)i.Item).ToList()
                    : y.Select(i => i.Item).ToList();
                var arrastrarX = false;
                if (!MPUtil.AllowedDropLocation(row.Item, elementos, ref arrastrarX))
                {
                    if (arrastrarX) return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                    return Infralution.Controls.VirtualTree.RowDropLocation.None;
                }

                if (x.Item is CIAContenido)
                    //No se permite alimentos, solo platillos
                    return Infralution.Controls.VirtualTree.RowDropLocation.Above;

                /*Cuando se arrastra platillos al lado de otro,
                 * pero dentro de un plan de alimentacion,
                 * evita que se identifique como no caido*/
                if (x.Item is CIAPlanAlimentacion)
                    return Infralution.Controls.VirtualTree.RowDropLocation.Above;

                if (x.Item is Semana)
                    return Infralution.Controls.VirtualTree.RowDropLocation.Above;

                if (row.Item is CIAMenus)
                    return Infralution.Controls.VirtualTree.RowDropLocation.Above;

                // The target must not be a descendant of any dragged row; otherwise this falls
                // through to the checks below and ends at None.
                if (x.Item is CIAContenedorDieta)
                {
                    //Si se está cayendo alimentos desde la busqueda al plato
                    if (data is BrightIdeasSoftware.OLVDataObject)
                        return Infralution.Controls.VirtualTree.RowDropLocation.Inside;
                    //No se puede caer si pertenecen al mismo plato
                    if (y.FirstOrDefault(row.IsDescendant) == null)
                        return Infralution.Controls.VirtualTree.RowDropLocation.Inside;
                }

                // Foods and notes accept drops OnRow, under the same conditions as a diet
                // container.
                if (x.Item is CIAAlimentoCliente 
                    || x.Item is CIAAlimentoTablaCliente
                    || x.Item is CIAAnotacion)
                {
                    //Si se está cayendo alimentos desde la busqueda al menu
                    if (data is BrightIdeasSoftware.OLVDataObject)
                        return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                    //No se puede caer si pertenecen al mismo plato
                    if (y.FirstOrDefault(row.IsDescendant) == null)
                        return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                }

                return Infralution.Controls.VirtualTree.RowDropLocation.None;
            }

            /*2 si se está cayendo elementos desde la busqueda al arbol*/
            if ((dropResultado = data as BrightIdeasSoftware.OLVDataObject) != null)
                return DropResultado(row, dropRows, true);

            if (dropRows == null)
                return Infralution.Controls.VirtualTree.RowDropLocation.None;

            var items = dropRows.Select(i => i.Item).ToList();
            var dragX = false;
            // Tree rows get the same MPUtil gate as search results, including the OnRow answer
            // when dragX is set.
            if (!MPUtil.AllowedDropLocation(row.Item, items, ref dragX))
            {
                if (dragX) return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                return Infralution.Controls.VirtualTree.RowDropLocation.None;
            }

            // These container-level targets always answer Above, before the base binding is asked.
            if (row.Item is CIAContenido
                || row.Item is CIAPlanAlimentacion
                || row.Item is Semana
                || row.Item is CIAMenus)
                return Infralution.Controls.VirtualTree.RowDropLocation.Above;

            // When the base binding allows nothing, the type rules in DropResultado still get a
            // chance, using the dragged rows' items.
            var ubicacion = base.GetAllowedDropLocations(row, data);
            if (ubicacion == Infralution.Controls.VirtualTree.RowDropLocation.None)
                return DropResultado(row, dropRows, false);

            // On a diet container, any base answer other than Below becomes Inside. For example, a
            // base answer of Above over a CIAContenedorDieta returns Inside.
            if (ubicacion != Infralution.Controls.VirtualTree.RowDropLocation.Below
                && row != null && dropRows != null && dropRows.Count() > 0
                && row.Item is CIAContenedorDieta)
                return Infralution.Controls.VirtualTree.RowDropLocation.Inside;

            return ubicacion;
        }

        /// <summary>
        /// Decides only from the type names of the target and of the first dragged item. Because it
        /// matches on Type.Name, a derived class with a different name falls to the default None.
        /// </summary>
        private Infralution.Controls.VirtualTree.RowDropLocation GetAllowedDropLocations(Infralution.Controls.VirtualTree.Row destino, Infralution.Controls.VirtualTree.Row[] dropRows)
        {
            // Returns early so that dropRows[0] is never read on an empty array.
            if (dropRows.Count() == 0)
                return Infralution.Controls.VirtualTree.RowDropLocation.None;

            var n = destino.Item.GetType().Name;
            var nX = dropRows[0].Item.GetType().Name;
            switch (n)
            {
                case nameof(CIAPlanAlimentacion):
                    switch (nX)
                    {
                        case nameof(CIAPlanAlimentacion):
                            return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                        case nameof(Persona):
                        case nameof(ControlPersona):
                        case nameof(Semana):
                            return Infralution.Controls.VirtualTree.RowDropLocation.None;
                        default:
                            return Infralution.Controls.VirtualTree.RowDropLocation.Above;
                    }

                case nameof(Persona):
                    switch (nX)
                    {
                        case nameof(Persona):
                            return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                        case nameof(ControlPersona):
                            return Infralution.Controls.VirtualTree.RowDropLocation.Above;
                        default:
                            return Infralution.Controls.VirtualTree.RowDropLocation.None;
                    }

                case nameof(ControlPersona):
                    switch (nX)
                    {
                        case nameof(ControlPersona):
                            return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                        case nameof(CIAPlanAlimentacion):
                            return Infralution.Controls.VirtualTree.RowDropLocation.Above;
                        default:
                            return Infralution.Controls.VirtualTree.RowDropLocation.None;
                    }

                // Example: a Persona dragged onto a Semana returns OnRow, while a
                // CIAPlanAlimentacion dragged there returns Above.
                case nameof(Semana):
                    switch (nX)
                    {
                        case nameof(Semana):
                        case nameof(Persona):
                            return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;
                        case nameof(CIAPlanAlimentacion):
                            return Infralution.Controls.VirtualTree.RowDropLocation.Above;
                        default:
                            return Infralution.Controls.VirtualTree.RowDropLocation.None;
                    }

                case nameof(CIAAlimentoCliente):
                case nameof(CIAAlimentoTablaCliente):
                case nameof(CIAAnotacion):
                    if (nX == nameof(CIAPlanAlimentacion) 
                        || nX == nameof(Persona)  
                        || nX == nameof(ControlPersona)
                        || nX == nameof(Semana))
                        return Infralution.Controls.VirtualTree.RowDropLocation.None;
                    else
                        return Infralution.Controls.VirtualTree.RowDropLocation.OnRow;

                case nameof(CIAContenido):
                default:
                    return Infralution.Controls.VirtualTree.RowDropLocation.None;
            }
        }

        /// <summary>
        /// Items dropped from the OLV search are copied into the tree and nothing is removed at the
        /// source. Any other drop goes to the base binding. Both paths expand the target row and
        /// mark the project as modified.
        /// </summary>
        public override void OnDrop(Infralution.Controls.VirtualTree.Row row,
            Infralution.Controls.VirtualTree.RowDropLocation dropLocation,
            IDataObject data, DragDropEffects dropEffect)
        {
            CIAItemArbol GetItemArbol(object x) => x is NodoResultadoBusqueda r ? r.Item : (x as CIAItemArbol);

            /*Caso de caída desde las busquedas OLV*/
            var dropResultado = data as BrightIdeasSoftware.OLVDataObject;
            if (dropResultado != null)
            {
                try
                {
                    var pDestino = (CIAItemArbol)row.Item;
                    // Turns the drop location into a sibling offset, so container and index are
                    // chosen the same way as in MoveRow.
                    var pAlt = GetSiblingOffset(dropLocation);

                    if (!Validar.VerificarTrial(GetItemArbol(pDestino).GetPlanAlimentacion()))
                        return;

                    var contenedor = GetItemContenedor(pAlt, pDestino);
                    var index = GetIndexNuevaUbicacion(pAlt, pDestino);

                    // Cast needs every model object to be a NodoResultadoBusqueda; any other type
                    // throws InvalidCastException.
                    var items = dropResultado.ModelObjects.Cast<NodoResultadoBusqueda>().Select(x => x.Item).ToList();
                    string cadenaCopiar = "";

                    //Si es búsqueda de preparaciones
                    //Hacer que copiar cloné con nuevo id
                    if (Form.controlBuscarEnProyecto.ControlBuscarElementos.TipoBusqueda == TipoBusqueda.Preparaciones)
                    {
                        // The flag is on only while the string is built. The finally below clears
                        // it again even after an exception or the early trial return.
                        Configuracion.CopiarDesdeFavoritos = true;
                        cadenaCopiar = items.CopiarEnCadena();
                        Configuracion.CopiarDesdeFavoritos = false;
                    }
                    else
                    {
                        cadenaCopiar = items.CopiarEnCadena();
                    }
                    
                    LItemArbol pegados = GetItemContenedor(pAlt, pDestino).PegarDesdeCadena(cadenaCopiar, index);
                    OnSoltarAgregar?.Invoke(pegados);

                    row.Tree.RootRow.UpdateChildren(true, true);
                    row.Expand();
                    Configuracion.Proyecto.Modificado = true;
                }
                finally
                {
                    Configuracion.CopiarDesdeFavoritos = false;//Asegurar
                }
            }
            else
            {
                base.OnDrop(row, dropLocation, data, dropEffect);
                row.Expand();
                Configuracion.Proyecto.Modificado = true;
            }
        }

        /// <summary>
        /// A node's parent is its Contenedor. Without one, the root item is returned only if its
        /// Nodos list holds the item directly; otherwise the item has no parent.
        /// </summary>
        public override object GetParentForItem(object item)
        {
            var i = item as CIAItemArbol;
            var c = i?.Contenedor;
            var raiz = Tree.RootItem as CIAItemArbol;
            return c == null
                ? raiz == null || raiz.Nodos.IndexOf(i) <= -1
                    ? null
                    : raiz
                : c;
        }
    }
}
