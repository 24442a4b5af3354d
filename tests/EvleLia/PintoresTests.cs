/*
 * Checks what the property-grid value editors draw by rendering each one into a white bitmap and
 * reading single pixels. Pintar passes the value with a null context and a rectangle that covers
 * the whole bitmap. Each assertion then compares the ARGB colour at one point, inside or outside
 * the region the editor should fill.
 */
using System.Drawing;
using System.Drawing.Design;
using EvleLia;
using EvleLia.TypeEditor;
using EvleLia.Vistas;
using Xunit;

namespace Tests.EvleLia
{
    public class PintoresTests
    {
        /// <summary>
        /// Clears the bitmap to white first, so any pixel the editor leaves alone reads as White.
        /// </summary>
        private static Bitmap Pintar(UITypeEditor editor, object valor, int ancho = 100, int alto = 10)
        {
            var bmp = new Bitmap(ancho, alto);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                editor.PaintValue(new PaintValueEventArgs(null, valor, g, new Rectangle(0, 0, ancho, alto)));
            }
            return bmp;
        }

        /// <summary>
        /// Colours are compared as ARGB integers, because Color.Equals also compares names.
        /// </summary>
        private static int Pixel(Bitmap bmp, int x, int y) => bmp.GetPixel(x, y).ToArgb();

        // E5: the adequacy bar fills the covered share of the cell.
        [Fact]
        public void E5_BarraDeAdecuacion()
        {
            var bmp = Pintar(new NutrienteEditor(), new ValorNutriente { Adecuacion = 50 });

            // An adequacy of 50 fills the left half of the 100-pixel cell: x = 25 falls inside the
            // bar and x = 75 outside it.
            Assert.Equal(Color.LightCoral.ToArgb(), Pixel(bmp, 25, 5));
            Assert.Equal(Color.White.ToArgb(), Pixel(bmp, 75, 5));
        }

        [Fact]
        public void CeldaSinValorNoPintaBarra()
        {
            // A null value draws nothing, so even the first columns stay white.
            var bmp = Pintar(new NutrienteEditor(), null);

            Assert.Equal(Color.White.ToArgb(), Pixel(bmp, 1, 5));
        }

        [Fact]
        public void CubiertoEsVerdeHastaElMaximoYAmarilloDesdeEl()
        {
            // The coverage here is 120% and the maximum is 0, so the bar fills the cell (x = 99)
            // in green.
            var verde = Pintar(new NutrienteEditor(), new ValorNutriente { Adecuacion = 120, Cantidad = 12, Maximo = 0 });
            // Here the amount reaches a maximum of 15, which switches the full bar to yellow.
            var amarillo = Pintar(new NutrienteEditor(), new ValorNutriente { Adecuacion = 120, Cantidad = 15, Maximo = 15 });
            // The AMDR editor also accepts a bare decimal and draws it as a coral bar, like an
            // adequacy value.
            var numero = Pintar(new NutrienteAmdrEditor(), 50m);

            Assert.Equal(Color.LightGreen.ToArgb(), Pixel(verde, 99, 5));
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(amarillo, 99, 5));
            Assert.Equal(Color.LightCoral.ToArgb(), Pixel(numero, 25, 5));
            Assert.Equal(Color.White.ToArgb(), Pixel(numero, 75, 5));
        }

        [Fact]
        public void PastelVerdeSoloCubiertoYEnNegro()
        {
            var verde = Pintar(new PieChartBarEditor(), new NutrienteRecomendacion { Adecuacion = 100, Color = Color.Black }, 20, 20);
            var rojo = Pintar(new PieChartBarEditor(), new NutrienteRecomendacion { Adecuacion = 100, Color = Color.Blue }, 20, 20);

            // At 100% coverage, the point (6, 10) of a 20×20 pie is green only when the
            // recommendation colour is Black, and red otherwise.
            Assert.Equal(Color.Green.ToArgb(), Pixel(verde, 6, 10));
            Assert.Equal(Color.Red.ToArgb(), Pixel(rojo, 6, 10));
        }

        [Fact]
        public void ImagenSinEscalarYFactorCocidoSinServicio()
        {
            var imagen = new Bitmap(4, 4);
            using (var g = Graphics.FromImage(imagen)) g.Clear(Color.Blue);
            // ImagenEditor draws its 4×4 image at its own size in the top-left corner of the 10×10
            // cell, so (3, 3) is blue and (5, 5) stays white.
            var bmp = Pintar(new ImagenEditor { Imagen = imagen }, null, 10, 10);

            Assert.Equal(Color.Blue.ToArgb(), Pixel(bmp, 3, 3));
            Assert.Equal(Color.White.ToArgb(), Pixel(bmp, 5, 5));
            // The container has no services registered, so FactorCocidoEditor cannot open its
            // editor and returns null.
            Assert.Null(new FactorCocidoEditor().EditValue(null, new System.ComponentModel.Design.ServiceContainer(), 1m));
        }
    }
}
