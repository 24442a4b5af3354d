/*
 * A drop-down property editor that searches tree nodes by the words currently typed in the
 * property and, when a diet container is picked, hands it to a callback. EditValue lowercases,
 * trims and strips accents from the value, then splits it into words. BuscarElemento runs
 * VerificarPalabras over either the diet containers in NodosFuente or the client favorite nodes,
 * and VerificarPalabras collects the matches in NodosEncontrados, which the list box then shows.
 * The list handlers close the drop-down, and Escape also sets _cancel. ContenedorInstancia returns
 * null here, so a subclass must override it before any search happens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using IxveLin.AnalisisQuimico;
using System.Linq;
using System.Collections.Generic;
using IxveLin.ItemArbol;
using IxveLin.Extensiones;
using EvleLia;
using MPDalc;
using IxveLin.Clases;
using VelvaTix;
using IxveLin.Modelos;

namespace TormeRa.TypeEditor
{
    public class BasePreparacionEditor : UITypeEditor
    {
        /// <summary>
        /// Set only by Escape; it is cleared before each drop-down is shown, so it applies only to
        /// the current edit.
        /// </summary>
        protected bool _cancel = false;
        /// <summary>
        /// Set at the start of each EditValue call; the list handlers use it to close the drop-down
        /// that call opened.
        /// </summary>
        protected IWindowsFormsEditorService _service;
        /// <summary>
        /// When null, applying a choice also copies the chosen item's name onto the edited
        /// container; otherwise only the callback runs.
        /// </summary>
        public CIAPlanAlimentacion Plan;
        public override bool IsDropDownResizable
        {
            get { return true; }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Receives the edited container, the chosen container, and true when the match came from
        /// NodosFuente rather than from favorites.
        /// </summary>
        public Action<CIAContenedorDieta,CIAContenedorDieta, bool> RecargarPreparacion { get; set; }
        /// <summary>
        /// When set, only its CIAContenedorDieta nodes are searched; when null, the client
        /// favorites are searched instead.
        /// </summary>
        protected LItemArbol NodosFuente { get; set; }

        public bool EstaVacio { get; set; }

        public CIAContenedorDieta Contenedor { get; set; }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (_service != null)
                {
                    var listaDescrips = new ListaDescripcionValor
                        { new DescripcionValor { Descripcion = "Ninguno", Valor = 1 } };


                    // With the base ContenedorInstancia this is always null, so the value comes
                    // back unchanged and no list is shown.
                    var contenedor = ContenedorInstancia(context?.Instance);
                    if (contenedor == null)
                        return value;
                    if(contenedor != null)
                    {
                        // The result list is a field reused across edits, so earlier matches must
                        // be dropped before searching.
                        this.NodosEncontrados.Clear();

                        var terminos = (value != null
                            ? StrUtil.QuitarAcentos(value.ToString().ToLower().Trim())
                            : null).Palabras();
                        BuscarElemento(terminos);
                    }

                    var lb = new ListBox
                    {
                        IntegralHeight = true,

                        SelectionMode = SelectionMode.One
                    };
                    
                    lb.Width = 300;
                    lb.MouseClick += OnListBoxMouseClick;
                    lb.KeyDown += OnListBoxKeyDown;
                    lb.PreviewKeyDown += OnListBoxPreviewKeyDown;
                    foreach (var elem in NodosEncontrados)
                    {
                        lb.Items.Add(elem);
                    }

                    _cancel = false;
                    // DropDownControl blocks until a handler calls CloseDropDown, so the checks
                    // below see the final selection and _cancel state.
                    _service.DropDownControl(lb);
                    // Escape cancels, so a selection made before Escape is not applied.
                    if (!_cancel && (lb.SelectedItem != null && lb.SelectedIndices.Count == 1) )
                    {
                        var elegido = lb.SelectedItem as NodoResultadoBusqueda;
                        if (elegido != null)
                        {
                            // Only diet containers are applied; any other kind of match leaves the
                            // value as it was.
                            if (!(elegido.Item is CIAContenedorDieta preparacion))
                                return value;
                            RecargarPreparacion?.Invoke(contenedor, preparacion, elegido.EsMinutaPatron);
                            if (Plan == null)
                            {
                                contenedor.Nombre = elegido.Item.Nombre;


                            }
                            // After a pick the property text becomes empty.
                            value = "";
                        }
                    }
                    else
                        return value;
                }
                return value;
            }
            return value;
        }

        /// <summary>
        /// An empty word list matches every node. Otherwise each word must occur in the node's
        /// lowercased, accent-free name. For example, ["pollo","arroz"] matches "Arroz con Pollo"
        /// but not "Pollo asado".
        /// </summary>
        protected void VerificarPalabras(string[] palabras, CIAItemArbol nodo, bool esMinutaPatron)
        {
            if (palabras.Length == 0)
            {
                NodosEncontrados.Add(
                    new NodoResultadoBusqueda
                    {
                        Item = nodo,
                        Menu = this.PlanActual,
                        Tipo = nodo is CIAContenedor ? "Contenedor" : "Alimento",
                        Ruta = nodo.Ruta(),
                        EsMinutaPatron = esMinutaPatron
                    });
                return;
            }
            // The words are compared as given, so callers pass them already lowercased and without
            // accents, as EditValue does. A node with no name never matches a non-empty word list.
            if (palabras.All(p => nodo?.Nombre != null && StrUtil.QuitarAcentos(nodo.Nombre.ToLower()).Contains(p)))
            {
                NodosEncontrados.Add(
                    new NodoResultadoBusqueda
                    {
                        Item = nodo,
                        Menu = this.PlanActual,
                        Tipo = nodo is CIAContenedor ? "Contenedor" : "Alimento",
                        Ruta = nodo.Ruta(),
                        EsMinutaPatron = esMinutaPatron
                    });
            }
        }

        /// <summary>
        /// Filled by VerificarPalabras and cleared by EditValue before each search.
        /// </summary>
        protected List<NodoResultadoBusqueda> NodosEncontrados = new List<NodoResultadoBusqueda>();
        /// <summary>
        /// Copied into the Menu of every result; it stays empty unless something assigns it.
        /// </summary>
        protected string PlanActual = "";

        /// <summary>
        /// The true or false passed on becomes EsMinutaPatron and later reaches
        /// RecargarPreparacion.
        /// </summary>
        public void BuscarElemento(string[] palabras)
        {
            if (NodosFuente != null)
            {
                foreach (var nodo in NodosFuente.OfType<CIAContenedorDieta>())
                {

                    VerificarPalabras(palabras, nodo, true);
                    
                }
            }
            else
            {
                foreach (var nodo in Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos)
                {

                    VerificarPalabras(palabras, nodo, false);
                }
            }
        }



        protected void OnListBoxMouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on empty space return -1 and keep the drop-down open; a click on an item
            // closes it with that item selected.
            if (((ListBox)sender).IndexFromPoint(e.Location) >= 0)
                _service.CloseDropDown();
        }

        protected void OnListBoxPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is caught in PreviewKeyDown so that _cancel is set before the drop-down
            // closes and EditValue can discard the selection.
            if (e.KeyCode == Keys.Escape)
            {
                _cancel = true;
                _service.CloseDropDown();
            }
        }

        protected void OnListBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Enter closes the drop-down and keeps the current selection.
            if (e.KeyCode == Keys.Return)
                _service.CloseDropDown();
        }

        /// <summary>
        /// Subclasses map the property grid's edited object to the container being edited;
        /// returning null cancels the edit.
        /// </summary>
        public virtual CIAContenedorDieta ContenedorInstancia(object instancia)
        {
            return null;
        }
    }
}
