/*
 * Report kinds with default values, from Individual 0 to Plan 3.
 */
namespace TormeRa.Reportes.Menus
{
    public enum TipoReporte
    {
        Individual,
        Consolidado,
        Lotes,
        Plan
    }
}
