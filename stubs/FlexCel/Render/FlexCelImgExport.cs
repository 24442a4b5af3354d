// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using FlexCel.Core;

namespace FlexCel.Render
{
    /// <summary>
    /// Plain page renderer: the active sheet (or all visible sheets) drawn as a grid of the cells'
    /// texts, cut into pages of PageSize.
    /// </summary>
    public class FlexCelImgExport : Component
    {
        public ExcelFile Workbook { get; set; }
        public bool AllVisibleSheets { get; set; }
        public TPaperDimensions PageSize { get; set; }
        /// <summary>
        /// ResetPageNumberOnEachSheet is never read in this stub, which draws no numbered headers
        /// or footers, unlike FlexCel, where it restarts the page numbers at each sheet.
        /// </summary>
        public bool ResetPageNumberOnEachSheet { get; set; }
        public double Resolution { get; set; } = 96;

        private const float Margen = 36, Encabezado = 16;

        private SizeF TamañoPagina()
        {
            var p = PageSize ?? new TPaperDimensions(TPaperSize.Letter);
            return new SizeF((float)(p.Width * 0.72), (float)(p.Height * 0.72));
        }

        /// <summary>Pages as (sheet, first row, last row), in points.</summary>
        private List<(ContenidoHoja hoja, int desde, int hasta)> Paginas()
        {
            var result = new List<(ContenidoHoja, int, int)>();
            if (Workbook == null) return result;
            float alto = TamañoPagina().Height - 2 * Margen - Encabezado;
            foreach (var hoja in ContenidoHoja.HojasVisibles(Workbook, AllVisibleSheets))
            {
                int desde = 0;
                float y = 0;
                for (int r = 0; r < hoja.Filas.Count; r++)
                {
                    float h = (float)hoja.Filas[r].alto;
                    if (y + h > alto && r > desde)
                    {
                        result.Add((hoja, desde, r - 1));
                        desde = r;
                        y = 0;
                    }
                    y += h;
                }
                result.Add((hoja, desde, hoja.Filas.Count - 1));
            }
            return result;
        }

        public int TotalPages => Paginas().Count;

        /// <summary>Size of a page in pixels at Resolution.</summary>
        public Size TamañoEnPixeles(double zoom)
        {
            var p = TamañoPagina();
            return new Size((int)(p.Width * Resolution / 72 * zoom), (int)(p.Height * Resolution / 72 * zoom));
        }

        /// <summary>Draws page pagina (from 1) with its top left corner at origen.</summary>
        public void DibujarPagina(Graphics g, int pagina, Point origen, double zoom)
        {
            var paginas = Paginas();
            var tamaño = TamañoEnPixeles(zoom);
            g.FillRectangle(Brushes.White, origen.X, origen.Y, tamaño.Width, tamaño.Height);
            g.DrawRectangle(Pens.Gray, origen.X, origen.Y, tamaño.Width - 1, tamaño.Height - 1);
            if (pagina < 1 || pagina > paginas.Count) return;
            var (hoja, desde, hasta) = paginas[pagina - 1];
            float escalaPx = (float)(Resolution / 72 * zoom);
            float total = Math.Max(1, (float)hoja.AnchosColumna.Sum());
            float escala = Math.Min(1, (TamañoPagina().Width - 2 * Margen) / total);
            var xs = hoja.AnchosColumna.Select((a, i) => (float)(Margen + hoja.AnchosColumna.Take(i).Sum() * escala)).ToList();
            var estado = g.Save();
            g.TranslateTransform(origen.X, origen.Y);
            g.ScaleTransform(escalaPx, escalaPx);
            // Every cell is drawn in Arial as plain black text, with no fills, borders, merged
            // cells or images, and pages break only where the rows outgrow the page, whereas
            // FlexCel renders the cell formats and follows the sheet's own page setup and page
            // breaks.
            using (var titulo = new Font("Arial", 10, GraphicsUnit.Point))
            using (var letra = new Font("Arial", Math.Max(4, 8 * escala), GraphicsUnit.Point))
            using (var lapiz = new Pen(Color.LightGray, 0.5f))
            {
                g.DrawString(hoja.Nombre, titulo, Brushes.Black, Margen, Margen);
                float y = Margen + Encabezado;
                for (int r = desde; r <= hasta && r >= 0; r++)
                {
                    var (alto, textos) = hoja.Filas[r];
                    float h = (float)alto;
                    if (Workbook.PrintGridLines)
                        foreach (var x in xs)
                            g.DrawRectangle(lapiz, x, y, (float)(hoja.AnchosColumna[xs.IndexOf(x)] * escala), h);
                    foreach (var t in textos)
                    {
                        float ancho = (float)(hoja.AnchosColumna[t.Key] * escala);
                        g.DrawString(t.Value, letra, Brushes.Black, new RectangleF(xs[t.Key] + 1, y, Math.Max(ancho, 1), h));
                    }
                    y += h;
                }
            }
            g.Restore(estado);
        }
    }
}
