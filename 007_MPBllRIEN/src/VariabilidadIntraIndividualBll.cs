using System.Collections.Generic;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using MPDalc.RIEN;

namespace MPBll.RIEN
{
    /// <summary>
    /// Business logic layer for VariabilidadIntraindividual.
    /// </summary>
    public static class VariabilidadIntraIndividualBll
    {
        /// <summary>
        /// Convenience overload that takes sex and age from an anthropometric assessment; only the
        /// whole years of the age are used, so months and days are dropped.
        /// </summary>
        public static List<VariabilidadIntraindividual> GetDEIntra(ValoracionAntro antro)
        {
            return GetDEIntra(antro.Genero, antro.Edad.Años);
        }
        /// <summary>
        /// Gets the Variabilidad Intraindividual by the sex and age of the patient.
        /// </summary>
        /// <param name="genero">Sex of the patient.</param>
        /// <param name="edad">Number of years of the patient's age.</param>
        /// <returns>List of Variabilidad Intraindividual by the patient's sex and age.</returns>
        public static List<VariabilidadIntraindividual> GetDEIntra(Genero genero, int edad)
        {
            // Any sex other than Hombre, including values added later, is looked up under the
            // female table.
            return VariabilidadIntraindividualDal.GetDEIntra(genero == Genero.Hombre ? "hombres" : "mujeres", edad);
        }
    }
}
