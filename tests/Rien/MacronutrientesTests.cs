/*
 * Tests macronutrient work: AMDR bands turned into grams and percentages, validation messages for
 * single persons and for age groups, building and resizing a group's age-band subgroups, weighted
 * group totals, and grouping persons with intake data into averaged subgroups. Each test builds
 * its own group or persons through BaseDatosRien.Persona and GrupoGlobalBll.GetSubgrupos. Expected
 * numbers are worked by hand from the kcal, percent and weight inputs.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;
using Xunit;

namespace Tests.Rien
{
    /// <summary>
    /// Putting the class in the same "BaseDatos" collection as EnergiaTests makes xUnit run these
    /// tests one at a time rather than in parallel with that class.
    /// </summary>
    [Collection("BaseDatos")]
    public class MacronutrientesTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the database is opened before each one.
        /// </summary>
        public MacronutrientesTests() => BaseDatosRien.Abrir();

        [Fact]
        public void B8_AmdrEnGramos()
        {
            // 2000 kcal, adulto: grasa 20-35 % → 400/9 y 700/9 g truncados a 3 decimales.
            var grasa = RIENUtil.GetAMDR(new RangoGrupo { EdadMinima = 19 }, enumMacroNutriente.Grasas, 2000);
            // 2000 × 20 / 100 / 9 = 44.444… and 2000 × 35 / 100 / 9 = 77.777…, cut (not rounded)
            // to three decimals.
            Assert.Equal(44.444m, grasa.Minimo);
            Assert.Equal(77.777m, grasa.Maximo);
            // Without an energy argument the overload gives back the percentage band itself as a
            // pair, not grams.
            Assert.Equal(new KeyValuePair<int, int>(14, 20), RIENUtil.GetAMDR(new RangoGrupo { EdadMinima = 19 }, enumMacroNutriente.Proteinas));

            // Niños de 4 a 18: proteína 10-20 %, grasa 25-35 %, carbohidratos 50-65 %.
            var macros = MacroNutrientesBll.GetMacronutrientes(2000, 4);
            Assert.Equal(new[] { "10-20", "25-35", "50-65" }, macros.Select(i => i.AMDR));
            // Protein minimum 2000 × 10 / 100 / 4 = 50 g and carbohydrate maximum 2000 × 65 / 100
            // / 4 = 325 g, so these two are divided by 4 kcal per gram where fat uses 9.
            Assert.Equal(50m, macros[0].AMDR_Min);
            Assert.Equal(325m, macros[2].AMDR_Max);
        }

        [Fact]
        public void B8_BandasDelAmdr()
        {
            Assert.Equal("30-40", RIENUtil.GetStringAMDR(new RangoGrupo { EdadMinima = 2 }, enumMacroNutriente.Grasas));
            // Sin banda (edad 0) no hay proteína ni grasa; los carbohidratos valen a toda edad.
            Assert.Equal("0-0", RIENUtil.GetStringAMDR(new RangoGrupo { EdadMinima = 0 }, enumMacroNutriente.Proteinas));
            // With no band at age 0 the first entry of the list, protein, is null rather than a
            // zero-valued row.
            Assert.Null(MacroNutrientesBll.GetMacronutrientes(2000, 0)[0]);
            Assert.Equal("50-65", RIENUtil.GetStringAMDR(new RangoGrupo { EdadMinima = 0 }, enumMacroNutriente.Carbohidratos));
            // 50 g de proteína en 2000 kcal son el 10 %.
            Assert.Equal(10m, MacroNutrientesBll3.GetPorcentajeIngesta(enumMacroNutriente.Proteinas, 50, 2000));
        }

        [Fact]
        public void B8_MacronutrientesDeUnIndividuoDelArbol()
        {
            var g = new GrupoGlobal(true) { EdadMinima = new Edad { Años = 18 }, EdadMaxima = new Edad { Años = 29 } };
            // A range of 18 to 29 years falls inside one band, so Single() below also checks that
            // exactly one subgroup was made.
            GrupoGlobalBll.GetSubgrupos(g);
            var hombre = g.Subgrupos.Single().Hombre;
            hombre.Peso = 70;
            hombre.Talla = 1.75m;
            hombre.ActividadFisica = ActividadFisica.Vigorosa_2_05;
            hombre.Fuente = FuenteCalculoEnergia.SchofieldPeso;
            hombre.FactorEstres = 1;
            MacroNutrientesBll3.GetMacroNutrientes(hombre, true, false);

            // Hombre de 18 años: (15,057 × 70 + 692,2) × 2,05 = 3579,7895; grasa 25-35 %.
            Assert.Equal(MathUtil.TruncarDecimal(1746.19m * 2.05m), hombre.InfoMacro.Energia);
            var grasa = hombre.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Grasas];
            Assert.Equal("25-35", grasa.AMDR);
            // The fat minimum is taken from the energy just computed: energy × 25 / 100 / 9,
            // truncated to three decimals.
            Assert.Equal(MathUtil.Truncar(hombre.InfoMacro.Energia * 25 / 100 / 9, 3), grasa.ValorMinimo);
        }

        [Fact]
        public void B9_MensajesDeValidacion()
        {
            var sinPeso = BaseDatosRien.Persona(Genero.Hombre, 30, 0, 1.75m);
            var v = RIENUtil.ValidarIndividuo(sinPeso);
            Assert.False(v.Key);
            // Trim is needed because each message is emitted with surrounding whitespace, here a
            // leading "- " line for each failed field.
            Assert.Equal("- El valor del campo 'Peso (kg)' debe ser mayor a 0.", v.Value.Trim());
            Assert.True(RIENUtil.ValidarIndividuo(BaseDatosRien.Persona(Genero.Hombre, 30, 70, 1.75m)).Key);
        }

        [Fact]
        public void B9_ValidacionPorEdadSexoGestacionYLactancia()
        {
            // Menor de 18 sin actividad: solo ese mensaje.
            var niño = BaseDatosRien.Persona(Genero.Hombre, 10, 0, 0, ActividadFisica.NoAplica);
            // Weight and height of zero raise no message for this child; only the missing activity
            // level does, and Equal checks that nothing else is reported.
            Assert.Equal("- Debe seleccionar un valor en el campo 'Nivel actividad'.", RIENUtil.ValidarIndividuo(niño).Value.Trim());
            // En meses: peso y forma de alimentación.
            var bebe = BaseDatosRien.Persona(Genero.Mujer, 0, 6, 0.6m, meses: 4);
            Assert.Contains("'Tipo de alimentación'", RIENUtil.ValidarIndividuo(bebe).Value);
            // Sin sexo.
            var sinSexo = BaseDatosRien.Persona(Genero.NoAplica, 30, 70, 1.75m);
            Assert.Contains("'Género'", RIENUtil.ValidarIndividuo(sinSexo).Value);
            // Gestación en un hombre, y gestación sin trimestre.
            var hombre = BaseDatosRien.Persona(Genero.Hombre, 30, 70, 1.75m);
            hombre.Gestacion = Gestacion.T1;
            hombre.AdicionEnergiaGestante = AdicionEnergiaGestante.Tres;
            Assert.Contains("no aplican para el género 'Hombre'", RIENUtil.ValidarIndividuo(hombre).Value);
            var gestante = BaseDatosRien.Persona(Genero.Mujer, 30, 60, 1.60m);
            gestante.AdicionEnergiaGestante = AdicionEnergiaGestante.Dos;
            // An energy-addition option without a trimester is enough to report the missing
            // 'Trimestre' field, and it is the only message.
            Assert.Equal("- Debe seleccionar un valor en el campo 'Trimestre' (Mujer-Gestación).", RIENUtil.ValidarIndividuo(gestante).Value.Trim());
            var lactante = BaseDatosRien.Persona(Genero.Mujer, 30, 60, 1.60m);
            lactante.PeriodoLactancia = PeriodoLactancia.Semestre1;
            Assert.Equal("- Debe seleccionar un valor en el campo 'Estado nutricional' (Mujer-Lactancia).", RIENUtil.ValidarIndividuo(lactante).Value.Trim());
        }

        [Fact]
        public void B9_ValidacionDelGrupo()
        {
            var g = new GrupoGlobal(true) { EdadMinima = new Edad { Años = 18 }, EdadMaxima = new Edad { Años = 29 } };
            GrupoGlobalBll.GetSubgrupos(g);
            var sg = g.Subgrupos.Single();
            // La mujer no tiene datos antropométricos.
            var r = RIENUtil.ValidarGrupoGlobal(g);
            Assert.False(r.Key);
            // Messages for a group name the subgroup and the sex whose data are missing.
            Assert.Contains("- Subgrupo 18 - 30 (Mujer)", r.Value);
            sg.CantidadHombres = 0;
            sg.CantidadMujeres = 0;
            Assert.Contains("Se debe indicar la cantidad de Hombres y/o Mujeres (Macronutrientes)", RIENUtil.ValidarGrupoGlobal(g).Value);
            // The second argument names the grid column being validated; "colHombres" checks the
            // men count of the given subgroup.
            Assert.Equal("Se debe ingresar un valor mayor a 0", MacroNutrientesBll3.Validar(g, "colHombres", sg));
            sg.Descartado = true;
            // Once every subgroup is discarded this message is the whole result, replacing the
            // per-subgroup ones.
            Assert.Equal("Se debe seleccionar por lo menos un subgrupo", RIENUtil.ValidarGrupoGlobal(g).Value);

            g.EdadMinima = new Edad { Años = 40 };
            // Here the group itself is passed as the row, and the minimum age of 40 is checked
            // against the maximum of 29.
            Assert.Equal("El valor ingresado no puede ser mayor a 'EdadMaxima'", MacroNutrientesBll3.Validar(g, "colEdadMin", g));
        }

        [Fact]
        public void B10_EstructuraDeGrupoYSubgrupos()
        {
            var g = new GrupoGlobal(true) { EdadMinima = new Edad { Años = 18 }, EdadMaxima = new Edad { Años = 60 } };
            GrupoGlobalBll.GetSubgrupos(g);
            // The range 18 to 60 takes in the band that starts at 60, so its last subgroup runs up
            // to 120.
            Assert.Equal(new[] { "Subgrupo 18 - 30", "Subgrupo 30 - 60", "Subgrupo 60 - 120" }, g.Subgrupos.Select(i => i.Nombre));
            var primero = g.Subgrupos[0];
            Assert.Equal(18, primero.Hombre.Edad.Años);
            // Contenedor2 points each subgroup back at its owning group.
            Assert.Same(g, primero.Contenedor2);

            // Al acortar el rango se quitan los subgrupos que sobran y se conserva el existente.
            g.EdadMaxima = new Edad { Años = 25 };
            GrupoGlobalBll.GetSubgrupos(g);
            // Same, not Equal: the subgroup that still fits is kept as the same object, so its
            // entered data survive.
            Assert.Same(primero, g.Subgrupos.Single());

            // En meses las bandas son de meses, y al ampliar el rango quedan en orden de edad.
            var bebes = new GrupoGlobal(true) { EdadMinima = new Edad { Meses = 5 }, EdadMaxima = new Edad { Meses = 6 } };
            GrupoGlobalBll.GetSubgrupos(bebes);
            bebes.EdadMinima = new Edad { Meses = 3 };
            GrupoGlobalBll.GetSubgrupos(bebes);
            // After lowering the minimum from 5 to 3 months the new bands 3-4 and 4-5 come before
            // the ones already there.
            Assert.Equal(new[] { "Subgrupo 3 - 4", "Subgrupo 4 - 5", "Subgrupo 5 - 6", "Subgrupo 6 - 7" }, bebes.Subgrupos.Select(i => i.Nombre));
            // Month subgroups keep zero years; the age lives in the months part, which also seeds
            // the person's age.
            Assert.Equal(0, bebes.Subgrupos[0].EdadMinima.Años);
            Assert.Equal(3, bebes.Subgrupos[0].Hombre.Edad.Meses);
        }

        [Fact]
        public void B10_TotalesDelGrupoPonderados()
        {
            // Dos subgrupos con proteína mínima 50 g (1 persona) y 80 g (3 personas): 50 × 0,25 + 80 × 0,75.
            var g = new GrupoGlobal(true) { EdadMinima = new Edad { Años = 18 }, EdadMaxima = new Edad { Años = 60 } };
            GrupoGlobalBll.GetSubgrupos(g);
            var a = g.Subgrupos[0];
            var b = g.Subgrupos[1];
            g.Subgrupos[2].Descartado = true;
            a.CantidadHombres = 1; a.CantidadMujeres = 0;
            b.CantidadHombres = 3; b.CantidadMujeres = 0;
            a.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].ValorMinimo = 50;
            b.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].ValorMinimo = 80;
            MacroNutrientesBll3.UpdateGrupoGlobal(g, true);
            // The true mode weights by head count: 1 and 3 people out of 4 give 50 × 0.25 + 80 ×
            // 0.75 = 12.5 + 60 = 72.5.
            Assert.Equal(72.5m, g.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].ValorMinimo);
            MacroNutrientesBll3.UpdateGrupoGlobal(g, false);
            // The false mode yields 80 here, the larger of the two subgroup values, with no
            // weighting.
            Assert.Equal(80m, g.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].ValorMinimo);

            // Sin subgrupos activos el grupo queda en cero en los dos modos.
            g.Subgrupos.ForEach(i => i.Descartado = true);
            MacroNutrientesBll3.UpdateGrupoGlobal(g, false);
            // All subgroups are discarded, so there is nothing to weight and the total falls to 0
            // rather than keeping the last value.
            Assert.Equal(0m, g.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].ValorMinimo);
        }

        [Fact]
        public void B7_SubgruposMacroDesdeLaIngesta()
        {
            var g = new GrupoGlobal(true) { EdadMinima = new Edad { Años = 18 }, EdadMaxima = new Edad { Años = 60 } };
            // Keys 1 and 2 carry the kcal and protein that the assertions read back; 5 and 10 are
            // held fixed for every day.
            Dictionary<int, decimal> dia(decimal kcal, decimal prot) => new Dictionary<int, decimal> { { 1, kcal }, { 2, prot }, { 5, 60 }, { 10, 300 } };
            var ingesta = new Dictionary<ValoracionAntro, Dictionary<int, decimal>>
            {
                { BaseDatosRien.Persona(Genero.Hombre, 30, 70, 1.75m), dia(2400, 60) },
                { BaseDatosRien.Persona(Genero.Hombre, 40, 80, 1.80m), dia(2600, 80) },
                { BaseDatosRien.Persona(Genero.Mujer, 25, 60, 1.60m), dia(1900, 50) },
            };
            // The men aged 30 and 40 land in the 30-60 band and the woman aged 25 in 18-30, so
            // only two subgroups are made.
            MacroNutrientesBll3.GetSubgruposPGCD(g, ingesta, true);

            Assert.Equal(new[] { "Subgrupo 18 - 30", "Subgrupo 30 - 60" }, g.Subgrupos.Select(i => i.Nombre));
            var adultos = g.Subgrupos[1].Hombre;
            Assert.Equal(2, g.Subgrupos[1].CantidadHombres);
            // Age, intake energy and protein are means of the two men: (30 + 40) / 2 = 35, (2400 +
            // 2600) / 2 = 2500, (60 + 80) / 2 = 70.
            Assert.Equal(35, adultos.Edad.Años);
            Assert.Equal(2500m, adultos.InfoMacro.IngestaEnergia);
            Assert.Equal(70m, adultos.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].IngestaActual);
            var porcentaje = MacroNutrientesBll3.GetPorcentajeIngesta(enumMacroNutriente.Proteinas, 70, adultos.InfoMacro.Energia);
            // The display text is the intake followed by its percentage of the subgroup's computed
            // energy in brackets.
            Assert.Equal($"70 ({porcentaje}%)", adultos.InfoMacro.Recomendaciones[(int)enumMacroNutriente.Proteinas].IngestaActualText);
            Assert.True(adultos.InfoMacro.Energia > 0);
        }

        [Fact]
        public void B11_AgruparPersonasConAntropometriaPromedio()
        {
            var personas = new Dictionary<ValoracionAntro, Dictionary<int, decimal>>
            {
                { BaseDatosRien.Persona(Genero.Hombre, 20, 70, 1.75m), new Dictionary<int, decimal> { { 15, 7 } } },
                { BaseDatosRien.Persona(Genero.Hombre, 24, 80, 1.80m, ActividadFisica.Ligera_1_4), new Dictionary<int, decimal> { { 15, 9 } } },
                { BaseDatosRien.Persona(Genero.Mujer, 35, 60, 1.60m), new Dictionary<int, decimal> { { 15, 11 } } },
            };
            var rangos = RIENUtil.ObtenerGruposMN(19, 50);
            // Persons are sorted into the bands from ObtenerGruposMN(19, 50); the 35-year-old
            // woman falls outside the men's band.
            var grupos = new RIENUtil().ObtenerGrupos(rangos, personas);

            Assert.Equal(2, grupos.Count);
            var jovenes = grupos[0];
            Assert.Equal(2, jovenes.CantidadHombres);
            // These are percentages: both members are men, giving 100, and 2 of 3 people give 66
            // for the group's share; the other group's 1 of 3 gives 33.
            Assert.Equal(100m, jovenes.PesoHombres);
            Assert.Equal(66m, jovenes.PesoGrupo);
            Assert.Equal(22, jovenes.Hombres.Edad.Años);
            // Mean age (20 + 24) / 2 = 22 and mean weight (70 + 80) / 2 = 75.
            Assert.Equal(75m, jovenes.Hombres.Peso);
            // The group's activity is Moderada_1_75 even though one of the two men has Ligera_1_4.
            Assert.Equal(ActividadFisica.Moderada_1_75, jovenes.Hombres.ActividadFisica);
            // Intake dictionaries are kept per man, not merged, so there are two entries.
            Assert.Equal(2, jovenes.IngestaUsualHombres.Count);
            Assert.Equal(1, grupos[1].CantidadMujeres);
            Assert.Equal(33m, grupos[1].PesoGrupo);
        }
    }
}
