using System;
using System.Windows.Forms;
using EvleLia;
using Infralution.Licensing.Forms;
using IxveLin.Extensiones;

namespace TormeRa
{
    /// <summary>
    /// Licencia: sin una licencia autenticada por el servidor el programa funciona como versión de
    /// evaluación, con los límites de Validar y el nivel Profesional.
    /// </summary>
    public partial class FormMenusPlus
    {
        private const string NombreProducto = "MenusPlus";

        private static string ArchivoLicencia => MPUtil.ArchivoLocalUser("MenusPlus.lic");

        private AuthenticatedLicenseProvider _proveedorLicencia;
        private AuthenticatedLicense _licencia;

        private AuthenticatedLicenseProvider ProveedorLicencia =>
            _proveedorLicencia ??= new AuthenticatedLicenseProvider(ArchivoLicencia);

        /// <summary>
        /// Lee la licencia instalada y la valida con el servidor. Solo una licencia válida y
        /// vigente para esta versión quita la evaluación; cualquier otro caso la deja activa.
        /// </summary>
        /// <summary>
        /// Avisa que una función pide otro nivel de licencia que el que está en uso.
        /// </summary>
        internal void MensajeNotificar(string funcion, string mensaje, string licenciaActual, string licenciaRequerida, string enlace)
        {
            var texto = $"La función \"{funcion}\" está disponible en la licencia {licenciaRequerida}; la licencia en uso es {licenciaActual}.";
            if (!string.IsNullOrEmpty(mensaje)) texto += "\r\n" + mensaje;
            if (!string.IsNullOrEmpty(enlace)) texto += "\r\n" + enlace;
            FormUtil.MensajeAlerta(texto, "Licencia");
        }

        /// <summary>
        /// No hay servicio de actualización automática: el aviso de actualización empieza oculto y
        /// "Buscar actualizaciones" lleva a la página de descargas.
        /// </summary>
        private void RegistrarEventoAutoUpdater()
        {
            wboxActualizacion.Visible = false;
        }

        private void ValidarLicencia()
        {
            try
            {
                _licencia = ProveedorLicencia.GetLicense();
                _authenticatedLicenseStatus = _licencia?.Status ?? AuthenticatedLicenseStatus.Unvalidated;
            }
            catch (Exception ex)
            {
                Telemetry.TrackException(ex);
                _licencia = null;
                _authenticatedLicenseStatus = AuthenticatedLicenseStatus.Unvalidated;
            }
            AplicarLicencia();
        }

        private void AplicarLicencia()
        {
            var valida = _authenticatedLicenseStatus == AuthenticatedLicenseStatus.Valid && ValidarActualizacionVersion(_licencia);
            Validar.EsTrial = !valida;
            TipoLicencia = valida && (_licencia.AuthenticationData ?? "").IndexOf("Empresarial", StringComparison.OrdinalIgnoreCase) >= 0
                ? new Licencia.Empresarial()
                : (Licencia.TipoLicencia)new Licencia.Personal();
        }

        /// <summary>
        /// Abre la instalación de la licencia; al cerrarla se vuelve a aplicar lo que el servidor
        /// haya respondido.
        /// </summary>
        private void EjecutarLicencia()
        {
            try
            {
                using (var dlg = new AuthenticatedLicenseInstallForm())
                {
                    var licencia = dlg.ShowDialog(NombreProducto, ProveedorLicencia, _licencia);
                    if (licencia != null && licencia != _licencia)
                    {
                        _licencia = licencia;
                        _authenticatedLicenseStatus = licencia.Status;
                        AplicarLicencia();
                    }
                }
                MostrarMensajeLicencia(_authenticatedLicenseStatus);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Licencia");
            }
        }

        /// <summary>
        /// El botón de licencia y los avisos muestran el estado: evaluación, licencia vencida para
        /// esta versión, o licencia válida.
        /// </summary>
        private void MostrarMensajeLicencia(AuthenticatedLicenseStatus estado)
        {
            var valida = estado == AuthenticatedLicenseStatus.Valid;
            var sinSoporte = valida && !ValidarActualizacionVersion(_licencia);
            headerSinSoporte.Visible = sinSoporte;
            headerSinInternet.Visible = false;
            headerEvaluacion.Visible = Validar.EsTrial && !sinSoporte;
            if (Validar.EsTrial)
                DisplayMessageCore($"Versión de evaluación ({Validar._maximosMenusTrial} menús) - Registrar", true, true, false);
            else
                DisplayMessageCore($"Licencia {TipoLicencia.Nombre}", false, false, false);
        }
    }
}
