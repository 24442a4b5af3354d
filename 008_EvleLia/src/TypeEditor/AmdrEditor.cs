/*
 * Paints a three-part bar in a property grid cell, showing how a food item's energy splits between
 * proteins, fats and carbohydrates (CHO). PaintValue reads the split from ValorCaloricoAmdr and
 * the recommendations from the item's feeding plan. It then draws one coloured segment per
 * macronutrient through PintarRectangulo, with colours chosen by RecomendacionUtil.ColorAmdr.
 * Last, it writes the three rounded percentages across the bar.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing;
using static IxveLin.Clases.DatosGrupo;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.Basicas;

namespace EvleLia.TypeEditor {
    /// <summary>
    /// AmdrEditor clase
    /// </summary>
    /// <seealso cref="System.Drawing.Design.UITypeEditor" />
    public class AmdrEditor : UITypeEditor {
        /// <summary>
        /// The bar renderer
        /// </summary>
        private static VisualStyleRenderer barRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Bar.Normal) : null;
        /// <summary>
        /// The chunk renderer
        /// </summary>
        private static VisualStyleRenderer chunkRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Chunk.Normal) : null;

        /// <summary>
        /// Gets the paint value supported.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            // Returning true makes the grid reserve a small box for this value and call PaintValue
            // to draw it.
            return true;
        }

        /// <summary>
        /// Rounds the2.
        /// </summary>
        /// <param name="valor">The valor.</param>
        /// <returns></returns>
        protected decimal Round2(decimal valor) {
            // Rounds to one decimal place using the default midpoint-to-even rule, so 12.345
            // becomes 12.3 and 12.25 becomes 12.2.
            return Math.Round(valor, 1);
        }

        /// <summary>
        /// Paints the value.
        /// </summary>
        /// <param name="e">The <see cref="PaintValueEventArgs"/> instance containing the event data.</param>
        public override void PaintValue(PaintValueEventArgs e) {
            // A value of any other type, or null, leaves the cell unpainted.
            var comidaMenu = e.Value as CIACQuimica;
            if (comidaMenu is null) {
                return;
            }

            var valorCalorico = comidaMenu.ValorCaloricoAmdr();
            // An item that implements IAdecuacion serves as its own plan. Any other item must be a
            // CIAItemArbol, and its plan is looked up through the tree.
            var planAlimentacion = comidaMenu is IAdecuacion
                ? comidaMenu as IAdecuacion
                : ((CIAItemArbol)comidaMenu).GetPlanAlimentacion();
            // With no plan there are no recommendations to colour against, so nothing is drawn.
            if (planAlimentacion is null) {
                return;
            }
            // The plan is known to be non-null here, so the second GetPlanAlimentacion call has a
            // plan to read Adecuacion from.
            var adecuacion = comidaMenu is IAdecuacion
                ? (comidaMenu as IAdecuacion).Adecuacion
                : ((CIAItemArbol)comidaMenu).GetPlanAlimentacion().Adecuacion;
            // Insets the drawing area by 3 px on each side, so 100x20 bounds at (0,0) become 94x14
            // at (3,3).
            var rectangle = e.Bounds;
            rectangle.X += 3;
            rectangle.Y += 3;
            rectangle.Width -= 6; // Leave a small border around
            rectangle.Height -= 6; // Leave a small border around

            // value
            string valor = $"{Round2(valorCalorico.Proteinas)} | {Round2(valorCalorico.Grasas)} | {Round2(valorCalorico.CHO)}";
            float percentage = (float)valorCalorico.Proteinas;
            int s = rectangle.Width;

            // bar
            var barBounds = rectangle;
            // Segment widths are each nutrient's percentage of the inner width, truncated to whole
            // pixels. With width 94, proteins 20 and fats 30 give 18.8 → 18 and 28.2 → 28.
            decimal sumaProteinas = (valorCalorico.Proteinas * s / 100);
            decimal sumaGrasas = (valorCalorico.Grasas * s / 100);
            int barWidth = (int)sumaGrasas;
            barBounds.Width = (int)sumaProteinas;
            // The two GetAmdr lookups use indices 0 and 1 for the nutrient. If Recomendaciones is
            // null, both arguments passed to ColorAmdr are null.
            var brush = RecomendacionUtil.ColorAmdr(valorCalorico.Proteinas, adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.PROTEINAS, 0), adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.PROTEINAS, 1));
            PintarRectangulo(e, barBounds, brush);

            // Each segment starts where the previous one ended: proteins at X=3, so fats start at
            // X=21 in the example.
            barBounds.X += barBounds.Width;
            barBounds.Width = barWidth;
            brush = RecomendacionUtil.ColorAmdr(valorCalorico.Grasas, adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.GRASAS, 0), adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.GRASAS, 1));
            PintarRectangulo(e, barBounds, brush);

            barBounds.X += barBounds.Width;
            // The CHO segment takes whatever width is left up to the right edge (97 − 49 = 48 in
            // the example), not the CHO value itself. If proteins and fats already pass the edge,
            // X is clamped there and the width becomes 0.
            barBounds.X = Math.Min(barBounds.X, rectangle.Right);
            barBounds.Width = rectangle.Right - barBounds.X;
            brush = RecomendacionUtil.ColorAmdr(valorCalorico.CHO, adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.CHO, 0), adecuacion.Recomendaciones?.GetAmdr((int)Nutriente.CHO, 1));
            PintarRectangulo(e, barBounds, brush);

            // text
            rectangle.Width = e.Bounds.Width - 6;

            // NoClip lets a label run past the rectangle instead of being cut off.
            var numberFormat = new StringFormat(StringFormatFlags.NoClip) {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };

            var numberFormatLeft = new StringFormat(StringFormatFlags.NoClip) {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near
            };
            var numberFormatRight = new StringFormat(StringFormatFlags.NoClip) {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Far
            };

            // All three labels share one full-width rectangle. Near, Center and Far alignment put
            // proteins at the left, fats in the middle and CHO at the right.
            Font fuente = new Font("Segoe UI", 7, FontStyle.Regular);
            e.Graphics.DrawString($"{Round2(valorCalorico.Proteinas)}%", fuente, new SolidBrush(Color.Black), rectangle,
                numberFormatLeft);
            e.Graphics.DrawString($"{Round2(valorCalorico.Grasas)}%", fuente, new SolidBrush(Color.Black), rectangle,
                numberFormat);
            e.Graphics.DrawString($"{Round2(valorCalorico.CHO)}%", fuente, new SolidBrush(Color.Black), rectangle, numberFormatRight);
        }

        /// <summary>
        /// Transforms the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        private System.Drawing.PointF transform(System.Drawing.PointF point, Rectangle container) {
            // Returns the point unchanged; the container is not read.
            return point;
        }

        /// <summary>
        /// Pintars the rectangulo.
        /// </summary>
        /// <param name="e">The <see cref="PaintValueEventArgs"/> instance containing the event data.</param>
        /// <param name="barBounds">The bar bounds.</param>
        /// <param name="brush">The brush.</param>
        private static void PintarRectangulo(PaintValueEventArgs e, Rectangle barBounds, Brush brush) {
            // Outlines the whole cell in black on each call, before filling the given segment with
            // the brush.
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
            e.Graphics.FillRectangle(brush, barBounds);
            barBounds.Width = e.Bounds.Width - 6;
        }
    }
}
