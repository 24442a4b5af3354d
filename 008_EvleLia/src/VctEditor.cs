/*
 * Paints a CAuxValorCalorico as a stacked bar of its protein, fat and carbohydrate percentages of
 * total caloric value, and writes each percentage at the left, centre and right. PaintValue
 * computes each segment's width from the inset bounds and passes it to PintarRectangulo, which
 * draws the outer border and fills the segment. Values of any other type are left unpainted.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using IxveLin.Vistas;

namespace EvleLia
{
    public class VctEditor : UITypeEditor
    {
        static VisualStyleRenderer barRenderer =
            VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Bar.Normal) : null;
        static VisualStyleRenderer chunkRenderer =
            VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Chunk.Normal) : null;

        public override bool GetPaintValueSupported(
            System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Rounds to one decimal place for the labels, so 15.46 becomes 15.5.
        /// </summary>
        protected decimal Round2(decimal valor)
        {
            return Math.Round(valor, 1);
        }

        public override void PaintValue(PaintValueEventArgs e)
        {

            if (!(e.Value is CAuxValorCalorico vct))
                return;


            Rectangle r = e.Bounds;
           
            r.X += 3;
            r.Y += 3;
            r.Width -= 6;
            r.Height -= 6;


            int width = r.Width;
           

            Rectangle proteinaRect = r;
            // Widths are the percentages applied to the inner width and truncated to whole pixels:
            // with 100 pixels, Proteinas 15.7 and Grasas 30.2 give 15 and 30.
            decimal anchoProteinas = vct.Proteinas * width / 100;
            decimal anchoGrasas = vct.Grasas * width / 100;
            proteinaRect.Width = (int)anchoProteinas;
            PintarRectangulo(e, proteinaRect, Brushes.LightSalmon);

            //grasas
            proteinaRect.X += proteinaRect.Width;
            proteinaRect.Width = (int)anchoGrasas;
            PintarRectangulo(e, proteinaRect, Brushes.LightGreen);

            //carbohidratos
            proteinaRect.X += proteinaRect.Width;
            // Carbohydrates take whatever width is left up to the right edge, so pixels lost to
            // truncation end up in the last segment. The clamp keeps that width from going
            // negative when protein and fat together pass 100%.
            proteinaRect.X = Math.Min(proteinaRect.X, r.Right);
            proteinaRect.Width = r.Right - proteinaRect.X;
            PintarRectangulo(e, proteinaRect, Brushes.LightBlue);

            r.Width = e.Bounds.Width - 6;
            r.Width = e.Bounds.Width - 6;

            StringFormat middleFormat = new StringFormat(StringFormatFlags.NoClip);
            middleFormat.LineAlignment = StringAlignment.Center;
            middleFormat.Alignment = StringAlignment.Center;
            StringFormat leftFormat = new StringFormat(StringFormatFlags.NoClip);
            leftFormat.LineAlignment = StringAlignment.Center;
            leftFormat.Alignment = StringAlignment.Near;
            StringFormat rightFormat = new StringFormat(StringFormatFlags.NoClip);
            rightFormat.LineAlignment = StringAlignment.Center;
            rightFormat.Alignment = StringAlignment.Far;

            var font = new Font("Segoe UI",7,FontStyle.Regular);
            // The labels use the rounded values and are placed against the whole inner rectangle,
            // not against the segment edges.
            e.Graphics.DrawString($"{Round2(vct.Proteinas)}%", font, new SolidBrush(Color.Black), r, leftFormat);
            e.Graphics.DrawString($"{Round2(vct.Grasas)}%", font, new SolidBrush(Color.Black), r, middleFormat);
            e.Graphics.DrawString($"{Round2(vct.CHO)}%", font, new SolidBrush(Color.Black), r, rightFormat);

        }

        private PointF transform(PointF point, Rectangle container)
        {
            return point;
        }

        private static void PintarRectangulo(PaintValueEventArgs e, Rectangle barBounds, Brush brush)
        {
            // The border around the whole cell is drawn before each fill, so it is drawn once per
            // segment.
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
            e.Graphics.FillRectangle(brush, barBounds);
            barBounds.Width = e.Bounds.Width - 6;
            barBounds.Width = e.Bounds.Width - 6;
            
        }


    }
}
