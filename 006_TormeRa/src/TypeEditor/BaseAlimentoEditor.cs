/*
 * Shared base for the food drop-down editors, holding the search state, list-box event handlers, a
 * result comparer and a recursive tree search. FiltrarDatos clears and refills the public
 * Encontrados list that derived editors bind to. It adds custom foods first when MisAlimentos is
 * requested, then each source table's matches, sorting each group with CompararResultado. _service
 * and _cancel are shared with the handlers, which close the drop-down that EditValue is blocked
 * on. BuscarElemento walks a node tree and records matches in NodosEncontrados, tagged with the
 * name of the plan being walked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using static TormeRa.FormMenusPlus;
using Infralution.Controls;
using MenusPlus.Domain.Tipos;
using EvleLia;
using MPDalc;

namespace TormeRa.TypeEditor
{
    public class BaseAlimentoEditor : UITypeEditor
    {
        /// <summary>
        /// VerificarPalabras appends to this list; callers clear it before a new search.
        /// </summary>
        protected List<NodoResultadoBusqueda> NodosEncontrados = new List<NodoResultadoBusqueda>();
        /// <summary>
        /// Holds the name of the last plan entered by BuscarElemento, which is stamped on each
        /// match as its Menu.
        /// </summary>
        protected string PlanActual = "";
        protected IWindowsFormsEditorService _service;
        protected bool _cancel;
        public List<ComposicionAlimento> Encontrados = new List<ComposicionAlimento>();
        /// <summary>
        /// Scratch buffer reused for each source table so that table's results are sorted on their
        /// own before being appended to Encontrados.
        /// </summary>
        public List<ComposicionAlimento> cacheEncontrados = new List<ComposicionAlimento>();
        /// <summary>
        /// Custom foods read "[Personalizado] - " plus their source name. Others read as source, id
        /// and name with an optional description; for example, IdAlimento 42, Nombre "Arroz" and
        /// Descripcion "cocido" give "&lt;NombreFuente&gt; - 42 - Arroz (cocido)".
        /// </summary>
        protected void OnListOnGetItemText(object sender, GetItemTextEventArgs args)
        {
            var item = (ComposicionAlimento)args.Item;

            if (item.Fuente != null)
            {
                args.Text = "[Personalizado] - " + item?.Fuente.Nombre;
                return;
            }

            // A blank or whitespace description adds nothing, so no empty parentheses appear.
            string descripcion = string.IsNullOrWhiteSpace(item?.Descripcion) ? "" : " (" + item?.Descripcion + ")";

            args.Text = item?.NombreFuente + " - " + item?.IdAlimento + " - " + item?.Nombre + descripcion;
        }

        /// <summary>
        /// Any click closes the drop-down; EditValue then reads the list box's selection.
        /// </summary>
        protected void OnListBoxMouseClick(object sender, MouseEventArgs e)
        {
            var listbox = (VirtualListBox)sender;
            _service.CloseDropDown();
        }

        protected void OnListBoxPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Tells EditValue to discard the selection and return the original value.
                _cancel = true;
                _service.CloseDropDown();
            }
        }

        /// <summary>
        /// Handled and SuppressKeyPress keep the Return key from being processed further once the
        /// drop-down is closing.
        /// </summary>
        protected void OnListBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _service.CloseDropDown();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }


        public void FiltrarDatos(HashSet<TablaFuente> tipo, string texto)
        {
            // Cleared first, so blank or null search text leaves no results at all.
            Encontrados.Clear();

            texto = texto.ValidarTextoSql();

            if (texto == null)
            {
                texto = "";
            }

            if (String.IsNullOrWhiteSpace(texto))
            {
                return;
            }

            string textoCaseLower = texto.ToLower();

            textoCaseLower = textoCaseLower.QuitarAcentos();

            // Dividir el texto que se busca por palabras.
            var palabras = textoCaseLower.Palabras();

            // Both searches below receive this flag, which is true when the user lacks the
            // VerAlimentoPersonalizado action.
            var sinPermiso = !Validar.ValidarAccion(AccionMenusPlus.VerAlimentoPersonalizado, false);

            if (tipo.Contains(TablaFuente.MisAlimentos))
            {
                // Custom foods are collected and sorted before the per-table results, so they
                // appear first in the list.
                ComposicionAlimentoDalc.BuscarAlimentosPersonalizados(textoCaseLower, composicionAlimento => { Encontrados.Add(composicionAlimento); }, sinPermiso);

                Encontrados.Sort(new CompararResultado());
            }
            foreach (var fuente in tipo)
            {
                // Entries for which IdTabla returns null are skipped in this loop.
                int? idFuente = fuente.IdTabla();
                if (idFuente != null)
                {
                    cacheEncontrados.Clear();
                    ComposicionAlimentoDalc.BuscarAlimentosTabla(textoCaseLower, idFuente.Value, composicionAlimento => { cacheEncontrados.Add(composicionAlimento); }, sinPermiso);

                    cacheEncontrados.Sort(new CompararResultado());

                    // Table groups are appended in HashSet enumeration order, which has no defined
                    // sequence.
                    Encontrados.AddRange(cacheEncontrados);
                }
            }
        }

       

        /// <summary>
        /// Class CompararResultado.
        /// </summary>
        /// <seealso cref="System.Collections.Generic.Comparer{ComposicionAlimento}" />
        public class CompararResultado : Comparer<ComposicionAlimento>
        {
            /// <summary>
            /// When implemented in a derived class, performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
            /// </summary>
            /// <param name="x">The first object to compare.</param>
            /// <param name="y">The second object to compare.</param>
            /// <returns>Number that indicates the relative values of <paramref name="x" /> and <paramref name="y" />, as shown in the following table.<list type="table"><listheader><term> Value</term><description> Meaning</description></listheader><item><term> Less than zero</term><description><paramref name="x" /> is less than <paramref name="y" />.</description></item><item><term>Zero</term><description><paramref name="x" /> equals <paramref name="y" />.</description></item><item><term> Greater than zero</term><description><paramref name="x" /> is greater than <paramref name="y" />.</description></item></list></returns>
            public override int Compare(ComposicionAlimento x, ComposicionAlimento  y)
            {
                // Two custom foods compare by source name and two table foods by their own name. A
                // custom food sorts after a table food; for example, custom x against table y
                // returns 1.
                if (x.Fuente != null && y.Fuente != null)
                {
                    return x.Fuente.Nombre.CompareTo(y.Fuente.Nombre);
                }
                if (x.Fuente==null && y.Fuente == null)
                {
                    return x.Nombre.CompareTo( y.Nombre);
                }
                if (x.Fuente != null)
                {
                    return 1;
                }

                if (y.Fuente != null)
                {
                    return -1;
                }
                return 0;
            }
        }


        /// <summary>
        /// Makes the property grid show these editors as a drop-down arrow rather than a modal
        /// dialog.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

      

        /// <summary>
        /// Visits only CIACQuimica nodes that are not CIAAdecuacion. A plan always recurses into
        /// its Dieta nodes after setting PlanActual, and other nodes recurse into their children
        /// only when enHijos is true.
        /// </summary>
        public void BuscarElemento(LItemArbol nodos, string[] palabras, bool enHijos)
        {
            foreach (CIAItemArbol nodo in nodos)
            {
                if (nodo is CIACQuimica && !(nodo is CIAAdecuacion))
                {
                    VerificarPalabras(palabras, nodo);

                    if (nodo is CIAPlanAlimentacion plan)
                    {
                        PlanActual = plan.Nombre;
                        BuscarElemento(plan.Dieta.Nodos, palabras, enHijos);
                    }
                    else if (enHijos)
                        BuscarElemento(((CIACQuimica)nodo).Nodos, palabras, enHijos);
                    
                }
            }
        }

        private void VerificarPalabras(string[] palabras, CIAItemArbol nodo)
        {
            // An empty word list matches every visited node.
            if (palabras.Length == 0)
            {
                this.NodosEncontrados.Add(new NodoResultadoBusqueda()
                {
                    Item = nodo,
                    Menu = this.PlanActual,
                    Tipo = nodo is CIAContenedor ? "Contenedor" : "Alimento",
                    Ruta = nodo.Ruta("> ")
                });
                return;
            }
            // Every word must be found in the node's name as tested by Contiene, in any order; a
            // node with a null name never matches.
            if (palabras.All(p => ((EnlaceNodoGUI) nodo)?.Nombre?.Contiene(p) == true)) {
                this.NodosEncontrados.Add(new NodoResultadoBusqueda()
                {
                    Item = nodo,
                    Menu = this.PlanActual,
                    Tipo = nodo is CIAContenedor?"Contenedor":"Alimento",
                    Ruta = nodo.Ruta("> ")
                });
            }
        }
    }
}
