using System.Collections.Generic;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using TormeRa;
using TormeRa.ModuloMenuActual.RIEN;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Planeación por grupos: inadecuación de un subgrupo por el método de probabilidad y por el
    /// corte EAR, y su paso a los nodos de evaluación del árbol.
    /// </summary>
    public class PlaneacionGruposTests
    {
        private const int Hierro = 15;     // método de probabilidad
        private const int VitaminaC = 32;  // corte EAR

        private static SubGrupoPlaneacion Subgrupo(int personas)
        {
            // Sólo cuenta cuántas personas hay; sus valoraciones no intervienen.
            var info = Enumerable.Range(0, personas)
                .Select(i => new KeyValuePair<ControlPersona, Dictionary<int, decimal>>(null, new Dictionary<int, decimal>()))
                .ToList();
            var sg = new SubGrupoPlaneacion(19, 30, Genero.Mujer, info, new List<RecomendacionRIEN>(), "a");
            // Tres personas con ingesta 8 (probabilidad 0.5) y una con 12 (0.2): 1.7 esperadas.
            var detalle = new List<MetProbabilidad>
            {
                new MetProbabilidad { NivelIngesta = 8, NroIndividuos = 3, ProbInadecuacion = 0.5m },
                new MetProbabilidad { NivelIngesta = 12, NroIndividuos = 1, ProbInadecuacion = 0.2m }
            };
            sg.SetAnalisisMP(Hierro, detalle, detalle);
            return sg;
        }

        [Fact]
        public void T17_InadecuacionPorProbabilidad()
        {
            var sg = Subgrupo(4);
            var core = new List<SubGrupoPlaneacion> { sg };

            PlaneacionGruposUtil.GetAnalisis(core, sg.IdSubGrupo, Hierro, out var ear, out var prob);
            Assert.Null(ear);
            Assert.Equal(42.5m, prob.InadecuacionProbabilidad);

            // En la planeación la inadecuación queda como fracción.
            PlaneacionGruposUtil.GetAnalisisPlaneacion(core, sg.IdSubGrupo, Hierro, out _, out var probPlan);
            Assert.Equal(0.425m, probPlan.InadecuacionProbabilidad);
        }

        [Fact]
        public void SubgrupoDesconocidoONutrienteSinMetodoNoDanAnalisis()
        {
            var sg = Subgrupo(4);
            var core = new List<SubGrupoPlaneacion> { sg };

            PlaneacionGruposUtil.GetAnalisis(core, System.Guid.NewGuid(), Hierro, out var ear, out var prob);
            Assert.Null(ear);
            Assert.Null(prob);

            // El calcio tiene análisis propio sólo si se calculó; aquí no hay ninguno.
            PlaneacionGruposUtil.GetAnalisis(core, sg.IdSubGrupo, 13, out ear, out prob);
            Assert.Null(prob);
        }

        [Fact]
        public void LaEvaluacionLlegaALosNodosDelArbol()
        {
            var sg = Subgrupo(4);
            sg.SetAnalisisMCE(VitaminaC, "Vitamina C", new List<double> { 30, 50, 70, 90 }, 60, 2000);
            var hierro = new NutrientePlaneacion { IdNutriente = Hierro, SubgruposNodos = { new NodoSubgrupo(Hierro, sg.GetNombre(), sg.IdSubGrupo, sg, false) } };
            var vitC = new NutrientePlaneacion { IdNutriente = VitaminaC, SubgruposNodos = { new NodoSubgrupo(VitaminaC, sg.GetNombre(), sg.IdSubGrupo, sg, false) } };

            PlaneacionGruposUtil.EvaluarNutrientes(new List<NutrientePlaneacion> { hierro, vitC }, new List<SubGrupoPlaneacion>(), new List<SubGrupoPlaneacion> { sg });

            var evalHierro = (EvalMicro)hierro.SubgruposNodos[0].Analisis.Single();
            Assert.Equal(string.Format("{0:0.00}", 42.5m), evalHierro.Inadecuacion);
            // Con el método de probabilidad se muestra el nivel de ingesta más bajo.
            Assert.Equal(8m, evalHierro.Ingesta);

            var evalVitC = (EvalMicro)vitC.SubgruposNodos[0].Analisis.Single();
            Assert.Equal(string.Format("{0:0.00}", 60m), evalVitC.EAR);
            Assert.Equal(60m, evalVitC.Ingesta);
        }
    }
}
