// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using FlexCel.Core;

namespace FlexCel.Pdf
{
    /// <summary>
    /// Writes a plain PDF: pages of Helvetica text. Coordinates are points from the top left corner;
    /// PageSize is in hundredths of an inch.
    /// </summary>
    public class PdfWriter
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly List<StringBuilder> _paginas = new List<StringBuilder>();
        private readonly List<TPaperDimensions> _tamaños = new List<TPaperDimensions>();
        private Stream _salida;

        public TPaperDimensions PageSize { get; set; } = new TPaperDimensions(TPaperSize.Letter);

        private StringBuilder Actual => _paginas[_paginas.Count - 1];
        private double AltoPt => _tamaños[_tamaños.Count - 1].Height * 72.0 / 100.0;

        public void BeginDoc(Stream salida)
        {
            _salida = salida;
            _paginas.Clear();
            _tamaños.Clear();
        }

        public void NewPage()
        {
            _paginas.Add(new StringBuilder());
            _tamaños.Add(PageSize);
        }

        public SizeF MeasureString(string texto, TUIFont font)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                g.PageUnit = GraphicsUnit.Point;
                return g.MeasureString(texto ?? "", font.Handle);
            }
        }

        /// <summary>Turns what is drawn after it on this page by angle degrees around (x, y).</summary>
        public void Rotate(double x, double y, double angle)
        {
            double rad = angle * Math.PI / 180, cos = Math.Cos(rad), sin = Math.Sin(rad);
            double py = AltoPt - y;
            double tx = x - x * cos + py * sin, ty = py - x * sin - py * cos;
            Actual.AppendLine(F(cos) + " " + F(sin) + " " + F(-sin) + " " + F(cos) + " " + F(tx) + " " + F(ty) + " cm");
        }

        public void DrawString(string texto, TUIFont font, TUIBrush brush, double x, double y)
        {
            // Only the font's point size is used here: every string is set in Helvetica with
            // WinAnsi encoding, characters above 255 become '?', and a brush that is not a
            // SolidBrush draws black, whereas FlexCel's PdfWriter draws with the font it is given
            // and can embed it in the file.
            var color = (brush?.Handle as SolidBrush)?.Color ?? Color.Black;
            DibujarTexto(texto, font.Handle.SizeInPoints, color, x, y);
        }

        internal void DibujarTexto(string texto, double tamaño, Color color, double x, double y)
        {
            Actual.AppendLine(F(color.R / 255.0) + " " + F(color.G / 255.0) + " " + F(color.B / 255.0) + " rg");
            Actual.AppendLine("BT /F1 " + F(tamaño) + " Tf " + F(x) + " " + F(AltoPt - y) + " Td (" + Escapar(texto) + ") Tj ET");
        }

        public void EndDoc()
        {
            var objetos = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var kids = new List<string>();
            for (int i = 0; i < _paginas.Count; i++)
            {
                var contenido = _paginas[i].ToString();
                int nPagina = objetos.Count + 1;
                kids.Add(nPagina + " 0 R");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + F(_tamaños[i].Width * 0.72) + " " + F(_tamaños[i].Height * 0.72)
                            + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (nPagina + 1) + " 0 R >>");
                objetos.Add("<< /Length " + Latin1.GetByteCount(contenido) + " >>\nstream\n" + contenido + "endstream");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + _paginas.Count + " >>";

            var pdf = new MemoryStream();
            void Escribir(string s) { var b = Latin1.GetBytes(s); pdf.Write(b, 0, b.Length); }
            Escribir("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objetos.Count; i++)
            {
                offsets.Add(pdf.Position);
                Escribir((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            var sb = new StringBuilder("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("0000000000") + " 00000 n \n");
            sb.Append("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Escribir(sb.ToString());
            pdf.Position = 0;
            pdf.CopyTo(_salida);
        }

        private static string F(double v) => v.ToString("0.###", CultureInfo.InvariantCulture);

        private static string Escapar(string texto)
        {
            var sb = new StringBuilder();
            foreach (var ch in texto ?? "")
            {
                var c = ch > 255 ? '?' : ch;
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
