/*
 * Exercises the group model without a database: targets derived from energy and AMDR fractions,
 * their round trip through attribute parsers, energy percentages, qualitative and individual
 * evaluation, and the fixed conclusion and deviation tables. VariabilidadTests is the exception:
 * it opens the shared database, so it joins the same collection and runs apart from the other
 * database tests.
 */
using System.Drawing;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.Extensiones;
using MPBll.RIEN;
using VelvaTix;
using Xunit;

namespace Tests.Rien
{
    public class ModeloRienTests
    {
        [Fact]
        public void I12_ObjetivosDelGrupoDesdeCaloriasYAmdr()
        {
            // 2000-2500 kcal con AMDR de proteína 10-20 %: 2000 × 0,10 / 4 = 50 g y 2500 × 0,20 / 4 = 125 g.
            var g = new DatosGrupo();
            // The energy range sits at index 1, and the AMDR fractions of nutrient 2 are turned
            // into grams at 4 kcal per gram.
            g.Objetivos[1] = new Objetivo { Minimo = 2000, Maximo = 2500 };
            g.Objetivos[2] = new Objetivo { Minimo = 70, Maximo = 90 };
            // The second argument picks the bound: 0 is the lower fraction and 1 the upper.
            g.SetAmdr(2, 0, 0.10m);
            g.SetAmdr(2, 1, 0.20m);
            // The derived 50 to 125 range replaces the stored 70 to 90 only when read through
            // GetObjetivo.
            Assert.Equal(50m, g.GetObjetivo(2).Minimo);
            Assert.Equal(125m, g.GetObjetivo(2).Maximo);
            // Objetivo devuelve lo guardado; un nutriente sin AMDR no cambia.
            Assert.Equal(70m, g.Objetivo(2).Minimo);
            Assert.Null(g.GetAmdr(13));
            Assert.Equal("10-20%", g.GetAmdr(2).Rango());
            // The colour depends on the nutrient id passed with the range, not on the range alone:
            // the same AMDR gives green for 15 and salmon for 5.
            Assert.Same(Brushes.LightGreen, RecomendacionUtil.ColorAmdr(15, g.GetAmdr(2)));
            Assert.Same(Brushes.LightSalmon, RecomendacionUtil.ColorAmdr(5, g.GetAmdr(2)));
        }

        [Fact]
        public void I12_GuardarYCargarLosObjetivos()
        {
            // Minimums, maximums, interpretations and both AMDR bounds each go into their own
            // parser, and each must be loaded back with the matching Cargar method.
            var g = new DatosGrupo();
            g.Objetivos[13] = new Objetivo { Minimo = 1000, Maximo = 2500, Interpretacion = "Aumentar lácteos" };
            // Only the lower bound is set, so after reloading the upper bound must stay null
            // rather than become zero.
            g.SetAmdr(5, 0, 0.25m);
            CAttribParser min = new CAttribParser(), max = new CAttribParser(), inter = new CAttribParser(), amdrMin = new CAttribParser(), amdrMax = new CAttribParser();
            g.GuardarObjetivos(min, max, inter);
            g.GuardarAmdr(amdrMin, amdrMax);

            var copia = new DatosGrupo();
            copia.CargarRecomendacionesMin(min);
            copia.CargarRecomendacionesMax(max);
            copia.CargarInterpretaciones(inter);
            copia.CargarAmdr(amdrMin, amdrMax);
            // Targets from two separate DatosGrupo instances compare equal, which shows minimum,
            // maximum and interpretation all came back.
            Assert.Equal(g.Objetivo(13), copia.Objetivo(13));
            Assert.Equal(0.25m, copia.GetAmdr(5, 0));
            Assert.Null(copia.GetAmdr(5, 1));

            // Formato anterior: lista de mínimos por índice de nutriente.
            var anterior = new CAttribParser();
            // In the old format the position is the nutrient index, so 55.5 at position 2 becomes
            // the minimum of nutrient 2, read with a decimal point.
            anterior.CommaText = "0,2100,55.5";
            copia.CargarRecomendacionesAnt(anterior);
            Assert.Equal(55.5m, copia.Objetivo(2).Minimo);
            // The copy constructor carries over the energy target of 2100 just loaded at position
            // 1.
            Assert.Equal(new DatosGrupo(copia).Objetivo(1), copia.Objetivo(1));
        }

        [Fact]
        public void I12_PorcentajeDeEnergiaEnElModelo()
        {
            // The percentage is grams times kcal per gram over energy: 50 × 4 / 2000 = 10 % and 40
            // × 9 / 2000 = 18 %.
            var m = new InfoMacro(true) { Energia = 2000 };
            m.Recomendaciones[2].IngestaActual = 50;
            m.Recomendaciones[5].IngestaActual = 40;
            Assert.Equal(10m, GrupoUtil.GetPorcentajeIngesta(m, 2));
            Assert.Equal(18m, GrupoUtil.GetPorcentajeIngesta(m, 5));
            // A decimal of 18.5 maps to its enum member, and the enum converts back to its
            // decimal.
            Assert.Equal(EnumIMCObjetivo.IMC_18_5, GrupoUtil.GetEnumIMCObjetivo(18.5m));
            Assert.Equal(21m, RIENUtil.IMCObjetivoToDecimal(EnumIMCObjetivo.IMC_21));
        }

        [Fact]
        public void I13_EvaluacionCualitativaDeUnNutriente()
        {
            // Intake is compared with both the EAR and the RDA. At 5 (below the EAR of 6) it needs
            // improving. At 7 (between EAR and RDA) it should be improved. At 9 (above the RDA) it
            // is adequate.
            var hierro = new NutrienteCualitativo { Nombre = "Hierro", Tipo = TipoNutEvaluacion.EAR, EAR = 6, RDA = 8, IngestaActual = 5 };
            Assert.Equal("Necesita mejorarse", hierro.GetConclusion());
            hierro.IngestaActual = 7;
            Assert.Equal("Necesita ser mejorada", hierro.GetConclusion());
            hierro.IngestaActual = 9;
            Assert.Equal("Ingesta adecuada", hierro.GetConclusion());
            // An AI alone cannot judge intake below it, so 800 against 1000 stays undetermined.
            // Intake above a UL is a potential risk.
            var calcio = new NutrienteCualitativo { Tipo = TipoNutEvaluacion.AI, AI = 1000, IngestaActual = 800 };
            Assert.Equal("Indeterminado", calcio.GetConclusion());
            var ul = new NutrienteCualitativo { Tipo = TipoNutEvaluacion.UL, UL = 45, IngestaActual = 50 };
            Assert.Equal("Riesgo potencial", ul.GetConclusion());
        }

        [Fact]
        public void I13_ReferenciaDeLaEvaluacionIndividual()
        {
            // Nutriente con EAR/RDA: bajo la RDA se evalúa contra la EAR; en la RDA o encima, contra el UL.
            var padre = new NutrienteEvaluacionPadre(new RecomendacionRIEN { IdNutriente = 15, Nombre = "Hierro", EAR = 6, RDA = 8 });
            // Each child carries the reference it evaluates against, and the parent picks one by
            // comparing the average intake with the RDA.
            var ear = new NutrienteEvaluacionIndividuo(15, "Hierro", 6, TipoNutEvaluacion.EAR);
            var ul = new NutrienteEvaluacionIndividuo(15, "Hierro", 45, TipoNutEvaluacion.UL);
            padre.Hijos.Add(ear);
            padre.Hijos.Add(ul);
            // An intake of 7 is under the RDA of 8, so the EAR child is chosen. At exactly 8 the
            // UL child takes over, so the boundary belongs to the UL side.
            padre.IngestaPromedio = 7;
            Assert.Same(ear, padre.GetInfoMicro());
            padre.IngestaPromedio = 8;
            Assert.Same(ul, padre.GetInfoMicro());
            padre.Hijos.Remove(ear);
            // With no child of the needed type, the parent returns null instead of falling back to
            // another child.
            Assert.Null(padre.GetInfoMicro());
        }

        [Fact]
        public void B12_ConclusionesDeLaIngestaUsual()
        {
            // A standardised difference of 1.7 is above 1.65, which gives adequate intake with
            // probability 0.95. The criterion text keeps the decimal comma and the trailing space
            // exactly as stored.
            var c = ConclusionEIBll.GetConclusionEAR(1.7m);
            Assert.Equal("Ingesta usual adecuada", c.Conclusion);
            Assert.Equal(0.95m, c.ProbabilidadConclusionCorrecta);
            Assert.Equal("D/DED >1,65 ", c.Criterio);
        }

        [Fact]
        public void B12_BordesDeLasTablasDeConclusion()
        {
            // Tabla 1: el hueco (-0,5; 0] toma la fila (-1; -0,5]; más de 1000 no tiene fila.
            Assert.Equal(0.85m, ConclusionEIBll.GetConclusionEAR(-0.3m).ProbabilidadConclusionCorrecta);
            Assert.Equal("Ingesta usual inadecuada", ConclusionEIBll.GetConclusionAI(-0.3m).Conclusion);
            Assert.Null(ConclusionEIBll.GetConclusionEAR(1001));
            // An input of 0.5 has its own row, with probability 0.5.
            Assert.Equal(0.5m, ConclusionEIBll.GetConclusionEAR(0.5m).ProbabilidadConclusionCorrecta);
            // Tabla 2 (UL): probabilidad de ingesta segura en los negativos; -1 no tiene fila.
            Assert.Equal(0.8m, ConclusionEIBll.GetConclusionUL(-0.6m).ProbabilidadIngestaSegura);
            Assert.Null(ConclusionEIBll.GetConclusionUL(-1));
            Assert.Equal(0.85m, ConclusionEIBll.GetConclusionUL(-2).ProbabilidadIngestaSegura);
            // Positive inputs do get a row, but its safe-intake probability is null.
            Assert.Null(ConclusionEIBll.GetConclusionUL(2.5m).ProbabilidadIngestaSegura);
        }

        [Fact]
        public void B13_PorcentajeDeDesviacionDelRequerimiento()
        {
            // The percentage is looked up by nutrient id and a second number. For nutrient 13 the
            // value changes between 17 and 18, and an unknown id returns 0 instead of throwing.
            Assert.Equal(12, DERequerimientoBll.GetDEPorcentajeRequerimiento(2, 30));
            Assert.Equal(10, DERequerimientoBll.GetDEPorcentajeRequerimiento(13, 18));
            Assert.Equal(15, DERequerimientoBll.GetDEPorcentajeRequerimiento(13, 17));
            Assert.Equal(0, DERequerimientoBll.GetDEPorcentajeRequerimiento(99, 30));
        }
    }

    [Collection("BaseDatos")]
    public class VariabilidadTests
    {
        public VariabilidadTests() => BaseDatosRien.Abrir();

        [Fact]
        public void B13_VariabilidadIntraindividualDeUnaPersona()
        {
            // This overload takes sex and age from the person. For nutrient 32 it gives a standard
            // deviation of 63 and a coefficient of variation of 71.
            var mujer = VariabilidadIntraIndividualBll.GetDEIntra(BaseDatosRien.Persona(Genero.Mujer, 30, 60, 1.6m));
            Assert.Equal(63m, mujer.Single(i => i.IdNutriente == 32).DE);
            Assert.Equal(71, mujer.Single(i => i.IdNutriente == 32).CV);
            Assert.Equal(325m, VariabilidadIntraIndividualBll.GetDEIntra(Genero.Hombre, 19).Single(i => i.IdNutriente == 13).DE);
            // Men aged 18 get an empty list, so for men the table starts at 19.
            Assert.Empty(VariabilidadIntraIndividualBll.GetDEIntra(Genero.Hombre, 18));
        }
    }
}
