/*
 * Checks micronutrient recommendations against a test database that is opened and set to a fixed
 * nutrient list before every case. The cases build on each other: first the age bands, then one
 * person's recommendations, then subgroup and group trees that combine the male and female sides,
 * and last, groups built from recorded daily intakes. The shared xUnit collection stops these
 * classes from running in parallel, because they all change the same database state.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Basicas;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;
using Xunit;

namespace Tests.Rien
{
    [Collection("BaseDatos")]
    public class MicronutrientesTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every case. Each test
        /// therefore starts with the same project nutrients, whatever an earlier test changed.
        /// </summary>
        public MicronutrientesTests()
        {
            BaseDatosRien.Abrir();
            // Nutrientes del proyecto: energía, macronutrientes, calcio y hierro.
            BaseDatosRien.Proyecto(1, 2, 5, 10, 13, 15);
        }

        [Fact]
        public void B4_BandasDeEdadParaMicronutrientes()
        {
            // Ages 19 to 50 span two bands, which start at 19 and 31. With sex code "m", the 0 to
            // 11 range gives bands starting at 0 and 7. An unrecognised sex code returns no bands
            // at all instead of a default.
            Assert.Equal(new[] { 19, 31 }, RIENUtil.ObtenerGruposMN(19, 50).Select(i => i.EdadMinima));
            Assert.Equal(new[] { 0, 7 }, RIENUtil.ObtenerGruposMN(0, 11, "m").Select(i => i.EdadMinima));
            Assert.Empty(RIENUtil.ObtenerGruposMN(0, 11, "x"));
        }

        [Fact]
        public void B5_RecomendacionesDeUnaPersona()
        {
            var mujer = BaseDatosRien.Persona(Genero.Mujer, 25, 57, 1.60m);
            // The two numbers after the person are an age range, which the averaging case below
            // sets to 1 and 8. For a single adult woman, iron takes the RDA of 18 as its minimum
            // and 45 as its maximum.
            var hierro = MicroNutrientesBll.ObtenerMicronutrientes(mujer, 0, 0, false, false).Single(i => i.IdNutriente == 15);
            Assert.Equal(18m, hierro.ValorMinimo);
            Assert.Equal("RDA", hierro.ValorReferenciaMinimo);
            Assert.Equal(45m, hierro.ValorMaximo);
            // En grupo se toma la EAR.
            Assert.Equal(8.1m, MicroNutrientesBll.ObtenerMicronutrientes(mujer, 0, 0, true, false).Single(i => i.IdNutriente == 15).ValorMinimo);
        }

        [Fact]
        public void B5_GestacionLactanciaMesesYPromedio()
        {
            var gestante = BaseDatosRien.Persona(Genero.Mujer, 25, 57, 1.60m);
            // Pregnancy replaces the adult value, so iron rises from 18 to 27.
            gestante.Gestacion = Gestacion.T1;
            Assert.Equal(27m, MicroNutrientesBll.ObtenerMicronutrientes(gestante, 0, 0, false, false).Single(i => i.IdNutriente == 15).ValorMinimo);
            var lactante = BaseDatosRien.Persona(Genero.Mujer, 25, 57, 1.60m);
            // Lactation in the second semester lowers the iron minimum to 9.
            lactante.PeriodoLactancia = PeriodoLactancia.Semestre2;
            Assert.Equal(9m, MicroNutrientesBll.ObtenerMicronutrientes(lactante, 0, 0, false, false).Single(i => i.IdNutriente == 15).ValorMinimo);

            // For a three-month-old boy, the calcium minimum is labelled AI instead of RDA.
            var bebe = BaseDatosRien.Persona(Genero.Hombre, 0, 6, 0.6m, meses: 3);
            var calcio = MicroNutrientesBll.ObtenerMicronutrientes(bebe, 0, 0, false, false).Single(i => i.IdNutriente == 13);
            Assert.Equal(200m, calcio.ValorMinimo);
            Assert.Equal("AI", calcio.ValorReferenciaMinimo);

            // Promedio de las bandas de 1 a 8 años: hierro RDA 7 y 10.
            var niño = BaseDatosRien.Persona(Genero.Hombre, 5, 18, 1.1m);
            // The last flag makes the minimum the mean over the bands in the 1 to 8 range: (7 +
            // 10) / 2 = 8.5.
            Assert.Equal(8.5m, MicroNutrientesBll.ObtenerMicronutrientes(niño, 1, 8, false, true).Single(i => i.IdNutriente == 15).ValorMinimo);
        }

        /// <summary>
        /// Builds a group over whole years from min to max and lets GetSubgrupos split it. The
        /// tests expect the 19 to 30 range to give exactly one subgroup, with a male side and a
        /// female side.
        /// </summary>
        static GrupoGlobal Grupo(int min, int max)
        {
            var g = new GrupoGlobal(false) { EdadMinima = new Edad { Años = min }, EdadMaxima = new Edad { Años = max } };
            return GrupoGlobalBll.GetSubgrupos(g);
        }

        [Fact]
        public void B6_MicronutrientesEnElArbolDeGrupos()
        {
            // Subgrupo de 19 a 30 con 3 hombres (hierro 8) y 1 mujer (hierro 18), ponderado:
            // 8 × 0,75 + 18 × 0,25 = 10,5.
            var g = Grupo(19, 30);
            var sg = g.Subgrupos.Single();
            // Only the male count is set. The 0.75 / 0.25 weights mean the female count stays at
            // 1.
            sg.CantidadHombres = 3;
            // Once both sides are computed, the subgroup and the group already hold the weighted
            // figure. So these calls carry results up the tree without a separate update.
            MicroNutrientesBll3.GetMicronutrientes(sg.Hombre, false, true, true);
            MicroNutrientesBll3.GetMicronutrientes(sg.Mujer, false, true, true);
            Assert.Equal(8m, sg.Hombre.InfoMicro.Recomendaciones[15].ValorMinimo);
            Assert.Equal(10.5m, sg.InfoMicro.Recomendaciones[15].ValorMinimo);
            Assert.Equal(10.5m, g.InfoMicro.Recomendaciones[15].ValorMinimo);

            // Sin ponderar: el mayor de los mínimos.
            MicroNutrientesBll3.UpdateSubgrupo(sg, false);
            // Recomputing the subgroup with weighting off also changes the group, which now
            // reports max(8, 18) = 18.
            Assert.Equal(18m, g.InfoMicro.Recomendaciones[15].ValorMinimo);
        }

        [Fact]
        public void B6_SubgrupoInactivoQuedaEnCero()
        {
            var g = Grupo(19, 30);
            var sg = g.Subgrupos.Single();
            // Because the subgroup is marked discarded before the computation, its male side
            // reports 0 instead of 8.
            sg.Descartado = true;
            MicroNutrientesBll3.GetMicronutrientes(sg.Hombre, false, true, true);
            Assert.Equal(0m, sg.Hombre.InfoMicro.Recomendaciones[15].ValorMinimo);
        }

        /// <summary>
        /// Dos hombres de 20 y 24 años y una mujer de 35, agrupados desde su ingesta diaria.
        /// </summary>
        static GrupoGlobal GrupoDesdeIngesta(bool esPonderado)
        {
            var g = new GrupoGlobal(false) { EdadMinima = new Edad { Años = 19 }, EdadMaxima = new Edad { Años = 50 } };
            // Each key is a person and each value maps a nutrient id to that person's daily
            // intake; only calcium and iron are recorded.
            var ingesta = new Dictionary<ValoracionAntro, Dictionary<int, decimal>>
            {
                { BaseDatosRien.Persona(Genero.Hombre, 20, 70, 1.75m), new Dictionary<int, decimal> { { 13, 600 }, { 15, 7 } } },
                { BaseDatosRien.Persona(Genero.Hombre, 24, 80, 1.80m), new Dictionary<int, decimal> { { 13, 900 }, { 15, 11 } } },
                { BaseDatosRien.Persona(Genero.Mujer, 35, 60, 1.60m), new Dictionary<int, decimal> { { 13, 700 }, { 15, 9 } } },
            };
            // Splits the persons into age-band subgroups and fills each side with averaged data,
            // usual intake and the band reference. esPonderado chooses how the group total
            // combines its subgroups.
            MicroNutrientesBll3.GetSubgruposPGCD(g, ingesta, esPonderado);
            return g;
        }

        [Fact]
        public void B7_SubgruposDesdeLaIngesta()
        {
            // Subgrupos 19-30 y 31-50 con la ingesta usual (mediana) de calcio de los hombres
            // frente a la EAR de su banda.
            var g = GrupoDesdeIngesta(true);

            // Subgroups follow the age bands in ascending order and are named after their limits.
            // The 35-year-old woman lands in 31 to 50.
            Assert.Equal(new[] { "Subgrupo 19 - 30", "Subgrupo 31 - 50" }, g.Subgrupos.Select(i => i.Nombre));
            var jovenes = g.Subgrupos[0];
            Assert.Equal(2, jovenes.CantidadHombres);
            // Age and weight are the means of the two men: (20 + 24) / 2 = 22 and (70 + 80) / 2 =
            // 75.
            Assert.Equal(22, jovenes.Hombre.Edad.Años);
            Assert.Equal(75m, jovenes.Hombre.Peso);
            var calcio = jovenes.Hombre.InfoMicro.InformacionPG.Single(i => i.IdNutriente == 13);
            // With two values the median equals the mean: (600 + 900) / 2 = 750.
            Assert.Equal(750m, calcio.IngestaActual);
            // The EAR comes from the 19 to 30 male band, not from the individual persons.
            Assert.Equal(800m, calcio.EAR);
        }

        [Fact]
        public void B7_LaEdadMaximaDeLaBandaEntraEnElSubgrupo()
        {
            // Una mujer de 30 años está en el subgrupo 19-30 con su edad y su peso.
            var g = new GrupoGlobal(false) { EdadMinima = new Edad { Años = 19 }, EdadMaxima = new Edad { Años = 50 } };
            var ingesta = new Dictionary<ValoracionAntro, Dictionary<int, decimal>>
            {
                { BaseDatosRien.Persona(Genero.Mujer, 30, 60, 1.60m), new Dictionary<int, decimal> { { 15, 9 } } },
            };
            // A single person sits on the upper band limit. Age 30 must not spill into 31 to 50,
            // and the female side takes her exact age and weight.
            MicroNutrientesBll3.GetSubgruposPGCD(g, ingesta, true);
            var sg = g.Subgrupos.Single();
            Assert.Equal("Subgrupo 19 - 30", sg.Nombre);
            Assert.Equal(1, sg.CantidadMujeres);
            Assert.Equal(30, sg.Mujer.Edad.Años);
            Assert.Equal(60m, sg.Mujer.Peso);
        }

        /// <summary>
        /// Each call rebuilds the group from nothing, so the weighted and unweighted totals come
        /// from identical inputs.
        /// </summary>
        [Fact]
        public void B7_IngestaDelGrupoSumaTodosLosSubgrupos()
        {
            // Cada subgrupo cuenta además una persona por omisión del otro sexo: 19-30 tiene 3
            // (calcio 750 × 2/3 = 500) y 31-50 tiene 2 (700 × 1/2 = 350). Ponderado por
            // personas: 500 × 0,6 + 350 × 0,4 = 440.
            Assert.Equal(440m, GrupoDesdeIngesta(true).InfoMicro.InformacionPG.Single(i => i.IdNutriente == 13).IngestaActual);
            // Sin ponderar: el menor de los subgrupos (750 y 700).
            Assert.Equal(700m, GrupoDesdeIngesta(false).InfoMicro.InformacionPG.Single(i => i.IdNutriente == 13).IngestaActual);
        }
    }
}
