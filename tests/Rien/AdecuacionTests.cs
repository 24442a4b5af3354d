using IxveLin.AnalisisQuimico;
using Xunit;

namespace Tests.Rien
{
    [Collection("BaseDatos")]
    public class AdecuacionTests
    {
        [Fact]
        public void I13_AdecuacionFrenteALaRecomendacion()
        {
            BaseDatosRien.Abrir();
            BaseDatosRien.Proyecto(1, 13);
            // Cliente con 800 mg de calcio (un nodo de cantidades fijas) y recomendación de
            // 1000 mg como mínimo y 2500 mg como máximo: 80 % y 32 %.
            var menu = new CIAContenedor();
            var aporte = new CIARecomendaciones();
            aporte.SetCantNutriente(13, 800);
            menu.Asociar(aporte);
            menu.Notificar();
            var recomendacion = new CIARecomendaciones();
            recomendacion.SetCantNutriente(13, 1000);
            recomendacion.SetCantNutrienteMax(13, 2500);

            var adecuacion = new CIAAdecuacion { Cliente = menu, Recomendaciones = recomendacion };
            Assert.Equal(80m, adecuacion.CantNutriente(13));
            Assert.Equal(32m, adecuacion.CantNutrienteMax(13));
            // Sin recomendación no hay porcentaje.
            Assert.Equal(0m, adecuacion.CantNutriente(1));
        }
    }
}
