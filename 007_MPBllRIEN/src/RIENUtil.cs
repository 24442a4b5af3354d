/*
 * Groups individual anthropometric records, each paired with a dictionary of nutrient id to intake
 * amount, into age ranges, and summarises every non-empty range per gender: head counts, integer
 * percentage shares, averaged age, weight and height, and the most frequent activity level.
 * ObtenerGrupos drives GetGrupoRIEN for each range; GetGrupoRIEN filters the records and calls
 * GetInfoPorGenero once per gender, which uses GetByFrecuency for the categorical fields. Static
 * helpers look up macronutrient AMDR percentage ranges by age, turn them into grams for a given
 * energy, and copy data between the anthropometric classes. Other helpers validate individuals and
 * subgroups into Spanish message text and pick the nutrient lists from the project configuration.
 * The class has no fields, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxveLin;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace MPBll.RIEN
{
    public class RIENUtil
    {
        /// <summary>
        /// Builds one GrupoRIEN per range, in the order of lstGrupos; ranges that match nobody
        /// produce null from GetGrupoRIEN and are left out, so the result can be shorter than
        /// lstGrupos or empty.
        /// </summary>
        public List<GrupoRIEN> ObtenerGrupos(List<RangoGrupo> lstGrupos, Dictionary<ValoracionAntro, Dictionary<int, decimal>> lstAntro)
        {
            List<GrupoRIEN> lst = new List<GrupoRIEN>();

            lstGrupos.ForEach(i =>
            {
                GrupoRIEN g = this.GetGrupoRIEN(i, lstAntro);

                if (g != null)
                {
                    lst.Add(g);
                }
            });

            return lst;
        }

        /// <summary>
        /// Returns null when no record falls in the range; otherwise the group carries copies of
        /// the range bounds and TipoEdad "a", whatever the TipoEdad of the range passed in.
        /// </summary>
        private GrupoRIEN GetGrupoRIEN(RangoGrupo grupo, Dictionary<ValoracionAntro, Dictionary<int, decimal>> lstAntro)
        {
            var _lst = new List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>>();

            foreach (var item in lstAntro)
            {
                // Age is matched in whole years only, both ends included: a person is in the
                // group when EdadMinima <= Años <= EdadMaxima.
                if (item.Key.Edad.Años >= grupo.EdadMinima && item.Key.Edad.Años <= grupo.EdadMaxima)
                {
                    _lst.Add(item);
                }
            }

            // When total is above zero, lstAntro has at least one entry, so the division into
            // PesoGrupo below cannot divide by zero.
            int total = _lst.Count;
            if (total == 0)
            {
                return null;
            }

            GrupoRIEN obj = new GrupoRIEN
            {
                EdadMinima = grupo.EdadMinima,
                EdadMaxima = grupo.EdadMaxima,
                TipoEdad = "a"
            };

            // Each call fills only the side of its own gender and returns early when that gender
            // is absent, so a group with only women keeps its Hombres fields and counts untouched;
            // records whose gender is neither value are counted in the group but in neither side.
            GetInfoPorGenero(obj, _lst, Genero.Hombre);
            GetInfoPorGenero(obj, _lst, Genero.Mujer);
            
            // IngestaUsual keeps the intake dictionaries of every matching record, including any
            // gender besides Hombre and Mujer, while the two lists below split them by gender.
            obj.IngestaUsual = _lst.Select(s => s.Value).ToList();
            obj.IngestaUsualHombres = _lst.Where(i => i.Key.Genero == Genero.Hombre).Select(s => s.Value).ToList();
            obj.IngestaUsualMujeres = _lst.Where(i => i.Key.Genero == Genero.Mujer).Select(s => s.Value).ToList();

            // Integer percentage of all records that fall in this range, truncated by integer
            // division: 3 of 8 records gives 300 / 8 = 37.
            obj.PesoGrupo = (total * 100) / lstAntro.Count;
            return obj;
        }

        /// <summary>
        /// Asignar la información antropométrica promedio por género
        /// </summary>
        private void GetInfoPorGenero(GrupoRIEN obj, List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> _lst, Genero genero)
        {
            // The share is taken against the group list _lst, not against all records: 2 women in
            // a group of 3 gives PesoMujeres = 200 / 3 = 66, and the early return keeps the
            // averages below from running on an empty list.
            List<KeyValuePair<ValoracionAntro, Dictionary<int, decimal>>> lst = _lst.Where(i => i.Key.Genero == genero).ToList();
            int total = lst.Count;
            if (total == 0)
                return;

            bool esMujer = genero == Genero.Mujer;

            int pesoMedio = (total * 100) / _lst.Count;
            if (esMujer)
            {
                obj.PesoMujeres = pesoMedio;
                obj.CantidadMujeres = total;
            }
            else
            {
                obj.PesoHombres = pesoMedio;
                obj.CantidadHombres = total;
            }
            
            // Convert.ToInt32 on the double average rounds to the nearest integer, with halves
            // going to the even number: ages 30 and 31 average 30.5 and give 30, while 31 and 32
            // give 32.
            int edad = Convert.ToInt32(lst.Average(i => i.Key.Edad.Años));
            decimal peso = MathUtil.TruncarDecimal(lst.Average(i => i.Key.Peso));
            decimal talla = MathUtil.TruncarDecimal(lst.Average(i => i.Key.Talla));

            // The list is never empty here because total is above zero, which GetByFrecuency
            // needs.
            ActividadFisica af = GetByFrecuency(lst.Select(s => s.Key.ActividadFisica).ToList());

            // Writes into the AntroGrupoRIEN object already held by the group, replacing its Edad
            // with a new one that carries years only.
            AntroGrupoRIEN obRIEN = esMujer ? obj.Mujeres : obj.Hombres;
            obRIEN.Edad = new Edad { Años = edad };
            obRIEN.ActividadFisica = af;
            obRIEN.Peso = peso;
            obRIEN.Talla = talla;
        }

        /// <summary>
        /// Returns null for an empty list; otherwise years, months and days are each averaged and
        /// rounded on their own, so the months are not carried into years, and the Genero of the
        /// result is left unset.
        /// </summary>
        public static ValoracionAntro GetAntroPromedio(List<ValoracionAntro> lst)
        {
            if (lst.Count == 0)
                return null;

            int edad = Convert.ToInt32(lst.Average(i => i.Edad.Años));
            int meses = Convert.ToInt32(lst.Average(i => i.Edad.Meses));
            int dias = Convert.ToInt32(lst.Average(i => i.Edad.Dias));

            Edad ed = new Edad { Años = edad, Meses = meses, Dias = dias };

            decimal peso = MathUtil.TruncarDecimal(lst.Average(i => i.Peso));
            decimal talla = MathUtil.TruncarDecimal(lst.Average(i => i.Talla));

            // The categorical fields cannot be averaged, so each takes the most frequent value
            // among the records.
            ActividadFisica af = GetByFrecuency(lst.Select(s => s.ActividadFisica).ToList());
            Gestacion g = GetByFrecuency(lst.Select(s => s.Gestacion).ToList());
            AdicionEnergiaGestante adic = GetByFrecuency(lst.Select(s => s.AdicionEnergiaGestante).ToList());
            PeriodoLactancia pl = GetByFrecuency(lst.Select(s => s.PeriodoLactancia).ToList());
            EstadoNutricionalLactancia en = GetByFrecuency(lst.Select(s => s.EstadoNutricionalLactancia).ToList());

            ValoracionAntro obj = new ValoracionAntro
            {
                Edad = ed,
                ActividadFisica = af,
                Peso = peso,
                Talla = talla,
                Gestacion = g,
                AdicionEnergiaGestante = adic,
                PeriodoLactancia = pl,
                EstadoNutricionalLactancia = en
            };

            return obj;
        }

        /// <summary>
        /// Returns the value that occurs most often, compared with the type's default equality.
        /// </summary>
        private static T GetByFrecuency<T>(List<T> lst)
        {
            // Groups come out in order of first appearance and OrderByDescending is a stable sort,
            // so ties go to the value seen first: for [A, B, B, A] both counts are 2 and A is
            // returned.
            var grupoOrdenado = from r in lst
                                let registro = r
                                group registro by registro into g
                                let count = g.Count()
                                orderby count descending
                                select new { Value = g, Count = count };

            // An empty list makes ToList()[0] throw, so every caller must pass at least one item.
            return grupoOrdenado.ToList()[0].Value.Key;
        }

        /// <summary>
        /// Returns the fixed age ranges of the requested unit that overlap the interval from
        /// edadMinima to edadMaxima; month ranges come back only when tipoEdad is "m".
        /// </summary>
        public static List<RangoGrupo> ObtenerGruposMN(int edadMinima, int edadMaxima, string tipoEdad = "a")
        {
            List<RangoGrupo> lst = new List<RangoGrupo>
            {
                new RangoGrupo{ EdadMinima = 0, EdadMaxima = 6, TipoEdad = "m" },
                new RangoGrupo{ EdadMinima = 7, EdadMaxima = 11, TipoEdad = "m" },
                new RangoGrupo{ EdadMinima = 1, EdadMaxima = 3, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 4, EdadMaxima = 8, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 9, EdadMaxima = 13, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 14, EdadMaxima = 18, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 19, EdadMaxima = 30, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 31, EdadMaxima = 50, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 51, EdadMaxima = 70, TipoEdad = "a" },
                new RangoGrupo{ EdadMinima = 71, EdadMaxima = 120, TipoEdad = "a" }
            };

            // Since every fixed range has EdadMinima no larger than EdadMaxima, the test reduces
            // to edadMinima <= range maximum and edadMaxima >= range minimum: for (10, 20, "a") it
            // returns 9-13, 14-18 and 19-30, and drops 4-8 and 31-50.
            return lst.Where
                (i => (edadMinima <= i.EdadMinima || edadMinima <= i.EdadMaxima)
                    && (edadMaxima >= i.EdadMinima || edadMaxima >= i.EdadMaxima)
                    && tipoEdad == i.TipoEdad)
                .ToList();
        }

        /// <summary>
        /// Returns 0 for an empty sequence; otherwise sorts the values and takes the middle one, or
        /// the mean of the two middle ones for an even count.
        /// </summary>
        public static decimal GetMedian(IEnumerable<double> numbers)
        {
            if (numbers.Count() == 0)
                return 0;

            int numberCount = numbers.Count();
            // For an even count halfIndex points at the upper middle element: [4, 1, 3, 2] sorts
            // to 1, 2, 3, 4, halfIndex is 2, and the median is (3 + 2) / 2 = 2.5 before
            // MathUtil.TruncarDecimal.
            int halfIndex = numbers.Count() / 2;
            var sortedNumbers = numbers.OrderBy(n => n);
            double median;

            if ((numberCount % 2) == 0)
                median = ((sortedNumbers.ElementAt(halfIndex) + sortedNumbers.ElementAt(halfIndex - 1)) / 2);
            else
                median = sortedNumbers.ElementAt(halfIndex);

            return MathUtil.TruncarDecimal(Convert.ToDecimal(median));
        }

        /// <summary>
        /// Returns the AMDR percentage range of a macronutrient as (minimum, maximum) for the
        /// group's age band, or (0, 0) when no band applies.
        /// </summary>
        public static KeyValuePair<int, int> GetAMDR(RangoGrupo g, enumMacroNutriente macroN)
        {
            KeyValuePair<int, int> GetValor(int min, int max)
            {
                return new KeyValuePair<int, int>(min, max);
            }

            // The band depends only on EdadMinima: 1-3, 4-18 and 19 or more; an EdadMinima of 0
            // matches none of them, so proteins and fats fall through to (0, 0), while
            // carbohydrates always get 50-65 whatever the age.
            bool c1 = g.EdadMinima >= 1 && g.EdadMinima <= 3,
                c2 = g.EdadMinima >= 4 && g.EdadMinima <= 18,
                c3 = g.EdadMinima >= 19;

            switch (macroN)
            {
                case enumMacroNutriente.Proteinas:
                    if (c1 || c2) return GetValor(10, 20);
                    else if (c3) return GetValor(14, 20);

                    break;
                case enumMacroNutriente.Grasas:
                    if (c1) return GetValor(30, 40);
                    if (c2) return GetValor(25, 35);
                    if (c3) return GetValor(20, 35);

                    break;
                case enumMacroNutriente.Carbohidratos:
                    return GetValor(50, 65);
            }

            // Reached for proteins or fats outside every band and for any other macronutrient
            // value, Calorias included.
            return new KeyValuePair<int, int>(0, 0);
        }
        /// <summary>
        /// Same age bands and percentages as the pair-returning overload, but each bound is turned
        /// into grams for the given energy through GetAporteMN.
        /// </summary>
        public static Objetivo GetAMDR(RangoGrupo g, enumMacroNutriente macroN, decimal energia)
        {
            // With energia 2000 and the 14-20 protein range, the minimum is 14 * 2000 / 100 / 4 =
            // 70 grams and the maximum is 100 grams.
            Objetivo GetValor(int min, int max)
            {
                decimal dMin = GetAporteMN(energia, min, macroN),
                        dMax = GetAporteMN(energia, max, macroN);

                Objetivo o = new Objetivo
                {
                    Minimo = dMin,
                    Maximo = dMax
                };

                return o;
            }

            bool c1 = g.EdadMinima >= 1 && g.EdadMinima <= 3,
                c2 = g.EdadMinima >= 4 && g.EdadMinima <= 18,
                c3 = g.EdadMinima >= 19;

            switch (macroN)
            {
                case enumMacroNutriente.Proteinas:
                    if (c1 || c2) return GetValor(10, 20);
                    else if (c3) return GetValor(14, 20);

                    break;
                case enumMacroNutriente.Grasas:
                    if (c1) return GetValor(30, 40);
                    if (c2) return GetValor(25, 35);
                    if (c3) return GetValor(20, 35);

                    break;
                case enumMacroNutriente.Carbohidratos:
                    return GetValor(50, 65);
            }
            
            // The fallback still goes through GetAporteMN, so it yields an Objetivo of 0 to 0
            // rather than null.
            return GetValor(0, 0);
        }

        /// <summary>
        /// Text form of the same AMDR table as "min-max", for example "20-35" for fats at
        /// EdadMinima 19 or more, and "0-0" when no band applies.
        /// </summary>
        public static string GetStringAMDR(RangoGrupo g, enumMacroNutriente macroN)
        {
            string GetValor(int min, int max)
            {
                return string.Format("{0}-{1}", min, max);
            }

            bool c1 = g.EdadMinima >= 1 && g.EdadMinima <= 3,
                c2 = g.EdadMinima >= 4 && g.EdadMinima <= 18,
                c3 = g.EdadMinima >= 19;

            switch (macroN)
            {
                case enumMacroNutriente.Proteinas:
                    if (c1 || c2) return GetValor(10, 20);
                    else if (c3) return GetValor(14, 20);

                    break;
                case enumMacroNutriente.Grasas:
                    if (c1) return GetValor(30, 40);
                    if (c2) return GetValor(25, 35);
                    if (c3) return GetValor(20, 35);

                    break;
                case enumMacroNutriente.Carbohidratos:
                    return GetValor(50, 65);
            }

            return GetValor(0, 0);
        }

        /// <summary>
        /// Sets the AMDR text on the first recommendation of proteins, fats and carbohydrates found
        /// in rec; a macronutrient missing from the list is skipped, and calories are never given
        /// an AMDR.
        /// </summary>
        public static void GetStringAMDR(GrupoRIEN g, List<RecomendacionRIEN> rec)
        {
            void GetAmdr(enumMacroNutriente nut)
            {
                var f = rec.FirstOrDefault(i => i.IdNutriente == (int)nut);

                if (f == null)
                    return;

                f.AMDR = GetStringAMDR((RangoGrupo)g, nut);
            }

            GetAmdr(enumMacroNutriente.Proteinas);
            GetAmdr(enumMacroNutriente.Grasas);
            GetAmdr(enumMacroNutriente.Carbohidratos);
        }

        /// <summary>
        /// Converts a percentage of energia into grams, dividing by 9 for fats and by 4 for every
        /// other macronutrient, and passes the result to MathUtil.Truncar with 3 places: 20% of
        /// 2000 as fat is 400 / 9 = 44.44….
        /// </summary>
        public static decimal GetAporteMN(decimal energia, decimal porcentaje, enumMacroNutriente n)
        {
            int e = n == enumMacroNutriente.Grasas ? 9 : 4;
            return MathUtil.Truncar(((porcentaje * energia) / 100) / e, 3);
        }

        /// <summary>
        /// True when either enum holds an underlying value above zero; EsLactante below applies the
        /// same rule to the lactation pair.
        /// </summary>
        public static bool EsGestante(Gestacion gestacion, AdicionEnergiaGestante adicion)
        {
            return (int)gestacion > 0 || (int)adicion > 0;
        }

        public static bool EsLactante(PeriodoLactancia periodo, EstadoNutricionalLactancia estado)
        {
            return (int)periodo > 0 || (int)estado > 0;
        }

        /// <summary>
        /// The nested Edad initializer assigns into the Edad instance that the constructor already
        /// created, so it relies on that instance not being null.
        /// </summary>
        public static ValoracionAntro ToAntropometria(AntroGrupoRIEN a)
        {
            ValoracionAntro val = new ValoracionAntro()
            {
                Genero = a.Genero,
                ActividadFisica = a.ActividadFisica,
                Peso = a.Peso,
                Talla = a.Talla,
                AlimentacionBebe = a.AlimentacionBebe,
                Edad =
                {
                    Años = a.Edad.Años,
                    Meses = a.Edad.Meses,
                    Dias = a.Edad.Dias
                }
            };

            return val;
        }

        public static AntroGrupoRIEN ToAntroGrupoRIEN(ValoracionAntro a)
        {
            AntroGrupoRIEN val = new AntroGrupoRIEN()
            {
                Genero = a.Genero,
                ActividadFisica = a.ActividadFisica,
                Peso = a.Peso,
                Talla = a.Talla,
                AlimentacionBebe = a.AlimentacionBebe,
                Edad =
                {
                    Años = a.Edad.Años,
                    Meses = a.Edad.Meses,
                    Dias = a.Edad.Dias
                }
            };

            return val;
        }

        /// <summary>
        /// Starts from the common copy made by ToAntropometria and then adds the pregnancy and
        /// lactation fields that only the women's class carries.
        /// </summary>
        public static ValoracionAntro MToAntropometria(AntroGrupoRIEN_Mujer a)
        {
            ValoracionAntro val = ToAntropometria(a);

            val.Gestacion = a.Gestacion;
            val.AdicionEnergiaGestante = a.AdicionEnergiaGestante;
            val.PeriodoLactancia = a.PeriodoLactancia;
            val.EstadoNutricionalLactancia = a.EstadoNutricionalLactancia;
            val.Edad.Años = a.Edad.Años;
            val.Edad.Meses = a.Edad.Meses;
            val.Edad.Dias = a.Edad.Dias;

            return val;
        }

        /// <summary>
        /// Field-by-field copy into a new women's object, including the pregnancy and lactation
        /// fields, with Edad again filled in place.
        /// </summary>
        public static AntroGrupoRIEN_Mujer ToAntroGrupoRIEN_Mujer(ValoracionAntro a)
        {
            AntroGrupoRIEN_Mujer val = new AntroGrupoRIEN_Mujer()
            {
                Genero = a.Genero,
                ActividadFisica = a.ActividadFisica,
                Peso = a.Peso,
                Talla = a.Talla,
                AlimentacionBebe = a.AlimentacionBebe,
                Edad =
                {
                    Años = a.Edad.Años,
                    Meses = a.Edad.Meses,
                    Dias = a.Edad.Dias
                },
                Gestacion = a.Gestacion,
                AdicionEnergiaGestante = a.AdicionEnergiaGestante,
                PeriodoLactancia = a.PeriodoLactancia,
                EstadoNutricionalLactancia = a.EstadoNutricionalLactancia
            };

            return val;
        }
        /// <summary>
        /// Removes every recommendation whose minimum and maximum are both 0, then moves the
        /// macronutrients to the front; a null list is ignored.
        /// </summary>
        public static void AjustarDatos(List<RecomendacionRIEN> data)
        {
            if (data == null)
                return;

            // The matches are gathered first and removed afterwards, since removing items inside
            // List.ForEach would break the iteration with an exception.
            List<RecomendacionRIEN> delete = new List<RecomendacionRIEN>();
            data.ForEach(i =>
            {
                if (i.ValorMinimo == 0 && i.ValorMaximo == 0)
                {
                    delete.Add(i);
                }
            });

            delete.ForEach(i =>
            {
                data.Remove(i);
            });

            ReOrderMacroNutrientes(data);
        }

        /// <summary>
        /// Moves the first recommendation found for each macronutrient to the front and labels the
        /// minimum reference of each one other than calories.
        /// </summary>
        public static void ReOrderMacroNutrientes(List<RecomendacionRIEN> data)
        {
            void ReOrder(enumMacroNutriente n)
            {
                var obj = data.FirstOrDefault(i => i.IdNutriente == (int)n);
                if (obj == null)
                    return;

                if (n != enumMacroNutriente.Calorias)
                    obj.ValorReferenciaMinimo = "AMDR límite inferior";

                // Every move inserts at index 0, so the last call ends up first: the final order
                // is calories, proteins, fats, carbohydrates, followed by the remaining items in
                // their previous order.
                data.Remove(obj);
                data.Insert(0, obj);
            }

            if (data == null)
                return;

            ReOrder(enumMacroNutriente.Carbohidratos);
            ReOrder(enumMacroNutriente.Grasas);
            ReOrder(enumMacroNutriente.Proteinas);
            ReOrder(enumMacroNutriente.Calorias);
        }

        /// <summary>
        /// Maps the two lactation periods to one-letter codes; any other value, NoAplica included,
        /// gives an empty string, and GetEstadoNutricional below does the same for the nutritional
        /// state.
        /// </summary>
        public static string GetPeriodoLactancia(PeriodoLactancia pl)
        {
            switch (pl)
            {
                case PeriodoLactancia.Semestre1: return "E";
                case PeriodoLactancia.Semestre2: return "C";
            }

            return "";
        }

        public static string GetEstadoNutricional(EstadoNutricionalLactancia en)
        {
            switch (en)
            {
                case EstadoNutricionalLactancia.Opcion1: return "S";
                case EstadoNutricionalLactancia.Opcion2: return "N";
            }

            return "";
        }

        /// <summary>
        /// Collapses the six activity levels into three classes, 1, 2 and 3; any other value gives
        /// 0, which ValidarAntro treats as no activity level selected.
        /// </summary>
        public static int GetAF(ActividadFisica af)
        {
            switch (af)
            {
                case ActividadFisica.Ligera_1_4: return 1;
                case ActividadFisica.Ligera_1_6: return 1;
                case ActividadFisica.Moderada_1_75: return 2;
                case ActividadFisica.Moderada_1_9: return 2;
                case ActividadFisica.Vigorosa_2_05: return 3;
                case ActividadFisica.Vigorosa_2_2: return 3;
            }

            return 0;
        }

        /// <summary>
        /// Returns the decimal multiplier for each of the six activity levels and 0 for any other
        /// value.
        /// </summary>
        public static decimal GetFactorAF(ActividadFisica af)
        {
            switch (af)
            {
                case ActividadFisica.Ligera_1_4: return 1.45m;
                case ActividadFisica.Ligera_1_6: return 1.6m;
                case ActividadFisica.Moderada_1_75: return 1.75m;
                case ActividadFisica.Moderada_1_9: return 1.9m;
                case ActividadFisica.Vigorosa_2_05: return 2.05m;
                case ActividadFisica.Vigorosa_2_2: return 2.2m;
            }
            return 0;
        }

        /// <summary>
        /// Returns years when they are not zero and months otherwise; paired with GetTipoEdad, 2
        /// years 3 months gives 2 and "a", while 0 years 8 months gives 8 and "m".
        /// </summary>
        public static int GetEdad(Edad _edad)
        {
            if (_edad.Años != 0)
                return _edad.Años;
            else
                return _edad.Meses;
        }

        public static string GetTipoEdad(Edad _edad)
        {
            if (_edad.Años != 0)
                return "a";
            else
                return "m";
        }

        /// <summary>
        /// Reports each missing or inconsistent field through Print as a message plus the gender
        /// label, and returns false only when Edad is null or when a record under 18 years has no
        /// activity level; in every other case it returns true, even after printing messages.
        /// </summary>
        private static bool ValidarAntro(ValoracionAntro obj, decimal pesoGrupo, string generoAntro, Action<string, string> Print)
        {
            // A pesoGrupo of 0 skips every check and counts as valid.
            if (pesoGrupo == 0)
            {
                return true;
            }

            int tipo = (int)obj.AlimentacionBebe;
            int af = GetAF(obj.ActividadFisica);

            // A null Edad returns false without printing any message.
            if (obj.Edad == null)
                return false;

            int ed = GetEdad(obj.Edad);
            string te = GetTipoEdad(obj.Edad);
            // An all-zero age always has Años 0 and so takes the month branch, where the weight
            // and feeding checks are skipped for it.
            bool edNR = obj.Edad.Años == 0 && obj.Edad.Meses == 0 && obj.Edad.Dias == 0;
            if (edNR) Print("En el campo 'Edad' se debe asignar un valor.", "");
            if (obj.Genero == Genero.Hombre || obj.Genero == Genero.Mujer)
            { }
            else Print("En el campo 'Género' se debe asignar un valor.", "");

            if(te == "m")
            {
                if (!edNR)
                {
                    if (obj.Peso == 0)
                        Print("El valor del campo 'Peso (kg)' debe ser mayor a 0.", generoAntro);
                    if (tipo == 0)
                        Print("Debe seleccionar un valor en el campo 'Tipo de alimentación'.", generoAntro);
                }
            }
            else
            {
                // Under 18 years only the activity level is checked, and a missing one returns
                // before the pregnancy and lactation checks run.
                if (ed < 18)
                {
                    if (af == 0)
                    {
                        Print("Debe seleccionar un valor en el campo 'Nivel actividad'.", generoAntro);
                        return false;
                    }
                }
                else
                {
                    if (obj.Peso == 0)
                        Print("El valor del campo 'Peso (kg)' debe ser mayor a 0.", generoAntro);
                    if (obj.Talla == 0)
                        Print("El valor del campo 'Talla (m)' debe ser mayor a 0.", generoAntro);
                    if (af == 0)
                        Print("Debe seleccionar un valor en el campo 'Actividad física'.", generoAntro);
                }
            }

            // These checks run for either gender: a man with pregnancy or lactation data gets the
            // not-applicable message plus any messages about incomplete fields.
            bool esGestante = EsGestante(obj.Gestacion, obj.AdicionEnergiaGestante);
            bool esLactante = EsLactante(obj.PeriodoLactancia, obj.EstadoNutricionalLactancia);
            if (obj.Genero == Genero.Hombre && (esGestante || esLactante))
                Print("Los campos de Mujer-Gestación y Mujer-Lactancia no aplican para el género 'Hombre'.", generoAntro);

            if (esGestante)
            {
                if (obj.AdicionEnergiaGestante == AdicionEnergiaGestante.NoAplica)
                    Print("Debe seleccionar un valor en el campo 'Adición de energía' (Mujer-Gestación).", generoAntro);
                if (obj.Gestacion == Gestacion.NoAplica)
                    Print("Debe seleccionar un valor en el campo 'Trimestre' (Mujer-Gestación).", generoAntro);
            }

            if (esLactante)
            {
                if (obj.PeriodoLactancia == PeriodoLactancia.NoAplica)
                    Print("Debe seleccionar un valor en el campo 'Periodo' (Mujer-Lactancia).", generoAntro);
                if (obj.EstadoNutricionalLactancia == EstadoNutricionalLactancia.NoAplica)
                    Print("Debe seleccionar un valor en el campo 'Estado nutricional' (Mujer-Lactancia).", generoAntro);
            }

            return true;
        }

        /// <summary>
        /// Always validates, since pesoGrupo is 100, and judges the record by the collected text
        /// rather than by the bool ValidarAntro returns, so it is valid exactly when no message was
        /// printed; a null Edad prints nothing and so counts as valid here.
        /// </summary>
        public static KeyValuePair<bool, string> ValidarIndividuo(ValoracionAntro individuo)
        {
            var MsgError = new StringBuilder();

            // Each message becomes its own line, "- text" or "- text (gender)" when a gender label
            // is given.
            ValidarAntro(individuo, 100, "", (text, generoAntro) =>
            {
                string m = generoAntro == "" ? "- " + text : "- " + text + " (" + generoAntro + ")";
                MsgError.AppendLine(m);
            });

            string msg = MsgError.ToString();
            return new KeyValuePair<bool, string>(msg.Length == 0, msg);
        }

        /// <summary>
        /// Averages two ages part by part; years and months are divided as integers before Convert,
        /// so 3 and 4 years give 3.
        /// </summary>
        public static Edad GetPromedioEdad(Edad e1, Edad e2)
        {
            Edad e = new Edad()
            {
                Años = Convert.ToInt32((e1.Años + e2.Años) / 2),
                Meses = Convert.ToInt32((e1.Meses + e2.Meses) / 2),
                Dias = Convert.ToInt32((e1.Dias + e2.Dias) / 2)
            };

            return e;
        }

        /// <summary>
        /// Collects the intake of one nutrient from every dictionary that contains it; dictionaries
        /// without that id are skipped, so the list can be shorter than iu, and it is empty when
        /// none has it.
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
        /// Equals val / total, with 0 when total is 0: total 8 and val 2 give 200 / 8 = 25, then
        /// 0.25.
        /// </summary>
        public static decimal GetFactor(int total, decimal val)
        {
            if (total == 0)
                return 0;

            return ((val * 100) / total) / 100;
        }

        /// <summary>
        /// Case-insensitive parse into an enum, returning null on failure; Enum.TryParse also
        /// accepts numeric strings, even ones that match no named member.
        /// </summary>
        public static T? ParseEnum<T>(string value) where T : struct
        {
            T tReturn;

            if (Enum.TryParse(value, true, out tReturn))
                return tReturn;

            return null;
        }

        /// <summary>
        /// Copies the age, activity, weight, height, pregnancy and lactation values into the
        /// existing obj, including its existing Edad; Genero and AlimentacionBebe are not copied,
        /// and a null origen leaves obj unchanged.
        /// </summary>
        public static void AntropometriaCopiar(ValoracionAntro origen, Antropometria2 obj)
        {
            if (origen == null)
                return;

            obj.Edad.Años = origen.Edad.Años;
            obj.Edad.Meses = origen.Edad.Meses;
            obj.Edad.Dias = origen.Edad.Dias;
            obj.ActividadFisica = origen.ActividadFisica;
            obj.Peso = origen.Peso;
            obj.Talla = origen.Talla;
            obj.Gestacion = origen.Gestacion;
            obj.AdicionEnergiaGestante = origen.AdicionEnergiaGestante;
            obj.PeriodoLactancia = origen.PeriodoLactancia;
            obj.EstadoNutricionalLactancia = origen.EstadoNutricionalLactancia;
        }

        /// <summary>
        /// Returns the project's nutrients, in project order, that appear in NutrientesRIEN, with
        /// the four macronutrients removed.
        /// </summary>
        public static LNutrientes ObtenerNutrientesProyecto()
        {
            LNutrientes lst = new LNutrientes();

            // The removals below act on this new list, so the project configuration itself is not
            // changed.
            List<CNutriente> lstNutrientes = IxveLin.AnalisisQuimico.Configuracion.Proyecto.Nutrientes.Select(n => n).ToList();

            void Quitar(enumMacroNutriente _e)
            {
                CNutriente nutriente = lstNutrientes.FirstOrDefault(i => i.Id == (int)_e);
                if (nutriente != null)
                {
                    lstNutrientes.Remove(nutriente);
                }
            }

            Quitar(enumMacroNutriente.Calorias);
            Quitar(enumMacroNutriente.Proteinas);
            Quitar(enumMacroNutriente.Grasas);
            Quitar(enumMacroNutriente.Carbohidratos);

            List<int> nRIEN = NutrientesRIEN();

            lstNutrientes.ForEach(i =>
            {
                List<int> nR = nRIEN.Where(j => j == i.Id).ToList();

                if (nR.Count > 0)
                {
                    lst.Add(i);
                }
            });

            return lst;
        }

        /// <summary>
        /// Splits the nutrients from ObtenerNutrientesProyecto on the no-EAR list: true keeps those
        /// not on it, false keeps only those on it.
        /// </summary>
        public static LNutrientes ObtenerNutrientesProyectoCorteEAR(bool conEAR)
        {
            LNutrientes res = new LNutrientes();
            List<int> noEAR = NutrientesRIENNoEAR();

            var lst = ObtenerNutrientesProyecto();
            lst.ForEach(i =>
            {
                // This local holds the matches in the no-EAR list, so an empty result means the
                // nutrient does have an EAR.
                List<int> conEar = noEAR.Where(j => j == i.Id).ToList();
                if (conEAR)
                {
                    if (conEar.Count == 0)
                        res.Add(i);
                }
                else
                {
                    if (conEar.Count > 0)
                        res.Add(i);
                }
            });

            return res;
        }

        /// <summary>
        /// Clears the dictionary and refills it with one empty recommendation per project nutrient,
        /// keyed by id; Dictionary.Add throws if the same id appears twice.
        /// </summary>
        public static void DefinirNutrientes(Dictionary<int, RecomendacionRIEN> _lst)
        {
            _lst.Clear();

            var lst = ObtenerNutrientesProyecto();

            lst.ForEach(i =>
            {
                _lst.Add(i.Id, new RecomendacionRIEN { IdNutriente = i.Id, Nombre = i.Nombre });
            });

        }
        /// <summary>
        /// When working with data, the no-EAR nutrients go into RecomendacionesNoEAR and the
        /// nutrients with an EAR into InformacionPG; otherwise the whole list goes into
        /// Recomendaciones, and both branches clear their targets first.
        /// </summary>
        public static void DefinirNutrientes(InfoMicro micro, bool esTrabajoConDatos)
        {
            void SetNutSinEar(Dictionary<int, RecomendacionRIEN> _lst)
            {
                _lst.Clear();
                var lstNutrientes = ObtenerNutrientesProyectoCorteEAR(false);
                lstNutrientes.ForEach(i =>
                {
                    _lst.Add(i.Id, new RecomendacionRIEN { IdNutriente = i.Id, Nombre = i.Nombre });
                });
            }

            void SetNutConEar(List<InformacionPG> _lst)
            {
                _lst.Clear();
                var lstNutrientes = ObtenerNutrientesProyectoCorteEAR(true);
                lstNutrientes.ForEach(i =>
                {
                    _lst.Add(new InformacionPG { IdNutriente = i.Id, Nutriente = i.Nombre });
                });
            }

            if (esTrabajoConDatos)
            {
                SetNutSinEar(micro.RecomendacionesNoEAR);
                SetNutConEar(micro.InformacionPG);
            }
            else
            {
                DefinirNutrientes(micro.Recomendaciones);
            }
        }

        /// <summary>
        /// Fixed nutrient ids handled by this module; ObtenerNutrientesProyecto keeps only project
        /// nutrients whose id is listed here.
        /// </summary>
        public static List<int> NutrientesRIEN()
        {
            var nRIEN = new List<int>
            {
                2, 76, 72, 73, 77, 71, 75, 63, 79, 70,
                5, 46, 92, 7, 91, 8, 6, 10, 11, 0,
                25, 27, 29, 31, 32, 33, 34, 35, 36, 53,
                38, 39, 13, 14, 19, 16, 17, 15, 22, 20,
                24, 21, 61
            };

            return nRIEN;
        }

        /// <summary>
        /// Each id here also appears in NutrientesRIEN, so the two cases of
        /// ObtenerNutrientesProyectoCorteEAR split that set.
        /// </summary>
        public static List<int> NutrientesRIENNoEAR()
        {
            var nRIEN = new List<int>
            {
                61, 16, 17, 39, 29, 31, 11, 0
            };

            return nRIEN;
        }

        /// <summary>
        /// Runs the three subgroup checks in order; when no subgroup is selected only that message
        /// is returned, otherwise the quantity and anthropometry messages are joined with a
        /// newline, and the result is valid only when both are empty.
        /// </summary>
        public static KeyValuePair<bool, string> ValidarGrupoGlobal(GrupoGlobal gg)
        {
            string msg = "";
            var res = ValidarSeleccionSubgrupos(gg);

            if (!res.Key)
                return res;

            // The quantity check looks at active subgroups with zero people and the anthropometry
            // check at active subgroups with people, so each active subgroup is judged by exactly
            // one of them.
            res = ValidarCantidadSubgrupos(gg);

            if (!res.Key)
                msg = res.Value;

            res = ValidarDatosAntro(gg);

            if (!res.Key)
            {
                msg += msg.Length > 0 ? "\n" : "";
                msg += res.Value;
            }

            if (msg.Length > 0)
                return new KeyValuePair<bool, string>(false, msg);

            return new KeyValuePair<bool, string>(true, "");
        }

        /// <summary>
        /// Valid when at least one subgroup is marked Activo.
        /// </summary>
        public static KeyValuePair<bool, string> ValidarSeleccionSubgrupos(GrupoGlobal gg)
        {
            var activos = gg.Subgrupos.FirstOrDefault(i => i.Activo);

            if (activos == null)
                return new KeyValuePair<bool, string>(false, "Se debe seleccionar por lo menos un subgrupo");

            return new KeyValuePair<bool, string>(true, "");
        }
        
        /// <summary>
        /// Lists by name every active subgroup whose men and women counts add up to zero, under a
        /// heading that names macronutrients or micronutrients according to EsMacro.
        /// </summary>
        public static KeyValuePair<bool, string> ValidarCantidadSubgrupos(GrupoGlobal gg)
        {
            var subgrupos = gg.Subgrupos.Where(i => i.Activo && (i.CantidadHombres + i.CantidadMujeres == 0)).ToList();

            if(subgrupos.Count == 0)
                return new KeyValuePair<bool, string>(true, "");

            var sb = new StringBuilder();
            string t = gg.EsMacro ? "Macronutrientes" : "Micronutrientes";
            sb.AppendLine("Se debe indicar la cantidad de Hombres y/o Mujeres (" + t + ") en los subgrupos:");

            subgrupos.ForEach(i =>
            {
                sb.AppendLine("- " + i.Nombre);
            });

            return new KeyValuePair<bool, string>(false, sb.ToString());
        }

        /// <summary>
        /// Runs ValidarIndividuo on the man and the woman of each active subgroup only when the
        /// matching count is above zero, and lists the subgroup and gender that failed; the
        /// individual messages are not included.
        /// </summary>
        public static KeyValuePair<bool, string> ValidarDatosAntro(GrupoGlobal gg)
        {
            var subgrupos = gg.Subgrupos.Where(i => i.Activo && (i.CantidadHombres + i.CantidadMujeres > 0)).ToList();
            bool error = false;
            var sb = new StringBuilder();
            string t = gg.EsMacro ? "Macronutrientes" : "Micronutrientes";
            sb.AppendLine("Se debe ingresar toda la información antropométrica solicitada (" + t + ") en:");

            subgrupos.ForEach(i =>
            {
                if (i.CantidadHombres > 0)
                {
                    var val = ValidarIndividuo(i.Hombre);
                    if (!val.Key)
                    {
                        sb.AppendLine("- " + i.Nombre + " (Hombre)");
                        error = true;
                    }
                }

                if (i.CantidadMujeres > 0)
                {
                    var val = ValidarIndividuo(i.Mujer);
                    if (!val.Key)
                    {
                        sb.AppendLine("- " + i.Nombre + " (Mujer)");
                        error = true;
                    }
                }
            });

            if (!error)
                return new KeyValuePair<bool, string>(true, "");

            return new KeyValuePair<bool, string>(false, sb.ToString());
        }

        /// <summary>
        /// Maps the target BMI option to its decimal value, and any other value falls back to 21.
        /// </summary>
        public static decimal IMCObjetivoToDecimal(EnumIMCObjetivo icmObjetivo)
        {
            switch (icmObjetivo)
            {
                case EnumIMCObjetivo.IMC_18_5: return 18.5m;
                case EnumIMCObjetivo.IMC_21: return 21m;
                case EnumIMCObjetivo.IMC_24_9: return 24.9m;
                default: return 21m;
            }
        }
    }
}
