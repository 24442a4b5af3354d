/*
 * A WinForms control that searches a tree of items for typed words and shows the matching nodes in
 * a tree list, from which the user can navigate to, copy, add or delete them. EjecutarBusqueda
 * picks the root collection from TipoBusqueda, normalizes the search text into words and lets
 * BuscarElemento walk the tree recursively. VerificarPalabras then records a NodoResultadoBusqueda
 * for each node whose name or path contains every word. The results go into NodosEncontrados, are
 * handed to ManArbol as its root, and their count becomes the panel title. Setting
 * ImagenesPequeñas wires ManArbol to the tree view, and one call to ModoAgregar or ModoBuscar
 * decides which buttons and menu entries exist.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Clases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System.Drawing;
using EvleLia;

namespace TormeRa
{
    public class ucBuscarElementos : UserControl
    {
        /// <summary>
        /// Set once in the constructor and true only while hosted by the Visual Studio designer, so
        /// runtime-only work can be skipped there.
        /// </summary>
        private bool _designMode;
        /// <summary>
        /// Search text of the last EjecutarBusqueda, replayed after an add or a preparation delete
        /// so the result list reflects the change.
        /// </summary>
        private string _ultimaBusqueda;
        public Action<CIAItemArbol> OnAgregado;

        /// <summary>
        /// Read by MostrarResultado to build the panel title.
        /// </summary>
        [Browsable(false)]
        internal int ElementosEncontrados { get { return NodosEncontrados.Count; } }

        /// <summary>
        /// Set to true by ModoAgregar. In that mode Return adds instead of navigating, Ctrl+C no
        /// longer copies, and tree selection is not pushed to the main form.
        /// </summary>
        [Browsable(false)]
        internal bool EsPreparaciones { get; set; }

        /// <summary>
        /// The setter does more than store the images: it runs ConfigurarArbol, which binds
        /// ManArbol to the tree view.
        /// </summary>
        [Browsable(false)]
        public ImageList ImagenesPequeñas { set { ConfigurarArbol(value); } }

        /// <summary>
        /// Besides giving the context menu its images, this attaches the menu to the tree; the
        /// designer code never sets ArbolEncontrados.ContextMenuStrip.
        /// </summary>
        [Browsable(false)]
        internal ImageList ImagenesGrandes
        {
            set
            {
                cmsArbol.ImageList = value;
                ArbolEncontrados.ContextMenuStrip = cmsArbol;
            }

        }

        /// <summary>
        /// When true, matching uses the item's RutaGui instead of its Nombre, because
        /// EjecutarBusqueda passes !IncluirRuta as porNombre.
        /// </summary>
        public bool IncluirRuta { get; set; }

        /// <summary>
        /// Resolves the single current selection of ManArbol to its item through ArbolUtil.
        /// </summary>
        private CIAItemArbol ItemArbol
        {
            get
            {
                return ArbolUtil.GetItemArbol(ManArbol.Seleccionado());
            }
        }

        /// <summary>
        /// Rebuilt on every access from all selected rows, so callers take it once into a local.
        /// </summary>
        private List<CIAItemArbol> ListaItemArbol => ArbolUtil.CostruirListaItemArbol(ManArbol.Arbol.SelectedObjects.Cast<object>().ToList());

        [Browsable(false)]
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        [Browsable(false)]
        internal ListaComidas Comidas { get; } = new ListaComidas();

        [Browsable(false)]
        internal TipoBusqueda TipoBusqueda { get; set; }

        /// <summary>
        /// Filled by EjecutarBusqueda. ManArbol receives a new list built from it, so clearing this
        /// list alone does not empty the tree.
        /// </summary>
        [Browsable(false)]
        internal List<NodoResultadoBusqueda> NodosEncontrados = new List<NodoResultadoBusqueda>();

        [Browsable(false)]
        internal readonly CMAResultadoBusqueda ManArbol = new CMAResultadoBusqueda();

        /// <summary>
        /// Raised on a double click when the toolbar is hidden or the navigate button is showing.
        /// </summary>
        public event EventHandler OnDobleClick;

        /// <summary>
        /// Name of the person, control or meal plan currently being walked by BuscarElemento,
        /// stamped into each result's Menu field.
        /// </summary>
        private string PlanActual = "";

        public ucBuscarElementos()
        {
            InitializeComponent();

            // LicenseManager.UsageMode reports Designtime only inside a designer host.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode) { return; }
        }

        /// <summary>
        /// Order matters: the tree view is assigned before the callback, the root and the image
        /// list, since every later call goes through ManArbol.Arbol.
        /// </summary>
        private void ConfigurarArbol(ImageList pequeñas)
        {
            ManArbol.Arbol = ArbolEncontrados;
            ManArbol.OnSeleccionarItemArbol = DoOnSeleccionarItemArbol;
            ManArbol.AsignarRaiz(NodosEncontrados.Cast<object>().ToList());
            ManArbol.SetHideSelection(false);
            ManArbol.Arbol.SmallImageList = pequeñas;
            ManArbol.ExpandAll();
        }
        /// <summary>
        /// Guards ModoAgregar and ModoBuscar so that whichever runs first fixes the control's mode;
        /// later calls to either do nothing.
        /// </summary>
        private bool iniciado = false;
        private IContainer components;
        private BindingSource bsResultado;
        private ContextMenuStrip cmsArbol;
        internal BrightIdeasSoftware.TreeListView ArbolEncontrados;
        private MetroToolbar barComandos;
        private ButtonItem btnAgregar;
        private ButtonItem btnNavegar;
        private ButtonItem btnCopiar;
        private ButtonItem btnSeleccionar;
        private ButtonItem btnBorrar;
        private ExpandablePanel gpResultado;
        private ButtonItem btnBorrarPreparacion;

        /// <summary>
        /// Ignores value-change notifications. Otherwise it forwards the selection to the main
        /// form, but only outside preparations mode: a single item goes to Mp.ItemArbol and several
        /// go to Mp.ListadoItemArbol.
        /// </summary>
        public void DoOnSeleccionarItemArbol(CIAItemArbol itemArbol, bool esCambioValor)
        {
            if (esCambioValor)
            {
                return;
            }

            var seleccion = ListaItemArbol;
            if (seleccion?.Count == 0)
            {
                return;
            }

            if (!EsPreparaciones)
            {
                if (seleccion.Count == 1)
                {
                    Mp.ItemArbol = seleccion[0];
                }
                else
                {
                    Mp.ListadoItemArbol = seleccion;
                }
            }
        }

        /// <summary>
        /// EsCambioValor is raised only for the duration of the rebuild and reset right after. The
        /// undo history is then cleared and the project is marked modified; failures are reported
        /// in an error dialog.
        /// </summary>
        public void OnActualizarListadoItemArbol(List<CIAItemArbol> listado, bool esCambioValor)
        {
            try
            {
                ManArbol.EsCambioValor = esCambioValor;
                ManArbol.RebuildAll();
                ManArbol.EsCambioValor = false;
                Mp.LimpiarDeshacer();
                Mp.ManejadorMenus?.ProyectoModificado(true);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Actualizar");
            }
        }

        /// <summary>
        /// Clears both the tree and the list, because they hold separate lists, then sets the title
        /// to "Sin resultados". Failures are logged only as warnings.
        /// </summary>
        public void LimpiarResultadosBusqueda()
        {
            try
            {
                ManArbol.ClearObjects();
                NodosEncontrados.Clear();
                MostrarResultado();
            }
            catch (Exception ex)
            {
                LogUtil.AgregarAdvertencia(ex);
            }

        }

        private void MostrarResultado()
        {
            // With 0 results the title reads "Sin resultados"; with 3 it is whatever
            // Plural.ArmarPlural builds for "resultado" and 3.
            gpResultado.TitleText = ElementosEncontrados == 0 ? "Sin resultados" : Plural.ArmarPlural("resultado", ElementosEncontrados);
        }

        /// <summary>
        /// Re-roots the tree from the current NodosEncontrados, for when that list was changed
        /// outside EjecutarBusqueda.
        /// </summary>
        public void ActualizarArbol()
        {
            ManArbol.AsignarRaiz(NodosEncontrados.Cast<object>().ToList());
            ManArbol.RebuildAll();
        }
        /// <summary>
        /// Also called with null arguments by the Ctrl+C handling in ProcessCmdKey.
        /// </summary>
        private void tsbCopiarElemento_Click(object sender, EventArgs e)
        {
            var seleccion = ListaItemArbol;
            if (seleccion?.Count == 0)
            {
                FormUtil.MensajeSeleccionarResultado();
                return;
            }

            MPUtil.CopiarElementoPortapapeles(seleccion);
        }

        /// <summary>
        /// Acts only on the first selected item, and only when its container is a
        /// CIACustomContenedor. After removing it, the container is synced, favorites are saved and
        /// the last search is rerun so the deleted item drops out of the list.
        /// </summary>
        private void BorrarPreparacion_Click(object sender, EventArgs e)
        {
            var seleccion = ListaItemArbol;
            if (seleccion == null || seleccion.Count == 0)
            {
                FormUtil.MensajeSeleccionarResultado();
                return;
            }

            var itemarbol = seleccion.FirstOrDefault();
            if (itemarbol.Contenedor is CIACustomContenedor padre)
            {
                padre.Borrar(itemarbol);
                padre.SincronizarItem();
                Configuracion.Proyecto.GuardarFavoritos();
                EjecutarBusqueda(_ultimaBusqueda);
            }
        }

        private void tsbSeleccionarTodo_Click(object sender, EventArgs e)
        {
            ManArbol.SeleccionarTodo();
        }

        private void ArbolEncontrados_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With the toolbar hidden, a double click only notifies listeners. With the navigate
        /// button visible, it also navigates. In any other case it does nothing.
        /// </summary>
        private void ArbolEncontrados_DoubleClick(object sender, EventArgs e)
        {
            if (!barComandos.Visible)
            {
                OnDobleClick?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (btnNavegar.Visible)
            {
                OnDobleClick?.Invoke(this, EventArgs.Empty);
                EjecutarNavegar();
                return;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // A selection counts if either a selected index or any selected index in the
            // collection is present.
            var seleccionado = (ArbolEncontrados.SelectedIndex != -1 || ArbolEncontrados.SelectedIndices.Count != 0);

            // Every item in the menu is enabled or disabled together; none is enabled without a
            // selection.
            foreach (ToolStripItem Item in ArbolEncontrados.ContextMenuStrip.Items)
            {
                Item.Enabled = seleccionado;
            }

        }

        /// <summary>
        /// BeginInvoke queues the action on the UI thread's message loop, so it runs after the
        /// current key or event handling returns.
        /// </summary>
        public void EjecutarAsincronico(Action action)
        {
            this.BeginInvoke(action);
        }

        private void ucBusqueda_Load(object sender, EventArgs e)
        {
            if (_designMode) { return; }
        }

        void btnNavegar_Click(object sender, EventArgs e)
        {
            EjecutarNavegar();
        }
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Hands the main form's TrabajoProyecto to its own asynchronous runner rather than
            // calling it directly.
            Mp.EjecutarAsincronico(Mp.TrabajoProyecto);
        }

        void btnAgregar_Click(object sender, EventArgs e)
        {
            EjecutarAgregar(false);
        }

        /// <summary>
        /// Asks the user for confirmation, deletes the selection through the menu handler and then
        /// clears the tree's selection. Errors are logged, not shown.
        /// </summary>
        void btnBorrar_Click(object sender, EventArgs e)
        {

            try
            {
                var Mp = this.Mp;
                var seleccion = ListaItemArbol;
                if (seleccion?.Count == 0)
                {
                    FormUtil.MensajeSeleccionarResultado();
                    return;
                }

                if (FormUtil.MensajePreguntaSiNo("¿Desea borrar los elementos seleccionados?", "Mensaje del sistema") != DialogResult.Yes)
                {
                    return;
                }

                Mp.ManejadorMenus.BorrarElementos(seleccion);
                ArbolEncontrados.SelectedObjects.Clear();
                ArbolEncontrados.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }

        }

        /// <summary>
        /// Refreshes just the changed object with EsCambioValor raised, then repaints the whole
        /// tree.
        /// </summary>
        public void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            try
            {
                ManArbol.EsCambioValor = escambiovalor;
                ManArbol.Arbol.RefreshObject(itemarbol);
                ManArbol.EsCambioValor = false;
                ManArbol.Arbol.Refresh();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Actualizar");
            }
        }

        /// <summary>
        /// Gives the public overload the first chance at each key; a true result consumes the key
        /// before base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessCmdKey(keyData))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Return is tested first, so it is handled even when a ComboBox has focus. Return with a
        /// modifier such as Shift is a different keyData value and does not match. Focused combo
        /// boxes send every other key to ControlShortCut, and Ctrl+C copies only outside
        /// preparations mode.
        /// </summary>
        public bool ProcessCmdKey(Keys keyData)
        {

            Control Control = ControlShortCut.FindFocusedControl(this);



            if (keyData == Keys.Return)
            {
                if (EsPreparaciones)
                {
                    // AgregarMas is cleared before the deferred add, so the add started by Return
                    // runs with it off.
                    Mp.ControlAgregar.AgregarMas = false;
                    EjecutarAsincronico(() => EjecutarAgregar(true));
                }
                else
                {
                    // Deferred with BeginInvoke, so navigation runs after key processing finishes.
                    EjecutarAsincronico(() => EjecutarNavegar());
                }
                return true;
            }
            else if (Control is ComboBox)
            {
                return ControlShortCut.EjecutarShortCut(this, keyData);
            }
            else if (keyData == (Keys.C | Keys.Control) && !EsPreparaciones)
            {
                tsbCopiarElemento_Click(null, null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Recursive walk. A Persona is checked, its children are searched, and the loop moves on.
        /// A ControlPersona is checked and searched but has no continue, so it still reaches the
        /// CIACQuimica test below. A CIAAnotacion is checked only. Other CIACQuimica items other
        /// than CIAAdecuacion are checked; a meal plan always descends into its diet, and the rest
        /// descend only when enHijos is set. Any other type is neither checked nor descended into.
        /// </summary>
        public void BuscarElemento(List<NodoResultadoBusqueda> _NodosEncontrados, LItemArbol nodos, string[] palabras, bool enHijos, bool porNombre)
        {
            if (nodos == null) { return; }

            foreach (CIAItemArbol ItemArbol in nodos)
            {
                if (ItemArbol is Persona _Persona)
                {
                    PlanActual = _Persona.Nombre;
                    VerificarPalabras(_NodosEncontrados, palabras, ItemArbol, porNombre);
                    BuscarElemento(_NodosEncontrados, _Persona.Nodos, palabras, enHijos, porNombre);
                    continue;
                }
                else if (ItemArbol is ControlPersona _ControlPersona)
                {
                    PlanActual = _ControlPersona.Nombre;
                    VerificarPalabras(_NodosEncontrados, palabras, ItemArbol, porNombre);
                    BuscarElemento(_NodosEncontrados, _ControlPersona.Nodos, palabras, enHijos, porNombre);
                }
                else if (ItemArbol is CIAAnotacion)
                {
                    VerificarPalabras(_NodosEncontrados, palabras, ItemArbol, porNombre);
                    continue;
                }

                if (ItemArbol is CIACQuimica _CQuimica && !(_CQuimica is CIAAdecuacion))
                {
                    VerificarPalabras(_NodosEncontrados, palabras, ItemArbol, porNombre);

                    if (_CQuimica is CIAPlanAlimentacion _CPlan)
                    {
                        PlanActual = _CPlan.Nombre;
                        BuscarElemento(_NodosEncontrados, _CPlan.Dieta.Nodos, palabras, enHijos, porNombre);
                    }
                    else if (enHijos)
                    {
                        BuscarElemento(_NodosEncontrados, _CQuimica.Nodos, palabras, enHijos, porNombre);
                    }

                }

            }

        }

        /// <summary>
        /// Maps known class names to display labels. An unknown class returns its own name, and a
        /// null node returns null.
        /// </summary>
        private static string ConsultarTipo(CIAItemArbol nodo)
        {
            var tipo = nodo?.ClassName();

            switch (tipo)
            {
                case "CIAPlanAlimentacion": return "Menú";
                case "CIAContenedorDieta": return "Contenedor";
                case "CIAAlimentoCliente": return "Alimento Personalizado";
                case "CIAAlimentoTablaCliente": return "Alimento";
                case "CIAAnotacion": return "Anotación";
                case "ControlPersona": return "Control";
                default: return tipo;
            }
        }

        /// <summary>
        /// The target is the add panel's container while the modal panel is shown, and otherwise
        /// the working path container. Returns false on an empty selection, a missing target or an
        /// exception, and true once the add was attempted, even if nothing was added. The finally
        /// block resets CopiarDesdeFavoritos on every exit.
        /// </summary>
        internal bool EjecutarAgregar(bool esAlimentos)
        {
            try
            {
                var seleccion = ListaItemArbol;
                if (seleccion?.Count == 0)
                {
                    FormUtil.MensajeSeleccionarResultado();
                    return false;
                }

                CIACustomContenedor destino = Mp.IsModalPanelDisplayed ? Mp.ControlAgregar.Contenedor : Mp.Trabajo.ContenedorRuta;

                if (destino == null)
                {
                    FormUtil.MensajeTray("Seleccione un elemento para agregar", null, ToolTipIcon.Error);
                    return false;
                }

                var resp = Mp.AgregarElementoUtilizado(seleccion, destino);

                if (resp != null)
                {
                    FormUtil.MensajeTray($"Se agregó '" + resp.Nombre + "'", null, ToolTipIcon.Info);
                    Mp.SeleccionarArboles(resp);

                    if (!Mp.IsModalPanelDisplayed)
                    {
                        // The rerun is skipped while the modal panel is open.
                        EjecutarBusqueda(_ultimaBusqueda);
                    }
                }
                Mp.ControlAgregar.ValidarCerrarPanel();

                return true;
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
                return false;
            }
            finally
            {
                Configuracion.CopiarDesdeFavoritos = false;
            }
        }

        /// <summary>
        /// Proyecto mode sets Verificar to false, so an empty query shows an empty tree.
        /// Preparaciones searches the favorites' client nodes with EnlacesPlanes off, so items
        /// other than meal plans are not descended into. Any other mode with an empty query lists
        /// every visited node. Exceptions inside the search are swallowed, but the cursor and title
        /// are still reset.
        /// </summary>
        internal void EjecutarBusqueda(string cadena)
        {
            _ultimaBusqueda = cadena;

            Cursor.Current = Cursors.WaitCursor;
            Console.WriteLine(DateTime.Now.ToShortTimeString());
            using (Mp.CronometrarAccion("Buscar"))
            {
                try
                {
                    LItemArbol Nodos = null;
                    bool EnlacesPlanes = true;
                    var Verificar = true;

                    switch (TipoBusqueda)
                    {
                        case TipoBusqueda.Proyecto:
                            Nodos = Configuracion.Proyecto.Planes.Nodos;
                            ManArbol.EsFavoritos = false;
                            Verificar = false;
                            break;

                        case TipoBusqueda.Preparaciones:
                            Nodos = ((CIACustomMenu)Configuracion.ProyectoFavoritos.Favoritos).Cliente.Nodos;
                            EnlacesPlanes = false;
                            ManArbol.EsFavoritos = true;
                            break;

                        default:
                            Nodos = Configuracion.Proyecto.Planes.Nodos;
                            ManArbol.EsFavoritos = false;
                            break;
                    }

                    // Results are gathered in this local list first and only then copied into
                    // NodosEncontrados.
                    List<NodoResultadoBusqueda> _NodosEncontrados = new List<NodoResultadoBusqueda>();

                    _NodosEncontrados.Clear();
                    NodosEncontrados.Clear();
                    // The text is lowercased, trimmed and stripped of accents before
                    // StrUtil.Palabras splits it into words.
                    string[] palabras = StrUtil.Palabras(StrUtil.QuitarAcentos(cadena.ToLower().Trim()));

                    // With zero words and Verificar true, VerificarPalabras adds every node the
                    // walk visits.
                    if (palabras.Length > 0 || Verificar)
                    {
                        BuscarElemento(_NodosEncontrados, Nodos, palabras, EnlacesPlanes, !IncluirRuta);
                        NodosEncontrados.AddRange(_NodosEncontrados.ToArray());
                        ManArbol.AsignarRaiz(NodosEncontrados.Cast<object>().ToList());
                        ManArbol.RebuildAll(false);
                    }
                    else
                    {
                        ManArbol.AsignarRaiz(new List<object>());
                        ManArbol.RebuildAll(false);
                    }
                }
                catch (Exception)
                {
                }
            }

            Cursor.Current = Cursors.Default;
            MostrarResultado();
        }

        /// <summary>
        /// Works only for Proyecto searches and needs a selected row. It opens the menus module,
        /// loads the selected item there, and then calls ValidarMinimizarPanel.
        /// </summary>
        void EjecutarNavegar()
        {
            try
            {

                if (TipoBusqueda != TipoBusqueda.Proyecto)
                {
                    return;
                }

                var Mp = this.Mp;

                if (ManArbol.Seleccionado() == null)
                {
                    FormUtil.MensajeSeleccionarResultado();
                    return;
                }

                var ItemArbol = this.ItemArbol;
                Mp.MostrarModuloMenus();
                Mp.CargarMenu(ItemArbol);
                ValidarMinimizarPanel();
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
        }

        /// <summary>
        /// Sets up the control for adding preparations. It shows the toolbar without its expand
        /// button, turns on EsPreparaciones, and adds the delete-preparation button and context
        /// menu entry.
        /// </summary>
        public void ModoAgregar()
        {
            if (iniciado)
            {
                return;
            }
            barComandos.Visible = true;
            barComandos.ExpandButtonVisible = false;
            EsPreparaciones = true;

            var menuBorrar = new ToolStripMenuItem("Borrar preparación personalizada")
            {
                ImageKey = Iconos.Borrar,
            };

            menuBorrar.Click += BorrarPreparacion_Click;
            cmsArbol.Items.Add(menuBorrar);
            btnBorrarPreparacion.Visible = true;
            iniciado = true;
        }

        /// <summary>
        /// Sets up the control for general search. It shows the navigate, select-all, copy, add and
        /// delete buttons and adds a Copy context menu entry.
        /// </summary>
        public void ModoBuscar()
        {
            if (iniciado)
            {
                return;
            }

            btnNavegar.Visible = true;
            btnSeleccionar.Visible = true;
            barComandos.Visible = true;

            var menuCopiar = new ToolStripMenuItem("Copiar")
            {
                ImageKey = Iconos.Copiar,
            };

            menuCopiar.Click += tsbCopiarElemento_Click;
            cmsArbol.Items.Add(menuCopiar);

            btnNavegar.Visible = true;
            btnBorrar.Visible = true;
            btnCopiar.Visible = true;
            btnAgregar.Visible = true;
            iniciado = true;
        }

        internal void ValidarMinimizarPanel()
        {
        }

        /// <summary>
        /// Matches against Nombre when porNombre is set, and against RutaGui otherwise. With no
        /// words every node is kept and Tipo is the raw class name. Otherwise each word must pass
        /// palabra.Contiene, so "pollo asado" keeps a node only if both "pollo" and "asado" match,
        /// and Tipo is then the label from ConsultarTipo.
        /// </summary>
        private void VerificarPalabras(List<NodoResultadoBusqueda> _NodosEncontrados, string[] palabras, CIAItemArbol nodo, bool porNombre)
        {
            var palabra = porNombre ? nodo?.Nombre : nodo.RutaGui;

            if (palabras.Length == 0)
            {
                _NodosEncontrados.Add(new NodoResultadoBusqueda()
                {
                    Item = nodo,
                    Menu = PlanActual,
                    Tipo = nodo?.ClassName(),
                    Ruta = nodo.Ruta(),
                });
                return;
            }

            if (palabras.All(p => palabra.Contiene(p)))
            {
                _NodosEncontrados.Add(new NodoResultadoBusqueda()
                {
                    Item = nodo,
                    Menu = PlanActual,
                    Tipo = ConsultarTipo(nodo),
                    Ruta = nodo.Ruta(),
                });
            }


        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ArbolEncontrados = new BrightIdeasSoftware.TreeListView();
            cmsArbol = new ContextMenuStrip(components);
            bsResultado = new BindingSource(components);
            barComandos = new MetroToolbar();
            btnSeleccionar = new ButtonItem();
            btnNavegar = new ButtonItem();
            btnCopiar = new ButtonItem();
            btnAgregar = new ButtonItem();
            btnBorrar = new ButtonItem();
            btnBorrarPreparacion = new ButtonItem();
            gpResultado = new ExpandablePanel();
            ((System.ComponentModel.ISupportInitialize)ArbolEncontrados).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsResultado).BeginInit();
            gpResultado.SuspendLayout();
            SuspendLayout();
            // 
            // ArbolEncontrados
            // 
            ArbolEncontrados.CellEditUseWholeCell = false;
            ArbolEncontrados.Dock = DockStyle.Fill;
            ArbolEncontrados.FullRowSelect = true;
            ArbolEncontrados.HideSelection = false;
            ArbolEncontrados.Location = new Point(0, 26);
            ArbolEncontrados.MultiSelect = false;
            ArbolEncontrados.Name = "ArbolEncontrados";
            ArbolEncontrados.ShowGroups = false;
            ArbolEncontrados.Size = new Size(565, 398);
            ArbolEncontrados.TabIndex = 2;
            ArbolEncontrados.UnfocusedSelectedBackColor = SystemColors.Highlight;
            ArbolEncontrados.UnfocusedSelectedForeColor = Color.White;
            ArbolEncontrados.UseCompatibleStateImageBehavior = false;
            ArbolEncontrados.View = View.Details;
            ArbolEncontrados.VirtualMode = true;
            ArbolEncontrados.Click += ArbolEncontrados_Click;
            ArbolEncontrados.DoubleClick += ArbolEncontrados_DoubleClick;
            // 
            // cmsArbol
            // 
            cmsArbol.Name = "contextMenuStrip1";
            cmsArbol.Size = new Size(61, 4);
            cmsArbol.Opening += contextMenuStrip1_Opening;
            // 
            // barComandos
            // 
            barComandos.BackColor = Color.White;
            barComandos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            barComandos.ContainerControlProcessDialogKey = true;
            barComandos.Dock = DockStyle.Bottom;
            barComandos.DragDropSupport = true;
            barComandos.ExtraItems.AddRange(new BaseItem[] { btnSeleccionar });
            barComandos.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            barComandos.ForeColor = Color.Black;
            barComandos.Items.AddRange(new BaseItem[] { btnNavegar, btnCopiar, btnAgregar, btnBorrar, btnBorrarPreparacion });
            barComandos.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            barComandos.Location = new Point(0, 424);
            barComandos.Name = "barComandos";
            barComandos.Size = new Size(565, 26);
            barComandos.TabIndex = 22;
            barComandos.Text = "metroToolbar1";
            // 
            // btnSeleccionar
            // 
            btnSeleccionar.ButtonStyle = eButtonStyle.ImageAndText;
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Symbol = "59511";
            btnSeleccionar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            btnSeleccionar.Text = "Seleccionar todo";
            btnSeleccionar.Click += tsbSeleccionarTodo_Click;
            // 
            // btnNavegar
            // 
            btnNavegar.ButtonStyle = eButtonStyle.ImageAndText;
            btnNavegar.ItemAlignment = eItemAlignment.Center;
            btnNavegar.Name = "btnNavegar";
            btnNavegar.Symbol = "\uF1D8";
            btnNavegar.SymbolSize = 15F;
            btnNavegar.Text = "Ir";
            btnNavegar.Visible = false;
            btnNavegar.Click += btnNavegar_Click;
            // 
            // btnCopiar
            // 
            btnCopiar.ButtonStyle = eButtonStyle.ImageAndText;
            btnCopiar.ItemAlignment = eItemAlignment.Center;
            btnCopiar.Name = "btnCopiar";
            btnCopiar.Symbol = "\uF0C5";
            btnCopiar.SymbolSize = 15F;
            btnCopiar.Text = "Copiar";
            btnCopiar.Visible = false;
            btnCopiar.Click += tsbCopiarElemento_Click;
            // 
            // btnAgregar
            // 
            btnAgregar.ButtonStyle = eButtonStyle.ImageAndText;
            btnAgregar.ItemAlignment = eItemAlignment.Center;
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Symbol = "\uF067";
            btnAgregar.SymbolSize = 15F;
            btnAgregar.Text = "Agregar";
            btnAgregar.Visible = false;
            btnAgregar.Click += btnAgregar_Click;
            // 
            // btnBorrar
            // 
            btnBorrar.ButtonStyle = eButtonStyle.ImageAndText;
            btnBorrar.ItemAlignment = eItemAlignment.Center;
            btnBorrar.Name = "btnBorrar";
            btnBorrar.Symbol = "\uF00D";
            btnBorrar.SymbolSize = 15F;
            btnBorrar.Text = "Borrar";
            btnBorrar.Visible = false;
            btnBorrar.Click += btnBorrar_Click;
            // 
            // btnBorrarPreparacion
            // 
            btnBorrarPreparacion.ButtonStyle = eButtonStyle.ImageAndText;
            btnBorrarPreparacion.ItemAlignment = eItemAlignment.Center;
            btnBorrarPreparacion.Name = "btnBorrarPreparacion";
            btnBorrarPreparacion.Symbol = "\uF00D";
            btnBorrarPreparacion.SymbolSize = 15F;
            btnBorrarPreparacion.Text = "Borrar";
            btnBorrarPreparacion.Tooltip = "Borrar preparación";
            btnBorrarPreparacion.Visible = false;
            btnBorrarPreparacion.Click += BorrarPreparacion_Click;
            // 
            // gpResultado
            // 
            gpResultado.CanvasColor = SystemColors.Control;
            gpResultado.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            gpResultado.Controls.Add(ArbolEncontrados);
            gpResultado.DisabledBackColor = Color.Empty;
            gpResultado.Dock = DockStyle.Fill;
            gpResultado.ExpandButtonVisible = false;
            gpResultado.HideControlsWhenCollapsed = true;
            gpResultado.Location = new Point(0, 0);
            gpResultado.Name = "gpResultado";
            gpResultado.Size = new Size(565, 424);
            gpResultado.Style.Alignment = StringAlignment.Center;
            gpResultado.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            gpResultado.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            gpResultado.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            gpResultado.Style.GradientAngle = 90;
            gpResultado.TabIndex = 26;
            gpResultado.TitleStyle.Alignment = StringAlignment.Center;
            gpResultado.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            gpResultado.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine | DevComponents.DotNetBar.eBorderType.RaisedInner;
            gpResultado.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            gpResultado.TitleStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            gpResultado.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            gpResultado.TitleStyle.GradientAngle = 90;
            gpResultado.TitleText = "Preparaciones personalizadas (0)";
            // 
            // ucBuscarElementos
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(gpResultado);
            Controls.Add(barComandos);
            Name = "ucBuscarElementos";
            Size = new Size(565, 450);
            Load += ucBusqueda_Load;
            ((System.ComponentModel.ISupportInitialize)ArbolEncontrados).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsResultado).EndInit();
            gpResultado.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
