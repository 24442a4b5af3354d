/*
 * Builds and keeps in sync the age subgroups of a GrupoGlobal. Subgroup ranges come from
 * EnergiaBll.ObtenerGrupos when the group is macro, and from RIENUtil.ObtenerGruposMN otherwise,
 * both called with the group's age bounds and age type. The text "Subgrupo {min} - {max}" serves
 * as the key that links a subgroup to its range. GetSubgrupos changes the group it is given in
 * place, and for non-macro groups it then resets every nutrient recommendation dictionary.
 */
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using IxveLin.ItemArbol;
using System.Collections.Generic;
using System.Linq;

namespace MPBll.RIEN
{
    public static class GrupoGlobalBll
    {
        #region Test

        /// <summary>
        /// Sample group aged 10 to 30 years. Unlike NewSubgrupo, this path always builds subgroup
        /// ages in years and ignores the range's TipoEdad.
        /// </summary>
        public static GrupoGlobal GetTestData(bool esMacro = false)
        {
            var g = new GrupoGlobal(esMacro)
            {
                EdadMinima = new Edad() { Años = 10 },
                EdadMaxima = new Edad() { Años = 30 }
            };

            if (esMacro)
            {
                var lst = EnergiaBll.ObtenerGrupos(g.EdadMinima.EdadAM, g.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(g.EdadMinima));
                g.Subgrupos = CrearSubgrupos(lst);
            }
            else
            {
                var lst = RIENUtil.ObtenerGruposMN(g.EdadMinima.EdadAM, g.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(g.EdadMinima));
                g.Subgrupos = CrearSubgrupos(lst);
            }

            return g;

            // Local function that captures g and esMacro, so each subgroup is linked to the sample
            // group.
            List<GrupoEtario2> CrearSubgrupos(List<RangoGrupo> rangos)
            {
                var subgrupos = new List<GrupoEtario2>();
                rangos.ForEach(i =>
                {
                    var sg = new GrupoEtario2(g, esMacro)
                    {
                        Nombre = string.Format("Subgrupo {0} - {1}", i.EdadMinima, i.EdadMaxima),
                        EdadMinima = new Edad() { Años = i.EdadMinima },
                        EdadMaxima = new Edad() { Años = i.EdadMaxima },
                    };
                    // Both anthropometry entries, at indices 0 and 1, take the subgroup's minimum
                    // age. The GrupoEtario2 constructor must therefore create at least two
                    // entries.
                    sg.Antropometrias2[0].Edad.Copiar(sg.EdadMinima);
                    sg.Antropometrias2[1].Edad.Copiar(sg.EdadMinima);
                    subgrupos.Add(sg);
                });
                return subgrupos;
            }
        }

        #endregion Test

        /// <summary>
        /// A TipoEdad of "m" means months, and any other value means years. For example, range 6–11
        /// with "m" gives Meses 6 and 11, yet the name is "Subgrupo 6 - 11" with no unit.
        /// </summary>
        public static GrupoEtario2 NewSubgrupo(RangoGrupo i, GrupoGlobal g, bool esMacro)
        {
            var nGrupo = new GrupoEtario2(g, esMacro)
            {
                Nombre = string.Format("Subgrupo {0} - {1}", i.EdadMinima, i.EdadMaxima),
                EdadMinima = i.TipoEdad == "m" ? new Edad() { Meses = i.EdadMinima } : new Edad() { Años = i.EdadMinima },
                EdadMaxima = i.TipoEdad == "m" ? new Edad() { Meses = i.EdadMaxima } : new Edad() { Años = i.EdadMaxima },
            };
            nGrupo.Antropometrias2[0].Edad.Copiar(nGrupo.EdadMinima);
            nGrupo.Antropometrias2[1].Edad.Copiar(nGrupo.EdadMinima);
            return nGrupo;
        }

        /// <summary>
        /// Existing recommendations are discarded at four levels: the group, each subgroup, and
        /// each subgroup's entries 0 and 1.
        /// </summary>
        public static void DefinirNutrientes(GrupoGlobal g)
        {
            clearDefinirNutrientes(g.InfoMicro.Recomendaciones);
            g.Subgrupos.ForEach(i =>
            {
                clearDefinirNutrientes(i.InfoMicro.Recomendaciones);
                var a = i.Antropometrias2[0];
                var s = i.Antropometrias2[1];
                clearDefinirNutrientes(a.InfoMicro.Recomendaciones);
                clearDefinirNutrientes(s.InfoMicro.Recomendaciones);
            });
        }

        /// <summary>
        /// Returns the same instance it received, after changing it.
        /// </summary>
        public static GrupoGlobal GetSubgrupos(GrupoGlobal g, bool esGrupo = true)
        {
            var esMacro = g.EsMacro;
            if (esMacro)
            {
                var lst = EnergiaBll.ObtenerGrupos(g.EdadMinima.EdadAM, g.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(g.EdadMinima));
                ActualizarSubgrupos(g, lst);
            }
            else
            {
                var lst = RIENUtil.ObtenerGruposMN(g.EdadMinima.EdadAM, g.EdadMaxima.EdadAM, RIENUtil.GetTipoEdad(g.EdadMinima));
                ActualizarSubgrupos(g, lst);
                // This runs after reconciling, so newly added subgroups also get their
                // recommendations filled.
                DefinirNutrientes(g);
            }
            return g;

            void ActualizarSubgrupos(GrupoGlobal _gg, List<RangoGrupo> rangos)
            {
                rangos.ForEach(i =>
                {
                    // A subgroup whose name matches a range is kept with all its data. Only ranges
                    // with no match produce a new subgroup.
                    var sgFirst = _gg.Subgrupos.FirstOrDefault(j => j.Nombre == string.Format("Subgrupo {0} - {1}", i.EdadMinima, i.EdadMaxima));
                    if (sgFirst != null) return;
                    var nGrupo = NewSubgrupo(i, g, esMacro);
                    _gg.Subgrupos.Add(nGrupo);
                });

                // Subgroups to delete are collected first because removing items while
                // List.ForEach runs over the same list would throw.
                var lstDel = new List<GrupoEtario2>();
                _gg.Subgrupos.ForEach(i =>
                {
                    var sSubgrupo = rangos.FirstOrDefault(j => i.Nombre == string.Format("Subgrupo {0} - {1}", j.EdadMinima, j.EdadMaxima));
                    if (sSubgrupo == null)
                        lstDel.Add(i);
                });

                lstDel.ForEach(i => _gg.Subgrupos.Remove(i));

                // New subgroups are appended at the end, so the list is re-sorted by minimum age
                // in years, counting months as fractions of a year.
                _gg.Subgrupos = _gg.Subgrupos.OrderBy(o => o.EdadMinima.Valor).ToList();
            }
        }
        /// <summary>
        /// Empties the dictionary and then lets RIENUtil.DefinirNutrientes refill it, so no stale
        /// keys survive.
        /// </summary>
        static internal void clearDefinirNutrientes(Dictionary<int, IxveLin.Clases.RIEN.RecomendacionRIEN> _lst)
        {
            _lst.Clear();
            RIENUtil.DefinirNutrientes(_lst);
        }
    }
}
