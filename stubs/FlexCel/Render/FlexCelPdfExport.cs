// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using FlexCel.Core;
using FlexCel.Pdf;

namespace FlexCel.Render
{
    /// <summary>
    /// Plain PDF export: each visible sheet starts a new page and its cells are written as text at
    /// their column positions, scaled to fit the page width.
    /// </summary>
    public class FlexCelPdfExport : IDisposable
    {
        private PdfWriter _pdf;

        public FlexCelPdfExport(ExcelFile workbook, bool allowOverwritingFiles)
        {
            Workbook = workbook;
            AllowOverwritingFiles = allowOverwritingFiles;
        }

        public ExcelFile Workbook { get; set; }
        public bool AllowOverwritingFiles { get; set; }

        public void ExportAllVisibleSheets(string fileName, bool resetPageNumberOnEachSheet, string bookmarkName)
        {
            if (!AllowOverwritingFiles && File.Exists(fileName))
                throw new IOException($"El archivo \"{fileName}\" ya existe.");
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                BeginExport(fs);
                ExportAllVisibleSheets(resetPageNumberOnEachSheet, bookmarkName);
                EndExport();
            }
        }

        public void BeginExport(Stream outStream)
        {
            _pdf = new PdfWriter();
            _pdf.BeginDoc(outStream);
        }

        /// <summary>
        /// resetPageNumberOnEachSheet and bookmarkName are ignored here, whereas FlexCel uses them
        /// to restart page numbers on each sheet and to add a PDF bookmark for each sheet.
        /// </summary>
        public void ExportAllVisibleSheets(bool resetPageNumberOnEachSheet, string bookmarkName)
        {
            const double margen = 36, tamaño = 8;
            foreach (var hoja in ContenidoHoja.HojasVisibles(Workbook))
            {
                // Every page here is Letter with fixed 36-point margins, while FlexCel takes paper
                // size, margins and scaling from each sheet's page setup.
                var carta = new TPaperDimensions(TPaperSize.Letter);
                _pdf.PageSize = hoja.Horizontal ? new TPaperDimensions("Horizontal", carta.Height, carta.Width) : carta;
                double ancho = _pdf.PageSize.Width * 0.72, alto = _pdf.PageSize.Height * 0.72;
                double total = Math.Max(1, hoja.AnchosColumna.Sum());
                double escala = Math.Min(1, (ancho - 2 * margen) / total);
                var xs = hoja.AnchosColumna.Select((a, i) => margen + hoja.AnchosColumna.Take(i).Sum() * escala).ToList();

                _pdf.NewPage();
                double y = margen;
                _pdf.DibujarTexto(hoja.Nombre, 10, Color.Black, margen, y);
                y += 16;
                foreach (var (altoFila, textos) in hoja.Filas)
                {
                    double h = Math.Max(tamaño + 3, altoFila * escala);
                    if (altoFila == 0) continue;
                    if (y + h > alto - margen)
                    {
                        _pdf.NewPage();
                        y = margen;
                    }
                    foreach (var t in textos)
                    {
                        double anchoCol = (t.Key + 1 < xs.Count ? xs[t.Key + 1] : ancho - margen) - xs[t.Key];
                        int caben = Math.Max(1, (int)(anchoCol / (tamaño * 0.5)));
                        var texto = t.Value.Replace('\n', ' ');
                        _pdf.DibujarTexto(texto.Length > caben ? texto.Substring(0, caben) : texto, tamaño, Color.Black, xs[t.Key] + 1, y + h - 2);
                    }
                    y += h;
                }
            }
        }

        public void EndExport()
        {
            _pdf.EndDoc();
            _pdf = null;
        }

        public void Dispose()
        {
            _pdf = null;
        }
    }
}
