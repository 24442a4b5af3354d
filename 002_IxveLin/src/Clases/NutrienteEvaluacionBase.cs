/*
 * Holds the fields shared by nutrient evaluation records: identity, mean intake, within-person
 * deviation, day count, conclusions and z-scores. PuntajeZGeneral reports PuntajeZMin or
 * PuntajeZMax for the AMDR bound types and PuntajeZ for all others.
 */
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace IxveLin.Clases
{
    public class NutrienteEvaluacionBase
    {
        public int IdNutriente { get; set; }
        public string Nutriente { get; set; }
        public decimal IngestaPromedio { get; set; }

        public ConclusionIngestaUsual Conclusion { get; set; }
        public ConclusionIngestaUsual ConclusionMax { get; set; }

        public decimal DEIntra { get; set; }
        public int NumeroDias { get; set; }

        public double PuntajeZ { get; set; }
        public double PuntajeZGeneral => GetPuntajeZ();

        public RecomendacionRIEN InfoMacro { get; set; }
        public double PuntajeZMin { get; set; }
        public double PuntajeZMax { get; set; }
        public string Interpretacion { get; set; }
        public TipoNutEvaluacion Tipo { get; set; }

        private double GetPuntajeZ()
        {
            switch (Tipo)
            {
                case TipoNutEvaluacion.MacroMin:
                    return PuntajeZMin;
                case TipoNutEvaluacion.MacroMax:
                    return PuntajeZMax;
                default:
                    return PuntajeZ;
            }
        }

        /// <summary>
        /// Every type other than MacroMin gets the upper-bound label, non-AMDR types included.
        /// </summary>
        public string GetNombre()
        {
            if (Tipo == TipoNutEvaluacion.MacroMin)
                return "Límite inferior AMDR";
            return "Límite superior AMDR";
        }
    }
}
