// Stand-in for the OxyPlot.WindowsForms library, written from this program's callers (drawing through OxyPlot.Core).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.WindowsForms
{
    /// <summary>Draws OxyPlot's primitives on a System.Drawing.Graphics.</summary>
    public class GraphicsRenderContext : RenderContextBase, IDisposable
    {
        private const string FuentePorDefecto = "Segoe UI";

        private readonly Graphics g;
        private readonly Dictionary<string, Font> fuentes = new Dictionary<string, Font>();
        private readonly StringFormat formato;

        public GraphicsRenderContext(Graphics graphics)
        {
            g = graphics;
            formato = (StringFormat)StringFormat.GenericTypographic.Clone();
            formato.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            RendersToScreen = true;
        }

        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness,
            double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points == null || points.Count < 2 || !stroke.IsVisible() || thickness <= 0)
            {
                return;
            }
            g.SmoothingMode = aliased ? SmoothingMode.None : SmoothingMode.AntiAlias;
            using (Pen pen = CrearPluma(stroke, thickness, dashArray, lineJoin))
            {
                g.DrawLines(pen, Puntos(points));
            }
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness,
            double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points == null || points.Count < 2)
            {
                return;
            }
            g.SmoothingMode = aliased ? SmoothingMode.None : SmoothingMode.AntiAlias;
            PointF[] pts = Puntos(points);
            if (fill.IsVisible())
            {
                using (var brocha = new SolidBrush(AColor(fill)))
                {
                    g.FillPolygon(brocha, pts);
                }
            }
            if (stroke.IsVisible() && thickness > 0)
            {
                using (Pen pen = CrearPluma(stroke, thickness, dashArray, lineJoin))
                {
                    g.DrawPolygon(pen, pts);
                }
            }
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize,
            double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }
            Font fuente = Fuente(fontFamily, fontSize, fontWeight);
            SizeF tam = g.MeasureString(text, fuente, PointF.Empty, formato);
            if (maxSize.HasValue)
            {
                tam = new SizeF((float)Math.Min(tam.Width, maxSize.Value.Width), (float)Math.Min(tam.Height, maxSize.Value.Height));
            }
            float dx = halign == HorizontalAlignment.Center ? -tam.Width / 2 : halign == HorizontalAlignment.Right ? -tam.Width : 0;
            float dy = valign == VerticalAlignment.Middle ? -tam.Height / 2 : valign == VerticalAlignment.Bottom ? -tam.Height : 0;
            GraphicsState estado = g.Save();
            try
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotation) > double.Epsilon)
                {
                    g.RotateTransform((float)rotation);
                }
                using (var brocha = new SolidBrush(AColor(fill)))
                {
                    g.DrawString(text, fuente, brocha, new RectangleF(dx, dy, tam.Width, tam.Height), formato);
                }
            }
            finally
            {
                g.Restore(estado);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }
            SizeF tam = g.MeasureString(text, Fuente(fontFamily, fontSize, fontWeight), PointF.Empty, formato);
            return new OxySize(tam.Width, tam.Height);
        }

        public override bool SetClip(OxyRect clippingRectangle)
        {
            g.SetClip(new RectangleF((float)clippingRectangle.Left, (float)clippingRectangle.Top,
                (float)clippingRectangle.Width, (float)clippingRectangle.Height));
            return true;
        }

        public override void ResetClip()
        {
            g.ResetClip();
        }

        public void Dispose()
        {
            foreach (Font f in fuentes.Values)
            {
                f.Dispose();
            }
            fuentes.Clear();
            formato.Dispose();
        }

        internal static Color AColor(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        private static PointF[] Puntos(IList<ScreenPoint> points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private static Pen CrearPluma(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(AColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0)
            {
                pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            }
            switch (lineJoin)
            {
                case LineJoin.Round:
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    break;
                case LineJoin.Bevel:
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                    break;
                default:
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
                    break;
            }
            return pen;
        }

        /// <summary>Sizes are in device-independent pixels; weights of 700 and over are bold.</summary>
        private Font Fuente(string familia, double tamaño, double peso)
        {
            familia = string.IsNullOrEmpty(familia) ? FuentePorDefecto : familia;
            float em = (float)Math.Max(tamaño, 1);
            FontStyle estilo = peso >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular;
            string clave = familia + "|" + em + "|" + estilo;
            if (!fuentes.TryGetValue(clave, out Font fuente))
            {
                fuente = new Font(familia, em, estilo, GraphicsUnit.Pixel);
                fuentes[clave] = fuente;
            }
            return fuente;
        }
    }
}
