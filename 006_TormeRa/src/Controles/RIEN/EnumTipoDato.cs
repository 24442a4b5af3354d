/*
 * Kinds of data handled, including intake, the AMDR bounds, z-score and energy.
 */
using IxveLin.AnalisisQuimico;

namespace TormeRa.Controles.RIEN
{
    public enum EnumTipoDato
    {
        Ingesta,
        AMDR,
        PuntajeZ,
        Conclusion,
        Energia,
        EnergiaReq,

        AMDRmin,
        AMDRmax,
    }
}
