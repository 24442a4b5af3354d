/*
 * Draws a numeric property value as a horizontal progress bar with the value printed over it, for
 * use as a property-grid thumbnail. PaintValue uses the visual-style progress bar parts when the
 * system supports them, and otherwise falls back to a black border and a blue fill. GetEditStyle
 * reports a modal editor.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvleLia
{
    //https://msdn.microsoft.com/en-us/library/ms229643%28v=vs.110%29.aspx
    public class ProgressBarEditor : UITypeEditor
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

        public override void PaintValue(PaintValueEventArgs e)
        {
            // The bar is inset 3 pixels on each side so the fill sits inside the frame drawn over
            // e.Bounds.
            Rectangle barBounds = e.Bounds;
            barBounds.X += 3;
            barBounds.Y += 3;
            barBounds.Width -= 6;
            barBounds.Height -= 6;

            // Values above 100 draw a full bar. The cast truncates the value to an int before the
            // integer arithmetic: with an inner width of 100 pixels, 42.9 yields 42 pixels.
            double barWidth = Math.Min(100, Convert.ToDouble(e.Value));
            barBounds.Width = (int)barWidth * barBounds.Width / 100;

            // The static renderers exist only when visual styles were supported at type
            // initialisation, and this same check decides whether they are used.
            if (VisualStyleRenderer.IsSupported)
            {
                barRenderer.DrawBackground(
                    e.Graphics, e.Bounds);
                chunkRenderer.DrawBackground(
                    e.Graphics, barBounds);
            }
            else
            {
                e.Graphics.DrawRectangle(Pens.Black, e.Bounds);
                e.Graphics.FillRectangle(Brushes.Blue, barBounds);
            }

            // The width is restored to the full inner width so the text is laid out across the
            // whole bar, not only the filled part.
            barBounds.Width = e.Bounds.Width - 6;

            e.Graphics.DrawString(e.Value.ToString(), new Font("Courier", 6),
                new SolidBrush(Color.Black), barBounds);

        }

        public override UITypeEditorEditStyle GetEditStyle(
            System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        #endregion
    }
}
