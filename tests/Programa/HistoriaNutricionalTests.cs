using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.BD;
using IxveLin.Basicas;
using IxveLin.ItemArbol;
using TormeRa.Antro;
using TormeRa.Controles;
using Tests.IxveLin;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Historia nutricional y el inspector de propiedades sobre una visita de un proyecto nuevo,
    /// con la base de alimentos que genera la compilación.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class HistoriaNutricionalTests
    {
        private static ControlPersona NuevaVisita()
        {
            if (Configuracion.ConexionAQ == null)
            {
                Configuracion.BaseDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Alimentos.db");
                new SQLiteDataSet().CreateConnection();
                new ConexionDBase();
            }
            Configuracion.Proyecto = new CProyectoMenus(false);
            return new ControlPersona();
        }

        [Fact]
        public void LaInformacionMedicaSeEditaEnLaVisita()
        {
            var visita = NuevaVisita();
            visita.InformacionMedica.DiagnosticoMedico = "Anemia";
            visita.InformacionMedica.Resumen = "Control mensual";
            Configuracion.Proyecto.Modificado = false;

            using (var control = new ucInformacionMedica())
            {
                control.InfoMedica = visita.InformacionMedica;
                var diagnostico = control.Controls.Find("DiagnosticoMedico", true).Single();
                Assert.Equal("Anemia", diagnostico.Text);
                Assert.False(Configuracion.Proyecto.Modificado);

                diagnostico.Text = "Anemia ferropénica";
                Assert.Equal("Anemia ferropénica", visita.InformacionMedica.DiagnosticoMedico);
                Assert.True(Configuracion.Proyecto.Modificado);

                // Sin visita los campos quedan vacíos y no se escribe nada.
                control.InfoMedica = null;
                Assert.Equal("", diagnostico.Text);
            }
        }

        [Fact]
        public void T9_ElInspectorFiltraLasMedidasYSigueLaSeleccion()
        {
            var valoracion = NuevaVisita().ValoracionAntro;
            var cambios = 0;
            using (var propiedades = new ucPropiedades { OnCambioItem = () => cambios++ })
            {
                propiedades.ItemArbol = valoracion;
                Assert.Same(valoracion, propiedades.GrillaPropiedades.SelectedObject);
                Assert.Empty(propiedades.GrillaPropiedades.IgnoredProperties);

                propiedades.FiltrarPropiedades(ucPropiedades.FiltroTab.Medidas);
                var ocultas = propiedades.GrillaPropiedades.IgnoredProperties;
                Assert.DoesNotContain("Peso", ocultas);
                Assert.DoesNotContain("Talla", ocultas);
                Assert.Contains("Genero", ocultas);

                // Varios elementos se muestran juntos.
                propiedades.ListadoItemArbol = new LItemArbol { valoracion, NuevaVisita().ValoracionAntro };
                Assert.Null(propiedades.GrillaPropiedades.SelectedObject);
                Assert.Equal(2, propiedades.GrillaPropiedades.SelectedObjects.Length);
                Assert.Equal(2, cambios);
            }
        }

        [Fact]
        public void T19_VisitaAnteriorYSiguiente()
        {
            var mp = VentanaPrincipal.Abrir();
            var persona = Configuracion.Proyecto.AgregarPersona();
            var visitas = new[] { persona.AgregarControl(), persona.AgregarControl(), persona.AgregarControl() };
            visitas[0].Fecha = new DateTime(2026, 1, 10);
            var historia = mp.historiaNutricional;
            var anterior = historia.Campo<DevComponents.DotNetBar.ButtonItem>("btnVisitaAnterior");
            var siguiente = historia.Campo<DevComponents.DotNetBar.ButtonItem>("btnVisitaSiguiente");

            historia.Visita = visitas[1];
            anterior.RaiseClick();
            Assert.Same(visitas[0], historia.Visita);
            Assert.Equal("Visita 1:  " + visitas[0].Fecha.ToShortDateString(), historia.Campo<DevComponents.DotNetBar.LabelItem>("lblFecha").Text);
            Assert.Same(visitas[0].InformacionMedica, historia.InfoMedica.InfoMedica);
            // En la primera visita no hay anterior, y en la última no hay siguiente.
            anterior.RaiseClick();
            Assert.Same(visitas[0], historia.Visita);
            siguiente.RaiseClick();
            siguiente.RaiseClick();
            siguiente.RaiseClick();
            Assert.Same(visitas[2], historia.Visita);
        }

        [Fact]
        public void T21_ReporteDeLaPersonaSeGuardaEnUnArchivo()
        {
            BaseIxveLin.NuevoProyecto();
            var persona = Configuracion.Proyecto.AgregarPersona();
            persona.Nombres = "Ana";
            persona.Apellidos = "Pérez";
            persona.AgregarControl();
            Configuracion.Proyecto.AsignarRaizActual(persona);

            // Plantillas mínimas de la carpeta Persona: datos generales y controles.
            var plantillas = Configuracion.PathPlantillas;
            var carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(carpeta, "Persona"));
            foreach (var (archivo, texto) in new[] { ("HeadInfoGeneralRepPersona.xlsx", "<#Nombre>"), ("InfoGeneralRepPersona.xlsx", "Controles") })
            {
                var xls = new FlexCel.XlsAdapter.XlsFile(true);
                xls.NewFile(1);
                xls.SetCellValue(1, 1, texto);
                xls.Save(Path.Combine(carpeta, "Persona", archivo));
            }
            try
            {
                Configuracion.PathPlantillas = carpeta;
                var reporte = new TormeRa.Antro.ReporteWizardAntro { TipoArchivo = MenusPlus.Reportes.Tipos.TipoArchivo.Excel };
                var destino = Path.Combine(carpeta, "Persona con indices.xlsx");
                reporte.GenerarReporte(destino, true);
                var libro = new FlexCel.XlsAdapter.XlsFile();
                libro.Open(destino);
                libro.ActiveSheet = 1;
                Assert.Equal("Información General", libro.SheetName);
                Assert.Equal(persona.NombreCompleto, libro.GetCellValue(1, 1)?.ToString());
            }
            finally
            {
                Configuracion.PathPlantillas = plantillas;
                Directory.Delete(carpeta, true);
            }
        }
    }
}
