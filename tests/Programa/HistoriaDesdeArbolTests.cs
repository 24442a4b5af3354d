/*
 * Checks, through the shared VentanaPrincipal, that opening the nutritional history with a person
 * selected in the tree shows that person's most recently added visit.
 */
using System.Linq;
using IxveLin.AnalisisQuimico;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// La historia nutricional que se abre desde la ventana principal muestra la visita del
    /// elemento seleccionado.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class HistoriaDesdeArbolTests
    {
        [Fact]
        public void T19_ConUnaPersonaSeleccionadaSeAbreSuUltimaVisita()
        {
            var mp = VentanaPrincipal.Abrir();
            var persona = Configuracion.Proyecto.AgregarPersona();
            persona.AgregarControl();
            var ultima = persona.AgregarControl();
            mp.ItemArbol = persona;
            mp.VerHistoriaNutricional();
            try
            {
                Assert.Same(ultima, mp.historiaNutricional.Visita);
                Assert.True(mp.historiaNutricional.Visible);
            }
            finally
            {
                // Closing in finally keeps the panel from staying open for later tests of the
                // collection, even when an assertion fails.
                mp.historiaNutricional.CerrarPanel();
            }
        }
    }
}
