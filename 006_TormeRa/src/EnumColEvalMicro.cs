using IxveLin.AnalisisQuimico;
using IxveLin.RIEN.Evaluacion.Macro;

namespace TormeRa
{
    /// <summary>
    /// Columns of the micronutrient evaluation grid.
    /// </summary>
    public enum EnumColEvalMicro
    {
        IngestaPromedio,
        ValorReferencia,
        PorcentajeInadecuacion,
    }
}
