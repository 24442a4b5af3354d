/*
 * Lists the preparations or foods used by the menus of a chosen cycle, grouped by name into result
 * rows of a virtual tree. Typing in the search box or calling Ejecutar goes through a
 * TypeAssistant, whose Idled event runs EjecutarFiltrado. That method empties each group, rebuilds
 * the groups for the active tab, drops empty ones, sorts groups and children, and binds or
 * refreshes the tree. The tree pulls its rows from the shared _utilizados list through
 * GetChildren. Selecting rows pushes them to the main form; double-click or the buttons open an
 * item in the menus module, or pass it to OnAgregar when ModoAgregar is set.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using FlexCel.Core;
using EvleLia;
using TormeRa.Ciclo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using VelvaTix;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
// ReSharper disable PossibleNullReferenceException
// ReSharper disable LocalizableElement

namespace TormeRa.Controles
{
    public partial class ucEstadisticasCiclo : UserControl
    {
        /// <summary>
        /// Set once in the constructor; when true, the constructor stops after InitializeComponent
        /// and the Load and VisibleChanged handlers return at once.
        /// </summary>
        [Browsable(false)]
        private bool _designMode;
        /// <summary>
        /// Last search text. Ejecutar writes it when given a value, the idle handler copies it from
        /// textBuscar while the box is visible, and EjecutarFiltrado reads it.
        /// </summary>
        private string busquedaAnterior;
        private int contadorBusqueda;
        /// <summary>
        /// Each TextChanged call on this assistant leads, through its Idled event, to
        /// asistenteBuscar_Idled and so to a refilter.
        /// </summary>
        private TypeAssistant asistenteBuscar;
        
        /// <summary>
        /// Cycle chosen in comboCiclos; null or a CIAMenus means every menu is used (see
        /// MenusCiclo).
        /// </summary>
        [Browsable(false)]
        public CIACustomContenedor ContenedorCiclo;

        /// <summary>
        /// Called by EjecutarAgregar with the selected tree item.
        /// </summary>
        [Browsable(false)]
        internal Action<CIAItemArbol> OnAgregar;
        
        /// <summary>
        /// The selected row when it is a CIACustomCliente, otherwise null.
        /// </summary>
        [Browsable(false)]
        public CIACustomCliente AlimentoSelecionado => ArbolElementos.SelectedItem as CIACustomCliente;
        
        /// <summary>
        /// Setter only; changing the tab raises SelectedTabChanged, which refilters unless the main
        /// form is still starting.
        /// </summary>
        public bool EsPreparacion
        {
            set => navTipo.SelectedTab = value
                ? tabPreparaciones
                : tabAlimentos;
        }
        
        private CIAItemArbol ItemArbol => ArbolElementos.SelectedItem as CIAItemArbol;

        /// <summary>
        /// Every selected CIAItemArbol row, not just the focused one, passed through ArbolUtil to
        /// build the list.
        /// </summary>
        private List<CIAItemArbol> ListaItemArbol => ArbolUtil.CostruirListaItemArbol(
            ArbolElementos.SelectedItems.OfType<CIAItemArbol>().Cast<object>().ToList());

        private List<CIAPlanAlimentacion> MenusCiclo
        {
            get
            {
                // Null or a CIAMenus container takes the project-wide menu list; any other
                // container contributes only its direct CIAPlanAlimentacion children.
                return ContenedorCiclo is null or CIAMenus
                    ? MPUtil.TotalMenus(true, true, false)
                    : ContenedorCiclo.Nodos.OfType<CIAPlanAlimentacion>().ToList();
            }
        }

        /// <summary>
        /// When true, double-click adds instead of navigating, selection is not pushed to the main
        /// form, and Load does not subscribe to list updates.
        /// </summary>
        [Browsable(false)]
        internal bool ModoAgregar { get; set; }

        /// <summary>
        /// One CIAResultado per distinct name. It is also the tree's DataSource, so it is only
        /// changed in place and never replaced.
        /// </summary>
        private readonly List<CIAResultado> _utilizados=[];
        private bool iniciando = true;

        [Browsable(false)]
        private FormMenusPlus Mp => FormMenusPlus.Principal;

        public ucEstadisticasCiclo()
        {
            InitializeComponent();
            // In the designer no search assistant or key hook is created.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode) { return; }
            asistenteBuscar = new TypeAssistant(600);
            asistenteBuscar.Idled += asistenteBuscar_Idled;
            textBuscar.TextBox.KeyUp += textBuscar_KeyUp;
            navTipo.SelectedTab = tabPreparaciones;
        }

        /// <summary>
        /// Fills _utilizados with preparations from the cycle's menus, leaving out those whose plan
        /// is the pattern minuta, then adds a "NO UTILIZADOS" group for pattern preparations the
        /// cycle never uses.
        /// </summary>
        public void ConstruirListadoPreparaciones(string buscar)
        {
            var minutaPatron = MPUtil.GetMinutaPatron();
            List<ElementoMenu> elementos = [];

            var ciclo = new CicloMenus();
            // The menus are processed into a CicloMenus structure first, so preparations can be
            // queried from it by meal and component.
            ciclo.ProcesarMenus(MenusCiclo, null);
            ciclo.EstructuraMenu.ConsultarPreparaciones(elementos);

            var preparaciones = elementos
                .SelectMany(elemento => elemento.Contenedores,
                    (elemento, contenedor) => new { elemento, contenedor })
                .Where(a => MPUtil.GetPlanAlimentacion(a.contenedor) != minutaPatron)
                .Select(a => a.contenedor);

            // Words come from the lower-cased search text; the word check below only runs when
            // buscar has non-blank text.
            var palabras = StrUtil.Palabras(buscar?.ToLower()) ?? [""];
            
            foreach (var item in preparaciones)
            {
                if (!buscar.IsNull() && !string.IsNullOrWhiteSpace(buscar) &&
                    !MPUtil.TieneTodasPalabras(item.Nombre, palabras)) continue;
                
                // Grouping is by exact name, so a preparation found in two menus gives one group
                // with two nodes, while names differing only in case give two groups.
                var resultado = _utilizados.Find(c => c.Nombre == item.Nombre);
                if (resultado == null) { resultado = new CIAResultado{Nombre = item.Nombre}; _utilizados.Add(resultado); }
                resultado.Nodos.Add(item);
            }

            // The pattern check runs only when a pattern minuta exists; its group skips the search
            // filter.
            if (minutaPatron != null)
            {
                TormeRa.Ciclo.CicloMenus cicloPatron = new();
                cicloPatron.ProcesarMenus([minutaPatron], null);

                // Reused across runs like the other groups; EjecutarFiltrado empties its nodes and
                // removes it if nothing is added.
                CIAResultado noUtilizados = _utilizados.Find(c => c.Nombre == "NO UTILIZADOS");
                if (noUtilizados == null) { noUtilizados = new CIAResultado { Nombre = "NO UTILIZADOS" }; _utilizados.Add(noUtilizados); }

                foreach (Comida comida in cicloPatron.EstructuraMenu.Hijos.OfType<Comida>())
                {
                    // Finds the cycle's meal with the same name, compared through Comparar; null
                    // when the cycle lacks that meal.
                    var comidaCiclo = ciclo.EstructuraMenu.Hijos.FirstOrDefault(c => c.Nombre.Comparar(comida.Nombre, true)) as Comida;
                    foreach (Componente componente in comida.Hijos.OfType<Componente>())
                    {
                        var componenteCiclo = comidaCiclo?.Hijos.FirstOrDefault(c => c.Nombre.Comparar(componente.Nombre, true)) as Componente;
                        
                        // Only components that hold nodes under the pattern plan are examined.
                        var plan = componente.BuscarPorPlan(minutaPatron);
                        if (plan?.Nodos == null) continue;
                        
                        foreach (CIAContenedorDieta preparacion in plan.Nodos.OfType<CIAContenedorDieta>())
                        {
                            // existe is null when the meal or component is missing from the cycle,
                            // and the != true test then counts the preparation as unused as well.
                            var existe = componenteCiclo?.Hijos.Any(p => p.Contenedores.Any(c => c.Nombre.Comparar(preparacion.Nombre, true) && MPUtil.GetPlanAlimentacion(c) != minutaPatron));
                            if (existe != true)
                            {
                                noUtilizados.Nodos.Add(preparacion);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups ingredients by name from the cycle loaded in the main form's menu tree rather
        /// than from MenusCiclo, with no search filter.
        /// </summary>
        public void ConstruirListadoIngredientes()
        {
            var elementos = new List<ElementoMenu>();
            Mp.ControlCiclo.ManArbol.Ciclo.EstructuraMenu.ConsultarIngredientes(elementos);

            var ingredientes = elementos
                .SelectMany(elemento => elemento.Contenedores,
                    (elemento, contendor) => contendor);
            
            foreach (var item in ingredientes)
            {
                var resultado = _utilizados.Find(c => c.Nombre == item.Nombre);
                if (resultado == null) { resultado = new CIAResultado{Nombre = item.Nombre}; _utilizados.Add(resultado); }
                resultado.Nodos.Add(item);
            }
        }
        
        /// <summary>
        /// Collects the foods of every menu's diet in MenusCiclo, keeps those whose name holds all
        /// search words, and groups them by exact name into _utilizados.
        /// </summary>
        public void ConstruirListadoAlimentos(string buscar)
        {
            var minutas = MenusCiclo;
            List<CIACustomCliente> elementos = [];
            foreach (var m in minutas)
                m.Dieta.BuscarAlimentos(elementos);
            var palabras = StrUtil.Palabras(buscar?.ToLower()) ?? [""];
            foreach (var item in elementos)
            {
                if (!buscar.IsNull() && !string.IsNullOrWhiteSpace(buscar) &&
                    !MPUtil.TieneTodasPalabras(item.Nombre, palabras)) continue;
                
                var resultado = _utilizados.Find(c => c.Nombre == item.Nombre);
                if (resultado == null) { resultado = new CIAResultado{Nombre = item.Nombre}; _utilizados.Add(resultado); }
                resultado.Nodos.Add(item);
            }
        }
        
        public void ConstruirListadoAlimentosTabla()
        {
            // Menus come from the item selected in the main form, not from ContenedorCiclo, and no
            // search filter applies.
            var minutas = MPUtil.MenusPorItem(Mp.ItemArbol);
            List<CIACustomCliente> elementos = [];
            foreach (var m in minutas)
                m.Dieta.BuscarAlimentos(elementos);
            
            foreach (var item in elementos)
            {
                var resultado = _utilizados.Find(c => item is CIAAlimentoTablaCliente && c.Nombre == item.Nombre);
                if (resultado == null) { resultado = new CIAResultado{Nombre = item.Nombre}; _utilizados.Add(resultado); }
                resultado.Nodos.Add(item);
            }
        }

        private void ArbolElementos_GetParent(object sender, Infralution.Controls.VirtualTree.GetParentEventArgs e)
        {
            
        }

        /// <summary>
        /// The root row's item is the DataSource list, so it yields _utilizados; a result row
        /// yields its Nodos; any other row gets no children and shows as a leaf.
        /// </summary>
        private void ArbolElementos_GetChildren(object sender,
            Infralution.Controls.VirtualTree.GetChildrenEventArgs e)
        {
            
            if (e.Row.Item is CIAResultado resultado)
            {
                e.Children = resultado.Nodos;
                return;
            }

            if (e.Row.Item is List<CIAResultado>)
            {
                e.Children = _utilizados;
                return;
            }
        }

        private void ArbolElementos_DoubleClick(object sender, EventArgs e)
        {
            DobleClic();
        }

        private void ArbolElementos_GetRowData(object sender, Infralution.Controls.VirtualTree.GetRowDataEventArgs e)
        {
            // Result rows carry no icon; every other row is expected to be a CIAItemArbol whose
            // IndiceImagen indexes the main form's small image list.
            if (e.Row.Item is CIAResultado) return;
            var listaImagenes = Mp.ilSmall;
            var imagen = e.Row.Item as CIAItemArbol;
            var index = imagen.IndiceImagen;
            e.RowData.Image = listaImagenes.Images[index];

            e.RowData.AutoFitHeight = true;
        }

        /// <summary>
        /// Switches between a narrow layout with only colPreview and a wide layout with the detail
        /// columns. The threshold is 500 times the scaling factor: at factor 1.5 it is 750, so a
        /// 600-pixel tree shows colPreview with auto-fit on, and an 800-pixel tree shows the other
        /// columns.
        /// </summary>
        private void ArbolElementos_GetColumnInContext(object sender,
            Infralution.Controls.VirtualTree.GetColumnInContextEventArgs e)
        {
            var maxWidth = (int)(500 * ArbolElementos.ScalingFactor);
            if (e.Column == colPreview)
            {
                e.InContext = ArbolElementos.Width < maxWidth;
                if (e.InContext)
                {
                    ArbolElementos.AutoFitColumns = true;
                }
                else
                {
                    ArbolElementos.AutoFitColumns = false;
                }
            }
            else
            {
                e.InContext = ArbolElementos.Width >= maxWidth;
            }
        }

        private void ArbolElementos_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            // The row binding fills the default values first; the preview column of item rows is
            // then overwritten below.
            ArbolElementos.GetBindingForRow(e.Row).GetCellData(e.Row, e.Column, e.CellData);
            if (e.Row.Item is CIAResultado) return;
            if (e.Row.Item is CIAItemArbol item)
            {
                if (e.Column == colPreview)
                {
                    e.CellData.IsRichTextFormat = true;
                    // Two-paragraph RTF: the item name, then its RutaGui in colour 1 from the
                    // colour table; the path is also the tooltip.
                    e.CellData.Value = $@"{{\rtf1\ansi{{\colortbl ;\red0\green0\blue0;}}\uc1\pard\nowidctlpar{{{item.Nombre}}}\par\pard\nowidctlpar\cf1{{{item.RutaGui}}}\par}}";
                    e.CellData.ToolTip = item.RutaGui;
                    e.CellData.AlwaysDisplayToolTip = true;
                }
            }
        }

        private void ArbolElementos_SelectionChanged(object sender, EventArgs e)
        {
            // In add mode the selection stays local and does not change the main form's current
            // item.
            if (ModoAgregar) return;
            var listado = ListaItemArbol;
            if (listado?.Count == 0) return;
            
            // A single item becomes Mp.ItemArbol; several items go to Mp.ListadoItemArbol instead.
            if (listado.Count == 1)
            {
                Mp.ItemArbol = listado[0];
                return;
            }
            Mp.ListadoItemArbol = listado;
        }

        private void asistenteBuscar_Idled(object sender, EventArgs e)
        {
            // Skips the refilter once the main form is disposed or has no window handle.
            if (Mp.IsDisposed || !Mp.IsHandleCreated) return;
            // With the box hidden (see OcultarHerramientas) the previous search text is kept.
            if (textBuscar.Visible)
                busquedaAnterior = textBuscar.Text;
            FormUtil.Invocar(this, EjecutarFiltrado);
        }

        /// <summary>
        /// Keeps only groups whose name holds all words of cadena, or every group when cadena is
        /// blank, and refills _utilizados in place so the tree's DataSource reference stays valid.
        /// </summary>
        private void BuscarUtilizados(string cadena, bool soloCodigos = false)
        {
            List<CIAResultado> utilizados = [];

            void AgregarItem(CIAResultado item)
            {
                utilizados.Add(item);
            }

            var palabras = StrUtil.Palabras(cadena?.ToLower());
            var alimentos = Configuracion.ServidorFuentesCQ.Alimentos?.Nodos;
            foreach (var item in _utilizados)
            {
                var texto = item.Nombre;
                if (!cadena.IsNull() && !string.IsNullOrWhiteSpace(cadena))
                {
                    if (!MPUtil.TieneTodasPalabras(texto, palabras)) continue;
                    AgregarItem(item);
                }
                else
                {
                    AgregarItem(item);
                }
            }

            _utilizados.Clear();
            _utilizados.AddRange(utilizados);
        }
        
        /// <summary>
        /// Add mode hands the item to OnAgregar; otherwise it opens the item in the menus module.
        /// </summary>
        internal void DobleClic()
        {
            if (ModoAgregar)
            {
                EjecutarAgregar();
                return;
            }
            EjecutarIr();
        }

        private void EjecutarAgregar()
        {
            var item = ArbolElementos.SelectedItem as CIAItemArbol;
            // Only rows with a Contenedor can be added; group rows and other types are ignored.
            if (item?.Contenedor == null) return;
            OnAgregar?.Invoke(item);
            ValidarMinimizarPanel();
        }

        private void EjecutarIr()
        {
            var item = ArbolElementos.SelectedItem as CIAItemArbol;
            // Shows the menus module before loading the item into it.
            if (item?.Contenedor == null) return;
            Mp.MostrarModuloMenus();
            Mp.CargarMenu(item);
            ValidarMinimizarPanel();
        }

        internal void LimpiarBuscar()
        {
            textBuscar.Text = "";
            // The text is cleared even when hidden, but the refilter is only queued while the
            // control is visible.
            if (!Visible) return;
            asistenteBuscar.TextChanged();
        }

        public void OcultarHerramientas()
        {
            barComandos.Visible = false;
            textBuscar.Visible = false;
            navTipo.Visible = false;
        }

        /// <summary>
        /// Raised by the work properties when items change: redraws the rows, clears the undo
        /// history and marks the project modified, showing any error instead of throwing.
        /// </summary>
        private void OnActualizarListadoItemArbol(List<CIAItemArbol> listado, bool esCambioValor)
        {
            try
            {
                ArbolElementos.UpdateRows();
                Mp.LimpiarDeshacer();
                Mp.ManejadorMenus?.ProyectoModificado();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Actualizar");
            }
        }

        internal void OnAgregarUtilizado(CIAItemArbol item)
        {
            var especial = Mp.AgregarElementoUtilizado([item]);
            if (especial != null)
            {
                Mp.SeleccionarArboles(especial);
            }
        }

        internal void SeleccionarTextoBuscar()
        {
            textBuscar.SelectAll();
            textBuscar.Focus();
        }

        private void ValidarMinimizarPanel()
        {
        }

        /// <summary>
        /// Falls back to ContenedorCiclo, then to the project's Planes when the cycle is not in the
        /// combo. The selection raises SelectedIndexChanged, which refilters only if the container
        /// differs.
        /// </summary>
        public void AsignarCiclo(CIACustomContenedor ciclo=null)
        {
            ciclo ??= ContenedorCiclo;
            
            if (ciclo != null && comboCiclos.Items.Contains(ciclo))
                comboCiclos.SelectedItem = ciclo;
            else
                comboCiclos.SelectedItem = Configuracion.Proyecto.Planes;
        }

        /// <summary>
        /// Does nothing while the project is loading, the main form is starting, no project is open
        /// or the control is hidden. A null buscar reuses the previous search, a non-null one
        /// replaces it, and the work is then queued on the assistant.
        /// </summary>
        public void Ejecutar(string buscar = null)
        {
            if (Mp == null) return;
            if (Mp.Proyecto == null) return;
            if (Configuracion.EstaCargando) return;
            if (Mp.Iniciando) return;
            if (FormMenusPlus.Principal.Proyecto == null) return;
            if (!Visible) return;
            if (buscar == null)
                buscar = busquedaAnterior;
            else
                busquedaAnterior = buscar;
            asistenteBuscar.TextChanged();
        }

        public void EjecutarFiltrado()
        {
            // The returned measure is disposed at method exit, so the timing covers the whole
            // rebuild.
            using var medicion = Mp.CronometrarAccion("Estadísticas Ciclo");
            
            var buscar = busquedaAnterior;
            if (Configuracion.EstaCargando)
                return;

            // Groups are emptied rather than removed, so the same objects are refilled by name and
            // the tree keeps its list.
            foreach (var u in _utilizados)
                u.Nodos.Clear();

            // Each tab has its own builder; with neither tab selected every group stays empty and
            // is removed below.
            if (navTipo.SelectedTab == tabPreparaciones) ConstruirListadoPreparaciones(buscar);
            else if (navTipo.SelectedTab == tabAlimentos) ConstruirListadoAlimentos(buscar);

            // ToList takes a copy first, since removing from _utilizados while enumerating it
            // directly would throw.
            foreach (var nodo in _utilizados.Where(nodo => nodo.Nodos.Count == 0).ToList())
            {
                _utilizados.Remove(nodo);
            }
            
            // Groups are ordered by CompararResultado; each group's children are then ordered by
            // path.
            _utilizados.Sort(new TypeEditor.BaseAlimentoEditor.CompararResultado());
            
            foreach (var nodo in _utilizados)
            {
                nodo.Nodos.Sort(new OrdenarPorNombre());
            }

            lbResultado.Text = NombreElemento();
            panelFiltro.RecalcLayout();

            string NombreElemento()
            {
                return _utilizados.Count == 0
                    ? "Sin resultados"
                    : "resultado".ArmarPlural(_utilizados.Count);
            }
            
            // The first run binds the list; later runs only call UpdateRows, since the DataSource
            // is the same instance.
            if (ArbolElementos.DataSource == null)
                ArbolElementos.DataSource = _utilizados;
            else
                ArbolElementos.UpdateRows();
        }

        /// <summary>
        /// Clearing the combo first sets ContenedorCiclo to null through comboCiclos_Click, so
        /// selecting Planes afterwards always counts as a change and triggers a refilter.
        /// </summary>
        public void LimpiarCiclo()
        {
            comboCiclos.SelectedItem = null;
            AsignarCiclo(Configuracion.Proyecto.Planes);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            EjecutarAgregar();
        }

        /// <summary>
        /// Deletes the selected items through the menus handler after a yes/no confirmation;
        /// failures are logged, not shown.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                var listado = ListaItemArbol;
                if (listado?.Count == 0)
                {
                    FormUtil.MensajeSeleccionarResultado();
                    return;
                }

                if (FormUtil.MensajePreguntaSiNo("¿Desea borrar los elementos seleccionados?") !=
                    DialogResult.Yes) return;

                Mp.ManejadorMenus.BorrarElementos(listado);
                ArbolElementos.SelectedItem = null;
            }
            catch (Exception exception)
            {
                LogUtil.AgregarError(exception);
            }
        }
        
        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            Ejecutar();
        }

        private void btnIr_Click(object sender, EventArgs e)
        {
            EjecutarIr();
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. Reselecting the same container does nothing, and an item
        /// that is not a CIACustomContenedor becomes null.
        /// </summary>
        private void comboCiclos_Click(object sender, EventArgs e)
        {
            var ciclo = comboCiclos.SelectedItem as CIACustomContenedor;
            // Any change calls EjecutarFiltrado at once, skipping the visibility checks in
            // Ejecutar.
            if (ContenedorCiclo == ciclo) return;
            ContenedorCiclo = ciclo;
            
            EjecutarFiltrado();
        }

        

        private void navTipo_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (Mp.Iniciando) return;
            Ejecutar();
        }

        private void navTipo_TabIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void switch_ValueChanged(object sender, EventArgs e)
        {
            if (Mp.Iniciando) return;
            Ejecutar();
        }

        private void TextBuscar_ButtonClearClick(object sender, CancelEventArgs e)
        {
            LimpiarBuscar();
        }

        private void textBuscar_KeyUp(object sender, KeyEventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        private void ucEstadisticasCiclo_VisibleChanged(object sender, EventArgs e)
        {
            if (_designMode) return;
            // The list is rebuilt each time the control is shown.
            if (Visible)
                Ejecutar();
        }

        private void ucEstadisticasCiclo_Load(object sender, EventArgs e)
        {
            if (_designMode) return;
            if (ModoAgregar) return;
            // Add mode skips this subscription, so only the browsing instance reacts to list
            // updates.
            Mp.Trabajo.Propiedades.OnActualizarListadoItemArbol += OnActualizarListadoItemArbol;
        }

        private void ucEstadisticasCiclo_SizeChanged(object sender, EventArgs e)
        {
            panelFiltro.AutoSize = true;
        }


        /// <summary>
        /// Orders items by their path joined with "&gt; " using ordinal comparison, so uppercase
        /// letters sort before lowercase ones: a path starting "Z" comes before one starting "a".
        /// </summary>
        public class OrdenarPorNombre : Comparer<CIAItemArbol>
        {
            public override int Compare(CIAItemArbol x, CIAItemArbol y)
            {
                // A null on either side counts as equal.
                if (x == null || y == null) return 0;
                
                return string.Compare(x.Ruta("> "), y.Ruta("> "), StringComparison.Ordinal);
            }
        }
    }
}
