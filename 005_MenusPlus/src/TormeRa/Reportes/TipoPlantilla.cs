/*
 * Template kinds numbered from 0: ListaMercado is 0, ConsolidadoMenu 7.
 */
namespace TormeRa.Reportes
{
    public enum TipoPlantilla
    {
        ListaMercado,
        CicloMinuta,
        Consecutivo,
        AlimentosUtilizados,
        Otro,
        Consolidado,
        CicloMinutaConsolidado,
        ConsolidadoMenu,
    }
}
