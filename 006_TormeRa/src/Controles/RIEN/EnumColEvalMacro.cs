/*
 * Column identifiers, running from average intake and reference value through z-score and
 * conclusion to the probability columns.
 */
using Accord;
using IxveLin.AnalisisQuimico;

namespace TormeRa.Controles.RIEN
{
    public enum EnumColEvalMacro
    {
        IngestaPromedio,
        ValorReferencia,
        DEIntra,
        PuntajeZ,
        Criterio,
        Conclusion,
        ProbConclusionCorrecta,
        ProbIngestaSegura,
        MasSimilar,
    }
}
