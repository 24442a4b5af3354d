/*
 * Computes micronutrient recommendations for anthropometric profiles and rolls them up, first from
 * the two profiles of an age subgroup into that subgroup and then from the subgroups into a global
 * group. Per-profile values come from MicroNutrientesBll.ObtenerMicronutrientesBase for one age,
 * sex and pregnancy or lactation state. GetSubgruposPGCD builds subgroups from intake records and
 * fills per-nutrient intake information. Each profile update calls UpdateSubgrupo on its
 * container, which combines profile 0 (men) and profile 1 (women) and then calls UpdateGrupoGlobal
 * on the subgroup's own container, so one change at the bottom propagates to the top. esPonderado
 * chooses between count-weighted sums and keeping the stricter extreme of each value.
 */
using IxveLin;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MPBll.RIEN
{
    /// <summary>
    /// Has no fields: every method mutates the groups, profiles and dictionaries passed to it in
    /// place.
    /// </summary>
    public static class MicroNutrientesBll3
    {
        /// <summary>
        /// Reacts to an edit of the men or women column of a subgroup row; any other column leaves
        /// everything untouched.
        /// </summary>
        public static void GetMicronutrientes(GrupoEtario2 grupo, string col, object newValue, bool esGrupo, bool esPonderado)
        {
            // True only when newValue parses as a decimal above zero; newValue must not be null,
            // because ToString is called on it.
            bool EsValido()
            {
                return decimal.TryParse(newValue.ToString(), out decimal _v) && _v > 0;
            }
            // Index 0 is treated as the men's profile and index 1 as the women's, the same
            // convention UpdateSubgrupo relies on.
            Antropometria2 h = grupo.Antropometrias2[0];
            Antropometria2 m = grupo.Antropometrias2[1];
            var i = RIENUtil.ParseEnum<EColsArbol>(col);
            switch (i)
            {
                case EColsArbol.colHombres:
                    h.InfoMicro.EsValido = EsValido();
                    // The inner call sets EsValido back to true unless it returns early, so the
                    // flag from the edited value only persists when the container is inactive or
                    // empty.
                    GetMicronutrientes(h, esGrupo, true, esPonderado);
                    break;

                case EColsArbol.colMujeres:
                    m.InfoMicro.EsValido = EsValido();
                    GetMicronutrientes(m, esGrupo, true, esPonderado);
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Replaces the profile's recommendations with base values for its age, sex and state,
        /// then, if actualizarPadre is set, re-aggregates the containing subgroup and the global
        /// group above it.
        /// </summary>
        public static void GetMicronutrientes(Antropometria2 antro, bool esGrupo, bool actualizarPadre = true, bool esPonderado = true)
        {
            if (antro.Contenedor2 != null)
            {
                // An inactive or empty container gets all its recommendation values zeroed and
                // returns before reading base values and without updating any parent;
                // RecomendacionesNoEAR is not touched on this path.
                if (!antro.Contenedor2.Activo || antro.Contenedor2.Total == 0)
                {
                    antro.InfoMicro.Recomendaciones.Keys.ToList().ForEach(i =>
                    {
                        var _em = antro.InfoMicro.Recomendaciones[i];
                        _em.ValorMinimo = 0;
                        _em.ValorMaximo = 0;
                        _em.EAR = 0;
                        _em.RDA = 0;
                        _em.AI = 0;
                        _em.UL = 0;
                        _em.IngestaAceptable = 0;
                    });
                    return;
                }
            }
            // Inside a subgroup the subgroup's minimum age is used, so both profiles of one
            // subgroup are looked up with the same age.
            Edad edad = antro.Contenedor2 == null ? antro.Edad : antro.Contenedor2.EdadMinima;
            int edadMedia = RIENUtil.GetEdad(edad);
            string tipoEdad = RIENUtil.GetTipoEdad(edad);
            string genero = antro.Genero.ToString();
            // Pregnancy and lactation only count when the sex is not Hombre, whatever the stored
            // flags hold.
            bool esGestante = antro.Genero != Genero.Hombre && antro.EsGestante == EnGestacion.EnGestación;
            bool esLactante = antro.Genero != Genero.Hombre && antro.EsLactante == EnLactancia.EnGestación;
            // The same age is passed as both the lower and the upper age bound.
            List<RecomendacionRIEN> lst = MicroNutrientesBll.ObtenerMicronutrientesBase(genero, tipoEdad, edadMedia, edadMedia, esGestante, esLactante, esGrupo);
            // Only nutrients already present in the dictionary are updated; base entries without a
            // matching key are ignored.
            AsignarValores(antro.InfoMicro.Recomendaciones, lst);
            antro.InfoMicro.EsValido = true;
            if (actualizarPadre)
            {
                // UpdateSubgrupo returns at once for a null container, so a profile outside any
                // subgroup needs no check here.
                UpdateSubgrupo(antro.Contenedor2, esPonderado);
            }
        }

        /// <summary>
        /// Does the same lookup as GetMicronutrientes but only returns the list, without assigning
        /// values or updating any parent.
        /// </summary>
        public static List<RecomendacionRIEN> GetMicronutrientes2(Antropometria2 antro, bool esGrupo, bool actualizarPadre = true)
        {
            Edad edad = antro.Contenedor2 == null ? antro.Edad : antro.Contenedor2.EdadMinima;
            int edadMedia = RIENUtil.GetEdad(edad);
            string tipoEdad = RIENUtil.GetTipoEdad(edad);
            string genero = antro.Genero.ToString();
            bool esGestante = antro.Genero != Genero.Hombre && antro.EsGestante == EnGestacion.EnGestación;
            bool esLactante = antro.Genero != Genero.Hombre && antro.EsLactante == EnLactancia.EnGestación;
            return MicroNutrientesBll.ObtenerMicronutrientesBase(genero, tipoEdad, edadMedia, edadMedia, esGestante, esLactante, esGrupo);
        }

        /// <summary>
        /// Builds one subgroup per age range that has intake records, splits each range's records
        /// by sex, and fills each profile with averaged anthropometry, recommendations and
        /// usual-intake information.
        /// </summary>
        public static void GetSubgruposPGCD(GrupoGlobal grupo, Dictionary<ValoracionAntro, Dictionary<int, decimal>> ingesta, bool esPonderado)
        {
            // Ranges cover the group's minimum to maximum age in the unit of its minimum age.
            List<RangoGrupo> grupos = RIENUtil.ObtenerGruposMN(grupo.EdadMinima.EdadAM, grupo.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(grupo.EdadMinima));
            List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _ingesta = ingesta.ToList();
            // The global group's nutrient set is defined before any subgroup is added, so the
            // rollup in UpdateGrupoGlobal finds its entries.
            RIENUtil.DefinirNutrientes(grupo.InfoMicro, true);
            void _procesarGenero(Antropometria2 _a, List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _data)
            {
                List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _dataGenero = _data.Where(i => i.Key.Genero == _a.Genero).ToList();
                // A sex with no records in the range keeps its count unchanged and triggers no
                // subgroup update.
                if (_dataGenero.Count == 0)
                {
                    return;
                }
                if (_a.Genero == Genero.Hombre)
                {
                    _a.Contenedor2.CantidadHombres = _dataGenero.Count;
                }
                else
                {
                    _a.Contenedor2.CantidadMujeres = _dataGenero.Count;
                }
                // The profile is overwritten with the average of the records' anthropometry before
                // recommendations are looked up, so the lookup uses the averaged age and state.
                RIENUtil.AntropometriaCopiar(RIENUtil.GetAntroPromedio(_dataGenero.Select(s => s.Key).ToList()), _a);
                RIENUtil.DefinirNutrientes(_a.InfoMicro, true);
                // esGrupo is true and actualizarPadre false; the parent update is done once, at
                // the end of this function.
                List<RecomendacionRIEN> _ems = GetMicronutrientes2(_a, true, false);
                _a.InfoMicro.Ingesta = _dataGenero;
                _ems.ForEach(i =>
                {
                    // Only RecomendacionesNoEAR receives the copied values here; a dictionary
                    // holds at most one entry per key, so at most one match exists.
                    List<KeyValuePair<int, RecomendacionRIEN>> _me = _a.InfoMicro.RecomendacionesNoEAR.Where(j => j.Key == i.IdNutriente).ToList();
                    if (_me.Count > 0)
                    {
                        _me[0].Value.Copiar(i);
                    }
                    InformacionPG _nutr = _a.InfoMicro.InformacionPG.FirstOrDefault(j => j.IdNutriente == i.IdNutriente);
                    // Nutrients without an InformacionPG entry get no intake statistics.
                    if (_nutr == null)
                    {
                        return;
                    }
                    List<Dictionary<int, decimal>> _dias = _a.InfoMicro.Ingesta.Select(s => s.Value).ToList();
                    List<double> lst = GetIngestaUsual(i.IdNutriente, _dias);
                    // When no record reports this nutrient, only the name, EAR and UL are set and
                    // the intake statistics are left as they were.
                    if (lst.Count == 0)
                    {
                        _nutr.Nutriente = i.Nombre;
                        _nutr.EAR = i.EAR;
                        _nutr.UL = i.UL;
                        return;
                    }
                    _nutr.Inicializar(i.IdNutriente, i.Nombre, lst, i.EAR, i.UL);
                });
                _a.InfoMicro.EsValido = true;
                // Runs after each sex, so the men's call combines before the women's data is
                // filled and the women's call recomputes with both.
                UpdateSubgrupo(_a.Contenedor2, esPonderado);
            }
            void _procesarRango(RangoGrupo _g)
            {
                // Ranges include both ends (19-30, 31-50). Ranges with no records create no
                // subgroup.
                List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> data = _ingesta.Where(i => i.Key.Edad.EdadAM >= _g.EdadMinima && i.Key.Edad.EdadAM <= _g.EdadMaxima).ToList();

                if (data.Count == 0)
                {
                    return;
                }
                // The subgroup is added to grupo.Subgrupos before its profiles are processed, so
                // each UpdateGrupoGlobal call already sees it.
                GrupoEtario2 _sg = GrupoGlobalBll.NewSubgrupo(_g, grupo, grupo.EsMacro);
                grupo.Subgrupos.Add(_sg);
                RIENUtil.DefinirNutrientes(_sg.InfoMicro, true);
                _procesarGenero(_sg.Hombre, data);
                _procesarGenero(_sg.Mujer, data);
            }
            // Ranges are processed in the order ObtenerGruposMN returns them.
            grupos.ForEach(_procesarRango);
        }

        /// <summary>
        /// Collects one value per record that contains the nutrient; records without it are
        /// skipped, so the list can be shorter than the input. Example: three records where two
        /// hold id 5 with 1.2 and 3.4 give [1.2, 3.4].
        /// </summary>
        public static List<double> GetIngestaUsual(int idNutriente, List<Dictionary<int, decimal>> iu)
        {
            List<double> lst = new List<double>();
            iu.ForEach(i =>
            {
                if (i.ContainsKey(idNutriente))
                {
                    lst.Add((double)i[idNutriente]);
                }
            });
            return lst;
        }

        /// <summary>
        /// Matches by IdNutriente and copies the first match into the existing entry; keys without
        /// a match keep their previous values.
        /// </summary>
        private static void AsignarValores(Dictionary<int, RecomendacionRIEN> rec, List<RecomendacionRIEN> lst)
        {
            foreach (var kv in rec)
            {
                RecomendacionRIEN _rec = lst.FirstOrDefault(i => i.IdNutriente == kv.Key);
                if (_rec != null)
                {
                    kv.Value.Copiar(_rec);
                }
            }
        }

        private static decimal Truncar(decimal _v)
        {
            return MathUtil.TruncarDecimal(_v);
        }

        /// <summary>
        /// Weighted mode returns the truncated sum valH·fH + valM·fM; otherwise lower-bound values
        /// (esMinimo) keep the larger of the two and upper bounds keep the smaller. Example: 10 and
        /// 8 with factors 0.6 and 0.4 give 6 + 3.2 = 9.2 before truncation; unweighted they give 10
        /// as a minimum and 8 as a maximum.
        /// </summary>
        private static decimal Consolidar(decimal valH, decimal fH, decimal valM, decimal fM, bool esPonderado, bool esMinimo = true)
        {
            if (esPonderado)
            {
                return Truncar((valH * fH)
                    + (valM * fM));
            }
            if (!esMinimo)
            {
                return valM < valH ? valM : valH;
            }
            return valM > valH ? valM : valH;
        }

        private static double TruncarD(double _v)
        {
            decimal _r = MathUtil.TruncarDecimal(Convert.ToDecimal(_v));
            return Convert.ToDouble(_r);
        }

        /// <summary>
        /// Combines the men's and women's values into the subgroup, then updates the global group
        /// that contains it.
        /// </summary>
        public static void UpdateSubgrupo(GrupoEtario2 sg, bool esPonderado)
        {
            if (sg == null)
            {
                return;
            }
            InfoMicro h = sg.Antropometrias2[0].InfoMicro;
            InfoMicro m = sg.Antropometrias2[1].InfoMicro;

            // Factors come from each sex's count over the subgroup total; EsValido reflects only
            // whether that total is above zero.
            sg.InfoMicro.EsValido = sg.Total > 0;
            decimal f_h = RIENUtil.GetFactor(sg.Total, sg.CantidadHombres),
                f_m = RIENUtil.GetFactor(sg.Total, sg.CantidadMujeres);
            // Walks the subgroup's own keys; a sex lacking a key contributes an empty
            // RecomendacionRIEN.
            void ConsolidarRecomendacion(int _em, bool _esNoEAR)
            {
                Dictionary<int, RecomendacionRIEN> _sg = _esNoEAR ? sg.InfoMicro.RecomendacionesNoEAR : sg.InfoMicro.Recomendaciones;
                Dictionary<int, RecomendacionRIEN> _h = _esNoEAR ? h.RecomendacionesNoEAR : h.Recomendaciones;
                Dictionary<int, RecomendacionRIEN> _m = _esNoEAR ? m.RecomendacionesNoEAR : m.Recomendaciones;
                RecomendacionRIEN _recsg = _sg[_em];
                RecomendacionRIEN _rech = _h.ContainsKey(_em) ? _h[_em] : new RecomendacionRIEN();
                RecomendacionRIEN _recm = _m.ContainsKey(_em) ? _m[_em] : new RecomendacionRIEN();

                // The men's name wins unless it is blank.
                _recsg.Nombre = !string.IsNullOrWhiteSpace(_rech.Nombre) ? _rech.Nombre : _recm.Nombre;
                _recsg.ValorMinimo = Consolidar(_rech.ValorMinimo, f_h, _recm.ValorMinimo, f_m, esPonderado);
                // ValorMaximo and UL pass esMinimo false, so in unweighted mode they keep the
                // lower value.
                _recsg.ValorMaximo = Consolidar(_rech.ValorMaximo, f_h, _recm.ValorMaximo, f_m, esPonderado, false);
                _recsg.EAR = Consolidar(_rech.EAR, f_h, _recm.EAR, f_m, esPonderado);
                _recsg.RDA = Consolidar(_rech.RDA, f_h, _recm.RDA, f_m, esPonderado);
                _recsg.AI = Consolidar(_rech.AI, f_h, _recm.AI, f_m, esPonderado);
                _recsg.UL = Consolidar(_rech.UL, f_h, _recm.UL, f_m, esPonderado, false);
            }

            // Fills the subgroup's own entry in place, matched by IdNutriente; a sex without that
            // entry contributes an empty InformacionPG.
            void ConsolidarInformacion(InformacionPG _im)
            {
                InformacionPG _hn = _im;
                InformacionPG _hm = h.InformacionPG.FirstOrDefault(i => i.IdNutriente == _im.IdNutriente);
                _hm = _hm != null ? _hm : new InformacionPG();

                InformacionPG _mm = m.InformacionPG.FirstOrDefault(i => i.IdNutriente == _im.IdNutriente);
                _mm = _mm != null ? _mm : new InformacionPG();

                _hn.Nutriente = !string.IsNullOrWhiteSpace(_hm.Nutriente) ? _hm.Nutriente : _mm.Nutriente;
                _hn.IngestaActual = Consolidar(_hm.IngestaActual, f_h, _mm.IngestaActual, f_m, esPonderado);
                _hn.ValorObjetivo = Consolidar(_hm.ValorObjetivo, f_h, _mm.ValorObjetivo, f_m, esPonderado);
                _hn.EAR = Consolidar(_hm.EAR, f_h, _mm.EAR, f_m, esPonderado);
                _hn.UL = Consolidar(_hm.UL, f_h, _mm.UL, f_m, esPonderado, false);
            }
            sg.InfoMicro.Recomendaciones.Keys.ToList().ForEach(i => ConsolidarRecomendacion(i, false));
            sg.InfoMicro.RecomendacionesNoEAR.Keys.ToList().ForEach(i => ConsolidarRecomendacion(i, true));
            sg.InfoMicro.InformacionPG.ForEach(ConsolidarInformacion);
            // The subgroup's container must not be null here, since UpdateGrupoGlobal reads its
            // Subgrupos.
            UpdateGrupoGlobal(sg.Contenedor2, esPonderado);
        }

        /// <summary>
        /// Zeroes every value including IngestaAceptable; the key must exist in the dictionary.
        /// </summary>
        internal static void ReiniciarRecomendacion(int _em, Dictionary<int, RecomendacionRIEN> _t)
        {
            RecomendacionRIEN _rec = _t[_em];
            _rec.ValorMinimo = 0;
            _rec.ValorMaximo = 0;
            _rec.EAR = 0;
            _rec.RDA = 0;
            _rec.AI = 0;
            _rec.UL = 0;
            _rec.IngestaAceptable = 0;
        }
        /// <summary>
        /// Same as ReiniciarRecomendacion but keeps IngestaAceptable.
        /// </summary>
        internal static void ReiniciarValores(int _em, Dictionary<int, RecomendacionRIEN> _t)
        {
            RecomendacionRIEN _rec = _t[_em];
            _rec.ValorMinimo = 0;
            _rec.ValorMaximo = 0;
            _rec.EAR = 0;
            _rec.RDA = 0;
            _rec.AI = 0;
            _rec.UL = 0;
        }
        internal static decimal TruncarValor(decimal _v)
        {
            return MathUtil.TruncarDecimal(_v);
        }
        /// <summary>
        /// Truncates six values; IngestaAceptable is left as it is.
        /// </summary>
        internal static void TruncarRecomendacion(RecomendacionRIEN i)
        {
            i.ValorMinimo = TruncarValor(i.ValorMinimo);
            i.ValorMaximo = TruncarValor(i.ValorMaximo);
            i.EAR = TruncarValor(i.EAR);
            i.RDA = TruncarValor(i.RDA);
            i.AI = TruncarValor(i.AI);
            i.UL = TruncarValor(i.UL);
        }
        /// <summary>
        /// Rebuilds the global group's values from its subgroups, either as count-weighted sums or
        /// as the stricter extreme across subgroups.
        /// </summary>
        public static void UpdateGrupoGlobal(GrupoGlobal gg, bool esPonderado)
        {
            // Discarded and empty subgroups are ignored; when none remain, the values stay at zero
            // after the reset below.
            List<GrupoEtario2> subgrupos = gg.Subgrupos.Where(i => !i.Descartado && i.Total > 0).ToList();
            int total = subgrupos.Sum(s => s.Total);
            // The reset is needed because weighted mode accumulates with +=; names are not
            // cleared.
            gg.InfoMicro.Recomendaciones.Keys.ToList().ForEach(i => ReiniciarValores(i, gg.InfoMicro.Recomendaciones));
            gg.InfoMicro.RecomendacionesNoEAR.Keys.ToList().ForEach(i => ReiniciarValores(i, gg.InfoMicro.RecomendacionesNoEAR));
            // Lower bounds, EAR, RDA and AI take the highest subgroup value and upper bounds the
            // lowest; every counted subgroup must hold the key, or the indexer throws.
            void ExtremosRecomendacion(RecomendacionRIEN _recg, bool esEAR)
            {
                int id = _recg.IdNutriente;
                if (esEAR)
                {
                    _recg.ValorMinimo = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].ValorMinimo).Max();
                    _recg.ValorMaximo = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].ValorMaximo).Min();
                    _recg.EAR = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].EAR).Max();
                    _recg.RDA = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].RDA).Max();
                    _recg.AI = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].AI).Max();
                    _recg.UL = subgrupos.Select(i => i.InfoMicro.Recomendaciones[id].UL).Min();
                    return;
                }
                _recg.ValorMinimo = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].ValorMinimo).Max();
                _recg.ValorMaximo = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].ValorMaximo).Min();
                _recg.EAR = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].EAR).Max();
                _recg.RDA = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].RDA).Max();
                _recg.AI = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].AI).Max();
                _recg.UL = subgrupos.Select(i => i.InfoMicro.RecomendacionesNoEAR[id].UL).Min();
            }

            void AgregarRecomendacion(decimal _factor, RecomendacionRIEN _recg, RecomendacionRIEN _recsg, bool esEAR)
            {
                // The first non-empty name kept on the global entry is never replaced.
                _recg.Nombre = !string.IsNullOrEmpty(_recg.Nombre) ? _recg.Nombre : _recsg.Nombre;
                // Example: two subgroups with factors 0.75 and 0.25 and EAR 8 and 12 give 6 + 3 =
                // 9 before truncation.
                if (esPonderado)
                {
                    _recg.ValorMinimo += _recsg.ValorMinimo * _factor;
                    _recg.ValorMaximo += _recsg.ValorMaximo * _factor;
                    _recg.EAR += _recsg.EAR * _factor;
                    _recg.RDA += _recsg.RDA * _factor;
                    _recg.AI += _recsg.AI * _factor;
                    _recg.UL += _recsg.UL * _factor;
                    return;
                }
                // Unweighted mode recomputes the extremes over all subgroups on each call, so
                // repeating it per subgroup gives the same result.
                ExtremosRecomendacion(_recg, esEAR);
            }
            void AgregarRecomendacionesSubgrupo(GrupoEtario2 i)
            {
                decimal factor = RIENUtil.GetFactor(total, i.Total);
                gg.InfoMicro.Recomendaciones.Keys.ToList().ForEach(j => AgregarRecomendacion(factor, gg.InfoMicro.Recomendaciones[j], i.InfoMicro.Recomendaciones[j], true));
                // Every counted subgroup must contain every key of the global dictionaries, since
                // they are read by indexer.
                gg.InfoMicro.RecomendacionesNoEAR.Keys.ToList().ForEach(j => AgregarRecomendacion(factor, gg.InfoMicro.RecomendacionesNoEAR[j], i.InfoMicro.RecomendacionesNoEAR[j], false));
            }

            // Unlike UpdateSubgrupo, the current intake keeps the lowest subgroup value here;
            // First throws if a subgroup has no entry for the nutrient.
            void ExtremosInformacion(InformacionPG _rsg)
            {
                int id = _rsg.IdNutriente;
                _rsg.IngestaActual = subgrupos.Select(i => i.InfoMicro.InformacionPG.First(p => p.IdNutriente == id).IngestaActual).Min();
                _rsg.ValorObjetivo = subgrupos.Select(i => i.InfoMicro.InformacionPG.First(p => p.IdNutriente == id).ValorObjetivo).Max();
                _rsg.EAR = subgrupos.Select(i => i.InfoMicro.InformacionPG.First(p => p.IdNutriente == id).EAR).Max();
                _rsg.UL = subgrupos.Select(i => i.InfoMicro.InformacionPG.First(p => p.IdNutriente == id).UL).Min();
            }

            void AgregarInformacion(decimal _factor, InformacionPG _im, InfoMicro _sg)
            {
                InformacionPG _rec = _im;
                InformacionPG _recsg = _sg.InformacionPG.FirstOrDefault(i => i.IdNutriente == _im.IdNutriente);
                // A subgroup without this nutrient adds nothing to the weighted sum.
                if (_recsg == null)
                {
                    return;
                }
                // Here the subgroup's name wins when not blank, the reverse of
                // AgregarRecomendacion.
                _rec.Nutriente = !string.IsNullOrWhiteSpace(_recsg.Nutriente) ? _recsg.Nutriente : _rec.Nutriente;
                if (esPonderado)
                {

                    _rec.IngestaActual += _recsg.IngestaActual * _factor;
                    _rec.ValorObjetivo += _recsg.ValorObjetivo * _factor;
                    _rec.EAR += _recsg.EAR * _factor;
                    _rec.UL += _recsg.UL * _factor;
                    return;
                }
                ExtremosInformacion(_rec);
            }

            void AgregarInformacionConFactor(decimal _factor, GrupoEtario2 i)
            {
                gg.InfoMicro.InformacionPG.ForEach(j => AgregarInformacion(_factor, j, i.InfoMicro));
            }

            void AgregarInformacionSubgrupo(GrupoEtario2 i)
            {
                decimal factor = RIENUtil.GetFactor(total, i.Total);
                AgregarInformacionConFactor(factor, i);
            }

            // Recommendations are accumulated for all subgroups and only then truncated, so
            // rounding happens once on the totals.
            subgrupos.ForEach(AgregarRecomendacionesSubgrupo);
            gg.InfoMicro.Recomendaciones.Values.ToList().ForEach(i => TruncarRecomendacion(i));
            gg.InfoMicro.RecomendacionesNoEAR.Values.ToList().ForEach(i => TruncarRecomendacion(i));
            // The intake information is handled in a second pass, after the recommendation totals
            // have been truncated, and is truncated at the end in the same way. It is reset first
            // because weighted mode adds each subgroup's share with +=.
            gg.InfoMicro.InformacionPG.ForEach(i => { i.IngestaActual = 0; i.ValorObjetivo = 0; i.EAR = 0; i.UL = 0; });
            subgrupos.ForEach(AgregarInformacionSubgrupo);
            gg.InfoMicro.InformacionPG.ForEach(i =>
            {
                i.IngestaActual = TruncarValor(i.IngestaActual);
                i.ValorObjetivo = TruncarValor(i.ValorObjetivo);
                i.EAR = TruncarValor(i.EAR);
                i.UL = TruncarValor(i.UL);
            });
        }
    }
}
