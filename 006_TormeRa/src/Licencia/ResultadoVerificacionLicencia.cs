using IxveLin.CongestionamientoDatos;
using IxveLin.LicenciasDireccion.Post;
using IxveLin.RightsManagement;



namespace TormeRa.Licencia
{
    /// <summary>
    /// Outcomes of a license check, including the case with no internet connection.
    /// </summary>
    public enum ResultadoVerificacionLicencia
    {
        Continuar,
        LicenciaValida,
        LicenciaNoValida,
        OperacionNoAutorizada,
        SinInternet
    }
}
