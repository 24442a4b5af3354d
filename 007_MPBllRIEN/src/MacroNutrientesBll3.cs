/*
 * Builds and rolls up macronutrient data for a three-level group tree: a global group, its age
 * subgroups, and a man and a woman anthropometry in each subgroup. GetSubgruposPGCD sorts
 * per-person intake records into subgroups by age range and gender, and averages their
 * anthropometry, energy and usual intake. It then calls GetMacroNutrientes to set protein, fat and
 * carbohydrate ranges. Results move upward: UpdateSubgrupo merges men and women and then calls
 * UpdateGrupoGlobal to rebuild the global totals. The esPonderado flag picks between
 * population-weighted sums and picking extreme values, and the Validar methods return an error
 * message per edited column, or an empty string.
 */
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Linq;
using static IxveLin.Antro.Control.ValoracionAntro;

namespace MPBll.RIEN
{
    public static class MacroNutrientesBll3
    {
        /// <summary>
        /// Creates one subgroup per age range that has at least one intake record, and fills its
        /// man and woman entries from the records of that gender. Each ingesta key is one person's
        /// assessment, and the value maps nutrient ids to amounts.
        /// </summary>
        public static void GetSubgruposPGCD(GrupoGlobal grupo, Dictionary<ValoracionAntro, Dictionary<int, decimal>> ingesta, bool esPonderado)
        {

            // The age bounds of the global group, with the age type taken from its minimum age,
            // set which ranges EnergiaBll returns.
            List<RangoGrupo> lrg = EnergiaBll.ObtenerGrupos(grupo.EdadMinima.EdadAM, grupo.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(grupo.EdadMinima));
            List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _ingesta = ingesta.ToList();

            lrg.ForEach(rg =>
            {
                // The filter is half-open: a range from 4 to 9 holds ages 4 through 8, and age 9
                // falls into the next range.
                List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _data = _ingesta
                        .Where(i => i.Key.Edad.EdadAM >= rg.EdadMinima && i.Key.Edad.EdadAM < rg.EdadMaxima)
                        .ToList();
                // Ranges with no records are skipped, so no empty subgroup is created or added to
                // grupo.Subgrupos.
                if (_data.Count == 0) return;

                GrupoEtario2 _subgrupo = GrupoGlobalBll.NewSubgrupo(rg, grupo, grupo.EsMacro);
                grupo.Subgrupos.Add(_subgrupo);
                //2023-12-21
                void GetValoresIndividuo(Antropometria2 _a, List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _datos)
                {
                    // When a gender has no records, the method returns early, so that gender's
                    // count, averages and recommendations keep their prior values and
                    // UpdateSubgrupo is not called for it.
                    List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> dataGenero = _datos
                        .Where(i => i.Key.Genero == _a.Genero).ToList();
                    if (dataGenero.Count == 0) return;
                    //actualizar la cantidad de la persona por género
                    if (_a.Genero == Genero.Hombre) _a.Contenedor2.CantidadHombres = dataGenero.Count;
                    else _a.Contenedor2.CantidadMujeres = dataGenero.Count;
                    List<ValoracionAntro> valoraciones = dataGenero.Select(s => s.Key).ToList();
                    // The averaged anthropometry of all records of this gender is copied onto the
                    // subgroup's man or woman entry.
                    ValoracionAntro _avp = RIENUtil.GetAntroPromedio(valoraciones);
                    RIENUtil.AntropometriaCopiar(_avp, _a);
                    decimal energia = 0;
                    // Energy is computed for each person and then averaged. For three men at 2400,
                    // 2600 and 2800 kcal, Energia becomes 2600. Only the Key of each result is
                    // used, so KCalKgDia is not set on this path.
                    valoraciones.ForEach(i =>
                    {
                        energia += EnergiaBll.GetEnergiaIndividuo(i, _a.InfoMacro.IMCObjetivo, _a.InfoMacro.Fuente).Key;
                    });
                    _a.InfoMacro.Energia = energia / dataGenero.Count;
                    // Ingesta keeps this gender's raw records, and the usual-intake averages below
                    // are computed from them.
                    _a.InfoMacro.Ingesta = dataGenero;

                    //2024-10-26
                    List<Dictionary<int, decimal>> _nut = _a.InfoMacro.Ingesta.Select(s => s.Value).ToList();

                    decimal GetIngestaUsual(int idNutriente, List<Dictionary<int, decimal>> ingestaN)
                    {
                        // MicroNutrientesBll3 returns a sequence of values for the nutrient. Their
                        // average, converted to decimal, is the usual intake.
                        return Convert.ToDecimal(MicroNutrientesBll3.GetIngestaUsual(idNutriente, ingestaN).Average());
                    }

                    void GetIngestaUsualFromList(InfoMacro info, List<Dictionary<int, decimal>> ingestaN, enumMacroNutriente emn)
                    {
                        int idNutriente = (int)emn;
                        // Writes into the recommendation entry that already exists for the
                        // nutrient. Only IngestaActual changes, truncated through
                        // MathUtil.TruncarDecimal.
                        info.Recomendaciones[idNutriente].IngestaActual = Truncar(GetIngestaUsual(idNutriente, ingestaN));
                    }

                    // Energy intake goes into IngestaEnergia, not into a recommendation entry.
                    _a.InfoMacro.IngestaEnergia = Truncar(GetIngestaUsual((int)enumMacroNutriente.Calorias, _nut));
                    GetIngestaUsualFromList(_a.InfoMacro, _nut, enumMacroNutriente.Proteinas);
                    GetIngestaUsualFromList(_a.InfoMacro, _nut, enumMacroNutriente.Carbohidratos);
                    GetIngestaUsualFromList(_a.InfoMacro, _nut, enumMacroNutriente.Grasas);
                    // GetMacroNutrientes runs once intake has been filled in, so the
                    // IngestaActualText strings it builds show these values. calcularEnergia is
                    // false so the averaged energy is kept, and actualizarPadre is false because
                    // UpdateSubgrupo is called explicitly below.
                    GetMacroNutrientes(_a, false, false, esPonderado);
                    // This runs for men first and then for women. After the men's call the women's
                    // side still holds its earlier values, so the final subgroup state comes from
                    // the second call that runs.
                    UpdateSubgrupo(_a.Contenedor2, esPonderado);
                }

                Antropometria2 hombre = _subgrupo.Hombre, mujer = _subgrupo.Mujer;
                GetValoresIndividuo(hombre, _data);
                GetValoresIndividuo(mujer, _data);
            });
        }

        /// <summary>
        /// Converts a percentage of energy into grams: 4 kcal per gram, or 9 for fat. For 2000 kcal
        /// at 30% fat the value is 30 × 2000 / 100 / 9 = 66.666…, before MathUtil.Truncar with 3 is
        /// applied.
        /// </summary>
        public static decimal GetAporteMN(decimal energia, decimal porcentaje, enumMacroNutriente n)
        {
            int e = n == enumMacroNutriente.Grasas ? 9 : 4;
            return MathUtil.Truncar((porcentaje * energia) / 100 / e, 3);
        }

        /// <summary>
        /// Sets one person's energy (optionally), the intake text, and the protein, fat and
        /// carbohydrate ranges by age, then by default consolidates the parent subgroup.
        /// </summary>
        public static void GetMacroNutrientes(Antropometria2 antro, bool calcularEnergia = true, bool actualizarPadre = true, bool esPonderado = true)
        {
            // When the person fails validation, energy is set to zero. The method then returns
            // before the text and ranges are set and before the parent is updated.
            if (RIENUtil.ValidarIndividuo(antro).Key == false)
            {
                antro.InfoMacro.Energia = 0;
                return;
            }

            if (calcularEnergia)
            {
                var r = EnergiaBll.GetEnergiaIndividuo(antro, antro.InfoMacro.IMCObjetivo, antro.InfoMacro.Fuente);
                // The base energy from EnergiaBll is scaled by the stress factor, for example 2000
                // × 1.2 = 2400. Its Value part is stored as kcal per kg per day.
                antro.InfoMacro.Energia = r.Key * antro.InfoMacro.FactorEstres.Value;
                antro.InfoMacro.KCalKgDia = r.Value;
            }

            // The text uses the energy as it stands at this point, including a recalculation just
            // made. For 50 g protein at 2000 kcal it reads "50 (10%)".
            antro.InfoMacro.Recomendaciones.Values.ToList().ForEach(i =>
            {
                i.IngestaActualText = string.Format("{0} ({1}%)", i.IngestaActual, GetPorcentajeIngesta((enumMacroNutriente)i.IdNutriente, i.IngestaActual, antro.InfoMacro.Energia));
            });

            int edad = antro.Edad.EdadAM;

            decimal energia = antro.InfoMacro.Energia;
            // The three age bands cover 1–3, 4–18 and 19 or more. An age below 1 matches none of
            // them.
            bool g1 = edad >= 1 && edad <= 3;
            bool g2 = edad >= 4 && edad <= 18;
            bool g3 = edad >= 19;
            #region Metodos
            // Builds a recommendation from percentage bounds. For protein at age 25 and 2000 kcal,
            // bounds 14 and 20 give 70 to 100 g with AMDR "14-20".
            RecomendacionRIEN GetMN(enumMacroNutriente mn, int min, int max)
            {
                decimal vMin = GetAporteMN(energia, min, mn);
                decimal vMax = GetAporteMN(energia, max, mn);
                string amdr = string.Format("{0}-{1}", min, max);
                return new RecomendacionRIEN
                {
                    IdNutriente = (int)mn,
                    Nombre = mn.ToString(),
                    AMDR = amdr,
                    ValorMinimo = vMin,
                    ValorMaximo = vMax
                };
            }

            RecomendacionRIEN GetMacroN(enumMacroNutriente macroN)
            {
                switch (macroN)
                {

                    // The when guards tie protein and fat to an age band. An age with no band
                    // yields null, so those entries stay unchanged. Carbohydrates use 50–65 at
                    // every age.
                    case enumMacroNutriente.Proteinas when (g1 || g2): return GetMN(macroN, 10, 20);

                    case enumMacroNutriente.Proteinas when (g3): return GetMN(macroN, 14, 20);
                    case enumMacroNutriente.Grasas when (g1): return GetMN(macroN, 30, 40);
                    case enumMacroNutriente.Grasas when (g2): return GetMN(macroN, 25, 35);
                    case enumMacroNutriente.Grasas when (g3): return GetMN(macroN, 20, 35);
                    case enumMacroNutriente.Carbohidratos: return GetMN(macroN, 50, 65);
                }

                return null;
            }

            void SetMacroNutrientes(enumMacroNutriente _em)
            {
                RecomendacionRIEN r = GetMacroN(_em);
                if (r == null) return;
                // Only AMDR and the two bounds are overwritten on the existing entry.
                // IngestaActual and IngestaActualText are kept.
                RecomendacionRIEN recomendacion = antro.InfoMacro.Recomendaciones[(int)_em];
                recomendacion.AMDR = r.AMDR;
                recomendacion.ValorMinimo = r.ValorMinimo;
                recomendacion.ValorMaximo = r.ValorMaximo;
            }
            #endregion

            SetMacroNutrientes(enumMacroNutriente.Proteinas);
            SetMacroNutrientes(enumMacroNutriente.Grasas);
            SetMacroNutrientes(enumMacroNutriente.Carbohidratos);

            // actualizar la información al subgrupo
            if (actualizarPadre) UpdateSubgrupo(antro.Contenedor2, esPonderado);
        }

        /// <summary>
        /// Gives intake as a share of required energy. For 70 g fat at 2000 kcal: 630 / 2000 × 100
        /// = 31.5. Math.Round on a decimal rounds half to even by default, so the result is 32.
        /// </summary>
        public static decimal GetPorcentajeIngesta(enumMacroNutriente nut, decimal ingesta, decimal reqEnergia)
        {
            decimal ingestaKCal = ingesta * (nut == enumMacroNutriente.Grasas ? 9 : 4);

            // A required energy of zero gives 0 and avoids a division by zero.
            return Math.Round((reqEnergia == 0 ? 0 : (ingestaKCal / reqEnergia) * 100), 0);
        }

        // 2023-10-17: ponderados o no
        #region Updates
        static decimal Truncar(decimal _v) => MathUtil.TruncarDecimal(_v);
        /// <summary>
        /// In weighted mode this returns the truncated weighted sum, for example 2500 × 0.4 + 2000
        /// × 0.6 = 2200. Otherwise esMinimo picks the larger value and its absence picks the
        /// smaller one.
        /// </summary>
        static decimal Consolidar(decimal valH, decimal fH, decimal valM, decimal fM, bool esPonderado, bool esMinimo = true)
        {
            if (esPonderado) return Truncar(valH * fH + valM * fM);
            if (esMinimo) return (valM > valH) ? valM : valH;
            return (valM < valH) ? valM : valH;
        }

        // 2023-10-18_múltiples grupos híbridos
        public static void UpdateSubgrupo(GrupoEtario2 sg, bool esPonderado)
        {
            // A null subgroup returns at once, and the global group is then not updated either.
            if (sg == null) return;

            // Index 0 is treated as men and index 1 as women, matching how the factors below pair
            // CantidadHombres and CantidadMujeres.
            InfoMacro h = sg.Antropometrias2[0].InfoMacro;
            InfoMacro m = sg.Antropometrias2[1].InfoMacro;
            decimal f_h = RIENUtil.GetFactor(sg.Total, sg.CantidadHombres);
            decimal f_m = RIENUtil.GetFactor(sg.Total, sg.CantidadMujeres);

            void SetVal(enumMacroNutriente _em)
            {
                RecomendacionRIEN rg = sg.InfoMacro.Recomendaciones[(int)_em];
                RecomendacionRIEN rh = h.Recomendaciones[(int)_em];
                RecomendacionRIEN rm = m.Recomendaciones[(int)_em];

                // The men's AMDR is used unless men's energy is zero, in which case the women's
                // AMDR is used.
                rg.AMDR = h.Energia == 0 ? rm.AMDR : rh.AMDR;
                rg.ValorMinimo = Consolidar(rh.ValorMinimo, f_h, rm.ValorMinimo, f_m, esPonderado, true);
                // In unweighted mode, lower bounds take the larger value and upper bounds the
                // smaller. Ranges of 60–100 and 50–90 give 60–90.
                rg.ValorMaximo = Consolidar(rh.ValorMaximo, f_h, rm.ValorMaximo, f_m, esPonderado, false);
                rg.IngestaActual = Consolidar(rh.IngestaActual, f_h, rm.IngestaActual, f_m, esPonderado, true);
            }

            sg.InfoMacro.Energia = Consolidar(h.Energia, f_h, m.Energia, f_m, esPonderado, true);
            sg.InfoMacro.IngestaEnergia = Consolidar(h.IngestaEnergia, f_h, m.IngestaEnergia, f_m, esPonderado, true);
            sg.InfoMacro.KCalKgDia = Consolidar(h.KCalKgDia, f_h, m.KCalKgDia, f_m, esPonderado, true);
            SetVal(enumMacroNutriente.Proteinas);
            SetVal(enumMacroNutriente.Grasas);
            SetVal(enumMacroNutriente.Carbohidratos);
            // Each subgroup change then rebuilds the whole global group from all its subgroups.
            UpdateGrupoGlobal(sg.Contenedor2, esPonderado);
        }

        /// <summary>
        /// Rebuilds the global totals from scratch over the subgroups that are not discarded, each
        /// weighted by its share of the total headcount, or by extremes in unweighted mode.
        /// </summary>
        public static void UpdateGrupoGlobal(GrupoGlobal gg, bool esPonderado)
        {
            // Discarded subgroups are left out of both the headcount total and the values.
            var subgrupos = gg.Subgrupos.Where(i => !i.Descartado).ToList();
            int total = subgrupos.Sum(s => s.Total);

            // start inicializar
            gg.InfoMacro.Energia = 0;
            // The reset is needed because the weighted branch adds into these fields with +=.
            // Without it, repeated calls would keep piling up earlier totals.
            gg.InfoMacro.IngestaEnergia = 0;
            gg.InfoMacro.KCalKgDia = 0;
            var _t = gg.InfoMacro.Recomendaciones;

            void Init(enumMacroNutriente _em)
            {
                _t[(int)_em].AMDR = "";
                _t[(int)_em].ValorMinimo = 0;
                _t[(int)_em].ValorMaximo = 0;
                _t[(int)_em].IngestaActual = 0;
            }

            Init(enumMacroNutriente.Proteinas);
            Init(enumMacroNutriente.Grasas);
            Init(enumMacroNutriente.Carbohidratos);
            // end inicializar

            InfoMacro im = gg.InfoMacro;
            if (esPonderado)
            {
                subgrupos.ForEach(i =>
                {
                    // The factor comes from this subgroup's headcount against the total of the
                    // kept subgroups.
                    decimal f = RIENUtil.GetFactor(total, i.Total);

                    im.Energia += i.InfoMacro.Energia * f;
                    im.IngestaEnergia += i.InfoMacro.IngestaEnergia * f;
                    im.KCalKgDia += i.InfoMacro.KCalKgDia * f;

                    void GetPonderados(enumMacroNutriente _em, GrupoEtario2 _ge2)
                    {
                        RecomendacionRIEN rg = gg.InfoMacro.Recomendaciones[(int)_em];
                        RecomendacionRIEN rgs = _ge2.InfoMacro.Recomendaciones[(int)_em];

                        // Each subgroup with positive energy overwrites AMDR, so the last such
                        // subgroup in list order supplies it.
                        rg.AMDR = _ge2.InfoMacro.Energia > 0 ? rgs.AMDR : rg.AMDR;
                        // fRecom is computed from the same inputs as f above.
                        decimal fRecom = RIENUtil.GetFactor(total, _ge2.Total);
                        rg.ValorMinimo += rgs.ValorMinimo * fRecom;
                        rg.ValorMaximo += rgs.ValorMaximo * fRecom;
                        rg.IngestaActual += rgs.IngestaActual * fRecom;
                    }

                    GetPonderados(enumMacroNutriente.Proteinas, i);
                    GetPonderados(enumMacroNutriente.Grasas, i);
                    GetPonderados(enumMacroNutriente.Carbohidratos, i);
                });
            }
            else if (subgrupos.Count > 0)
            {
                // Unweighted mode takes the highest energy and the lowest intake across subgroups.
                // With every subgroup discarded, the zeros set above stay.
                im.Energia = subgrupos.Select(s => s.InfoMacro.Energia).Max();
                im.IngestaEnergia = subgrupos.Select(s => s.InfoMacro.IngestaEnergia).Min();
                im.KCalKgDia = subgrupos.Select(s => s.InfoMacro.KCalKgDia).Max();

                void Extremos(enumMacroNutriente _em)
                {
                    RecomendacionRIEN rg = gg.InfoMacro.Recomendaciones[(int)_em];
                    // The first subgroup with positive energy supplies AMDR. If there is none, the
                    // empty AMDR from the reset stays.
                    GrupoEtario2 ge2 = subgrupos.FirstOrDefault(i => i.InfoMacro.Energia > 0);
                    rg.AMDR = ge2 != null ? ge2.InfoMacro.Recomendaciones[(int)_em].AMDR : rg.AMDR;
                    // As in Consolidar, the range is narrowed across subgroups: the largest lower
                    // bound and the smallest upper bound.
                    rg.ValorMinimo = subgrupos.Select(i => i.InfoMacro.Recomendaciones[(int)_em].ValorMinimo).Max();
                    rg.ValorMaximo = subgrupos.Select(i => i.InfoMacro.Recomendaciones[(int)_em].ValorMaximo).Min();
                    rg.IngestaActual = subgrupos.Select(i => i.InfoMacro.Recomendaciones[(int)_em].IngestaActual).Max();
                }

                Extremos(enumMacroNutriente.Proteinas);
                Extremos(enumMacroNutriente.Grasas);
                Extremos(enumMacroNutriente.Carbohidratos);
            }
            // 2012-10-31
            im.Energia = MathUtil.TruncarDecimal(im.Energia);
            // Energy values and range bounds are truncated here. IngestaActual in the
            // recommendations is not truncated at this level.
            im.IngestaEnergia = MathUtil.TruncarDecimal(im.IngestaEnergia);
            im.KCalKgDia = MathUtil.TruncarDecimal(im.KCalKgDia);
            im.Recomendaciones.Values.ToList().ForEach(i =>
            {
                i.ValorMinimo = MathUtil.TruncarDecimal(i.ValorMinimo);
                i.ValorMaximo = MathUtil.TruncarDecimal(i.ValorMaximo);
            });
        }
        #endregion

        #region Validaciones
        /// <summary>
        /// Picks a validator from the simple name of the item's runtime type, so any other type
        /// name gives "". An empty string means no error, and gg is used only for its EsMacro flag.
        /// </summary>
        public static string Validar(GrupoGlobal gg, string col, object item)
        {
            switch (item.GetType().Name)
            {
                case nameof(GrupoGlobal): return ValidarGrupoGlobal(col, (GrupoGlobal)item);
                case nameof(GrupoEtario2): return ValidarGrupoEtario(col, (GrupoEtario2)item);
                case nameof(Antropometria2): return ValidarAntro(col, (Antropometria2)item, gg.EsMacro);
                default: return "";
            }
        }

        static string ValidarGrupoGlobal(string col, GrupoGlobal gg)
        {
            // A column name that does not parse to EColsArbol yields no message.
            EColsArbol? e = RIENUtil.ParseEnum<EColsArbol>(col);
            if (!e.HasValue) return "";
            switch (e.Value)
            {
                case EColsArbol.colEdadMin:
                    if (gg.EdadMinima.EdadAM > gg.EdadMaxima.EdadAM) return "El valor ingresado no puede ser mayor a 'EdadMaxima'";
                    // The age order is checked first. A reference object of "000" is then rejected
                    // as not set.
                    if (gg.EdadMinima.GetRefObject() == "000") return "Se debe asignar un valor válido";
                    break;
                case EColsArbol.colEdadMax:
                    if (gg.EdadMinima.EdadAM > gg.EdadMaxima.EdadAM) return "El valor ingresado no puede ser menor a 'EdadMinima'";
                    if (gg.EdadMaxima.GetRefObject() == "000") return "Se debe asignar un valor válido";
                    break;
                default: break;
            }
            return "";
        }

        static string ValidarGrupoEtario(string col, GrupoEtario2 ge)
        {
            // Discarded subgroups are never validated.
            if (ge.Descartado) return "";
            EColsArbol? e = RIENUtil.ParseEnum<EColsArbol>(col);
            if (!e.HasValue) return "";
            switch (e.Value)
            {
                case EColsArbol.colNombre:
                    // The name column reports a subgroup with no people. The count columns also
                    // check that their own count is not negative.
                    if (ge.CantidadHombres + ge.CantidadMujeres == 0) return "Se debe indicar la cantidad de Hombres y/o Mujeres";
                    break;
                case EColsArbol.colHombres:
                    if (ge.CantidadHombres == 0 && ge.CantidadMujeres == 0) return "Se debe ingresar un valor mayor a 0";
                    if (ge.CantidadHombres < 0) return "El valor ingresado debe ser mayor a 0";
                    break;
                case EColsArbol.colMujeres:
                    if (ge.CantidadHombres == 0 && ge.CantidadMujeres == 0) return "Se debe ingresar un valor mayor a 0";
                    if (ge.CantidadMujeres < 0) return "El valor ingresado debe ser mayor a 0";
                    break;
                default: break;
            }
            return "";
        }
        static string ValidarAntro(string col, Antropometria2 antro, bool esMacro)
        {
            GrupoEtario2 ge = antro.Contenedor2;
            // When there is no container, ge?.CantidadHombres == 0 is false, so validation goes
            // on. A gender whose count is zero is skipped.
            if (ge != null && ge.Descartado) return "";
            if (antro.Genero == Genero.Hombre && ge?.CantidadHombres == 0) return "";
            if (antro.Genero == Genero.Mujer && ge?.CantidadMujeres == 0) return "";
            EColsArbol? e = RIENUtil.ParseEnum<EColsArbol>(col);
            if (!e.HasValue) return "";
            switch (e.Value)
            {
                case EColsArbol.colNombre:
                    if (esMacro)
                    {
                        // Only macro groups run the full person check on the name column, and that
                        // check's own message is returned.
                        var v = RIENUtil.ValidarIndividuo(antro);
                        if (!v.Key) return v.Value;
                    }

                    break;
                case EColsArbol.colPeso:
                    if (antro.Peso == 0) return "Se debe ingresar un valor mayor a 0";
                    break;
                case EColsArbol.colTalla:
                    if (antro.Talla == 0) return "Se debe ingresar un valor mayor a 0";
                    break;
                case EColsArbol.colActividadFisica:
                    if (antro.ActividadFisica == ActividadFisica.NoAplica) return "Se debe seleccionar una opción válida";
                    break;

                default: break;
            }
            return "";
        }
        #endregion
    }
}
