/*
 * Property grid editor that paints a nutrient value as a bar whose width is its percentage, capped
 * at 100. For a ValorNutriente the percentage is its adequacy; any other value is converted to a
 * double. Below 100 the bar is coral. At 100 or more it is green if there is no maximum or the
 * amount is under the maximum, and yellow filling the whole cell otherwise. Plain non-nutrient
 * values always paint coral, because every comparison on a null v is false.
 */
using EvleLia.Vistas;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;

namespace EvleLia
{
    public class NutrienteEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns min when value is below it, max when above it, otherwise the value itself; for
        /// example, Clamp(120, 0, 100) gives 100.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }

        private static VisualStyleRenderer barRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Bar.Normal) : null;
        private static VisualStyleRenderer chunkRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Chunk.Normal) : null;

        public override void PaintValue(PaintValueEventArgs e)
        {
            var maximoMarcar = 100;
            var bounds = e.Bounds;
            double porcentaje = 0;
            Brush color = Brushes.LightCoral;
            var v = e.Value as ValorNutriente;
            if (v != null)
            {
                porcentaje = Math.Min(100, (double)v.Adecuacion);
                v.ToString();
            }
            else
            {
                porcentaje = Math.Min(100, Convert.ToDouble(e.Value));
                e.Value?.ToString();
            }

            // The cast to int applies before the multiplication, so the percentage is truncated:
            // 57.8 percent of a 200-pixel cell gives 57 * 200 / 100 = 114 pixels.
            bounds.Width = (int)porcentaje * bounds.Width / 100;
            if (v?.Adecuacion >= maximoMarcar && (v?.Maximo == 0 || v?.Cantidad < v?.Maximo))
                color = Brushes.LightGreen;
            else if (v?.Adecuacion >= maximoMarcar)
            {
                color = Brushes.Yellow;
                // The yellow case discards the scaled width and fills the full cell.
                bounds = e.Bounds;
            }

            e.Graphics.FillRectangle(color, bounds);
        }

        private bool EstaEnRango(decimal cantidad, decimal? factorCalidad)
        {
            if (factorCalidad == null)
                return true;
            // Accepts amounts within factorCalidad of 100, inclusive; a factor of 10 accepts 90
            // through 110.
            return cantidad >= 100 - factorCalidad && cantidad <= 100 + factorCalidad;
        }
    }
}
