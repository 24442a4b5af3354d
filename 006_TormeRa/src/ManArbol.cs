/*
 * Serves as the abstract base for tree-control wrappers. Callers assign the public delegate
 * fields, and the click, double-click and selection handlers forward events to them asynchronously
 * through FormUtil.InvocarAsinc on the subclass's Control. Most tree operations are virtual
 * members that either do nothing or throw NotImplementedException until a subclass overrides them.
 * Node moves go through MoverNodo, which holds _lock while MoverItemArbol rearranges container
 * node lists, sets Proyecto.Modificado and calls RebuildAll. GetNewValueCell decides which value
 * an edited cell keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using static IxveLin.AnalisisQuimico.Configuracion;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using TormeRa.Controles;
using EvleLia;

namespace TormeRa {
    public abstract class ManArbol
    {
        protected CellEditor tp;

        /// <summary>
        /// DoArbol_SelectChange invokes this with a null item and the current EsCambioValor.
        /// </summary>
        public SeleccionarItemArbolDelegate OnSeleccionarItemArbol;
        public ListaItemArbolDelegate OnSoltarAgregar;
        public ListaItemArbolDelegate OnSoltarBorrar;
        public EventHandler OnClick;
        public EventHandler OnDobleClick;
        public ActualizarItemArbolDelegate OnActualizarItemArbol;

        public bool EsCambioValor { get; set; }
        public FormMenusPlus Form => FormMenusPlus.Principal;

        /// <summary>
        /// The control that FormUtil.InvocarAsinc uses to dispatch the selection, click and
        /// double-click handlers.
        /// </summary>
        protected abstract Control Control { get; }
        public abstract void SetFocusedObject(CIAItemArbol nodo);
        public abstract void MostrarToolTip(CIAItemArbol itemArbol, string mensaje);

        public bool HabilitarDragAndDrop { get; set; }

        public void SetOnSoltarAgregar(object value)
        {
           
        }

        public virtual void AsignarRaiz(CIAItemArbol obj) {}

        public virtual void AsignarRaiz(IList<object> lstData) { }

        public virtual object Seleccionado() { throw new NotImplementedException();}

        public virtual void RebuildAll(bool valor = true){}

        public virtual void RefreshTree(){}

        public virtual void Expandir(object nodo){}

        public virtual void RefreshObject(object nodo = null){}

        public virtual void ExpandAll(object o = null) { }

        public virtual void EnsureVisible(int index) { }
        public virtual void EnsureModelVisible(CIAItemArbol nodo) { }
        public virtual bool IsExpanded(CIAItemArbol nodo) { throw new NotImplementedException();}
        public virtual int GetItemCount() { throw new NotImplementedException();}
        public virtual void SelectObject(CIAItemArbol nodo, bool setFocus=true){ }
        public virtual void Contraer(CIAItemArbol nodo) { }
        public virtual void ContraerTodo() { }

        public virtual void SeleccionarElementoArbol(int index, bool expandAll = false) {}

        public virtual int IndexOf(CIAItemArbol nodo) { throw new NotImplementedException();}

        public virtual CIAItemArbol GetModelObject(int index) { throw new NotImplementedException();}

        public virtual DummyItem ModelToItem(CIAItemArbol nodo) {
            throw new NotImplementedException();
        }

        public virtual void SetHideSelection(bool obj) {}

        public virtual void SetSelectedIndex(int index) {}

        public virtual void ClearObjects() {}

        public virtual void SeleccionarTodo() {}

        public virtual void Focus() {}

        public virtual Control GetArbol() {
            throw new NotImplementedException();
        }

        public virtual IList<object> SelectedItems() {
            throw new NotImplementedException();
        }

        public virtual void MostrarNodoNavegacion(string texto) {}

        public virtual void ArbolEncontrados(CIAItemArbol nodo) {}

        public virtual CIAItemArbol GetRootItem() {
            throw new NotImplementedException();
        }

        public void DoArbol_SelectChange(object sender, EventArgs e)
        {
            // Null is passed as the item, so handlers get no item from this path.
            FormUtil.InvocarAsinc(Control, () => { OnSeleccionarItemArbol?.Invoke(null, EsCambioValor); });
        }

        public CIAContenedorDieta GetContenedor(CIAItemArbol itemArbol) {
            if (itemArbol == null) {
                return null;
            }
            // Returns the item itself when it is a CIAContenedorDieta, otherwise its Contenedor
            // when that is one, else null.
            return (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta;
        }

        /// <summary>
        /// Both indices refer to positions in nodo.Contenedor.Nodos, not to nodo's own position,
        /// and the two entries are swapped.
        /// </summary>
        public void MoverNodo(CIAItemArbol nodo, int indiceActual, int indiceNuevo) {
            lock (_lock) {
                var contenedor = nodo.Contenedor;
                MoverItemArbol(contenedor, indiceActual, indiceNuevo);
            }
        }

        public void MoverNodo(CIACustomContenedor contenedor, int indiceActual, CIACustomContenedor nuevoContenedor, int indiceNuevo) {
            lock (_lock) {
                MoverItemArbol(contenedor, indiceActual, nuevoContenedor, indiceNuevo);
            }
        }

        /// <summary>
        /// Swaps two entries: with Nodos [A,B,C], indiceActual 0 and indiceNuevo 2 give [C,B,A].
        /// </summary>
        protected void MoverItemArbol(CIACustomContenedor contenedor, int indiceActual, int indiceNuevo) {
            var auxiliar = contenedor.Nodos[indiceActual];
            contenedor.Nodos[indiceActual] = contenedor.Nodos[indiceNuevo];
            contenedor.Nodos[indiceNuevo] = auxiliar;
            Proyecto.Modificado = true;

            // The base RebuildAll does nothing, so the tree view reflects the move only if a
            // subclass overrides it.
            RebuildAll(true);
        }

        protected void MoverItemArbol(CIACustomContenedor contenedor, int indiceActual, CIACustomContenedor nuevoContenedor, int indiceNuevo) {
            // Removal happens before insertion, so with the same container the target index is
            // read after the shift: [A,B,C] moving 0 to 2 removes A to get [B,C], where 2 equals
            // Count, so A is appended, giving [B,C,A].
            var nodo = contenedor.Nodos[indiceActual];
            contenedor.Nodos.RemoveAt(indiceActual);
            // Any index at or past the end appends instead of inserting.
            if (indiceNuevo < nuevoContenedor.Nodos.Count) {
                nuevoContenedor.Nodos.Insert(indiceNuevo, nodo);
            } else {
                nuevoContenedor.Nodos.Add(nodo);
            }
            // Updates the parent reference so that GetContenedor and the single-container
            // MoverNodo use the new container.
            nodo.Contenedor = nuevoContenedor;
            contenedor.SincronizarItem();
            nuevoContenedor.SincronizarItem();
            Proyecto.Modificado = true;

            RebuildAll(true);
        }        

        protected void DoArbol_DobleClick(object sender, EventArgs e) {
            // The original sender and arguments are forwarded unchanged.
            FormUtil.InvocarAsinc(Control, () => { OnDobleClick?.Invoke(sender, e); });
        }
        protected void DoArbol_Click(object sender, EventArgs e) {
            FormUtil.InvocarAsinc(Control, () => { OnClick?.Invoke(sender, e); });
        }


        public virtual void SeleccionarItem(CIAItemArbol itemArbol) {
        }

        public virtual void SetConfigBinding(FormMenusPlus form, ListaItemArbolDelegate onAgregar = null, ListaItemArbolDelegate onBorrar = null, OnAgregarDelegate onAgregarAlmBuscar = null, bool allowDropOnRow = false, bool esManejadorMenus = false) {
        }

        public virtual object GetNewValueCell(object oldValue, object newValue) {
            if (newValue == null) return newValue;
            // The literal "0" is kept as a deliberate zero, but "0.00" is not, because it parses
            // to zero and falls through to the old value.
            if (newValue.ToString() == "0")  return newValue;
            // A failed parse leaves valorDecimal at zero, so text such as "abc" is treated like a
            // zero.
            decimal.TryParse(newValue?.ToString(),out var valorDecimal);
            if (valorDecimal!=Decimal.Zero) return newValue;
            // A null oldValue also passes this test and is returned. Only an old value whose text
            // is empty yields 0.
            if (oldValue?.ToString() != "") return oldValue;
            return 0;
        }

        /// <summary>
        /// Serializes both MoverNodo overloads, including their RebuildAll calls. It is internal,
        /// so code elsewhere in the assembly can take the same lock.
        /// </summary>
        internal readonly object _lock = new object();
    }
}
