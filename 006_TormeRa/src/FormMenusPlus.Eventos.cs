/*
 * Forwards the main form's designer events to its own methods and to the price-list control.
 * Resize and tab-change events re-lay out the form and refresh the actions. Buttons on the Archivo
 * menu, the ribbon and the side panels open or close menus and panels. Licence, connection and
 * update notices either re-check the licence or hide themselves. The panel handlers collapse the
 * left pane and clear its buttons together, so that the pane and the buttons stay in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;

namespace TormeRa
{
    /// <summary>
    /// Manejadores de los eventos que enlaza el diseñador.
    /// </summary>
    public partial class FormMenusPlus
    {
        private void FormMenusPlus_SizeChanged(object sender, EventArgs e)
        {
            // Every size change recomputes the size and position of the controls, so the layout
            // follows the window.
            UpdateControlsSizeAndLocation();
        }

        #region Menú Archivo y cinta

        private void metroAppButton_Click(object sender, EventArgs e)
        {
            // Clicking the application button first cancels any edit in progress, before the
            // Archivo menu opens.
            CancelarEdicion();
        }

        private void metroAppButton_PopupShowing(object sender, EventArgs e)
        {
            // The recent projects on the start control are reloaded each time the popup is about
            // to show.
            controlInicio.ProyectosRecientesCargarInicio();
        }

        /// <summary>
        /// Al abrir el menú Archivo se muestra la pestaña de comenzar con sus plantillas y la lista
        /// de recientes al día.
        /// </summary>
        private void metroAppButton_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            superTabControl1.SelectedTab = tabComenzar;
            CargarRecientesBackstage();
        }

        /// <summary>
        /// "Atrás" cierra el menú Archivo; en la página de inicio sin proyecto vuelve a ella.
        /// </summary>
        private void btnAtras_Click(object sender, EventArgs e)
        {
            metroAppButton.Expanded = false;
        }

        private void metroShell1_SelectedTabChanged(object sender, EventArgs e)
        {
            // Tab changes raised before the form is initialised are ignored, so the selected tab
            // is not processed while it is still being built.
            if (!inicializado) return;
            ActualizarTabSeleccionado();
            // The actions are refreshed after the selected tab is updated, so that they follow the
            // new tab.
            Orquestador.ActualizarAcciones(this);
        }

        private void metroShell1_HelpButtonClick(object sender, EventArgs e)
        {
            MostrarManualUsuario();
        }

        private void btnItem_ExpandChange(object sender, EventArgs e)
        {
            // Only expanding a ButtonItem shows the structure errors; collapsing it, or a sender
            // of another type, does nothing.
            if (sender is ButtonItem boton && boton.Expanded)
                MostrarErroresEstructura();
        }

        #endregion

        #region Paneles

        private void FlyoutTabs_PrepareContent(object sender, EventArgs e)
        {
            // The cycle is assigned to the statistics control each time the flyout prepares its
            // content, so it shows the current cycle.
            ControlEstadisticas.AsignarCiclo();
        }

        private void tcIzquierda_ControlBox_CloseBox_Click(object sender, EventArgs e)
        {
            // Collapsing the left pane and deselecting its buttons together keeps the buttons from
            // showing an open pane.
            splitTrabajo.Panel1Collapsed = true;
            DeseleccionarBotonesIzq();
        }

        private void tcIzquierda_TabItemClose(object sender, SuperTabStripTabItemCloseEventArgs e)
        {
            // Closing is cancelled, so the tab stays in the strip; only the pane is hidden, the
            // same as with the close box.
            e.Cancel = true;
            splitTrabajo.Panel1Collapsed = true;
            DeseleccionarBotonesIzq();
        }

        private void btnCerrarPropiedades_Click(object sender, EventArgs e)
        {
            CerrarPanelInspector();
        }

        private void stripGrupos_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Tab changes made while a new project is loading, or with no project, are not stored
            // as the current group.
            if (cargandoNuevoProyecto || Proyecto == null) return;
            // The selected tab index becomes the project's current group index, and the trees are
            // rebuilt for that group.
            Proyecto.IndiceGrupoActual = stripGrupos.SelectedTabIndex;
            ActualizarArboles(false);
        }

        private void btnContar_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The food count is refreshed both when the popup opens and on mouse down.
            ActualizarCantidadAlimentos();
        }

        private void btnContar_MouseDown(object sender, MouseEventArgs e)
        {
            ActualizarCantidadAlimentos();
        }

        private void btnCrearMinutaPatron_Click(object sender, EventArgs e)
        {
            // A pattern menu is created only when the trial check returns true and the menu
            // handler loads.
            if (!Validar.EsMaximoMenusTrial()) return;
            if (!CargarManejadorMenus()) return;
            var plan = ManejadorMenus.NuevoMenuPatron();
            // A null plan leaves the tree selection as it is.
            if (plan != null) SeleccionarArboles(plan);
        }

        #endregion

        #region Listas de precios

        /// <summary>
        /// Every price-list button goes straight to the matching method of ControlListadosPrecios.
        /// </summary>
        private void btnAgregarListaPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.AgregarListaPrecios();

        private void btnModificarListaPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.ModificarListaPrecios();

        private void btnDuplicarListaPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.DuplicarListaPrecios();

        private void btnCambiarNombreListaPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.CambiarNombreListaPrecios();

        private void btnBorrarListaPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.EliminarListaPrecios();

        private void btnCargarPrecios_Click(object sender, EventArgs e) => ControlListadosPrecios.CargarListasPrecios();

        #endregion

        #region Avisos de licencia y conexión

        private void btnLicencia_Click(object sender, EventArgs e)
        {
            EjecutarLicencia();
        }

        private void btnCerrarHeaderEvaluacion_Click(object sender, EventArgs e)
        {
            headerEvaluacion.Visible = false;
        }

        /// <summary>
        /// Vuelve a validar la licencia (por ejemplo, después de recuperar la conexión).
        /// </summary>
        private void btnReintentar_Click(object sender, EventArgs e)
        {
            ValidarLicencia();
            // The order matters: ValidarLicencia runs first, so the message shows the status left
            // in _authenticatedLicenseStatus.
            MostrarMensajeLicencia(_authenticatedLicenseStatus);
        }

        private void btnProxy_Click(object sender, EventArgs e)
        {
            ConfigurarProxy();
        }

        /// <summary>
        /// Los enlaces "Saber más..." de los avisos llevan a la licencia o a la ayuda del aviso.
        /// </summary>
        private void label_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // The link keys of the notices pick the action; any other HRef is opened in the
            // browser as an address.
            switch (e.HRef)
            {
                case "EVALUACION":
                case "SOLO-LECTURA":
                    EjecutarLicencia();
                    break;
                case "SIN-INTERNET":
                    ConfigurarProxy();
                    break;
                default:
                    WebUtil.EjecutarNavegador(e.HRef);
                    break;
            }
        }

        private void WarningBox_CloseClick(object sender, EventArgs e)
        {
            wboxActualizacion.Visible = false;
        }

        private void wboxActualizacion_OptionsClick(object sender, EventArgs e)
        {
            // The options button runs the view-updates action with null arguments.
            Acciones[AccionMenusPlus.pcosVerActualizaciones].Ejecutar(null, null);
        }

        #endregion
    }
}
