/*
 * Draws a property value as a small pie gauge inside a property-grid cell, and offers a modal edit
 * action for it. PaintValue accepts either a NutrienteRecomendacion, using its Adecuacion, or any
 * value convertible to double. It caps that value at 100 and sweeps that share of a full circle
 * starting from the top. GetPaintValueSupported and GetEditStyle tell the designer to call
 * PaintValue for the thumbnail and to show an ellipsis button that routes to EditValue.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

namespace EvleLia
{
    public class PieChartBarEditor : UITypeEditor
    {
        static VisualStyleRenderer barRenderer =
            VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Bar.Normal) : null;
        static VisualStyleRenderer chunkRenderer =
            VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Chunk.Normal) : null;

        #region " Overrides "
        public override bool GetPaintValueSupported(
            System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Values are treated as percentages: 25 gives a 90-degree slice, and anything from 100 up
        /// gives a full circle. The ellipse outline is drawn first so the circle stays visible even
        /// at zero.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            double val = 0;
            Brush pie = Brushes.Red;

            if (e.Value is NutrienteRecomendacion nutriente)
            {
                val = Math.Min(100d, (double)nutriente.Adecuacion);
                // Green is used only for a full pie whose nutrient colour is exactly Color.Black;
                // every other case stays red.
                if (nutriente.Color == Color.Black && val >= 100)
                    pie = Brushes.Green;
            }
            else
            {
                val = Math.Min(100d, Convert.ToDouble(e.Value));
            }

            Graphics g = e.Graphics;
            using (Pen pen = new Pen(Color.Black, 1))
            {
                Rectangle bounds = e.Bounds;
                g.DrawEllipse(pen, bounds);
                // GDI+ measures angles clockwise from the positive x axis, so 270 starts the slice
                // at twelve o'clock and it grows clockwise.
                g.FillPie(pie, bounds, 270, (float)val * 360f / 100f);
                g.DrawPie(pen, bounds, 270, (float)val * 360f / 100f);
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(
            System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }





        public override object EditValue(
            System.ComponentModel.ITypeDescriptorContext context, 
            System.IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = 
                (IWindowsFormsEditorService)provider.GetService(
                    typeof(IWindowsFormsEditorService));
            FormUtil.MensajeError("Esto es un error","");
            return "10";
        }
        #endregion
    }
}
