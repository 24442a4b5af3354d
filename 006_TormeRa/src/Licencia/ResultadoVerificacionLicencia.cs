


/*
 * Possible outcomes of a license check, including having no internet connection.
 */
namespace TormeRa.Licencia
{
    public enum ResultadoVerificacionLicencia
    {
        Continuar,
        LicenciaValida,
        LicenciaNoValida,
        OperacionNoAutorizada,
        SinInternet
    }
}
