using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using Xunit;

namespace Tests.Rien
{
    [Collection("BaseDatos")]
    public class AdecuacionTests
    {
        /// <summary>Un menú con un nodo de cantidades fijas de 800 mg de calcio, en un proyecto con los nutrientes 1 y 13.</summary>
        private static CIAContenedor MenuConCalcio(out CIARecomendaciones aporte)
        {
            BaseDatosRien.Abrir();
            BaseDatosRien.Proyecto(1, 13);
            var menu = new CIAContenedor();
            aporte = new CIARecomendaciones();
            aporte.SetCantNutriente(13, 800);
            menu.Asociar(aporte);
            return menu;
        }

        [Fact]
        public void I13_AdecuacionFrenteALaRecomendacion()
        {
            // Cliente con 800 mg de calcio (un nodo de cantidades fijas) y recomendación de
            // 1000 mg como mínimo y 2500 mg como máximo: 80 % y 32 %.
            var menu = MenuConCalcio(out _);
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

        [Fact]
        public void I12_ReconstruirGruposAnalizaConLosGruposNuevos()
        {
            // Un segundo grupo, elegido antes de reconstruir: el menú suma ya sus objetivos, que
            // empiezan vacíos, y el primer grupo conserva los 800 mg.
            var menu = MenuConCalcio(out var aporte);
            Configuracion.Proyecto.GruposEtarios.Add(new GrupoEtario());
            Configuracion.Proyecto.IndiceGrupoActual = 1;

            menu.ReconstruirGrupos();
            aporte.ReconstruirGrupos();
            Assert.Equal(0m, menu.CantNutriente(13));
            Assert.Equal(800m, aporte.CantNutriente(0, 13));
        }
    }
}
