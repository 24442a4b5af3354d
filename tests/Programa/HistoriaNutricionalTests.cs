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
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Historia nutricional y el inspector de propiedades sobre una visita de un proyecto nuevo,
    /// con la base de alimentos que genera la compilación.
    /// </summary>
    [Collection("BaseDatos")]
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
        public void T19_LaInformacionMedicaSeEditaEnLaVisita()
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
    }
}
