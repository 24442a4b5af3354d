// Stand-in for System.Windows.Forms.DataVisualization (Chart), written from this program's callers.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Gráfico: títulos arriba, leyenda en su borde y, en el resto, las series de tipo circular
    /// (Pie, Doughnut) con un color de la paleta por porción. Los otros tipos no se dibujan.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Paleta =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
            Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190)
        };

        private bool _iniciando;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();

        /// <summary>
        /// These three are only stored and Dibujar never reads them, while the real Chart uses them
        /// for its background gradient and outer border.
        /// </summary>
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public Color BorderlineColor { get; set; } = Color.Empty;
        public int BorderlineWidth { get; set; } = 1;

        void ISupportInitialize.BeginInit() { _iniciando = true; }

        void ISupportInitialize.EndInit()
        {
            _iniciando = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_iniciando) return;
            Dibujar(e.Graphics, ClientRectangle);
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(bmp))
                    Dibujar(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(imageStream, Formato(format));
            }
        }

        private static ImageFormat Formato(ChartImageFormat format)
        {
            switch (format)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Bmp: return ImageFormat.Bmp;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                // GDI+ has no EMF encoder, so Bitmap.Save falls back to PNG for these formats; the
                // real Chart writes a vector metafile.
                case ChartImageFormat.Emf:
                case ChartImageFormat.EmfDual:
                case ChartImageFormat.EmfPlus: return ImageFormat.Emf;
                default: return ImageFormat.Png;
            }
        }

        private void Dibujar(Graphics g, Rectangle area)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var fondo = new SolidBrush(BackColor))
                g.FillRectangle(fondo, area);

            var resto = area;
            foreach (var titulo in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
            {
                var alto = (int)Math.Ceiling(g.MeasureString(titulo.Text, titulo.Font, resto.Width).Height);
                var caja = new RectangleF(resto.X, resto.Y, resto.Width, alto);
                var formato = new StringFormat { Alignment = StringAlignment.Center };
                if (titulo.ShadowOffset > 0)
                    using (var sombra = new SolidBrush(titulo.ShadowColor))
                        g.DrawString(titulo.Text, titulo.Font, sombra, new RectangleF(caja.X + titulo.ShadowOffset, caja.Y + titulo.ShadowOffset, caja.Width, caja.Height), formato);
                using (var texto = new SolidBrush(titulo.ForeColor))
                    g.DrawString(titulo.Text, titulo.Font, texto, caja, formato);
                resto = new Rectangle(resto.X, resto.Y + alto, resto.Width, Math.Max(0, resto.Height - alto));
            }

            var circulares = Series.Where(s => (s.ChartType == SeriesChartType.Pie || s.ChartType == SeriesChartType.Doughnut) && s.Points.Count > 0).ToList();
            foreach (var leyenda in Legends.Where(l => l.Enabled))
                resto = DibujarLeyenda(g, leyenda, circulares.Where(s => s.Legend == leyenda.Name || Legends.Count == 1).ToList(), resto);

            // ChartAreas play no part in the layout here. The first Pie or Doughnut series with
            // points fills whatever space the titles and legends leave, and any further such
            // series are not drawn. The real Chart places each series inside its own ChartArea.
            if (circulares.Count > 0)
                DibujarCircular(g, circulares[0], resto);
        }

        /// <summary>Entradas de la leyenda: un cuadro del color de la porción y su texto.</summary>
        private Rectangle DibujarLeyenda(Graphics g, Legend leyenda, List<Series> series, Rectangle resto)
        {
            var entradas = series.SelectMany(s => s.Points.Select((p, i) => new { Color = ColorPunto(p, i), Texto = TextoLeyenda(s, p) })).ToList();
            if (entradas.Count == 0) return resto;

            var alto = (int)Math.Ceiling(g.MeasureString("Ag", leyenda.Font).Height);
            var anchos = entradas.Select(e => (int)Math.Ceiling(g.MeasureString(e.Texto, leyenda.Font).Width) + alto + 8).ToList();
            var vertical = leyenda.Docking == Docking.Left || leyenda.Docking == Docking.Right;
            var ancho = vertical ? Math.Min(anchos.Max(), resto.Width / 2) : resto.Width;
            var filas = vertical ? entradas.Count : Math.Max(1, (int)Math.Ceiling(anchos.Sum() / (double)Math.Max(1, resto.Width)));
            var altoTotal = filas * alto;

            Rectangle caja;
            switch (leyenda.Docking)
            {
                case Docking.Top: caja = new Rectangle(resto.X, resto.Y, resto.Width, altoTotal); resto = new Rectangle(resto.X, resto.Y + altoTotal, resto.Width, Math.Max(0, resto.Height - altoTotal)); break;
                case Docking.Left: caja = new Rectangle(resto.X, resto.Y, ancho, altoTotal); resto = new Rectangle(resto.X + ancho, resto.Y, Math.Max(0, resto.Width - ancho), resto.Height); break;
                case Docking.Right: caja = new Rectangle(resto.Right - ancho, resto.Y, ancho, altoTotal); resto = new Rectangle(resto.X, resto.Y, Math.Max(0, resto.Width - ancho), resto.Height); break;
                default: caja = new Rectangle(resto.X, resto.Bottom - altoTotal, resto.Width, altoTotal); resto = new Rectangle(resto.X, resto.Y, resto.Width, Math.Max(0, resto.Height - altoTotal)); break;
            }

            using (var fondo = new SolidBrush(leyenda.BackColor))
                g.FillRectangle(fondo, caja);
            int x = caja.X, y = caja.Y;
            for (var i = 0; i < entradas.Count; i++)
            {
                if (!vertical && x + anchos[i] > caja.Right && x > caja.X) { x = caja.X; y += alto; }
                using (var color = new SolidBrush(entradas[i].Color))
                    g.FillRectangle(color, x + 2, y + 2, alto - 4, alto - 4);
                g.DrawString(entradas[i].Texto, leyenda.Font, Brushes.Black, x + alto, y);
                if (vertical) y += alto; else x += anchos[i];
            }
            return resto;
        }

        /// <summary>
        /// Porciones proporcionales a los valores positivos; Doughnut deja el hueco de
        /// DoughnutRadius (por ciento del radio). PieLabelStyle=Disabled no escribe etiquetas.
        /// </summary>
        private void DibujarCircular(Graphics g, Series serie, Rectangle area)
        {
            var total = serie.Points.Sum(p => Math.Max(0, p.YValues[0]));
            var exterior = serie["PieLabelStyle"]?.Equals("Outside", StringComparison.OrdinalIgnoreCase) == true;
            var lado = Math.Min(area.Width, area.Height) - 8 - (exterior ? 40 : 0);
            if (total <= 0 || lado <= 4) return;

            var circulo = new RectangleF(area.X + (area.Width - lado) / 2f, area.Y + (area.Height - lado) / 2f, lado, lado);
            var angulo = -90f;
            using (var borde = new Pen(serie.BorderColor.IsEmpty ? Color.White : serie.BorderColor))
            {
                for (var i = 0; i < serie.Points.Count; i++)
                {
                    var punto = serie.Points[i];
                    var barrido = (float)(Math.Max(0, punto.YValues[0]) / total * 360);
                    using (var relleno = new SolidBrush(ColorPunto(punto, i)))
                        g.FillPie(relleno, circulo.X, circulo.Y, circulo.Width, circulo.Height, angulo, barrido);
                    g.DrawPie(borde, circulo.X, circulo.Y, circulo.Width, circulo.Height, angulo, barrido);
                    DibujarEtiqueta(g, serie, punto, circulo, angulo + barrido / 2, exterior);
                    angulo += barrido;
                }
            }

            if (serie.ChartType == SeriesChartType.Doughnut)
            {
                double.TryParse(serie["DoughnutRadius"] ?? "60", NumberStyles.Float, CultureInfo.InvariantCulture, out var radio);
                var hueco = (float)(lado * Math.Max(0, Math.Min(99, radio)) / 100);
                using (var fondo = new SolidBrush(BackColor))
                    g.FillEllipse(fondo, circulo.X + (lado - hueco) / 2, circulo.Y + (lado - hueco) / 2, hueco, hueco);
            }
        }

        private void DibujarEtiqueta(Graphics g, Series serie, DataPoint punto, RectangleF circulo, float angulo, bool exterior)
        {
            if (serie["PieLabelStyle"]?.Equals("Disabled", StringComparison.OrdinalIgnoreCase) == true) return;
            var texto = string.IsNullOrEmpty(punto.Label) ? punto.AxisLabel : punto.Label;
            if (string.IsNullOrEmpty(texto)) return;
            var radio = circulo.Width / 2 * (exterior ? 1.15f : 0.65f);
            var rad = angulo * Math.PI / 180;
            var centro = new PointF(circulo.X + circulo.Width / 2 + (float)(Math.Cos(rad) * radio), circulo.Y + circulo.Height / 2 + (float)(Math.Sin(rad) * radio));
            // Labels use the control's Font; the real Chart takes the point's or series' label
            // font, which this stub lacks.
            var tamaño = g.MeasureString(texto, Font);
            g.DrawString(texto, Font, Brushes.Black, centro.X - tamaño.Width / 2, centro.Y - tamaño.Height / 2);
        }

        private static Color ColorPunto(DataPoint punto, int indice) => punto.Color.IsEmpty ? Paleta[indice % Paleta.Length] : punto.Color;

        /// <summary>
        /// Texto de la leyenda del punto: el LegendText del punto o de la serie con sus palabras
        /// clave (#VALX, #VALY, #PERCENT, #LABEL, #SER) o, si no hay, la etiqueta del eje.
        /// </summary>
        private static string TextoLeyenda(Series serie, DataPoint punto)
        {
            var texto = !string.IsNullOrEmpty(punto.LegendText) ? punto.LegendText : serie.LegendText;
            if (string.IsNullOrEmpty(texto))
                return string.IsNullOrEmpty(punto.AxisLabel) ? punto.XValue.ToString(CultureInfo.CurrentCulture) : punto.AxisLabel;
            var total = serie.Points.Sum(p => Math.Max(0, p.YValues[0]));
            var porcentaje = total > 0 ? Math.Max(0, punto.YValues[0]) / total : 0;
            // Only these five keywords are replaced. Format suffixes such as #VALY{N2} and
            // keywords such as #TOTAL or #INDEX stay as literal text, whereas the real Chart
            // expands them.
            return texto
                .Replace("#VALX", string.IsNullOrEmpty(punto.AxisLabel) ? punto.XValue.ToString(CultureInfo.CurrentCulture) : punto.AxisLabel)
                .Replace("#VALY", punto.YValues[0].ToString(CultureInfo.CurrentCulture))
                .Replace("#PERCENT", porcentaje.ToString("P2", CultureInfo.CurrentCulture))
                .Replace("#LABEL", punto.Label)
                .Replace("#SER", serie.Name);
        }
    }
}
