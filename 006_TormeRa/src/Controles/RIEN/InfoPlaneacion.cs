/*
 * Merges two per-sex nutrient planning results into one group result, weighting each sex by the
 * group's percentage for it. GetInformacionGrupo and GetInformacionMacroGrupo follow one pattern.
 * When either sex has weight 100, that sex's list is returned as is. Otherwise both lists are
 * keyed by IdNutriente and the union of ids is walked; for each id a fresh item is built by
 * calling the matching AplicarFactor overload, first with the men's item and then with the
 * women's. Each call adds scaled source values onto the accumulating item, so call order only
 * matters for the fields it overwrites.
 */
using IxveLin.Clases.RIEN;
using System.Linq;
using System.Collections.Generic;

namespace TormeRa.Controles.RIEN
{
    public class InfoPlaneacion
    {
        public GrupoRIEN Grupo { get; set; }
        /// <summary>
        /// Recomputed on every read. In the mixed case each read yields a new list; in the
        /// single-sex case it is that gender's own list instance.
        /// </summary>
        public List<InformacionPG> InformacionGrupo
        {
            get
            {
                return GetInformacionGrupo();
            }
        }
        public List<MacroNut> InformacionMacroGrupo
        {
            get
            {
                return GetInformacionMacroGrupo();
            }
        }
        public InfoPlaneacionGenero Hombres { get; set; }
        public InfoPlaneacionGenero Mujeres { get; set; }
        /// <summary>
        /// Requires Grupo. In the single-sex case only the sex whose weight is 100 is read;
        /// otherwise both Hombres and Mujeres must be set.
        /// </summary>
        public List<InformacionPG> GetInformacionGrupo()
        {
            //Si es para solo hombres, devolver informacion hombres
            if (Grupo.PesoHombres == 100)
            {
                return Hombres.Informacion;
            }

            //Si es para solo mujeres, devolver la información de mujeres.
            if (Grupo.PesoMujeres == 100)
            {
                return Mujeres.Informacion;
            }

            //Si llega aqui, se hará la combinación de información según corresponda.
            Dictionary<int, InformacionPG> diH = Hombres.Informacion.ToDictionary(x => x.IdNutriente, x => x);
            Dictionary<int, InformacionPG> diM = Mujeres.Informacion.ToDictionary(x => x.IdNutriente, x => x);

            //Obtenemos el ID de todos los nutrientes.
            List<int> Ids = new List<int>(diH.Keys);
            Ids.AddRange(diM.Keys);
            // Example: men with ids {1,2} and women with {2,3} give {1,2,3}. Id 1 then holds only
            // the weighted men's values and id 3 only the women's.
            List<int> _Ids = Ids.Distinct().ToList();
            List<InformacionPG> res = new List<InformacionPG>();
            InformacionPG _obj = null;
            decimal factorH = Grupo.PesoHombres / 100;
            decimal factorM = Grupo.PesoMujeres / 100;

            _Ids.ForEach(i =>
            {
                InformacionPG obj = new InformacionPG();
                // _obj is the out target for both lookups; each AplicarFactor call reads it before
                // the next TryGetValue overwrites it.
                if (diH.TryGetValue(i, out _obj))
                {
                    AplicarFactor(obj, _obj, factorH);
                }

                if (diM.TryGetValue(i, out _obj))
                {
                    AplicarFactor(obj, _obj, factorM);
                }
                res.Add(obj);
            });

            return res;
        }
        /// <summary>
        /// Adds source values times factor onto obj. The identity fields are overwritten on each
        /// call, so after the second call they come from the women's item, which shares the same
        /// IdNutriente.
        /// </summary>
        private void AplicarFactor(InformacionPG obj, InformacionPG _obj, decimal factor)
        {
            obj.IdNutriente = _obj.IdNutriente;
            obj.Nutriente = _obj.Nutriente;
            obj.IngestaActual += _obj.IngestaActual * factor;
            obj.Inadecuacion += _obj.Inadecuacion * factor;
            obj.ValorObjetivo += _obj.ValorObjetivo * factor;
            obj.PorcentajeInadecuacion += _obj.PorcentajeInadecuacion * factor;
            obj.EAR += _obj.EAR * factor;
            obj.UL += _obj.UL * factor;

            // An empty list marks the first call for this nutrient. This relies on a new
            // InformacionPG already having a non-null InfoPercentiles list.
            if (obj.InfoPercentiles.Count == 0)
            {
                // The results of Clonar are what get scaled below, not the source items.
                obj.InfoPercentiles = _obj.InfoPercentiles.Select(s => s.Clonar()).ToList();
                obj.InfoPercentiles.ForEach(i =>
                {
                    i.IngestaActual *= factor;
                    i.IngestaObjetivo *= factor;
                    i.Cambio *= factor;
                });
            }
            else
            {
                // Each existing percentile receives the same percentile of the second sex.
                obj.InfoPercentiles.ForEach(i =>
                {

                    // Percentiles found only in the second sex's list are never added. An existing
                    // percentile with no match keeps only the first sex's weighted values.
                    var __obj = _obj.InfoPercentiles.FirstOrDefault(p => p.Percentil == i.Percentil);
                    if (__obj == null)
                        return;

                    i.IngestaActual += (__obj.IngestaActual * factor);
                    i.IngestaObjetivo += (__obj.IngestaObjetivo * factor);
                    i.Cambio += (__obj.Cambio * factor);
                });
            }
        }
        /// <summary>
        /// Same selection and merge as GetInformacionGrupo, applied to macronutrient rows.
        /// </summary>
        public List<MacroNut> GetInformacionMacroGrupo()
        {
            //Si es para solo hombres, devolver informacion hombres
            if (Grupo.PesoHombres == 100)
            {
                return Hombres.InformacionMacro;
            }

            //Si es para solo mujeres, devolver la información de mujeres.
            if (Grupo.PesoMujeres == 100)
            {
                return Mujeres.InformacionMacro;
            }

            //Si llega aqui, se hará la combinación de información según corresponda.
            Dictionary<int, MacroNut> diH = Hombres.InformacionMacro.ToDictionary(x => x.IdNutriente, x => x);
            Dictionary<int, MacroNut> diM = Mujeres.InformacionMacro.ToDictionary(x => x.IdNutriente, x => x);

            //Obtenemos el ID de todos los nutrientes.
            List<int> Ids = new List<int>(diH.Keys);
            Ids.AddRange(diM.Keys);
            List<int> _Ids = Ids.Distinct().ToList();
            List<MacroNut> res = new List<MacroNut>();
            MacroNut _obj = null;
            decimal factorH = Grupo.PesoHombres / 100;
            decimal factorM = Grupo.PesoMujeres / 100;

            _Ids.ForEach(i =>
            {
                MacroNut obj = new MacroNut();
                if (diH.TryGetValue(i, out _obj))
                {
                    AplicarFactor(obj, _obj, factorH);
                }

                if (diM.TryGetValue(i, out _obj))
                {
                    AplicarFactor(obj, _obj, factorM);
                }
                res.Add(obj);
            });

            return res;
        }
        /// <summary>
        /// AMDR is copied rather than weighted, so when both sexes have the nutrient the women's
        /// value is the one kept.
        /// </summary>
        private void AplicarFactor(MacroNut obj, MacroNut _obj, decimal factor)
        {
            obj.IdNutriente = _obj.IdNutriente;
            obj.Nutriente = _obj.Nutriente;
            obj.IngestaActual += _obj.IngestaActual * factor;
            obj.AMDR_Min += _obj.AMDR_Min * factor;
            obj.AMDR_Max += _obj.AMDR_Max * factor;
            obj.AMDR = _obj.AMDR;
        }
    }
}
