/*
 * Declares named identifiers that get consecutive integer values from zero, in order of
 * declaration.
 */
namespace MPBll.RIEN
{
    public enum EColsArbol
    {
        /// <summary>
        /// None is zero, so an unassigned field of this type holds it.
        /// </summary>
        None,
        /// <summary>
        /// Inserting or reordering members renumbers every later one, which changes the meaning of
        /// any stored or cast integers.
        /// </summary>
        colNombre,
        colEdadMin,
        colEdadMax,
        colPorParticipacion,
        colHombres,
        colMujeres,
        colEdad,
        colPeso,
        colTalla,
        colActividadFisica,
        colIMC,
        colTMB,
        colGestacionT,
        colGestacionA,
        colLactPeriodo,
        colLactEstado,
        colMenorF,
        colEsGestante,
        colEsLactante,
        colProteina,
        colCalcio,
        colCalorias,
        colGrasas,
        colCarbohidratos,
        colSodio,
        colZinc,
        colPotasio,
        colFuente,
        colIMCObjetivo,
        colActivo,
        colInadecuacionObjetivo,
        RecMinBase
    }
}
