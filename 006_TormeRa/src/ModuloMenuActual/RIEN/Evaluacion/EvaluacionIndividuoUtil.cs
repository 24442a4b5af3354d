using Accord.Statistics.Distributions;
using Accord.Statistics.Distributions.Univariate;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.ModuloMenuActual.RIEN.Evaluacion
{
    public static class EvaluacionIndividuoUtil
    {
        /// <summary>
        /// Obtiene todas las ingesta de cada nutriente en los recordatorios del individuo
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static Dictionary<int, List<decimal>> ObtenerIngestaPorNutriente(List<CIACustomMenu> p)
        {
            Dictionary<int, List<decimal>> dct = new Dictionary<int, List<decimal>>();
            int i = 0;
            List<decimal> _lst = null;
            decimal _val = 0;

            p.ForEach(delegate (CIACustomMenu m)
            {
                i = 0;
                while (i < Configuracion.NUM_NUTRIENTES())
                {
                    // Each recall adds one value per nutrient, so every list ends up with one
                    // entry per recall, in recall order.
                    _val = m.CantNutriente(i);
                    if (dct.TryGetValue(i, out _lst))
                    {
                        _lst.Add(_val);
                    }
                    else
                    {
                        dct.Add(i, new List<decimal> { _val });
                    }
                    i++;
                }
            });

            return dct;
        }

        public static List<CIACustomMenu> ObtenerRecordatorios(EvaluacionIngesta evaluacionIngesta)
        {
            List<CIACustomMenu> lst = new List<CIACustomMenu>();
            // OfType already filters and casts the nodes, so the explicit cast below cannot fail.
            foreach (object _obj in evaluacionIngesta.Nodos.OfType<CIACustomMenu>())
            {
                CIACustomMenu cm = (CIACustomMenu)_obj;
                lst.Add(cm);
            }
            return lst;
        }

        public static double ObtenerPuntajeZEAR(decimal ingestaPromedio, decimal ear, decimal DE_Requerimiento, decimal DE_Infra, int nroDias)
        {
            decimal diferenciaIngestaEar = ingestaPromedio - ear;
            double cuadradoRequerimiento = Math.Pow(Convert.ToDouble(DE_Requerimiento), 2);
            double cuadradoIntra = Math.Pow(Convert.ToDouble(DE_Infra), 2);
            // The total SD combines the requirement SD with the intra-person SD averaged over the
            // days. For example, requirement SD 10, intra SD 20 and 4 days give sqrt(100 + 400/4)
            // = sqrt(200), about 14.14. A zero nroDias gives an infinite day term.
            double desvEstandarTotal = Math.Pow(cuadradoRequerimiento + (cuadradoIntra / nroDias), .5);//cuando evalua macro el usual siempre tiene ponderacion de 1 (total dias)

            // A zero total SD returns z = 0 rather than dividing by zero, so a missing SD reads as
            // intake equal to the reference.
            return desvEstandarTotal != 0 ? Convert.ToDouble(diferenciaIngestaEar) / desvEstandarTotal : 0;
        }

        public static double ObtenerPuntajeZAI(decimal ingestaPromedio, decimal valorRef, decimal DE_Infra, int nroDias)
        {
            decimal diferenciaIngestaEar = ingestaPromedio - valorRef;
            // The SD of the mean is DE_Infra / sqrt(nroDias). For example, DE 30 over 9 days gives
            // 10, so a mean 15 above the reference scores z = 1.5.
            double desvEstandarTotal = Convert.ToDouble(DE_Infra) / Math.Pow(Convert.ToDouble(nroDias), .5);//cuando evalua macro el usual siempre tiene ponderacion de 1 (total dias)
            double indivDiferenciaIngestaEar = Convert.ToDouble(diferenciaIngestaEar);
            return desvEstandarTotal != 0 ? indivDiferenciaIngestaEar / desvEstandarTotal : 0;
        }

        public static double ObtenerPuntajeZUL(decimal ingestaPromedio, decimal valorRef, decimal DE_Infra, int nroDias)
        {
            decimal diferenciaIngestaEar = ingestaPromedio - valorRef;
            // As in the AI score, the SD of the mean is DE_Infra / sqrt(nroDias): with DE 30 and
            // 4 days the denominator is 15.
            double desvEstandarTotal = Convert.ToDouble(DE_Infra) / Math.Pow(Convert.ToDouble(nroDias), .5);//cuando evalua macro el usual siempre tiene ponderacion de 1 (total dias)
            double indivDiferenciaIngestaEar = Convert.ToDouble(diferenciaIngestaEar);
            return desvEstandarTotal != 0 ? indivDiferenciaIngestaEar / desvEstandarTotal : 0;
        }

        public static decimal GetDERequerimiento(int idNutriente, decimal EAR, int edad)
        {
            int PorcentajeRequerimiento = DERequerimientoBll.GetDEPorcentajeRequerimiento(idNutriente, edad);
            return EAR * PorcentajeRequerimiento / 100;
        }

        public static List<KeyValuePair<TipoNutEvaluacion, int>> ObtenerTiposNutrientes()
        {
            List<KeyValuePair<IxveLin.Clases.RIEN.TipoNutEvaluacion, int>> res = new List<KeyValuePair<IxveLin.Clases.RIEN.TipoNutEvaluacion, int>>();
            List<int> nut_EAR_IN = GetNutrientesEAR();
            List<int> nut_AI = GetNutrientesAI();
            List<int> nut_UL = GetNutrientesUL();

            void add(IxveLin.Clases.RIEN.TipoNutEvaluacion _etn, List<int> _lst)
            {
                _lst.ForEach(delegate (int i)
                {
                    res.Add(new KeyValuePair<IxveLin.Clases.RIEN.TipoNutEvaluacion, int>(_etn, i));
                });
            }

            add(IxveLin.Clases.RIEN.TipoNutEvaluacion.EAR, nut_EAR_IN);
            add(IxveLin.Clases.RIEN.TipoNutEvaluacion.AI, nut_AI);
            add(IxveLin.Clases.RIEN.TipoNutEvaluacion.UL, nut_UL);

            return res;
        }

        public static List<int> GetNutrientesEAR()
        {
            int idEnergia = 10;//id de para Calorias
            int idProteina = 2;//id de para proteina
            int idAcLinoleico = 25;
            int idAcLinolenico = 27;
            int idTiamina = 33;
            int idRiboflavina = 34;
            int idNiacina = 35;
            int idNiacinaPi = 36;
            int idNiacinaUg = 38;
            int idNiacinaEq = 53;
            int idAscorbico = 32;
            int idCalcio = 13;
            int idFosforo = 14;
            int idMagnesio = 19;
            int idHierro = 24;
            int idVitB6 = 21;
            int idVitB12 = 20;
            int idFolatos = 22;
            return new List<int> { idProteina, idEnergia, idAcLinoleico, idAcLinolenico, idTiamina, idRiboflavina, idNiacina, idNiacinaPi, idNiacinaUg, idNiacinaEq, idAscorbico, idCalcio, idFosforo, idMagnesio, idHierro, idVitB6, idVitB12, idFolatos };
        }

        public static List<int> GetNutrientesAI()
        {
            return new List<int>() { 39, 11, 61, 17, 16, 29, 31 };
        }

        public static List<int> GetNutrientesUL()
        {
            return new List<int>() { 13, 10, 21, 61, 53, 14, 15, 19, 35, 24, 25, 36, 32,27,29, 20, 22 };
        }

        public static bool EsMacro(int idNutriente)
        {
            return 10 == idNutriente || //ENERGIA
                    2 == idNutriente || //PROTEINA
                    5 == idNutriente;   //ALCOHOL
        }

        public static void ProcesarMacro(List<NutrienteEvaluacionPadre> nut)
        {
            NutrienteEvaluacionPadre proteina = nut.FirstOrDefault(i => i.IdNutriente == 2);
            NutrienteEvaluacionPadre alcohol = nut.FirstOrDefault(i => i.IdNutriente == 5);
            NutrienteEvaluacionPadre energia = nut.FirstOrDefault(i => i.IdNutriente == 10);
        }

        public static List<int> NutrientesRIEN()
        {
            List<int> res = new List<int>()
            {
                2,//Proteina, g
                5,//Alcohol, g
                10,//Energia kcal
                11,//Grasa Total, g
                25,//Ácido Linoleico, mg
                27,//Linolénico.mg
                29,//AGP, g
                31,//AGPTrans, g
                33,//TiaminaB1.mg
                34,//RibofloavinaB2.mg
                35,//NiacinaB3.mg
                39,//AGS, g
                36,//Niacina pre formada, mg
                38,//Niacina, ug
                53,//Niacina Eq, mg
                32,//Ácido ascórbico ó Vit C, mg
                13,//Calcio, mg
                14,//Fósforo, mg
                19,//Magnesio, mg
                15,//Hierro biodisponible, mg
                22,//Folatos.ug
                24,//Hierro Biodisponible, mg
                21,//VitaminaB6, mg
                20,//Vitamina B12, ug
                61,//Fibra dietaria, g 
                16,//Vitamina A, ug
                17//vit d, ug
            };


            return res;
        }

        public static List<int> NutrientesRIENProyecto()
        {
            List<int> res = new List<int>();
            List<int> nr = NutrientesRIEN();
            Configuracion.Proyecto.Nutrientes.ForEach(n => { if (nr.Where(i => i == n.Id).ToList().Count > 0) res.Add(n.Id); });
            return res;
        }



        public static void EvaluarIngesta(EvaluacionIngesta evaluacionIngesta)
        {
            Dictionary<int, List<decimal>> ingestaPorNutriente = null;
            List<CIACustomMenu> lstRec = ObtenerRecordatorios(evaluacionIngesta);
            evaluacionIngesta.NroDias = lstRec.Count();
            ingestaPorNutriente = ObtenerIngestaPorNutriente(lstRec);
            // With no recalls the dictionary is empty and the evaluation stops here, leaving
            // NroDias at 0 and all results unset.
            if (ingestaPorNutriente.Count == 0)
            {
                return;
            }

            // Paso1 must run before Paso2 and SetMacroNutientes. It builds the parent list that
            // they add children to, and it sets each nutrient's mean intake and method.
            KeyValuePair<List<NutrienteEvaluacionPadre>, ValoracionAntro> param1 = Paso1(evaluacionIngesta.ControlPersona.ValoracionAntro, ingestaPorNutriente);

            Paso2(param1.Key, param1.Value, evaluacionIngesta.NroDias);
            List<NutrienteEvaluacionPadre> nutrientes = param1.Key;

            // Calories are read from key 1 of the intake dictionary, per the original note on
            // order. The key must exist, which it does whenever Configuracion.NUM_NUTRIENTES() is
            // greater than 1 and there is at least one recall.
            evaluacionIngesta.Calorias = ingestaPorNutriente[1].Average(); // macronutriente debe ir en el orden el id 1
            evaluacionIngesta.EnergiaRequerimiento = SetMacroNutientes(evaluacionIngesta.ControlPersona.ValoracionAntro, param1.Key, evaluacionIngesta.Calorias, evaluacionIngesta.NroDias);
            evaluacionIngesta.NutrientesCuantitativos = param1.Key.Where(i => i.MetodoEvaluacion == EnumMetodoEvaluacion.Cuantitativo).ToList();
            evaluacionIngesta.NutrientesCualitativos = CalcularCualitativo2(nutrientes.Where(i => i.MetodoEvaluacion == EnumMetodoEvaluacion.Cualitativo).ToList());
        }

        private static KeyValuePair<List<NutrienteEvaluacionPadre>, ValoracionAntro> Paso1(ValoracionAntro control, Dictionary<int, List<decimal>> ingestaPorNutriente)
        {

            // valores de antro para el control
            List<int> nutrientes = NutrientesRIEN();

            Antropometria2 antro2 = new Antropometria2(null, false);
            // Antropometria2 works on a copy of the person's assessment, so the recommendation
            // calculation writes to the copy and not to the original control.
            antro2.Contenedor = control.Control;//se agrega, copia de control antro (esta referenceado a la persona
            antro2.Copiar(control);//Copiar datos de VA
            nutrientes.ForEach(delegate (int i)
            {
                // Each RIEN nutrient needs a recommendation entry before GetMicronutrientes runs.
                // Ids already present keep their existing entry.
                if (antro2.InfoMicro.Recomendaciones.ToList().Where(j => j.Key == i).Count() == 0)
                {
                    antro2.InfoMicro.Recomendaciones.Add(i, new RecomendacionRIEN { IdNutriente = i });
                }
            });
            MicroNutrientesBll3.GetMicronutrientes(antro2, false, false, false);

            List<NutrienteEvaluacionPadre> lstData = new List<NutrienteEvaluacionPadre>();
            List<RecomendacionRIEN> lstRec = antro2.InfoMicro.Recomendaciones.Values.ToList();

            // The intra-person SDs must be loaded before the loop below, because both the
            // evaluation method and DEIntra are derived from them.
            Dictionary<int, VariabilidadIntraindividual> _deIntra = MPBll.RIEN.VariabilidadIntraIndividualBll.GetDEIntra(antro2).ToDictionary(x => x.IdNutriente, x => x);//debe ir siempre antes ya se se necesita para un calculo

            decimal getDeIntra(int _id)
            {
                if (!_deIntra.Keys.Contains(_id))
                {
                    // A nutrient with no intra-person entry gets SD 0, and the z-score methods
                    // turn that into z = 0.
                    return 0;
                }
                return _deIntra[_id].DE;
            }

            EnumMetodoEvaluacion getMetodo(int _id)
            {
                if (_id == 15)
                {
                    return EnumMetodoEvaluacion.Cualitativo;
                }
                else
                {
                    // A nutrient is evaluated quantitatively only when it has intra-person data
                    // with a CV in (0, 60]. Anything else, including a missing entry, is
                    // qualitative. Id 15 is always qualitative.
                    if (_deIntra.Keys.Contains(_id) && _deIntra[_id].CV > 0 && _deIntra[_id].CV <= 60)
                    {
                        return EnumMetodoEvaluacion.Cuantitativo;
                    }
                    else
                    {
                        return EnumMetodoEvaluacion.Cualitativo;
                    }
                }
            }


            lstRec.ForEach(delegate (RecomendacionRIEN i)//resultado del calculo de las recomendaciones
            {
                NutrienteEvaluacionPadre _nut = new NutrienteEvaluacionPadre(i);
                lstData.Add(_nut);

                _nut.MetodoEvaluacion = getMetodo(i.IdNutriente);
                _nut.DEIntra = getDeIntra(i.IdNutriente);
                // Every recommendation id must be a key of ingestaPorNutriente, so every id must
                // be below Configuracion.NUM_NUTRIENTES(). Otherwise the indexer throws. Average()
                // is taken over one value per recall.
                _nut.IngestaPromedio = Truncar(ingestaPorNutriente[i.IdNutriente].Average());
            });

            return new KeyValuePair<List<NutrienteEvaluacionPadre>, ValoracionAntro>(lstData, antro2);
        }


        private static void Paso2(List<NutrienteEvaluacionPadre> data, ValoracionAntro antro2, int nroDias)
        {
            List<int> nutEAR = GetNutrientesEAR();
            List<int> nutAI = GetNutrientesAI();
            List<int> nutUL = GetNutrientesUL();

            data.ForEach(delegate (NutrienteEvaluacionPadre i)
            {
                if (i.MetodoEvaluacion != EnumMetodoEvaluacion.Cuantitativo)
                {
                    return; // skip cuando el metodo de evaluacion sea cualitativa
                }
                // Protein (2) and energy (10) are skipped here. SetMacroNutientes evaluates them
                // later against macronutrient ranges.
                if (i.IdNutriente == 2 || i.IdNutriente == 10)//se distingue proteina y calorias
                {
                    return; //no se hace analisis para proteina
                }
                // A nutrient may get up to three child evaluations (EAR, AI and UL), each one
                // independent of the others. AI and UL also require a positive reference value.
                if (nutEAR.Where(j => j == i.IdNutriente).ToList().Count > 0)//evaluar nutrientes con ear
                {
                    NutrienteEvaluacionIndividuo _indi = NewObj(i, i.InfoNutRIEN.EAR, TipoNutEvaluacion.EAR);
                    // The requirement SD is EAR times a percentage that depends on nutrient and
                    // age. For example, EAR 100 at 10% gives 10. The integer percentage is divided
                    // by 100 in decimal arithmetic.
                    _indi.DERequerimiento = GetDERequerimiento(_indi.IdNutriente, _indi.ValorReferencia, antro2.Edad.EdadAM);
                    _indi.PuntajeZ = TruncarDouble(ObtenerPuntajeZEAR(_indi.IngestaPromedio, _indi.ValorReferencia, _indi.DERequerimiento, _indi.DEIntra, nroDias));
                    _indi.Conclusion = ConclusionEIBll.GetConclusionEAR(Convert.ToDecimal(_indi.PuntajeZ));
                    i.Hijos.Add(_indi);
                }
                if (i.InfoNutRIEN.AI > 0 && nutAI.Where(j => j == i.IdNutriente).ToList().Count > 0)//evaluar nutrientes con ai
                {
                    NutrienteEvaluacionIndividuo _indi = NewObj(i, i.InfoNutRIEN.AI, TipoNutEvaluacion.AI);
                    _indi.PuntajeZ = TruncarDouble(ObtenerPuntajeZAI(_indi.IngestaPromedio, _indi.ValorReferencia, _indi.DEIntra, nroDias));
                    _indi.Conclusion = ObtenerConclusion(_indi.PuntajeZ, true);
                    i.Hijos.Add(_indi);
                }
                if (i.InfoNutRIEN.UL > 0 && nutUL.Where(j => j == i.IdNutriente).ToList().Count > 0)//evaluar nutrientes con ul
                {
                    NutrienteEvaluacionIndividuo _indi = NewObj(i, i.InfoNutRIEN.UL, TipoNutEvaluacion.UL);
                    _indi.PuntajeZ = TruncarDouble(ObtenerPuntajeZUL(_indi.IngestaPromedio, _indi.ValorReferencia, _indi.DEIntra, nroDias));
                    _indi.Conclusion = ObtenerConclusion(_indi.PuntajeZ, false);
                    i.Hijos.Add(_indi);
                }
            });
        }

        public static ConclusionIngestaUsual ObtenerConclusion(double puntajeZ, bool esConclusionAI = true)
        {
            decimal d_aux = Convert.ToDecimal(puntajeZ);
            ConclusionIngestaUsual conclusion = esConclusionAI ? ConclusionEIBll.GetConclusionAI(d_aux) : ConclusionEIBll.GetConclusionUL(d_aux);
            NormalDistribution normal = new NormalDistribution();
            //Probabilidad que la conclusion es correcta

            decimal probConclusion = Math.Round(Convert.ToDecimal(1 - normal.ComplementaryDistributionFunction(Math.Abs(puntajeZ))), 2);
            if (esConclusionAI)
            {
                conclusion.ProbabilidadConclusionCorrecta = probConclusion;
            }
            else
            {
                // For the upper limit, a negative z means intake is below the limit. The
                // probability that the conclusion is correct is then 1 - Phi(|z|), and Phi(|z|)
                // becomes the probability that the intake is safe. For z = -1.5 these are 0.07 and
                // 0.93. For a non-negative z, ProbabilidadIngestaSegura keeps whatever
                // ConclusionEIBll returned.
                conclusion.ProbabilidadConclusionCorrecta = puntajeZ < 0 ? 1 - probConclusion : probConclusion;
                conclusion.ProbabilidadIngestaSegura = puntajeZ < 0 ? probConclusion : conclusion.ProbabilidadIngestaSegura;
            }

            return conclusion;
        }

        /// <summary>
        /// Inserta en la lista de nutrientes, los datos de las macros calculados, ya sea formalmente según recomendaciones o informalmente por usuario.
        /// Se usan la macros, alcohol y proteina
        /// </summary>
        /// <param name="control"></param>
        /// <param name="nutrientes"></param>
        public static decimal SetMacroNutientes(ValoracionAntro control, List<NutrienteEvaluacionPadre> nutrientes, decimal calorias, int nroDias)
        {
            //se utiliza el ValoracionAntro para persistencia en BDD. NO MOVER A RECOMENDACION
            Antropometria2 macro = new Antropometria2(null, true) { FactorEstres = 1 };
            macro.Contenedor = control.Control;//se agrega, copia de control antro (esta referenceado a la persona
            macro.Copiar(control);//Copiar datos de VA

            // The energy requirement calculation needs the observed calorie intake, so it is set
            // before GetMacroNutremientes is called.
            macro.InfoMacro.IngestaEnergia = calorias;//se copian calorias pues se necesitan para calcular el requerimiento de calorias
            MPBll.RIEN.MacroNutrientesBll3.GetMacroNutrientes(macro, true, false, true);

            // Protein, fat and carbohydrates are processed in this order. Each call adds or updates
            // its parent and appends a minimum and a maximum child.
            ProcesarMacro(enumMacroNutriente.Proteinas, macro, nutrientes, nroDias);//se insertan/agregan los macronutrientes en la lista (y se agrega sus hijos)
            ProcesarMacro(enumMacroNutriente.Grasas, macro, nutrientes, nroDias);
            ProcesarMacro(enumMacroNutriente.Carbohidratos, macro, nutrientes, nroDias);
            return macro.InfoMacro.Energia;
        }

        public static void ProcesarMacro(enumMacroNutriente nut, Antropometria2 macro, List<NutrienteEvaluacionPadre> nutrientes, int nroDias)
        {
            int idNut = (int)nut;
            NutrienteEvaluacionPadre nep = nutrientes.FirstOrDefault(i => i.IdNutriente == idNut); //este podria ser un valor null
            // If the id has no recommendation, FirstOrDefault returns a default pair with a null
            // Value, which fails when the new parent is built.
            KeyValuePair<int, RecomendacionRIEN> kvpRec = macro.InfoMacro.Recomendaciones.FirstOrDefault(i => i.Key == idNut);
            // This compares the age-type code from RIENUtil with "m". That decides whether the
            // macronutrient keeps its evaluation method or is forced to quantitative. A new parent
            // has no method to keep and is quantitative.
            bool esMujer = MPBll.RIEN.RIENUtil.GetTipoEdad(macro.Edad) == "m";

            if (nep == null)
            {
                NutrienteEvaluacionPadre _nueva = new NutrienteEvaluacionPadre()
                {
                    //el valor de la recomendacion equivalente a la data del nutriente se mantiene aqui
                    IdNutriente = kvpRec.Key,
                    Nutriente = kvpRec.Value.Nombre,
                    InfoMacro = kvpRec.Value, //Se guarda el resultado del calculo
                    MetodoEvaluacion = EnumMetodoEvaluacion.Cuantitativo
                };

                nutrientes.Add(_nueva);
                nep = _nueva;
            }
            else
            {
                nep.MetodoEvaluacion = esMujer ? nep.MetodoEvaluacion : EnumMetodoEvaluacion.Cuantitativo;
                nep.InfoMacro = kvpRec.Value; //Se guarda el resultado del calculo
                nep.InfoMacro.IngestaActual = nep.IngestaPromedio;
                nep.InfoMacro.IngestaActualText = string.Format("{0} ({1}%)", nep.IngestaPromedio, GetPorcentajeIngesta(nut, nep.IngestaPromedio, macro.InfoMacro.Energia));
            }

            TestEvalMacro(nep, nroDias);
        }

        public static decimal GetPorcentajeIngesta(enumMacroNutriente nut, decimal ingesta, decimal reqEnergia)
        {
            // This converts grams to kcal, using 9 for fat and 4 otherwise. For example, 50 g
            // of protein against a 2000 kcal requirement gives 200/2000, or 10%. A zero
            // requirement yields 0.
            decimal calorias = ingesta * (nut == enumMacroNutriente.Grasas ? 9 : 4);
            return Math.Round(reqEnergia == 0 ? 0 : (calorias / reqEnergia) * 100, 0);
        }

        /// <summary>
        /// Este método se podria escribir de mejor modo, pero se dejo como está para cumplir la tarea como se hacia antiguamente
        /// </summary>
        /// <param name="i"></param>
        /// <param name="nroDias"></param>
        public static void TestEvalMacro(NutrienteEvaluacionPadre i, int nroDias)
        {
            NutrienteEvaluacionIndividuo n1 = new NutrienteEvaluacionIndividuo()
            {
                IdNutriente = i.IdNutriente,
                Nutriente = i.Nutriente,
                ValorReferencia = i.InfoMacro.ValorMinimo,
                Tipo = TipoNutEvaluacion.MacroMin,
                IngestaPromedio = i.IngestaPromedio,
                DEIntra = i.DEIntra,
                InfoMacro = i.InfoMacro
            };

            // A child is always added, but it gets a z-score and conclusion only when the
            // intra-person SD is positive. Otherwise PuntajeZ stays at its default and Conclusion
            // stays unset.
            if (n1.DEIntra > 0)
            {
                // The lower bound of the macronutrient range uses the AI-style score and
                // conclusion.
                n1.PuntajeZ = TruncarDouble(ObtenerPuntajeZAI(n1.IngestaPromedio, n1.InfoMacro.ValorMinimo, n1.DEIntra, nroDias));
                n1.Conclusion = ObtenerConclusion(n1.PuntajeZ, true);
            }
            i.Hijos.Add(n1);

            NutrienteEvaluacionIndividuo n2 = new NutrienteEvaluacionIndividuo()
            {
                IdNutriente = i.IdNutriente,
                Nutriente = i.Nutriente,
                ValorReferencia = i.InfoMacro.ValorMaximo,
                Tipo = TipoNutEvaluacion.MacroMax,
                IngestaPromedio = i.IngestaPromedio,
                DEIntra = i.DEIntra,
                InfoMacro = i.InfoMacro
            };
            if (n2.DEIntra > 0)
            {
                // The upper bound uses the UL-style score and the upper-limit conclusion.
                n2.PuntajeZ = TruncarDouble(ObtenerPuntajeZUL(n2.IngestaPromedio, n2.InfoMacro.ValorMaximo, n2.DEIntra, nroDias));
                n2.Conclusion = ObtenerConclusion(n2.PuntajeZ, false);
            }
            i.Hijos.Add(n2);
        }

        public static List<NutrienteCualitativo> CalcularCualitativo2(List<NutrienteEvaluacionPadre> nut)
        {
            List<NutrienteCualitativo> res = new List<NutrienteCualitativo>();
            nut.ForEach(delegate (NutrienteEvaluacionPadre i)
            {
                NutrienteCualitativo _nut = new NutrienteCualitativo();
                _nut.Copiar(i.InfoNutRIEN);
                _nut.IngestaActual = i.IngestaPromedio;
                // Only macronutrients have InfoMacro, so other nutrients get a null display text.
                _nut.IngestaActualText = i.InfoMacro?.IngestaActualText;
                EvaluacionIndividuoUtil.Cualitativo.ProcesarNutrienteC(_nut);
                res.Add(_nut);
            });
            return res;
        }

        public static class Cualitativo
        {
            public static List<NutrienteCualitativo> ProcesarNutrienteC(NutrienteCualitativo n)
            {
                // Children are built only once. A nutrient that already has children is returned
                // unchanged.
                if (n.Hijos.Count == 0)
                {
                    NutrienteCualitativo _h1 = new NutrienteCualitativo();
                    _h1.Copiar(n);
                    // The first child is labelled by precedence: EAR, then AI, then id 29 as
                    // acceptable intake. If none of these applies, the child is added with the
                    // name and type copied from the parent.
                    if (n.EAR > 0)
                    {
                        _h1.Nombre = "EAR";
                        _h1.Tipo = TipoNutEvaluacion.EAR;
                    }
                    else if (n.AI > 0)
                    {
                        _h1.Nombre = "AI";
                        _h1.Tipo = TipoNutEvaluacion.AI;
                    }
                    else if (n.IdNutriente == 29)
                    {
                        _h1.Nombre = "Ingesta Aceptable";
                        _h1.Tipo = TipoNutEvaluacion.IngestaAceptable;
                    }
                    n.Hijos.Add(_h1);
                    //UL
                    if (n.UL > 0)
                    {
                        NutrienteCualitativo _h2 = new NutrienteCualitativo();
                        _h2.Copiar(n);
                        _h2.Nombre = "UL";
                        _h2.Tipo = TipoNutEvaluacion.UL;
                        n.Hijos.Add(_h2);
                    }
                }
                return n.Hijos;
            }


        }

        public static double TruncarDouble(double _val)
        {
            // The value is truncated by going through decimal. A NaN or infinite z-score makes
            // Convert.ToDecimal throw.
            return (double)(MathUtil.Truncar(Convert.ToDecimal(_val)));
        }

        public static decimal Truncar(decimal _val)
        {
            return MathUtil.TruncarDecimal(_val);
        }


        internal static NutrienteEvaluacionIndividuo NewObj(NutrienteEvaluacionPadre _padre, decimal _valor, TipoNutEvaluacion _tipo)
        {
            return new NutrienteEvaluacionIndividuo()
            {
                IdNutriente = _padre.IdNutriente,
                Nutriente = _padre.Nutriente,
                ValorReferencia = _valor,
                Tipo = _tipo,
                IngestaPromedio = _padre.IngestaPromedio,
                DEIntra = _padre.DEIntra
            };
        }
    }
}
