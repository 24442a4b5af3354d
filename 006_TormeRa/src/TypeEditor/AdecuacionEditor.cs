using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using EvleLia.Vistas;

namespace TormeRa.TypeEditor
{
    /// <summary>
    /// Pinta la adecuación de un nutriente (ValorNutriente.Adecuacion, en %) como una barra con su
    /// valor: verde dentro de 100 ± factor de calidad (o desde 100 sin factor), coral por debajo y
    /// amarilla por encima.
    /// </summary>
    public class AdecuacionEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) => true;

        public override void PaintValue(PaintValueEventArgs e)
        {
            var valor = e.Value as ValorNutriente;
            var adecuacion = valor?.Adecuacion ?? Convert.ToDecimal(e.Value ?? 0m);
            var factorCalidad = valor?.FactorCalidad;

            var rectangulo = e.Bounds;
            Brush color;
            if (adecuacion < 100 - (factorCalidad ?? 0))
            {
                color = Brushes.LightCoral;
                rectangulo.Width = (int)(Math.Max(0, adecuacion) * rectangulo.Width / 100);
            }
            else if (factorCalidad.HasValue && adecuacion > 100 + factorCalidad.Value)
            {
                color = Brushes.Yellow;
            }
            else
            {
                color = Brushes.LightGreen;
            }
            e.Graphics.FillRectangle(color, rectangulo);

            var formato = new StringFormat(StringFormatFlags.NoClip)
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };
            using (var fuente = new Font("Segoe UI", 8, FontStyle.Regular))
                e.Graphics.DrawString($"{adecuacion:N0} %", fuente, Brushes.Black, e.Bounds, formato);
        }
    }
}
