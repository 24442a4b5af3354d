/*
 * Turns imported per-person nutrient intakes into RIEN planning data. People are split into age
 * ranges and then into male and female subgroups, once for macronutrients and once for
 * micronutrients. Each subgroup gets its recommendations, per-person intake lists and
 * intra-individual standard deviations. ObtenerDatos refills the two caller-owned core lists and
 * returns one node per non-macro nutrient. EvaluarNutrientes later reads those same cores to fill
 * each node's analysis objects. Micronutrients are analysed by the EAR cut-point or probability
 * method, chosen by fixed id lists, and macronutrients are projected against AMDR ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using TormeRa.ModuloMenuActual.RIEN.Evaluacion;
using Accord.Statistics.Distributions.Univariate;
using MPBll.RIEN;
using IxveLin.Antro.Control;

namespace TormeRa.ModuloMenuActual.RIEN
{
    public static class PlaneacionGruposUtil
    {
        /// <summary>
        /// Entry point. It rebuilds both cores from the imported data, then builds one
        /// NutrientePlaneacion per project nutrient id whose children are one NodoSubgrupo per
        /// micro subgroup.
        /// </summary>
        public static List<NutrientePlaneacion> ObtenerDatos(
            Dictionary<ControlPersona, Dictionary<int, decimal>> datosImportados,
            List<SubGrupoPlaneacion> coreMacro, List<SubGrupoPlaneacion> coreMicro)
        {
            var res = new List<NutrientePlaneacion>();

            // On null input the cores are returned untouched and keep whatever they held before.
            if (datosImportados == null)
            {
                return res;
            }

            //si se vuelve a cargar el archivo entonces el core que se carga vuelve a contener los datos nuevos
            //p.ej si antes tenia 10 grupos, con la carga ya no tendra 10 sino 15

            var listNut = EvaluacionIndividuoUtil.NutrientesRIENProyecto();

            // Both cores are emptied first, so a second load with the same lists holds only the
            // new subgroups.
            coreMacro.Clear();
            coreMicro.Clear();
            coreMacro.AddRange(GetSubgruposMacro(datosImportados));
            coreMicro.AddRange(GetSubgruposMicro(datosImportados));

            // Macronutrient ids (1, 2, 5, 10) get no node here; only micronutrients are added to
            // the result.
            listNut.ForEach(i =>
            {
                //obtiene el nutriente
                var nut = Configuracion.Proyecto.Nutrientes.FirstOrDefault(j => j.Id == i);

                //crea el nodo nivel 1
                var nutriente = new NutrientePlaneacion { Nombre = nut.Nombre, IdNutriente = nut.Id };

                if (!EsMacronutriente(i))
                {
                    nutriente.SubgruposNodos = coreMicro.Select(s => new NodoSubgrupo(nut.Id, s.GetNombre(), s.IdSubGrupo, s, false)).ToList();

                    res.Add(nutriente);
                }
            });

            return res;
        }

        /// <summary>
        /// Builds micro subgroups in range order, with the men's subgroup before the women's for
        /// each range. An empty sex is omitted, so a range can yield zero, one or two subgroups.
        /// </summary>
        public static List<SubGrupoPlaneacion> GetSubgruposMicro(Dictionary<ControlPersona, Dictionary<int, decimal>> datos)
        {
            var res = new List<SubGrupoPlaneacion>();

            // The age filter here keeps ages up to and including EdadMaxima, while
            // GetSubgruposMacro excludes EdadMaxima.
            GetSubgruposRIEN(datos, true).ForEach(i =>
            {
                //primero seleccionar los individuos en ese rango de edad
                var data = datos.Where(j => j.Key.ValoracionAntro.Edad.EdadAM >= i.EdadMinima
                                            && j.Key.ValoracionAntro.Edad.EdadAM <= i.EdadMaxima).ToList();

                //obtener el subgruppo de varones
                var m = GetSubgrupo(i, Genero.Hombre, data);
                if (m != null) res.Add(m);

                //obtener el subgruppo de mujeres
                var f = GetSubgrupo(i, Genero.Mujer, data);
                if (f != null) res.Add(f);
            });

            return res;
        }

        /// <summary>
        /// grupos solo se aplica para RIEN
        /// </summary>
        private static SubGrupoPlaneacion GetSubgrupo(RangoGrupo sg, Genero genero, IEnumerable<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> data, bool esMicro = true)
        {
            // Returns null when nobody in the age slice has this sex; callers rely on that to skip
            // the subgroup.
            var datosGenero = data.Where(j => j.Key.ValoracionAntro.Genero == genero);

            if (datosGenero.Count() == 0)
            {
                return null;
            }

            // Age type is taken from the first person in the whole age slice, not from the
            // filtered sex group. The slice is never empty here because datosGenero has at least one
            // entry.
            string tipoEdad = RIENUtil.GetTipoEdad(data.FirstOrDefault().Key.Edad);
            var lstRec = GetRecomendaciones(genero, sg.EdadMinima, tipoEdad, datosGenero);

            var sub = new SubGrupoPlaneacion(sg.EdadMinima, sg.EdadMaxima, genero, datosGenero, lstRec, tipoEdad);
            sub.InfoNutriente = GetInfoNutriente(sub, esMicro);

            // Intra-individual SDs are looked up by minimum age only for age type "a"; other age
            // types pass 0.
            sub.DEIntra = VariabilidadIntraIndividualBll.GetDEIntra(sub.Genero, tipoEdad == "a" ? sub.EdadMinima : 0);

            // Only micro subgroups get EAR/probability analysis; macro subgroups are evaluated
            // later by EvaluarAMDR.
            if (esMicro)
                AnalisisNutriente(sub);

            return sub;
        }

        /// <summary>
        /// The recommendation set is the base micronutrient list for one sex, age type and single
        /// age, because edad is passed as both the lower and the upper bound.
        /// </summary>
        private static List<RecomendacionRIEN> GetRecomendaciones(Genero genero, int edad, string tipoEdad, IEnumerable<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> data)
        {
            if (data.Count() == 0) return new List<RecomendacionRIEN>();

            var first = data.First();

            var controlAntro = first.Key.ValoracionAntro;

            // Pregnancy and lactation status come from the first person only and apply to the
            // whole subgroup.
            var isGestante = RIENUtil.EsGestante(controlAntro.Gestacion, controlAntro.AdicionEnergiaGestante);
            var isLactante = RIENUtil.EsLactante(controlAntro.PeriodoLactancia, controlAntro.EstadoNutricionalLactancia);

            var lstRecom = MicroNutrientesBll.ObtenerMicronutrientesBase(genero.ToString(), tipoEdad, edad, edad, isGestante, isLactante, true);
            return lstRecom;
        }

        /// <summary>
        /// Age ranges span the youngest to the oldest person. datos must hold at least one entry,
        /// because LINQ Min and Max throw on an empty sequence.
        /// </summary>
        private static List<RangoGrupo> GetSubgruposRIEN(Dictionary<ControlPersona, Dictionary<int, decimal>> datos, bool esMicro = true)
        {
            var edadMin = datos.Min(i => RIENUtil.GetEdad(i.Key.ValoracionAntro.Edad));
            // Adding 1 lets the oldest age fall inside the upper bound, e.g. ages 19..45 give the
            // bounds 19 and 46.
            var edadMax = datos.Max(i => RIENUtil.GetEdad(i.Key.ValoracionAntro.Edad)) + 1;

            var primero = datos.FirstOrDefault().Key;
            var tipoEdad = primero == null ? "a" : RIENUtil.GetTipoEdad(primero.Edad);

            // Macro ranges come from the energy grouping and micro ranges from the micronutrient
            // grouping, so the two cores can have different ranges.
            if (!esMicro)
            {
                return EnergiaBll.ObtenerGrupos(edadMin, edadMax, tipoEdad);
            }

            //cargar core Micro
            return RIENUtil.ObtenerGruposMN(edadMin, edadMax, tipoEdad);
        }

        /// <summary>
        /// Builds one entry per nutrient id: the subgroup's recommendation for it, paired with one
        /// intake per person.
        /// </summary>
        private static IEnumerable<KeyValuePair<RecomendacionRIEN, List<decimal>>> GetInfoNutriente(SubGrupoPlaneacion sg, bool esMicro = true)
        {
            var info = new List<KeyValuePair<RecomendacionRIEN, List<decimal>>>();

            // Micro uses the RIEN nutrient list minus ids 2, 5 and 10. Macro uses 2, 5, 10 and
            // then 1.
            var listNut = esMicro ? RemoverMacroNutrientes(Evaluacion.EvaluacionIndividuoUtil.NutrientesRIEN()) : MacroNutrientesRIEN(true);

            listNut.ForEach(i =>
            {
                info.Add(GetInfoNutriente(i, sg));
            });

            return info;
        }

        /// <summary>
        /// Mutates and returns the list it is given. List.Remove drops only the first occurrence,
        /// and id 1 is not in the removal list, so it stays.
        /// </summary>
        private static List<int> RemoverMacroNutrientes(List<int> datos)
        {
            MacroNutrientesRIEN().ForEach(i =>
            {
                if (datos.Where(j => j == i).ToList().Count > 0)
                {
                    datos.Remove(i);
                }
            });
            return datos;
        }

        /// <summary>
        /// The value list follows grupo.Info order, so index k is the same person for every
        /// nutrient of the subgroup.
        /// </summary>
        private static KeyValuePair<RecomendacionRIEN, List<decimal>> GetInfoNutriente(int idNut, SubGrupoPlaneacion grupo)
        {
            var info = new List<decimal>();

            foreach (var item in grupo.Info)
            {
                // A person with no value for the nutrient counts as zero intake, which lowers the
                // mean instead of being skipped.
                var valNutriente = item.Value.ContainsKey(idNut) ? item.Value[idNut] : decimal.Zero;

                info.Add(valNutriente);
            }

            // The key is null when the subgroup has no recommendation for this id; later steps
            // test for that.
            return new KeyValuePair<RecomendacionRIEN, List<decimal>>(grupo.Recomendaciones.FirstOrDefault(i => i.IdNutriente == idNut), info);
        }

        /// <summary>
        /// nutrientes que usan corte EAR segun publicacion FNB
        /// </summary>
        private static List<int> NutritentesCorteEAR()
        {
            // Nutrient ids evaluated by the EAR cut-point method, both in AnalisisNutriente and in
            // the GetAnalisis lookups.
            return new List<int>()
            {
                19,
                14,
                24,
                33,
                34,
                35,
                36,
                53,
                38,
                32
            };
        }

        ///Probabilidad inadecuacion base(incremetno en la probabilidad de inadecuacion)
        private static List<int> NutritentesMProbabilidad()
        {
            // Nutrient ids evaluated by the probability method. They share no id with the EAR
            // list, so each nutrient gets at most one of the two analyses.
            return new List<int>()
            {
                22,
                25,
                29,
                13,
                15,
                21,
                16,
                17
            };
        }

        /// <summary>
        /// Resets and recomputes the micro analyses stored on the subgroup. It needs InfoNutriente
        /// and DEIntra to be set first, as GetSubgrupo does.
        /// </summary>
        private static void AnalisisNutriente(SubGrupoPlaneacion grupo)
        {
            // Clearing first keeps a rerun from stacking duplicate analysis entries.
            grupo.ClearAnalisis();

            var listNutCorteEAR = NutritentesCorteEAR();
            var listNutMProb = NutritentesMProbabilidad();

            //ingesta actual
            grupo.InfoNutriente.ToList().ForEach(i =>
            {
                if (i.Key == null) return;
                // The mean intake is truncated here, whereas EvaluarAMDR rounds it for macro
                // subgroups.
                i.Key.IngestaActual = MathUtil.TruncarDecimal(i.Value.Average());
            });

            //cortes EAR

            var info = grupo.InfoNutriente;

            info.ToList().ForEach(i =>
            {
                // Only nutrients in the EAR cut-point list are analysed by that method. Entries
                // without a recommendation are skipped, as for the intake above.
                if (i.Key == null) return;
                if (listNutCorteEAR.Where(j => i.Key.IdNutriente == j).Count() == 0) return;

                // The cut-point analysis takes doubles, so the decimal intakes are converted one
                // by one.
                var data = i.Value.Select(s => (double)s).ToList();

                grupo.SetAnalisisMCE(i.Key.IdNutriente, i.Key.Nombre, data, i.Key.EAR, i.Key.UL);
            });

            //metodo prob
            info.ToList().ForEach(i =>
            {
                if (i.Key == null) return;
                if (listNutMProb.Where(j => i.Key.IdNutriente == j).Count() == 0) return;

                var raw = grupo.DEIntra.FirstOrDefault(j => j.IdNutriente == i.Key.IdNutriente);

                // Without an intra-individual SD for the nutrient no probability distribution can
                // be formed, so the nutrient gets no probability analysis.
                if (raw == null) return;

                var anMPRaw = GetDetalleMP(i.Value, i.Key.EAR, raw.DE);
                var anMPTest = GetDetalleMP(i.Value, i.Key.EAR, raw.DE);

                grupo.SetAnalisisMP(i.Key.IdNutriente, anMPRaw, anMPTest);
            });
        }

        /// <summary>
        /// Groups equal intakes. For data [8, 10, 10] with EAR 10 and SD 2 it gives 8 (1 person,
        /// about 0.8413) and 10 (2 people, 0.5), before rounding.
        /// </summary>
        private static List<MetProbabilidad> GetDetalleMP(List<decimal> data, decimal ear, decimal de)
        {
            var res = new List<MetProbabilidad>();

            data.Select(s => s).Distinct().ToList().ForEach(i =>
            {
                var count = data.Where(j => j == i).ToList().Count;
                var prob = MathUtil.RedondearDecimal(GetProbabilidad(ear, de, i));

                res.Add(new MetProbabilidad { NivelIngesta = i, NroIndividuos = count, ProbInadecuacion = prob });
            });

            // The result is sorted by ascending intake level, whatever order the data had.
            return res.OrderBy(o => o.NivelIngesta).ToList();
        }

        /// <summary>
        /// Gives P(requirement &gt; intake) as a fraction under Normal(EAR, SD). Example: EAR 10,
        /// SD 2, intake 12 is z = 1, so 1 - 0.8413 = 0.1587.
        /// </summary>
        private static decimal GetProbabilidad(decimal ear, decimal de, decimal valor)
        {
            var dist = new NormalDistribution(Convert.ToDouble(ear), Convert.ToDouble(de));

            var init = 1 - Convert.ToDecimal(dist.DistributionFunction(Convert.ToDouble(valor)));

            return init;
        }

        /// <summary>
        /// Reads stored micro analyses for one subgroup and nutrient. An output stays null when the
        /// subgroup is missing, the nutrient is in neither id list, or no analysis was stored.
        /// </summary>
        public static void GetAnalisis(List<SubGrupoPlaneacion> dataCore, Guid idSubgrupo, int idNutriente,
            out MetCorteEAR infoEAR, out MetProbabilidad infoProb)
        {
            infoEAR = null;
            infoProb = null;

            var grupo = dataCore.FirstOrDefault(i => i.IdSubGrupo == idSubgrupo);

            if (grupo == null) return;

            if (NutritentesCorteEAR().Where(i => i == idNutriente).ToList().Count > 0)
            {
                //raw
                infoEAR = grupo.AnalisisMCE.FirstOrDefault(i => i.IdNutriente == idNutriente);
            }

            if (NutritentesMProbabilidad().Where(i => i == idNutriente).ToList().Count > 0)
            {
                //raw
                infoProb = grupo.AnalisisMP.FirstOrDefault(i => i.IdNutriente == idNutriente);

                if (infoProb != null)
                {
                    var total = infoProb.DetalleAnalisis.Sum(i => i.NroEsperado);
                    var tamaniosUnidadLab = grupo.Info.Count();

                    // This is a percentage: 3.2 expected inadequate people out of 16 gives 20. It
                    // overwrites the value on the stored object itself.
                    infoProb.InadecuacionProbabilidad = tamaniosUnidadLab == 0 ? 0 : (total / tamaniosUnidadLab) * 100;
                }
            }
        }
        /// <summary>
        /// Same as GetAnalisis, but it reads the planning analyses and attaches the nutrient's
        /// intra-individual SD to each result.
        /// </summary>
        public static void GetAnalisisPlaneacion(List<SubGrupoPlaneacion> dataCore, Guid idSubgrupo, int idNutriente,
            out MetCorteEAR infoEAR, out MetProbabilidad infoProb)
        {
            infoEAR = null;
            infoProb = null;

            var grupo = dataCore.FirstOrDefault(i => i.IdSubGrupo == idSubgrupo);

            if (grupo == null) return;

            if (NutritentesCorteEAR().Where(i => i == idNutriente).ToList().Count > 0)
            {
                //raw
                infoEAR = grupo.AnalisisMCEPlaneacion.FirstOrDefault(i => i.IdNutriente == idNutriente);

                if (infoEAR != null)
                {
                    infoEAR.DEIntra = grupo.DEIntra.FirstOrDefault(i => i.IdNutriente == idNutriente);
                }
            }

            if (NutritentesMProbabilidad().Where(i => i == idNutriente).ToList().Count > 0)
            {
                //raw
                infoProb = grupo.AnalisisMPPlaneacion.FirstOrDefault(i => i.IdNutriente == idNutriente);

                if (infoProb != null)
                {
                    infoProb.DEIntra = grupo.DEIntra.FirstOrDefault(i => i.IdNutriente == idNutriente);

                    var total = infoProb.DetalleAnalisis.Sum(i => i.NroEsperado);
                    var tamaniosUnidadLab = grupo.Info.Count();

                    // Unlike GetAnalisis, this is a fraction, not a percentage: 3.2 of 16 gives
                    // 0.2.
                    infoProb.InadecuacionProbabilidad = tamaniosUnidadLab == 0 ? 0 : total / tamaniosUnidadLab;
                }
            }
        }

        /// <summary>
        /// Id 1 is appended last only on request, so its entry comes after 2, 5 and 10 in macro
        /// InfoNutriente.
        /// </summary>
        public static List<int> MacroNutrientesRIEN(bool incluirCalorias = false)
        {
            var data = new List<int> { 2, 5, 10 };

            if (incluirCalorias) data.Add(1);

            return data;
        }

        /// <summary>
        /// Unlike MacroNutrientesRIEN, id 1 always counts as a macronutrient here.
        /// </summary>
        public static bool EsMacronutriente(int idNut)
        {
            return idNut == 1 || idNut == 2 || idNut == 5 || idNut == 10;
        }

        /// <summary>
        /// Builds macro subgroups like GetSubgruposMicro, but without micro analysis, then
        /// evaluates every subgroup against AMDR ranges.
        /// </summary>
        public static List<SubGrupoPlaneacion> GetSubgruposMacro(Dictionary<ControlPersona, Dictionary<int, decimal>> datos)
        {
            var res = new List<SubGrupoPlaneacion>();

            // The age filter below keeps ages from EdadMinima up to but excluding EdadMaxima.
            GetSubgruposRIEN(datos, false).ForEach(i =>
            {
                //primero seleccionar los individuos en ese rango de edad
                var data = datos.Where(j => j.Key.ValoracionAntro.Edad.EdadAM >= i.EdadMinima
                                            && j.Key.ValoracionAntro.Edad.EdadAM < i.EdadMaxima).ToList();

                //obtener el subgruppo de varones
                var m = GetSubgrupo(i, Genero.Hombre, data, false);
                if (m != null) res.Add(m);

                //obtener el subgruppo de mujeres
                var f = GetSubgrupo(i, Genero.Mujer, data, false);
                if (f != null) res.Add(f);
            });

            res.ForEach(i =>
            {
                // Every macro subgroup's energy requirement uses the BMI-21 target.
                EvaluarAMDR(i, EnumIMCObjetivo.IMC_21);
            });


            return res;
        }

        /// <summary>
        /// Sets the subgroup's energy requirement, energy intake, rounded macro intakes and one
        /// NutrienteEvaluacionPadre per macronutrient. The result is stored in EvalAMDR.
        /// </summary>
        private static void EvaluarAMDR(SubGrupoPlaneacion sg, EnumIMCObjetivo imcObjetivo)
        {
            var lstNroDias = new List<int>();
            var lstReqEnergia = new List<decimal>();

            sg.Info.ToList().ForEach(i =>
            {
                // Convert.ToInt32 rounds half to even, so averages of 2 and 3 days (2.5) become 2,
                // and 3.5 becomes 4.
                var nroDias = Convert.ToInt32(sg.Info.ToList().Select(k => k.Key.EvaluacionIngesta.NroDias).ToList().Average());
                // Each person's energy requirement is computed from their own anthropometry; only
                // the Key of the result is used.
                var eferencia = EnergiaBll.GetEnergiaIndividuo(i.Key.ValoracionAntro, RIENUtil.IMCObjetivoToDecimal(imcObjetivo), FuenteCalculoEnergia.RIEN);

                lstNroDias.Add(nroDias);
                lstReqEnergia.Add(eferencia.Key);
            });

            // Every entry holds the group's average number of recorded days.
            var numeroDias = Convert.ToInt32(lstNroDias.Average());
            sg.ReqEnergia = MathUtil.RedondearDecimal(lstReqEnergia.Average());

            sg.InfoNutriente.Where(i => i.Key != null).ToList().ForEach(j =>
            {
                // The recommendation objects are mutated in place, so GetAnalisisMacro later sees
                // these rounded intakes.
                j.Key.IngestaActual = MathUtil.RedondearDecimal(j.Value.Average());
            });
            // The first entry without a recommendation is read as energy intake. First throws if
            // every entry has one.
            sg.IngestaEnergia = MathUtil.RedondearDecimal(sg.InfoNutriente.First(i => i.Key == null).Value.Average());

            // AMDR minimum and maximum grams are recomputed from the energy requirement only for
            // age type "a".
            if (sg.TipoEdad == "a")
            {
                ProcesarMacronutrientes(sg.ReqEnergia, sg.EdadMinima, sg.InfoNutriente.Select(s => s.Key).ToList());
            }

            var lstEval = new List<NutrienteEvaluacionPadre>();

            sg.InfoNutriente.ToList().ForEach(i =>//por nutriente en el grupo
            {
                var j = i.Key;
                if (j == null) return;
                var res1 = new NutrienteEvaluacionPadre
                {
                    IdNutriente = j.IdNutriente,
                    Nutriente = j.Nombre,
                    IngestaPromedio = j.IngestaActual,
                    DEIntra = sg.DEIntra.FirstOrDefault(k => k.IdNutriente == j.IdNutriente)?.DE ?? 0,
                    InfoMacro = j
                };


                // The text reads as mean intake, then its share of the energy requirement in
                // parentheses, e.g. "60 (15%)".
                res1.InfoMacro.IngestaActualText = $"{res1.IngestaPromedio} ({EvaluacionIndividuoUtil.GetPorcentajeIngesta((enumMacroNutriente)res1.IdNutriente, res1.IngestaPromedio, sg.ReqEnergia)}%)";

                lstEval.Add(res1);


                // The averaged day count is passed along with the evaluation.
                EvaluacionIndividuoUtil.TestEvalMacro(res1, numeroDias);
                // Projects a Normal(mean intake, DEIntra). Mean 60, SD 10, minimum 50 gives 15.87%
                // below; maximum 80 gives 2.28% above. With no SD both projections keep their
                // defaults.
                if (res1.DEIntra > 0)
                {
                    var dist = new NormalDistribution(Convert.ToDouble(res1.IngestaPromedio), Convert.ToDouble(res1.DEIntra));
                    res1.ProyInadecuacionMin = MathUtil.RedondearDecimal(Convert.ToDecimal(dist.DistributionFunction(Convert.ToDouble(j.ValorMinimo))) * 100);
                    res1.ProyInadecuacionMax = MathUtil.RedondearDecimal((1 - Convert.ToDecimal(dist.DistributionFunction(Convert.ToDouble(j.ValorMaximo)))) * 100);
                }
            });

            sg.EvalAMDR = lstEval;
        }

        /// <summary>
        /// establece los minimos y maximos segun el AMDR y la energia, edad
        /// </summary>
        private static void ProcesarMacronutrientes(decimal energia, int edadMinima, List<RecomendacionRIEN> recomendaciones)
        {
            // Groups are chosen by the subgroup's minimum age. Ages below 1 match no group, so
            // protein and lipid ranges are left unchanged for them.
            bool group1 = edadMinima >= 1 && edadMinima <= 3;
            bool group2 = edadMinima >= 4 && edadMinima <= 18;
            bool group3 = edadMinima >= 19;

            // Converts a percent-of-energy range into minimum and maximum amounts for the given
            // energy. The AMDR text is "min-max", e.g. "20-35".
            RecomendacionRIEN GetValor(enumMacroNutriente macroN, int min, int max)
            {
                var valMin = MPBll.RIEN.MacroNutrientesBll3.GetAporteMN(energia, min, macroN);
                var valMax = MPBll.RIEN.MacroNutrientesBll3.GetAporteMN(energia, max, macroN);

                var amdr = $"{min}-{max}";

                return new RecomendacionRIEN
                {
                    IdNutriente = (int)macroN,
                    Nombre = macroN.ToString(),
                    AMDR = amdr,
                    ValorMinimo = valMin,
                    ValorMaximo = valMax
                };
            }

            RecomendacionRIEN GetValor2(enumMacroNutriente macroN)
            {
                // Returns null when the age matches no group for proteins or fats; SetVal then
                // leaves that recommendation as it was.
                switch (macroN)
                {
                    case enumMacroNutriente.Proteinas:
                        if (group1 || group2)
                        {
                            return GetValor(macroN, 10, 20);
                        }
                        else if (group3)
                        {
                            return GetValor(macroN, 14, 20);
                        }
                        break;
                    case enumMacroNutriente.Grasas:
                        if (group1)
                        {
                            return GetValor(macroN, 30, 40);
                        }
                        else if (group2)
                        {
                            return GetValor(macroN, 25, 35);
                        }
                        else if (group3)
                        {
                            return GetValor(macroN, 20, 35);
                        }
                        break;
                    case enumMacroNutriente.Carbohidratos:
                        // Carbohydrates use 50-65 for every age group.
                        return GetValor(macroN, 50, 65);
                }

                return null;
            }

            // Copies only AMDR, ValorMinimo and ValorMaximo onto the matching recommendation. It
            // does nothing if no recommendation has that id.
            void SetVal(enumMacroNutriente _em)
            {
                var nVal = GetValor2(_em);

                if (nVal == null)
                {
                    return;
                }

                var rec = recomendaciones.FirstOrDefault(i => i?.IdNutriente == (int)_em);

                if (rec == null)
                {
                    return;
                }

                rec.AMDR = nVal.AMDR;
                rec.ValorMinimo = nVal.ValorMinimo;
                rec.ValorMaximo = nVal.ValorMaximo;
            }

            // Each call touches a different nutrient, so their order does not affect the result.
            SetVal(enumMacroNutriente.Grasas);
            SetVal(enumMacroNutriente.Carbohidratos);
            SetVal(enumMacroNutriente.Proteinas);
        }

        /// <summary>
        /// Returns the macro recommendation with the rounded intake and the AMDR values set by
        /// EvaluarAMDR.
        /// </summary>
        public static RecomendacionRIEN GetAnalisisMacro(List<SubGrupoPlaneacion> dataCore, Guid idSubgrupo, int idNutriente)
        {
            var grupo = dataCore.FirstOrDefault(i => i.IdSubGrupo == idSubgrupo);

            // When no entry matches, the default KeyValuePair has a null Key, so null is returned.
            return grupo.InfoNutriente.FirstOrDefault(i => i.Key != null && i.Key.IdNutriente == idNutriente).Key;
        }

        public static void sdfAMDR(SubGrupoPlaneacion sg)
        {
            var info = sg.Info;
        }

        /// <summary>
        /// Dispatches each analysis by nutrient id: macronutrients read the macro core and all
        /// others read the micro core. Both cores must come from the same ObtenerDatos call.
        /// </summary>
        public static void EvaluarNutrientes(List<NutrientePlaneacion> data, List<SubGrupoPlaneacion> dataMacroCore, List<SubGrupoPlaneacion> dataMicroCore)
        {
            data.ForEach(np =>
            np.SubgruposNodos.ForEach(sg =>
            {
                foreach (var analysis in sg.Analisis)
                {
                    if (EsMacronutriente(analysis.IdNutriente))
                    {
                        EvaluacionMacro(analysis, dataMacroCore);
                    }
                    else
                    {
                        EvaluacionMicro(analysis, dataMicroCore);
                    }
                }
            }));
        }

        /// <summary>
        /// Finds the subgroup by the analysis's group id and copies that nutrient's AMDR result.
        /// </summary>
        private static void EvaluacionMacro(NodoAnalisis obj, List<SubGrupoPlaneacion> macroCore)
        {
            var sg = macroCore.FirstOrDefault(i => i.IdSubGrupo == obj.IdGrupo);

            var data = sg.EvalAMDR.FirstOrDefault(i => i.IdNutriente == obj.IdNutriente);//puntaje Z

            if (obj is EvalMacro evalMacro)
            {
                evalMacro.Inadecuacion = data.Conclusion;
            }
            else
            {
                // Any node that is not EvalMacro is treated as EvalInter and gets the two
                // projected percentages, e.g. "15.87%".
                var evalInter = obj as EvalInter;

                evalInter.ProyInadecuacionMin = $"{data.ProyInadecuacionMin}%";
                evalInter.ProyInadecuacionMax = $"{data.ProyInadecuacionMax}%";
            }
        }

        /// <summary>
        /// Uses GetAnalisis, not GetAnalisisPlaneacion, so the probability value arrives already
        /// multiplied by 100.
        /// </summary>
        private static void EvaluacionMicro(NodoAnalisis obj, List<SubGrupoPlaneacion> microCore)
        {
            GetAnalisis(microCore, obj.IdGrupo, obj.IdNutriente, out var eAR, out var prob);

            var objEval = obj as EvalMicro;

            // Because the two id lists are disjoint, at most one branch can apply.
            if (eAR != null)
            {
                objEval.EAR = string.Format("{0:0.00}", eAR.DetalleAnalisis.EAR);
                objEval.UL = string.Format("{0:0.00}", eAR.DetalleAnalisis.UL);

                objEval.Ingesta = MathUtil.TruncarDecimal(Convert.ToDecimal(eAR.DetalleAnalisis.Promedio));
                objEval.Inadecuacion = string.Format("{0:0.00}%", eAR.DetalleAnalisis.PorcentajeInadecuacionBase);
            }
            else if (prob != null)
            {
                // Two decimals without a percent sign, though the value is already a percentage,
                // e.g. "20.00".
                objEval.Inadecuacion = string.Format("{0:0.00}", prob.InadecuacionProbabilidad);
                // Intake is the first detail entry's intake level, or 0 when there are no details,
                // then truncated.
                objEval.Ingesta = prob.DetalleAnalisis.Count > 0 ? prob.DetalleAnalisis[0].NivelIngesta : 0;

                objEval.Ingesta = MathUtil.TruncarDecimal(objEval.Ingesta);
            }
        }
    }
}
