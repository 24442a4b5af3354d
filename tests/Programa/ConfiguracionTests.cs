using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using TormeRa.Controles;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Configuración del proyecto: recomendaciones por grupo de edad.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class ConfiguracionTests
    {
        [Fact]
        public void T15_RecomendacionesCopiadasAOtroGrupo()
        {
            VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            var grupos = proyecto.GruposEtarios;
            grupos.Clear();
            grupos.Add(new GrupoEtario { Nombre = "Niños" });
            grupos.Add(new GrupoEtario { Nombre = "Adultos" });
            proyecto.DatosGrupos = new[] { new DatosGrupo(), new DatosGrupo() };
            using (var form = new Form())
            using (var recomendaciones = new ucRecomendaciones { GruposEtarios = grupos })
            {
                form.Controls.Add(recomendaciones);
                form.Show();
                recomendaciones.CargarRecomendaciones(proyecto.DatosGrupos);
                // 1800 a 2200 kcal para el primer grupo.
                recomendaciones.SetCantidadNutriente(0, 1, 1800);
                recomendaciones.SetCantidadNutrienteMax(0, 1, 2200);
                Assert.Equal(0m, recomendaciones.CantNutriente(1, 1));

                // Copiar: el diálogo propone del primer grupo al segundo.
                // El botón está en un panel oculto de la pantalla: se ejecuta su manejador.
                var copiar = typeof(ucRecomendaciones).GetMethod("btnCopiar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                VentanaPrincipal.Responder(DialogResult.OK, null, () => copiar.Invoke(recomendaciones, new object[] { null, System.EventArgs.Empty }));
                Assert.Equal(1800m, recomendaciones.CantNutriente(1, 1));
                Assert.Equal(2200m, recomendaciones.CantNutrienteMax(1, 1));

                // Al guardar llegan al proyecto; antes el proyecto no cambia.
                Assert.Equal(0m, proyecto.DatosGrupos[1].Objetivo(1).Minimo);
                recomendaciones.GuardarRecomendacionesProyecto();
                Assert.Equal(1800m, proyecto.DatosGrupos[1].Objetivo(1).Minimo);
                form.Close();
            }
        }
    }
}
