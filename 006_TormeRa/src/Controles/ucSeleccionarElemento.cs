/*
 * Runs the side inspector panel, whose pages show properties, nutrient charts, recommendations, a
 * nutritional diagnosis summary and a care plan for the item selected in the main form's tree.
 * Every member reads shared state through the static `FormMenusPlus.Principal` instance.
 * `ActualizarInterfaz` chooses which `navCategoria` pages are visible from the selected item's
 * class name. It then loads the visit-based summary and plan controls. `navPropiedades` has its
 * tab headers hidden, so the page picked in `navCategoria` decides which of its pages is shown,
 * via `stsCategoria_SelectedTabChanged`. The RIEN recommendation dialogs edit copies of the age
 * groups; on OK they copy back only the current group's data and mark the project modified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Antro.Indices;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using EvleLia;

using DevComponents.Editors.Enum;
using IxveLin.Extensiones;
using IxveLin.Clases;
using TormeRa.Antro;
using TormeRa.ModuloMenuActual.RIEN;
using IxveLin.Modelos;
using static IxveLin.AnalisisQuimico.Configuracion;


namespace TormeRa.Controles
{
    public partial class ucSeleccionarElemento : UserControl
    {
        /// <summary>
        /// Set once in the constructor. The constructor and `Load` return early when it is true, so
        /// the designer never reaches the main form instance or the runtime wiring.
        /// </summary>
        private bool _designMode;

        [Browsable(false)]
        internal ucPropiedades ControlPropiedades { get { return Propiedades; } }

        /// <summary>
        /// Reads the main form's current selection, not the item held by `Propiedades`; it can be
        /// null when nothing is selected.
        /// </summary>
        [Browsable(false)]
        public CIAItemArbol ItemArbol { get { return Mp.ItemArbol; }  }
        [Browsable(false)]
        internal FormMenusPlus Mp { get { return FormMenusPlus.Principal; } }
        [Browsable(false)]
        internal PageManejadorMenus ManejadorMenus { get { return Mp.ManejadorMenus; } }
        public ucSeleccionarElemento()
        {
            this.InitializeComponent();
            this._designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (this._designMode) return;
            // Hides the header row; the visible page is chosen only through `navCategoria`
            // selection changes.
            this.navPropiedades.TabsVisible = false;
            // Registers this method as the static callback `ControlPersona` uses to obtain its
            // anthropometric result.
            ControlPersona.GetAnthroResult = GetAnthroResult;

            this.tabProyecto.Text = "Inspector";

            // Redraws the nutrient charts each time the property control reports a different item.
            this.ControlPropiedades.OnCambioItem = this.DoCambioItem;
            // Colors for the first three slices of the macronutrient pie chart.
            this.chartVCT.PieChartStyle.SliceColors[0] = Color.Green;
            this.chartVCT.PieChartStyle.SliceColors[1] = Color.DeepPink;
            this.chartVCT.PieChartStyle.SliceColors[2] = Color.DeepSkyBlue;
        }
        internal void DoCambioItem()
        {
            // Only items of type `CIACQuimica` get charts; any other selection becomes null and
            // clears them.
            var elemento = ControlPropiedades?.ItemArbol as CIACQuimica;
            // Uses the element itself when it implements `IAdecuacion`, otherwise the food plan
            // obtained from it.
            var adec = elemento as IAdecuacion ?? elemento.GetPlanAlimentacion();
            if (elemento == null || adec == null)
            { this.LimpiarGraficos(); return; }
            // Each bar chart is filled from the same element with one nutrient key and its display
            // label.
            FormUtil.GraficoNutrienteEx(this.chartCalorias, elemento, LNutrientes.nut_calorias, "Calorías");
            FormUtil.GraficoNutrienteEx(this.chartProteina, elemento, LNutrientes.nut_proteinas, "Proteínas");
            FormUtil.GraficoNutrienteEx(this.chartGrasas, elemento, LNutrientes.nut_grasas, "Grasas");
            FormUtil.GraficoNutrienteEx(this.chartCho, elemento, LNutrientes.nut_cho, "CHO");
            panelNutrientes.Refresh();
            if (this != null && this.chartVCT != null)
                FormUtil.GraficoMacronutrientes(this.chartVCT, elemento, Color.Green); 
        }

        private bool GetTipoDistribucion()
        {
            return true;
        }

        /// <summary>
        /// Puts the pie chart into a "No hay información" state and blanks the four bar charts. The
        /// protein, fat and carbohydrate bars are repainted through the final
        /// `panelNutrientes.Refresh`.
        /// </summary>
        private void LimpiarGraficos()
        {
            if (this != null && this.chartVCT != null)
            {
                this.chartVCT.DataPoints.Clear();
                this.chartVCT.DataPointTooltips.Clear();
                this.chartVCT.Text = "No hay información";
                this.chartVCT.Refresh();
            }
            this.chartCalorias.DataPoints.Clear();
            this.chartCalorias.Text = "";
            this.chartCalorias.Refresh();
            // The main form's status bar is repainted here as well.
            Mp?.statusBar?.Refresh();
            this.chartProteina.DataPoints.Clear();
            this.chartProteina.Text = "";
            this.chartGrasas.DataPoints.Clear();
            this.chartGrasas.Text = "";
            this.chartCho.DataPoints.Clear();
            this.chartCho.Text = "";
            panelNutrientes.Refresh();
        }

        /// <summary>
        /// Returns the cached result and recomputes it only when the visit marks it obsolete.
        /// Height is multiplied by 100 before the call, so 1.65 is passed as 165.
        /// </summary>
        AnthropometricResult GetAnthroResult(ControlPersona control)
        {
            if (control._anthroResultIsObsolete)
                control._anthroResult = AnthroComputation.GetAnthroResult(control.Persona.FechaNacimiento, control.Date, control.Sex, control.Peso, control.Talla * 100, control.ValoracionAntro.TallaAcostado, control.ValoracionAntro.TieneEdema,
                    control.Perimetros.Cefalico, control.Perimetros.BraquialMedio, control.Pliegues.Triceps, control.Pliegues.Subescapular,
                    AnthroComputation.IACurrentStandards);
            return control._anthroResult;
        }

        /// <summary>
        /// Does nothing until the main form has a menu manager. Without an argument it falls back
        /// to the visit found from the current tree item. Anything that is not a `ControlPersona`
        /// gives null to both the summary and the plan controls.
        /// </summary>
        public void CargarControl(CIACustomContenedor elemento = null)
        {
            if (this.ManejadorMenus == null) return;
            elemento = elemento ?? this.Mp.ItemArbol.BuscarControl();
            var control = elemento as ControlPersona;
            this.resumenDN.Visita = control;
            this.planCaracteristicasControl.Plan = control?.Planeacion;
        }

        private void CargarEditores(CIAItemArbol obj)
        {
        }
        /// <summary>
        /// Order matters: the name label and the asynchronous food count always run first. A
        /// multi-selection then takes precedence over a single item and shows only the Inspector
        /// page on the details tab. With no item, the path shows zero selected.
        /// </summary>
        internal void ActualizarInterfaz()
        {
            this.ActualizarNombreObjeto();
            this.Mp.EjecutarAsincronico(this.Mp.ActualizarCantidadAlimentos);
            if (this.Mp.ListadoItemArbol != null)
            {
                Mp.barraSeleccion.MostrarSeleccionadosEnRuta(this.Mp.ListadoItemArbol.Count);
                OcultarPaginas2(pagDetalles);
                navPropiedades.SelectedTab = tabDetalles;
                return;
            }
            if (this.Mp.ItemArbol == null)
            {
                Mp.barraSeleccion.MostrarSeleccionadosEnRuta(0);
                OcultarPaginas2(pagDetalles);
                return;
            }
            this.MostrarRutaActual();

            // Visible pages depend on the exact class name; for example, a "ControlPersona" shows
            // Inspector, diagnosis and plan. Any unlisted class gets the larger set only when the
            // project has persons.
            switch (this.Mp.ItemArbol.ClassName())
            {
                case "CIAMenus": OcultarPaginas2(this.pagProyecto);
                    break;
                case "PlaneacionAntro": OcultarPaginas2(this.pagRecomendaciones, pagDetalles, pagResumen, pagPlan);
                    break;
                case "EvaluacionIngesta": OcultarPaginas2(pagDetalles, pagResumen);
                    break;
                case "Persona": OcultarPaginas2(pagDetalles);
                    break;
                case "ControlPersona": OcultarPaginas2(pagDetalles, pagResumen, pagPlan);
                    break;
                default:
                    if (FormMenusPlus.HayPersonas)
                        this.OcultarPaginas2(this.pagRecomendaciones, pagDetalles, pagResumen, pagPlan);
                    else this.OcultarPaginas2(pagRecomendaciones, pagDetalles);
                    break;
            }

            // Reached only for a single selected item, so the visit-based controls are not
            // reloaded for multi-selection or empty selection.
            this.CargarControl();
            this.CargarEditores(this.Mp.ItemArbol);
        }

        /// <summary>
        /// Chooses the label text. No selection shows the shared "none" text, a multi-selection
        /// shows a count such as "3 elementos", and a single item shows its name.
        /// </summary>
        private void ActualizarNombreObjeto()
        {
            if (this.Mp.ListadoItemArbol == null && this.ItemArbol == null)
            {
                pagDetalles.Text = "Inspector";

                this.labelElemento.Text = FormMenusPlus._ninguno;
                return;
            }
            if (Mp.ListadoItemArbol != null)
            {
                this.pagDetalles.Text = "Inspector";
                this.labelElemento.Text = string.Format("{0} elementos", Mp.ListadoItemArbol.Count);
                return;
            }
            this.labelElemento.Text = this.ItemArbol.Nombre;
        }
        /// <summary>
        /// Cases are tested top to bottom, so the first matching type decides the label. Unmatched
        /// types fall back to the class name.
        /// </summary>
        private string GetTipo(CIAItemArbol item)
        {
            switch (item)
            {
                case null: return "NULL";
                case CIAAnotacion _: return "Anotación";
                case CIAMenus _: return "Proyecto";
                case IxveLin.Ciclo.Semana _: return "Semana";
                case EvaluacionIngesta _:
                case PlaneacionAntro _: return item.Nombre;
                case CIAContenedorDieta cIAContenedorDieta:
                    if(cIAContenedorDieta.EsTiempoComida(true)) return "Tiempo de comida";
                    if (cIAContenedorDieta.EsComponente(true)) return "Componente";
                    return "Contenedor";
                case CIACustomCliente _:
                case CIAAlimento _: return "Alimento";
                case CIAPlanAlimentacion _:
                    // Side effect: for a menu item the recommendations toolbar is hidden whenever
                    // the item has anthropometry.
                    metroTbRecomendaciones.Visible = !item.HayAntropometria();
                    return "Menú";
                case ControlPersona _: return "Visita";
            }

            return item.ClassName();
        }
        /// <summary>
        /// Keeps the previous selection if it stays visible, otherwise selects the first listed
        /// page. The list must not be empty, because `visibles[0]` is read.
        /// </summary>
        private void OcultarPaginas(params SuperTabItem[] visibles)
        {
            var sel = navPropiedades.SelectedTab;

            foreach (SuperTabItem pagActual in navPropiedades.Tabs)
            {
                bool esVisible = visibles.Contains(pagActual);
                if (pagActual.Visible != esVisible)
                    pagActual.Visible = esVisible;
            }
            if (!visibles.Contains(sel))
                navPropiedades.SelectedTab = visibles[0];
            else navPropiedades.SelectedTab = sel;
        }
        /// <summary>
        /// Same idea for `navCategoria`, but `pagRecomendaciones` is always hidden even when
        /// listed. If the lost selection was `pagProyecto`, it prefers `pagDetalles`; for example,
        /// with a previous selection of `pagProyecto` and visibles of (`pagRecomendaciones`,
        /// `pagDetalles`), `pagDetalles` is chosen.
        /// </summary>
        private void OcultarPaginas2(params SuperTabItem[] visibles)
        {
            var sel = this.navCategoria.SelectedTab;

            foreach (SuperTabItem current in this.navCategoria.Tabs)
            {
                bool visible = visibles.Contains(current);
                if (current == this.pagRecomendaciones) visible = false;
                if (current.Visible != visible)
                    current.Visible = visible;
            }

            if (!visibles.Contains(sel))
            {
                if (sel != pagProyecto)
                    navCategoria.SelectedTab = visibles[0];
                else
                    navCategoria.SelectedTab = visibles.Contains(this.pagDetalles) ? this.pagDetalles : visibles[0];
            }
            else navCategoria.SelectedTab = sel;

            // Lets the pending tab change process before keyboard focus is returned to the tree.
            Application.DoEvents();
            Mp.Trabajo.FocoEnArbol();
        }

        /// <summary>
        /// Inverse of `OcultarPaginas`: hides the listed pages and shows every other page of
        /// `navPropiedades`.
        /// </summary>
        private void MostrarPagina(params SuperTabItem[] ocultar)
        {
            foreach (SuperTabItem pagActual in this.navPropiedades.Tabs)
                pagActual.Visible = !ocultar.Contains(pagActual);
        }
        internal void MostrarRutaActual()
        {
            Mp.barraSeleccion.MostrarRuta(ItemArbol);
        }
        internal void Ruta_SelectedItemChanged(object sender, CrumbBarSelectionEventArgs e)
        {
            // Ignores events raised while the breadcrumb is being rebuilt, so building the path
            // does not re-select items.
            if (Mp.barraSeleccion._esConstruyendoRuta) return;
            // A crumb without a tag selects the project's plans root.
            var item = (CIAItemArbol)(e.NewSelectedItem?.Tag ?? Proyecto.Planes);
            Mp.ManejadorMenus.SeleccionarItem(item);

            ActualizarRutaActual();
        }
        /// <summary>
        /// Fills the children of the crumb about to open. A food plan lists its `Dieta`'s nodes.
        /// Children already present, matched by tag reference, are only relabeled; missing ones are
        /// built with `CargarRuta`.
        /// </summary>
        internal void Ruta_SelectedItemChanging(object sender, CrumbBarSelectionEventArgs e)
        {
            var newItem = e.NewSelectedItem;
            var item = newItem?.Tag as CIAItemArbol;
            if (item == null) return;
            if (item is CIAPlanAlimentacion plan) item = plan.Dieta;
            if (item.Nodos == null) return;
            foreach (CIAItemArbol hijo in item.Nodos)
            {
                var localDieta = newItem.SubItems.Cast<CrumbBarItem>().FirstOrDefault(s => s.Tag == hijo);
                if (localDieta == null)
                {
                    var newRutaItem = Mp.barraSeleccion.CargarRuta(hijo);
                    newItem.SubItems.Add(newRutaItem);
                }
                else ActualizarRuta(localDieta);
            }
        }
        public void ActualizarRutaActual()
        {
            ActualizarRuta(Mp.Trabajo.ControlRuta.SelectedItem);
        }

        /// <summary>
        /// Visit crumbs show date and age, such as "… - Edad: 3 años 2 meses 10 días"; other items
        /// show their name, and a null crumb is left untouched.
        /// </summary>
        private static void ActualizarRuta(CrumbBarItem item)
        {
            var selItem = item?.Tag as CIAItemArbol;
            var visita = selItem as ControlPersona;
            var edad = $@"{visita?.Edad.Años} años {visita?.Edad.Meses} meses {visita?.Edad.Dias} días";
            var nombre = visita != null ? $@"{visita.Fecha.ToShortDateString()} - Edad: {edad}" : selItem?.Nombre;
            if (item != null) item.Text = nombre;
        }
        private void btnCalcularRecomendaciones_Click(object sender, EventArgs e) => this.CalcularRecomendaciones();
        /// <summary>
        /// The dialog edits a copy of the project's age groups. On OK, only the group at the chosen
        /// index is copied into the visit's plan recommendations. Cancelling returns before the
        /// project is marked modified.
        /// </summary>
        private void PlaneacionIndividuoRIEN(ControlPersona controlPersona, ucMenuActual controlRecPlan)
        {
            if (controlPersona == null) return;
            var grupos = new ListaGrupoEtario();
            var antro = controlPersona.ValoracionAntro;
            grupos.Copiar(Proyecto.GruposEtarios);
            using (var frmRIEN = new FormRIEN4
            {
                Antropometria = antro, Planeacion = antro.Control?.Planeacion,
                EvaluacionIngesta = antro.Control?.EvaluacionIngesta,
                GruposEtarios = grupos, IndiceGrupoActual = Proyecto.IndiceGrupoActual
            })
            {
                if (frmRIEN.MostrarDialogo() != DialogResult.OK) return;
                controlPersona.Planeacion.Recomendaciones.DatosGrupos[frmRIEN.IndiceGrupoActual].Copiar(frmRIEN.DatosGrupos[frmRIEN.IndiceGrupoActual]);
            }
            Mp.ProyectoModificado();
            RecargarRecomendaciones(controlRecPlan);
        }

        /// <summary>
        /// Rebuilds the menu tree and the recommendations tree, then reloads the given control, if
        /// any, with the current item.
        /// </summary>
        public void RecargarRecomendaciones(ucMenuActual controlRecPlan = null)
        {
            Mp.controlMenuActual.ManArbol?.RebuildAll(true);
            Mp.ActualizarArbolRecomendaciones();
            controlRecPlan?.Cargar(Mp.ManejadorMenus.ItemArbol);
            
        }
        /// <summary>
        /// A tree whose root is a `Persona` always takes the individual path, whatever the flag.
        /// Otherwise the toolbar button, which passes true, opens the group RIEN query. The
        /// "Calcular" sub-item, which passes false, opens the group planning form.
        /// </summary>
        public void CalcularRecomendaciones(ucMenuActual controlRecPlan = null, bool esConsultaRIENGrupo = true)
        {
            var itemArbol = Mp.ManejadorMenus.ItemArbol;
            var controlPersona = itemArbol.BuscarControl();
            var elementoRaiz = itemArbol.BuscarElementoRaiz();
            if (elementoRaiz != null && (elementoRaiz is Persona))
            {
                PlaneacionIndividuoRIEN(controlPersona, controlRecPlan);
                return;
            }

            if (esConsultaRIENGrupo)
                this.ConsultaRienGrupo(itemArbol);
            else
            {
                using (var frm = new FormPlaneacionGrupos2())
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// A null group data set ends the method with no dialog. On OK, both the group data and the
        /// query info are copied back only for the selected index.
        /// </summary>
        private void ConsultaRienGrupo(CIAItemArbol itemArbol)
        {
            var datosG = MPUtil.DatosGrupos(itemArbol);
            if (datosG == null) return;
            var grupos = new ListaGrupoEtario();
            grupos.Copiar(Proyecto.GruposEtarios);
            using (var frmRIEN = new FormRIEN4 
            { 
                EsGrupos = true, DatosGruposAnt = datosG,
                GruposEtarios = grupos, 
                IndiceGrupoActual = Proyecto.IndiceGrupoActual })
            {
                if (frmRIEN.MostrarDialogo() != DialogResult.OK) return;
                datosG[frmRIEN.IndiceGrupoActual].Copiar(frmRIEN.DatosGrupos[frmRIEN.IndiceGrupoActual]);
                datosG[frmRIEN.IndiceGrupoActual].ConsultaRIEN.Copiar(frmRIEN.InfoConsulta);
            }
            Mp.ProyectoModificado();
            Mp.controlMenuActual.ManArbol?.RebuildAll(true);
            Mp.ActualizarArbolRecomendaciones();
        }
        private void btnCalcular_Click(object sender, EventArgs e) => this.CalcularRecomendaciones(null, false);

        private void btnEditarGrupo_Click(object sender, EventArgs e)
        {
        }   

        /// <summary>
        /// Initial state: the details page is shown, and the strip offers only Inspector, since
        /// recommendations are always hidden.
        /// </summary>
        private void ucSeleccionarElemento_Load(object sender, EventArgs e)
        {
            if (this._designMode) return;
            this.navPropiedades.SelectedTab = tabDetalles;
            this.OcultarPaginas2(pagDetalles, pagRecomendaciones);
        }

        /// <summary>
        /// Maps each strip page to a `navPropiedades` page. Several branches switch and refocus
        /// only when that page is not already shown.
        /// </summary>
        private void stsCategoria_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (this.navCategoria.SelectedTab == this.pagDetalles)
            {
                if (this.navPropiedades.SelectedTab != this.tabDetalles)
                {
                    this.navPropiedades.SelectedTab = tabDetalles;
                    Application.DoEvents();
                    Mp.Trabajo.FocoEnArbol();
                    return;
                }
            }
            else if (this.navCategoria.SelectedTab == this.pagAnalisis)
            {
                this.navPropiedades.SelectedTab = tabNutrientes;
                Mp.Trabajo.FocoEnArbol();
            }
            else if (navCategoria.SelectedTab == pagAntro)
            {
                
                // Besides switching to the details page, this narrows the property grid to
                // measurement properties.
                Propiedades.FiltrarPropiedades(ucPropiedades.FiltroTab.Medidas);
                navPropiedades.SelectedTab = tabDetalles;
                Application.DoEvents();
                Mp.Trabajo.FocoEnArbol();
            }
            else if (navCategoria.SelectedTab == this.pagRecomendaciones)
            {
                if (this.navPropiedades.SelectedTab != this.tabRec)
                {
                    this.navPropiedades.SelectedTab = tabRec;
                    Application.DoEvents();
                    Mp.Trabajo.FocoEnArbol();
                    return;
                }
            }
            else if (this.navCategoria.SelectedTab == this.pagProyecto)
            {
                if (this.navPropiedades.SelectedTab != this.tabProyecto)
                {
                    this.navPropiedades.SelectedTab = tabProyecto;
                    Application.DoEvents();
                    Mp.Trabajo.FocoEnArbol();
                    Mp.Trabajo.FocoEnArbol();
                }
            }
            else if (this.navCategoria.SelectedTab == this.pagResumen)
            {
                this.navPropiedades.SelectedTab = tabResumen;
                Application.DoEvents();
                Mp.Trabajo.FocoEnArbol();
                return;
            }
            else if (this.navCategoria.SelectedTab == this.pagPlan)
            {
                this.navPropiedades.SelectedTab = tabPlan;
                Application.DoEvents();
                Mp.Trabajo.FocoEnArbol();
            }
        }

        private void NavCategoria_ControlBox_CloseBox_Click(object sender, EventArgs e)
        {
            // The strip's close box closes the whole inspector panel on the main form.
            Mp.CerrarPanelInspector();
        }

        private void NavCategoria_TabItemClose(object sender, SuperTabStripTabItemCloseEventArgs e)
        {
            // Cancels every tab close, so pages are only hidden or shown by `OcultarPaginas2`.
            e.Cancel = true;
        }
    }
}
