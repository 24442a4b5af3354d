/*
 * Fetches micronutrient recommendations from MicroNutrientesDal for one anthropometric assessment.
 * The values are given either at the person's own age or averaged over the age subranges that
 * RIENUtil.ObtenerGruposMN splits an age span into. ObtenerMicronutrientes derives sex, age, age
 * type, pregnancy and lactation flags from the assessment and sends every query through
 * ObtenerMicronutrientesBase. That method sets the static MicroNutrientesDal.EsGrupo before each
 * ObtenerDatos call, so the flag is shared state that each call overwrites. Fixed lists of
 * nutrient ids are kept for filtering which nutrients are shown.
 */
using System.Collections.Generic;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using MPDalc.RIEN;
using System.Linq;

namespace MPBll.RIEN
{
    public static class MicroNutrientesBll
    {
        /// <summary>
        /// Buckets each assessment in individuos by age range, comparing EdadAM against ranges
        /// built from the group's minimum and maximum ages.
        /// </summary>
        private static object temp(GrupoEtario grupo, Dictionary<ValoracionAntro, Dictionary<int, decimal>> individuos, Genero genero)
        {
            string tipoEdad = RIENUtil.GetTipoEdad(grupo.EdadMinima);

            List<RangoGrupo> rangos = RIENUtil.ObtenerGruposMN(grupo.EdadMinima.EdadAM, grupo.EdadMaxima.EdadAM, tipoEdad);

            Dictionary<RangoGrupo, List<ValoracionAntro>> dict = new Dictionary<RangoGrupo, List<ValoracionAntro>>();

            foreach (var kv in individuos)
            {
                // Ranges are half-open, [EdadMinima, EdadMaxima), so an EdadAM of 24 with ranges
                // [12,24) and [24,36) lands in the second. First throws InvalidOperationException
                // when no range contains the age.
                RangoGrupo rango = rangos.First(i => kv.Key.Edad.EdadAM >= i.EdadMinima && kv.Key.Edad.EdadAM < i.EdadMaxima);

                if (dict.ContainsKey(rango))
                {
                    dict[rango].Add(kv.Key);
                }
                else
                {
                    dict.Add(rango, new List<ValoracionAntro>() { kv.Key });
                }
            }

            Dictionary<RangoGrupo, KeyValuePair<ValoracionAntro, decimal>> promedios = new Dictionary<RangoGrupo, KeyValuePair<ValoracionAntro, decimal>>();

            foreach (var kv in dict)
            {
                ValoracionAntro antro = RIENUtil.GetAntroPromedio(kv.Value);
                List<ValoracionAntro> valoraciones = kv.Value;
            }

            return null;
        }


        /// <summary>
        /// Obtiene las recomendaciones de micronutrientes.
        /// </summary>
        /// <param name="edadMinima">Edad mínima</param>
        /// <param name="edadMaxima">Edad máxima</param>
        /// <param name="esGrupo">Si se muestran todos los nutrientes</param>
        /// <param name="calcularPromedio">Si se calcula el promedio de los nutrientes</param>
        public static List<RecomendacionRIEN> ObtenerMicronutrientes(ValoracionAntro antro, int edadMinima, int edadMaxima, bool esGrupo, bool calcularPromedio)
        {
            var genero = antro.Genero.ToString();
            var edad = RIENUtil.GetEdad(antro.Edad);
            var tipoEdad = RIENUtil.GetTipoEdad(antro.Edad);
            bool esGestante = RIENUtil.EsGestante(antro.Gestacion, antro.AdicionEnergiaGestante);
            bool esLactante = RIENUtil.EsLactante(antro.PeriodoLactancia, antro.EstadoNutricionalLactancia);

            // Without averaging, the person's own age is passed as both bounds, and edadMinima and
            // edadMaxima are not used.
            if (!calcularPromedio)
            {
                return ObtenerMicronutrientesBase(genero, tipoEdad, edad, edad, esGestante, esLactante, esGrupo);
            }

            // The subranges are built with the person's tipoEdad, so the two ages are read in that
            // same unit.
            List<RangoGrupo> rangos = RIENUtil.ObtenerGruposMN(edadMinima, edadMaxima, tipoEdad);

            Dictionary<int, List<RecomendacionRIEN>> dict = new Dictionary<int, List<RecomendacionRIEN>>();
            List<RecomendacionRIEN> val = null;

            rangos.ForEach(i =>
            {
                // Each subrange is queried at its EdadMinima only, giving one row per nutrient for
                // each subrange's starting age.
                ObtenerMicronutrientesBase(genero, tipoEdad, i.EdadMinima, i.EdadMinima, esGestante, esLactante, esGrupo).ForEach(j =>
                {
                    // val is shared across iterations, and TryGetValue resets it to null for an
                    // unseen id, which is what the null check relies on.
                    dict.TryGetValue(j.IdNutriente, out val);
                    if (val == null)
                    {
                        dict.Add(j.IdNutriente, new List<RecomendacionRIEN>() { j });
                    }
                    else
                    {
                        val.Add(j);
                    }
                });
            });

            List<RecomendacionRIEN> lst = new List<RecomendacionRIEN>();

            foreach (var kv in dict)
            {
                // The row from the last subrange is reused as the result and its two values are
                // overwritten in place, so its other fields come from that subrange.
                var nutriente = kv.Value[kv.Value.Count - 1];
                // Only positive values are averaged. For minimums 8, 0 and 11 the result is
                // (8+11)/2 = 9.5, and if all are zero the result is 0.
                var minimos = kv.Value.Where(x => x.ValorMinimo > 0);
                var maximos = kv.Value.Where(x => x.ValorMaximo > 0);
                nutriente.ValorMinimo = minimos.Any() ? minimos.Average(s => s.ValorMinimo) : 0;
                nutriente.ValorMaximo = maximos.Any() ? maximos.Average(s => s.ValorMaximo) : 0;

                lst.Add(nutriente);
            }

            return lst;
        }

        /// <summary>
        /// EsGrupo must be assigned before ObtenerDatos because it is a static setting the data
        /// layer reads, and it stays set for later callers.
        /// </summary>
        public static List<RecomendacionRIEN> ObtenerMicronutrientesBase(string genero, string tipoEdad, int minEdad, int maxEdad, bool esGestante, bool esLactante, bool esGrupo)
        {
            MicroNutrientesDal.EsGrupo = esGrupo;
            return MicroNutrientesDal.ObtenerDatos(genero, tipoEdad, minEdad, maxEdad, esGestante, esLactante);
        }

        private static List<RecomendacionRIEN> QuitarNutrientes(List<RecomendacionRIEN> data)
        {
            List<RecomendacionRIEN> res = new List<RecomendacionRIEN>();
            List<int> lstNutNo = NutrientesNoVisibles();

            data.ForEach(i =>
            {
                // FirstOrDefault yields 0 when the id is absent, and every hidden id is at least
                // 2, so a result below 1 means the nutrient stays.
                if (lstNutNo.FirstOrDefault(j => j == i.IdNutriente) < 1)
                {
                    res.Add(i);
                }
            });

            return res;
        }

        private static List<int> NutrientesNoVisibles()
        {
            // A new list is built on each call, so callers cannot alter the shared set.
            return new List<int>()
            {
                2, 76, 72, 73, 77, 71, 75, 63, 79, 70, 5, 46, 92, 7, 91, 8,
                6, 10, 27, 29, 33, 34, 35, 36, 53, 38, 39, 14, 19, 20, 24, 21, 61
            };
        }

        /// <summary>
        /// Lista de los nutrientes que deben desplegarse en grupos de edad.
        /// 11 -> Zinc
        /// 0 -> Hierro
        /// 25 -> Vitamina A
        /// 31 -> Vitamina E (Alfa-tocoferol)
        /// 32 -> Vitamina K (menadiona)
        /// 13 -> Yodo
        /// 16 -> Vitamina B1 - Tiamina
        /// 17 -> Vitamina B2 - Riboflavina
        /// 15 -> Niacina (Vitamina B3) - Equivalentes en Niacina
        /// 22 -> Vitamina PP (Niacina) - Ácido nicotínico
        /// </summary>
        public static List<int> GetNutrientesVisibles()
        {
            // A new list is returned on each call, so one caller's changes never reach another.
            return new List<int>()
            {
                11, 0, 25, 31, 32, 13, 16, 17, 15, 22
            };
        }
    }
}
