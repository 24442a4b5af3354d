/*
 * Searches the whole project. Typing, clearing the box or changing the filter restarts a
 * TypeAssistant, and its idle event runs the search on the UI thread against the embedded
 * ucBuscarElementos. The first filter item includes each element's location in matching; the other
 * matches by name only. Pressing Enter moves focus to the results.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class ucBuscarEnProyecto : UserControl
    {
        readonly bool _designMode;

        [Browsable(false)]
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        EvleLia.TypeAssistant asistenteBuscar;

        public ucBuscarEnProyecto()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            // Design-time instances stop here, before the assistant exists or Mp is touched.
            if (_designMode) return;

            asistenteBuscar = new EvleLia.TypeAssistant(600);
            asistenteBuscar.Idled += asistenteBuscar_Idled;

            textBuscar.TextBox.KeyUp += textBuscar_KeyUp;
            textBuscar.TextBox.KeyPress += txtBuscar_KeyPress;

            ControlBuscarElementos.TipoBusqueda = TipoBusqueda.Proyecto;
            ControlBuscarElementos.ModoBuscar();

            ControlBuscarElementos.ImagenesPequeñas = Mp.ilSmall;
            ControlBuscarElementos.ImagenesGrandes = Mp.ilLarge;

            // This must come after the assistant is created, because setting the index raises
            // SelectedIndexChanged, which calls asistenteBuscar.TextChanged.
            cboxFiltro.SelectedIndex = 0;
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter is marked handled so the box does not process it, and the focus change is
                // deferred through Mp.EjecutarAsincronico.
                e.Handled = true;
                Mp.EjecutarAsincronico(() => { ControlBuscarElementos.Focus(); });
            }
        }

        private void textBuscar_KeyUp(object sender, KeyEventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        internal void SeleccionarTextoBuscar()
        {
            textBuscar.SelectAll();
            textBuscar.Focus();
        }

        internal void LimpiarBuscar()
        {
            textBuscar.Text = "";
        }

        public void EjecutarBusqueda()
        {
            // No search runs while the main form reports it is updating.
            if (Mp.EstaActualizando)
                return;

            var buscar = textBuscar.Text;
            ControlBuscarElementos.IncluirRuta = cboxFiltro.SelectedItem == itemUbicacion;
            ControlBuscarElementos.ModoBuscar();
            ControlBuscarElementos.EjecutarBusqueda(buscar);
        }

        private void asistenteBuscar_Idled(object sender, EventArgs e)
        {
            // Skips the search once the main form is disposed or has no handle, such as an idle
            // event arriving during shutdown.
            if (Mp.IsDisposed || !Mp.IsHandleCreated)
            {
                return;
            }

            // Invoke runs EjecutarBusqueda on this control's thread, since it reads and changes
            // controls.
            Invoke(new MethodInvoker(() => { EjecutarBusqueda(); }));
        }

        private void TextBuscar_ButtonClearClick(object sender, CancelEventArgs e)
        {
            LimpiarBuscar();
            asistenteBuscar.TextChanged();
        }

        public void LimpiarResultadosBusqueda()
        {
            ControlBuscarElementos.LimpiarResultadosBusqueda();
        }

        private void SwitchIncluirRuta_ValueChanged(object sender, EventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        private void UcBuscarEnProyecto_Load(object sender, EventArgs e)
        {
            if (_designMode)
                return;

            // Keeps the results list in step with edits made in the properties panel.
            Mp.Trabajo.Propiedades.OnActualizarItemArbol += ControlBuscarElementos.OnActualizarItemArbol;
            Mp.Trabajo.Propiedades.OnActualizarListadoItemArbol += ControlBuscarElementos.OnActualizarListadoItemArbol;
        }

        private void checkIncluirRuta_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        private void cboxFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {
            asistenteBuscar.TextChanged();
        }
    }
}
