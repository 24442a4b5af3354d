using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Basicas;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using TipoNutEvaluacion = IxveLin.Clases.RIEN.TipoNutEvaluacion;
using TormeRa.Controles;
using TormeRa.Controles.RIEN;
using TormeRa.ModuloMenuActual.RIEN;
using Tests.IxveLin;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Recomendaciones RIEN de una persona y evaluación de su ingesta usual, con la base de
    /// alimentos y de recomendaciones que genera la compilación.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class RienPlanTests
    {
        /// <summary>
        /// Mujer de 30 años, 60 kg y 1,60 m con dos recordatorios: 100 g y 200 g netos de arroz
        /// blanco (9 y 18 mg de calcio, 360 y 720 kcal).
        /// </summary>
        private static ControlPersona Visita(int recordatorios = 2)
        {
            VentanaPrincipal.Abrir();
            var visita = new ControlPersona { Edad = new Edad { Años = 30 } };
            visita.ValoracionAntro.Genero = Genero.Mujer;
            visita.ValoracionAntro.Peso = 60;
            visita.ValoracionAntro.Talla = 1.60m;
            visita.ValoracionAntro.ActividadFisica = global::IxveLin.Antro.ActividadFisica.Moderada_1_75;
            for (var d = 1; d <= recordatorios; d++)
            {
                var plan = visita.AgregarMenuEvaluacion("Día " + d);
                var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
                plan.Dieta.Asociar(almuerzo);
                global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", 100m * d, true);
                plan.AnalizarContenedor();
            }
            return visita;
        }

        [Fact]
        public void T18_EvaluacionDeLaIngestaUsual()
        {
            var visita = Visita();
            using (var control = new ucEvaluacionIndividuo())
            {
                control.EvaluacionIngesta = visita.EvaluacionIngesta;
            }
            var eval = visita.EvaluacionIngesta;
            Assert.Equal(2, eval.NroDias);
            Assert.Equal(540m, eval.Calorias);

            // Calcio: ingesta 13,5 mg, EAR 800 (DE del requerimiento 10 % = 80), DE intra 240:
            // z = (13,5 - 800) / raíz(80² + 240²/2) = -4,192; frente al UL 2500: -2486,5 / (240/raíz(2)).
            var calcio = eval.NutrientesCuantitativos.Single(n => n.IdNutriente == 13);
            Assert.Equal(13.5m, calcio.IngestaPromedio);
            var ear = calcio.Hijos.Single(h => h.Tipo == TipoNutEvaluacion.EAR);
            Assert.Equal(-4.192, ear.PuntajeZ);
            Assert.Equal("Ingesta usual inadecuada", ear.Conclusion.Conclusion);
            Assert.Equal(-14.651, calcio.Hijos.Single(h => h.Tipo == TipoNutEvaluacion.UL).PuntajeZ);

            // Los macronutrientes se comparan con su rango AMDR sobre el requerimiento de energía.
            Assert.Equal(2236.736m, eval.EnergiaRequerimiento);
            var cho = eval.NutrientesCuantitativos.Single(n => n.IdNutriente == (int)enumMacroNutriente.Carbohidratos);
            Assert.Equal(new[] { TipoNutEvaluacion.MacroMin, TipoNutEvaluacion.MacroMax }, cho.Hijos.Select(h => h.Tipo).ToArray());
            // El hierro se evalúa siempre de forma cualitativa, con su EAR y su UL.
            Assert.Equal(2, eval.NutrientesCualitativos.Single(n => n.IdNutriente == 15).Hijos.Count);
        }

        [Fact]
        public void SinRecordatoriosNoHayEvaluacion()
        {
            var eval = Visita(0).EvaluacionIngesta;
            TormeRa.ModuloMenuActual.RIEN.Evaluacion.EvaluacionIndividuoUtil.EvaluarIngesta(eval);
            Assert.Equal(0, eval.NroDias);
            Assert.Null(eval.NutrientesCuantitativos);
        }

        [Fact]
        public void T16_PlanRienDeUnaPersona()
        {
            var visita = Visita();
            using (var form = new FormRIEN4
            {
                Antropometria = visita.ValoracionAntro, Planeacion = visita.Planeacion,
                EvaluacionIngesta = visita.EvaluacionIngesta,
                GruposEtarios = Configuracion.Proyecto.GruposEtarios, IndiceGrupoActual = 0
            })
            {
                form.Show();
                Application.DoEvents();
                var calorias = form.Campo<Label>("lbCalorias");
                Assert.Equal($"{2236.736m}", calorias.Text);
                // Peso para el IMC objetivo 21,0 (texto con coma decimal, como en es-CO): 21 × 1,60².
                var pesoImc = form.Campo<Label>("lbPesoIMC");
                Assert.Equal("53,76000 (Kg)", pesoImc.Text);
                form.Close();
            }
        }

        [Fact]
        public void ConclusionFrenteAlLimiteSuperior()
        {
            // z = -1,5 bajo el UL: la ingesta es segura con probabilidad Φ(1,5) = 0,93.
            var ul = TormeRa.ModuloMenuActual.RIEN.Evaluacion.EvaluacionIndividuoUtil.ObtenerConclusion(-1.5, false);
            Assert.Equal(0.93m, ul.ProbabilidadIngestaSegura);
            Assert.Equal(0.07m, ul.ProbabilidadConclusionCorrecta);
            // Frente al AI la probabilidad es la de la conclusión misma.
            Assert.Equal(0.93m, TormeRa.ModuloMenuActual.RIEN.Evaluacion.EvaluacionIndividuoUtil.ObtenerConclusion(-1.5, true).ProbabilidadConclusionCorrecta);
        }

        [Fact]
        public void UnMacronutrienteQueFaltaEnLaListaDeUnLactanteSeAgrega()
        {
            // Niño de 8 meses sin la proteína en la lista: se agrega con su rango mínimo y máximo.
            var macro = new Antropometria2(null, true) { Edad = new Edad { Meses = 8 } };
            var nutrientes = new System.Collections.Generic.List<NutrienteEvaluacionPadre>();
            TormeRa.ModuloMenuActual.RIEN.Evaluacion.EvaluacionIndividuoUtil.ProcesarMacro(enumMacroNutriente.Proteinas, macro, nutrientes, 2);
            var proteina = nutrientes.Single();
            Assert.Equal(EnumMetodoEvaluacion.Cuantitativo, proteina.MetodoEvaluacion);
            Assert.Equal(new[] { TipoNutEvaluacion.MacroMin, TipoNutEvaluacion.MacroMax }, proteina.Hijos.Select(h => h.Tipo).ToArray());
        }

        [Fact]
        public void ConsultaRienDeUnGrupoConSuConsultaGuardada()
        {
            VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            // La consulta guardada del grupo: la misma mujer de 30 años, 60 kg y 1,60 m.
            var consulta = proyecto.DatosGrupos[0].ConsultaRIEN;
            consulta.Edad = new Edad { Años = 30 };
            consulta.Genero = Genero.Mujer;
            consulta.Peso = 60;
            consulta.Talla = 1.60m;
            consulta.ActividadFisica = global::IxveLin.Antro.ActividadFisica.Moderada_1_75;
            using (var form = new FormRIEN4
            {
                EsGrupos = true, DatosGruposAnt = proyecto.DatosGrupos,
                GruposEtarios = proyecto.GruposEtarios, IndiceGrupoActual = 0
            })
            {
                form.Show();
                Application.DoEvents();
                var calorias = form.Campo<Label>("lbCalorias");
                // Se calcula con la consulta guardada del grupo, como para la persona.
                Assert.Equal($"{2236.736m}", calorias.Text);
                form.Close();
            }
        }

        [Fact]
        public void LaTmbDeLaConsultaTomaLaTallaEnCentimetros()
        {
            VentanaPrincipal.Abrir();
            var consulta = Configuracion.Proyecto.DatosGrupos[0].ConsultaRIEN;
            consulta.Edad = new Edad { Años = 30 };
            consulta.Genero = Genero.Mujer;
            consulta.Peso = 60;
            consulta.Talla = 1.60m;
            // 10 × 60 kg + 625 × 1,60 m - 5 × 30 años - 161.
            Assert.Equal(1289m, consulta.TMB);
        }

        [Fact]
        public void T16_LaConsultaDelGrupoDelMenuGuardaLaEnergia()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            // La consulta guardada del grupo del menú: mujer de 30 años, 60 kg y 1,60 m.
            var consulta = plan.Recomendaciones.DatosGrupos[0].ConsultaRIEN;
            consulta.Edad = new Edad { Años = 30 };
            consulta.Genero = Genero.Mujer;
            consulta.Peso = 60;
            consulta.Talla = 1.60m;
            consulta.ActividadFisica = global::IxveLin.Antro.ActividadFisica.Moderada_1_75;
            mp.ManejadorMenus.ManArbol.RebuildAll(true);
            mp.ManejadorMenus.ManArbol.SeleccionarItem(plan);
            Application.DoEvents();
            string calorias = null;

            PlaneacionGruposAsistenteTests.Conducir<FormRIEN4>(MenusPlus.Domain.Tipos.AccionMenusPlus.RienConsulta, f =>
            {
                calorias = f.Campo<Label>("lbCalorias").Text;
                f.Campo<Button>("saveButton").PerformClick();
            });

            // El requerimiento de energía mostrado queda como objetivo del menú.
            Assert.Equal($"{2236.736m}", calorias);
            Assert.Equal(2236.736m, plan.Recomendaciones.DatosGrupos[0].Objetivo(1).Minimo);
        }

        [Fact]
        public void T16_PlanDeLaVisitaDesdeElBotonPlaneacion()
        {
            var mp = VentanaPrincipal.Abrir();
            var persona = Configuracion.Proyecto.AgregarPersona(new Persona { Genero = Genero.Mujer, FechaNacimiento = System.DateTime.Today.AddYears(-30) });
            var visita = persona.AgregarControl();
            visita.ValoracionAntro.Peso = 60;
            visita.ValoracionAntro.Talla = 1.60m;
            visita.ValoracionAntro.ActividadFisica = global::IxveLin.Antro.ActividadFisica.Moderada_1_75;
            mp.ManejadorMenus.ManArbol.RebuildAll(true);
            mp.ManejadorMenus.ManArbol.SeleccionarItem(visita);
            Application.DoEvents();
            var indice = Configuracion.Proyecto.IndiceGrupoActual;
            string calorias = null;

            PlaneacionGruposAsistenteTests.Conducir<FormPlaneacionIndividuo>(MenusPlus.Domain.Tipos.AccionMenusPlus.CalcularRIEN, f =>
            {
                calorias = f.Campo<ucPlaneacionIndividuo>("ucPlaneacionIndividuo1").Campo<Label>("lbCalorias").Text;
                f.AcceptButton.PerformClick();
            });

            // El plan calculado con la antropometría de la visita queda en sus recomendaciones.
            Assert.Equal($"{2236.736m}", calorias);
            var objetivos = visita.Planeacion.Recomendaciones.DatosGrupos[indice].Objetivos;
            Assert.True(objetivos[(int)enumMacroNutriente.Proteinas].Maximo > 0);
        }
    }
}
