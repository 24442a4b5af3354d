/*
 * Three column identifiers: average intake, reference value and inadequacy percentage.
 */
using IxveLin.AnalisisQuimico;

namespace TormeRa
{
    public enum EnumColEvalMicro
    {
        IngestaPromedio,
        ValorReferencia,
        PorcentajeInadecuacion,
    }
}
