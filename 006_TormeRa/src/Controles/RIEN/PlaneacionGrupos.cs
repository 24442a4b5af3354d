/*
 * Builds nutrient-planning data for a population group from recommendation rows, splitting the
 * group's age span into sub-ranges with ObtenerGruposMN and averaging each nutrient's values over
 * those sub-ranges per gender. Micronutrient results pair the averaged EAR and UL with the group's
 * usual-intake values, and the gender-less overloads blend men and women by the PesoHombres and
 * PesoMujeres percentages. Macronutrient results come from an energy estimate per sub-range, split
 * into protein, fat and carbohydrate ranges, then averaged, optionally blended, and paired with
 * the median usual intake. IMCObjetivo is read whenever energy is estimated, so set it before
 * calling GetEnergia.
 */
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using IxveLin.BD;
using TormeRa.Controles;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using IxveLin.Clases;
using OxyPlot.WindowsForms;
using IxveLin.Clases.RIEN;
using IxveLin.Antro;
using MPBll.RIEN;

namespace TormeRa.Controles.RIEN
{
    public class PlaneacionGrupos : FuncionesRIEN
    {

        /// <summary>
        /// Copied into each EnergiaRIEN built by GetEnergiaPorGenero, so a change only affects
        /// later GetEnergia calls.
        /// </summary>
        public decimal IMCObjetivo { get; set; }

        /// <summary>
        /// Blends both genders through getEAR, then keeps only nutrients found in at least one of
        /// the group's combined usual-intake dictionaries; a nutrient with a positive blended EAR
        /// but no intake values is dropped.
        /// </summary>
        public List<InformacionPG> ObtenerInformacion(GrupoRIEN grupo)
        {
            List<InformacionPG> res = new List<InformacionPG>();
            var earH = getEAR(grupo);

            foreach (var item in earH)
            {
                var lst1=GetIngestaUsual(item.Key, grupo.IngestaUsual);
                if (lst1.Count==0)
                {
                    continue;
                }
                
                res.Add(new InformacionPG(item.Key, item.Value.Nombre, lst1, item.Value.EAR, item.Value.UL,true));
            }

            return res;
        }

        /// <summary>
        /// Single-gender variant: EAR and UL are the unweighted sub-range averages for that gender,
        /// and intake values come from the matching men's or women's list instead of the combined
        /// one.
        /// </summary>
        public List<InformacionPG> ObtenerInformacion(GrupoRIEN grupo, Genero genero)
        {
            List<InformacionPG> res = new List<InformacionPG>();
            List<RangoGrupo> grupos = MPBll.RIEN.RIENUtil.ObtenerGruposMN(grupo.EdadMinima, grupo.EdadMaxima, grupo.TipoEdad);
            var earH = GetEARPorGenero(grupo, grupos, genero);

            foreach (var item in earH)
            {
                // Any gender other than Hombre reads the women's intake list.
                var lst_ingestaUsual_g = genero == Genero.Hombre ? grupo.IngestaUsualHombres : grupo.IngestaUsualMujeres;
                var lst1 = GetIngestaUsual(item.Key, lst_ingestaUsual_g);

                if (lst1.Count==0)
                {
                    continue;
                }

                res.Add(new InformacionPG(item.Key, item.Value.Nombre, lst1, item.Value.EAR, item.Value.UL,true));
            }

            return res;
        }


        /// <summary>
        /// Adds one value for each dictionary that has the nutrient id and skips the rest, so the
        /// list can be shorter than the number of dictionaries and is empty when none has the id.
        /// </summary>
        private List<double> GetIngestaUsual(int idNutriente, List<Dictionary<int, decimal>> iu)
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
        /// Merges the men's and women's averages into one weighted value per nutrient id, walking
        /// the union of ids from both genders.
        /// </summary>
        private Dictionary<int, infNut> getEAR(GrupoRIEN grupo)
        {
            Dictionary<int, infNut> res = new Dictionary<int, infNut>();
            var rows = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.RecomendacionesRIEN;
            List<RangoGrupo> grupos = MPBll.RIEN.RIENUtil.ObtenerGruposMN(grupo.EdadMinima, grupo.EdadMaxima, grupo.TipoEdad);
            var earH = GetEARPorGenero(grupo, grupos, Genero.Hombre);
            var earM = GetEARPorGenero(grupo, grupos, Genero.Mujer);
            var allKeys = earH.Select(s => s.Key).ToList();
            allKeys.AddRange(earM.Select(s => s.Key).ToList());
            var k = allKeys.Distinct().ToList();
            infNut val = null;
            // The weights are percentages turned into fractions with decimal arithmetic:
            // PesoHombres 60 and PesoMujeres 40 give 0.6 and 0.4, so a men's EAR of 10 and a
            // women's EAR of 8 combine to 6 + 3.2 = 9.2.
            decimal factorH = grupo.PesoHombres / 100;
            decimal factorM = grupo.PesoMujeres / 100;
          
            k.ForEach(i =>
            {
                var n = new infNut();
                if (earH.TryGetValue(i, out val))
                {
                    n.IdNutriente = val.IdNutriente;
                    n.Nombre = val.Nombre;
                    n.EAR = val.EAR * factorH;
                    n.UL = val.UL* factorH;
                }
                // A nutrient found for only one gender keeps just that gender's weighted share.
                // When both genders have it, this block overwrites IdNutriente and Nombre and adds
                // to the men's share.
                if (earM.TryGetValue(i, out val))
                {
                    n.IdNutriente = val.IdNutriente;
                    n.Nombre = val.Nombre;
                    n.EAR += val.EAR * factorM;
                    n.UL += val.UL * factorM;
                }

                // Nutrients whose blended EAR is zero or less are left out, which also drops a
                // nutrient present only for a gender weighted at 0 percent. The ids are distinct,
                // so Add cannot collide.
                if (n.EAR>0)
                {
                    res.Add(n.IdNutriente, n);
                }
                
            });

            return res;
        }

        /// <summary>
        /// Queries the recommendation rows once per age sub-range, groups them by nutrient id, and
        /// averages EAR and UL per id. For example, two sub-ranges with EAR 300 and 400 give 350.
        /// </summary>
        private Dictionary<int, infNut> GetEARPorGenero(GrupoRIEN grupo, List<RangoGrupo> grupos, Genero genero)
        {
            Dictionary<int, infNut> res = new Dictionary<int, infNut>();
            var rows = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.RecomendacionesRIEN;
            // The pregnancy and lactation flags are evaluated only for genders other than Hombre
            // and are always false for Hombre; both come from grupo.Mujeres.
            bool esGestante = genero != Genero.Hombre && MPBll.RIEN.RIENUtil.EsGestante(grupo.Mujeres.Gestacion, grupo.Mujeres.AdicionEnergiaGestante);
            bool esLactante = genero != Genero.Hombre && MPBll.RIEN.RIENUtil.EsLactante(grupo.Mujeres.PeriodoLactancia, grupo.Mujeres.EstadoNutricionalLactancia);
            Dictionary<int, List<infNut>> _dict = new Dictionary<int, List<infNut>>();
            List<infNut> tmp = null;

            grupos.ForEach(i =>
             {
                 rows.ObtenerDatos(genero.ToString(), grupo.TipoEdad, i.EdadMinima, i.EdadMinima, esGestante, esLactante).ForEach(j =>
                  {
                      // On a miss TryGetValue sets tmp to null, so the captured variable never
                      // carries over the list of the previous nutrient.
                      _dict.TryGetValue(j.IdNutriente, out tmp);
                      var ir = new infNut(j.IdNutriente, j.Nombre, j.EAR, j.UL);
                      if (tmp == null)
                      {
                          _dict.Add(j.IdNutriente, new List<infNut>() { ir });
                      }
                      else
                      {
                          tmp.Add(ir);
                      }
                  });
             });

            foreach (var item in _dict)
            {
                // The first row supplies the id and name, and only EAR and UL are averaged. Every
                // list has at least one entry because each list is created holding its first row.
                var g = item.Value[0];
                var i = new infNut(g.IdNutriente, g.Nombre, item.Value.Average(a => a.EAR), item.Value.Average(a => a.UL));
                res.Add(item.Key, i);
            }

            //Quitar macros
            if (res.ContainsKey(2))
            {
                res.Remove(2);
            }
            if (res.ContainsKey(5))
            {
                res.Remove(5);
            }
            if (res.ContainsKey(10))
            {
                res.Remove(10);
            }


            return res;
        }


        public List<MacroNut> ObtenerInformacionNoEAR(GrupoRIEN grupo)
        {

            List<MacroNut> res = new List<MacroNut>();
            List<RangoGrupo> grupos = MPBll.RIEN.RIENUtil.ObtenerGruposMN(grupo.EdadMinima, grupo.EdadMaxima, grupo.TipoEdad);
            var earH = GetNoEARPorGenero(grupo, grupos, Genero.Hombre);
            var earM = GetNoEARPorGenero(grupo, grupos, Genero.Hombre);
            var allKeys = new List<int>();
            decimal factorH = grupo.PesoHombres / 100;
            decimal factorM = grupo.PesoMujeres / 100;
            infNut val = new infNut();

            return res;
        }

        /// <summary>
        /// Uses the same grouping and averaging as GetEARPorGenero, but stores each row's
        /// ValorMinimo and ValorMaximo in the EAR and UL fields and removes no ids.
        /// </summary>
        private Dictionary<int, infNut> GetNoEARPorGenero(GrupoRIEN grupo, List<RangoGrupo> grupos, Genero genero)
        {
            Dictionary<int, infNut> res = new Dictionary<int, infNut>();
            var rows = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.RecomendacionesRIEN;
            bool esGestante = genero != Genero.Hombre && MPBll.RIEN.RIENUtil.EsGestante(grupo.Mujeres.Gestacion, grupo.Mujeres.AdicionEnergiaGestante);
            bool esLactante = genero != Genero.Hombre && MPBll.RIEN.RIENUtil.EsLactante(grupo.Mujeres.PeriodoLactancia, grupo.Mujeres.EstadoNutricionalLactancia);
            Dictionary<int, List<infNut>> _dict = new Dictionary<int, List<infNut>>();
            List<infNut> tmp = null;

            grupos.ForEach(i =>
            {
                rows.ObtenerDatos(genero.ToString(), grupo.TipoEdad, i.EdadMinima, i.EdadMinima, esGestante, esLactante).ForEach(j =>
                   {
                       _dict.TryGetValue(j.IdNutriente, out tmp);
                       var ir = new infNut(j.IdNutriente, j.Nombre, j.ValorMinimo, j.ValorMaximo);
                       if (tmp == null)
                       {
                           _dict.Add(j.IdNutriente, new List<infNut>() { ir });
                       }
                       else
                       {
                           tmp.Add(ir);
                       }
                   });
            });

            foreach (var item in _dict)
            {
                var g = item.Value[0];
                var i = new infNut(g.IdNutriente, g.Nombre, item.Value.Average(a => a.EAR), item.Value.Average(a => a.UL));
                res.Add(item.Key, i);
            }

            return res;
        }


        /// <summary>
        /// Returns Calorías, Proteínas, Grasas and Carbohidratos in that order for one gender,
        /// unweighted, with the AMDR text from GetStringAMDR filled in.
        /// </summary>
        public List<MacroNut> GetEnergia(GrupoRIEN grupo, Genero genero)
        {
            List<MacroNut> res = new List<MacroNut>();
            List<RangoGrupo> grupos = MPBll.RIEN.RIENUtil.ObtenerGruposMN(grupo.EdadMinima, grupo.EdadMaxima, grupo.TipoEdad);
            var d = GetEnergiaPorGenero(grupo, grupos, genero);

            var ingesta = genero == Genero.Hombre ? grupo.IngestaUsualHombres : grupo.IngestaUsualMujeres;
            res.Add(GetDataMacro(grupo, ingesta, d, enumMacroNutriente.Calorias));
            res.Add(GetDataMacro(grupo, ingesta, d, enumMacroNutriente.Proteinas));
            res.Add(GetDataMacro(grupo, ingesta, d, enumMacroNutriente.Grasas));
            res.Add(GetDataMacro(grupo, ingesta, d, enumMacroNutriente.Carbohidratos));
             
            return res;
        }

        /// <summary>
        /// Blends both genders' macronutrient ranges by the weight fractions, then pairs them with
        /// the group's combined usual intake. These results carry no AMDR text.
        /// </summary>
        public List<MacroNut> GetEnergia(GrupoRIEN grupo)
        {
            Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo> res = new Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo>();
            List<RangoGrupo> grupos = MPBll.RIEN.RIENUtil.ObtenerGruposMN(grupo.EdadMinima, grupo.EdadMaxima, grupo.TipoEdad);
            var earH = GetEnergiaPorGenero(grupo, grupos, Genero.Hombre);
            var earM = GetEnergiaPorGenero(grupo, grupos, Genero.Mujer);
            var allKeys = new List<enumMacroNutriente>();
            allKeys.Add(enumMacroNutriente.Proteinas);
            allKeys.Add(enumMacroNutriente.Grasas);
            allKeys.Add(enumMacroNutriente.Carbohidratos);
            allKeys.Add(enumMacroNutriente.Calorias);
            IxveLin.Clases.Objetivo val = new IxveLin.Clases.Objetivo();

            decimal factorH = grupo.PesoHombres / 100;
            decimal factorM = grupo.PesoMujeres / 100;

            // Each of the four keys is added exactly once, so res holds all four even when one
            // gender's dictionary lacks some of them; that gender then adds nothing to the blend.
            allKeys.ForEach(i =>
            {
                var n = new IxveLin.Clases.Objetivo();
                if (earH.TryGetValue(i, out val))
                {
                    n.Minimo = val.Minimo * factorH;
                    n.Maximo = val.Maximo * factorH;
                }
                if (earM.TryGetValue(i, out val))
                {
                    n.Minimo += val.Minimo * factorM;
                    n.Maximo += val.Maximo * factorM;
                }
                res.Add(i, n);
            });


            var lst_ingestaUsual_g = grupo.IngestaUsual;
            return new List<MacroNut>() { GetDataMacro(lst_ingestaUsual_g, res, enumMacroNutriente.Calorias), GetDataMacro(lst_ingestaUsual_g, res, enumMacroNutriente.Proteinas),
                GetDataMacro(lst_ingestaUsual_g, res, enumMacroNutriente.Grasas),GetDataMacro(lst_ingestaUsual_g, res, enumMacroNutriente.Carbohidratos),  };
        }

        /// <summary>
        /// Names the nutrient, takes the median of its usual-intake values, and copies the
        /// truncated minimum and the maximum of its target range. Fibra, Sodio and the default case
        /// leave Nutriente unassigned.
        /// </summary>
        private MacroNut GetDataMacro(List<Dictionary<int, decimal>> ingesta,Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo> d, enumMacroNutriente n)
        {
            var res = new MacroNut();

            switch (n)
            {
                case enumMacroNutriente.Proteinas:
                    res.Nutriente = "Proteínas";
                    break;
                case enumMacroNutriente.Grasas:
                    res.Nutriente = "Grasas";
                    break;
                case enumMacroNutriente.Carbohidratos:
                    res.Nutriente = "Carbohidratos";
                    break;

                case enumMacroNutriente.Calorias:
                    res.Nutriente = "Calorías";
                    break;

                case enumMacroNutriente.Fibra:
                    break;
                case enumMacroNutriente.Sodio:
                    break;
                default:
                    break;
            }
            res.IdNutriente =(int) n;
            // Every intake dictionary must contain the macronutrient's id, because the dictionary
            // indexer throws KeyNotFoundException for a missing key. The dictionary d must
            // likewise contain n.
            List<double> s = ingesta.Select(x => (double)x[(int)n]).ToList();
            res.IngestaActual = MPBll.RIEN.RIENUtil.GetMedian(s);
            var val = global::MathUtil.TruncarDecimal(d[n].Minimo);
            res.AMDR_Min = val;
            // GetAporteNutriente gives calorie entries only a Minimo, so the maximum reuses the
            // truncated minimum and the calorie target becomes a single point.
            res.AMDR_Max = n == enumMacroNutriente.Calorias ? val : d[n].Maximo;
            return res;
        }



        /// <summary>
        /// Same as the overload above plus the AMDR text for the group and nutrient; used by the
        /// single-gender GetEnergia.
        /// </summary>
        private MacroNut GetDataMacro(GrupoRIEN grupo, List<Dictionary<int, decimal>> ingesta, Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo> d, enumMacroNutriente n)
        {
            var res = new MacroNut();

            switch (n)
            {
                case enumMacroNutriente.Proteinas:
                    res.Nutriente = "Proteínas";
                    break;
                case enumMacroNutriente.Grasas:
                    res.Nutriente = "Grasas";
                    break;
                case enumMacroNutriente.Carbohidratos:
                    res.Nutriente = "Carbohidratos";
                    break;

                case enumMacroNutriente.Calorias:
                    res.Nutriente = "Calorías";
                    break;

                case enumMacroNutriente.Fibra:
                    break;
                case enumMacroNutriente.Sodio:
                    break;
                default:
                    break;
            }
            res.IdNutriente = (int)n;
            List<double> s = ingesta.Select(x => (double)x[(int)n]).ToList();
            res.IngestaActual = MPBll.RIEN.RIENUtil.GetMedian(s);
            var val = global::MathUtil.TruncarDecimal(d[n].Minimo);
            res.AMDR_Min = val;
            res.AMDR_Max = n == enumMacroNutriente.Calorias ? val : d[n].Maximo;
            res.AMDR =MPBll.RIEN.RIENUtil.GetStringAMDR(grupo, n);
            return res;
        }

        /// <summary>
        /// Estimates energy for each age sub-range from the gender's anthropometric data and
        /// IMCObjetivo, turns it into one range per macronutrient, and averages Minimo and Maximo
        /// across the sub-ranges.
        /// </summary>
        private Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo> GetEnergiaPorGenero(GrupoRIEN grupo, List<RangoGrupo> grupos, Genero genero)
        {
            Dictionary<enumMacroNutriente,IxveLin.Clases.Objetivo> res = new Dictionary<enumMacroNutriente, IxveLin.Clases.Objetivo>();

            var rows = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.RecomendacionesRIEN;
            bool esGestante = false;
            bool esLactante = false;
            var antro = genero == Genero.Hombre ? grupo.Hombres : grupo.Mujeres;
            Dictionary<enumMacroNutriente, List<IxveLin.Clases.Objetivo>> _dict = new Dictionary<enumMacroNutriente, List<IxveLin.Clases.Objetivo>>();

            EnergiaRIEN _energia = new EnergiaRIEN() { IMCObjetivo=IMCObjetivo };

            grupos.ForEach(i =>
            {

                decimal energiaKca = _energia.GetEnergia(i.EdadMinima, i.EdadMaxima, antro, rows, genero.ToString(), grupo.TipoEdad, 0, out esGestante, out esLactante, true);


                GetAporteNutriente( i , enumMacroNutriente.Proteinas, energiaKca, _dict);
                GetAporteNutriente(i, enumMacroNutriente.Grasas, energiaKca, _dict);
                GetAporteNutriente(i, enumMacroNutriente.Carbohidratos, energiaKca, _dict);
                GetAporteNutriente(i,  enumMacroNutriente.Calorias, energiaKca, _dict);
            });
              



            foreach (var item in _dict)
            {
                IxveLin.Clases.Objetivo nn = new IxveLin.Clases.Objetivo()
                {
                    Minimo = item.Value.Average(a => a.Minimo),
                    Maximo = item.Value.Average(a => a.Maximo),
                };
               
                res.Add(item.Key, nn);
            }
            return res;
        }

        /// <summary>
        /// Appends one range per call to the macronutrient's list in _dict and creates the list on
        /// first use, so after the loop each list has one entry per sub-range. Calories get the
        /// energy as Minimo only, while the other macros take the range GetAMDR computes from the
        /// sub-range and the energy.
        /// </summary>
        private void GetAporteNutriente(RangoGrupo g, enumMacroNutriente macroN, decimal energia, Dictionary<enumMacroNutriente, List<IxveLin.Clases.Objetivo>> _dict)
        {
            IxveLin.Clases.Objetivo n = new IxveLin.Clases.Objetivo();
            if (macroN==enumMacroNutriente.Calorias)
            {
                n.Minimo = energia;
            }
            else
            {
                n = MPBll.RIEN.RIENUtil.GetAMDR(g, macroN, energia);
            }
            List<IxveLin.Clases.Objetivo> tmp = null;

            if (_dict.TryGetValue(macroN, out tmp))
            {
                tmp.Add(n);
            }
            else
            {
                _dict.Add(macroN, new List<IxveLin.Clases.Objetivo>() { n });
            }
        }
    }
    
    /// <summary>
    /// Holds one nutrient's id, name and two averaged or weighted values. The non-EAR path stores a
    /// minimum and a maximum in the EAR and UL fields.
    /// </summary>
    public class infNut
    {
        public int IdNutriente { get; set; }

        public string Nombre { get; set; }

        public decimal EAR { get; set; }

        public decimal UL { get; set; }

        public infNut()
        {

        }

        /// <summary>
        /// Leaves UL at its default of 0.
        /// </summary>
        public infNut(int idNutriente, string nombre, decimal ear)
        {
            IdNutriente = idNutriente;
            Nombre = nombre;
            EAR = ear;
        }

        public infNut(int idNutriente, string nombre, decimal ear, decimal ul)
        {
            IdNutriente = idNutriente;
            Nombre = nombre;
            EAR = ear;
            UL = ul;
        }
    }
}
