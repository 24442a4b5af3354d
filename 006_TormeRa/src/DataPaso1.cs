/*
 * Holds one age-group row whose male and female figures arrive as text, either as counts or as
 * percentages. ObtenerValor turns each text into a decimal, and both Total and ObtenerPorcentaje
 * build on it.
 */
using System;

using System.Linq;





namespace TormeRa
{
    public class DataPaso1
    {
        public int EdadMin { get; set; }
        public int EdadMax { get; set; }
        public string TipoEdad { get; set; } = "a";

        public string Grupo
        {
            get
            {
                // Any TipoEdad other than "m" is labelled as years.
                var anios = TipoEdad == "m" ? "meses" : "años";
                return $"{ EdadMin}-{ EdadMax } ({ anios})";
            }
        }

        public string Hombres { get; set; } = "";
        public string Mujeres { get; set; } = "";

        public decimal Total
        {
            get
            {
                var valHombres = ObtenerValor(Hombres);
                var valMujeres = ObtenerValor(Mujeres);

                return (valHombres + valMujeres).Round_nDec(2);
            }
        }

        public decimal PorcentajeGrupo { get; set; }
        public string Metodo { get; set; }

        public decimal ObtenerPorcentaje(bool esValorMujeres)
        {
            // Only Hombres is checked for '%'. If it has one, both values are returned as
            // already-given percentages.
            var esPorcentaje = Hombres.Contains('%');

            var valHombres = ObtenerValor(Hombres);
            var valMujeres = ObtenerValor(Mujeres);

            //si NO es porcentaje
            if (esPorcentaje == false)
            {
                //calculamos los porcentajes
                var total = valHombres + valMujeres;

                // A zero total leaves both values at zero, which avoids dividing by zero. Example:
                // "30" and "10" give a total of 40, so the results are 75 and 25.
                if (total > 0)
                {
                    valHombres = (valHombres * 100) / total;
                    valMujeres = (valMujeres * 100) / total;
                }
            }

            return esValorMujeres == false ? valHombres : valMujeres;
        }

        public decimal ObtenerValor(string v)
        {
            if (string.IsNullOrWhiteSpace(v))
                return 0;

            var val = 0m;
            // Removing '%' lets "45%" parse as 45. Text that cannot be parsed with the current
            // culture gives 0.
            v = v.Trim().Replace("%", "");
            if (decimal.TryParse(v, out val))
            {
                return val;
            }
            else
            {
                return 0;
            }
        }
    }
}
