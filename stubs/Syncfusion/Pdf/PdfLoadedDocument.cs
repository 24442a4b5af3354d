// Stand-in for the Syncfusion library, written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syncfusion.Pdf.Parsing
{
    /// <summary>
    /// Reads a PDF's pages. ExportAsImage is a plain renderer: it draws the text, colour, line and
    /// transform operators of uncompressed content streams at 96 dpi; anything else is left blank.
    /// </summary>
    public class PdfLoadedDocument : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly string _texto;
        private readonly List<(RectangleF caja, string contenido)> _paginas = new List<(RectangleF, string)>();

        public PdfLoadedDocument(Stream file)
        {
            var ms = new MemoryStream();
            file.Position = 0;
            file.CopyTo(ms);
            _texto = Latin1.GetString(ms.ToArray());
            // Pages are found only among objects written plainly as "N 0 obj << ... >> endobj"; a
            // page inside a compressed object stream is not counted here, whereas Syncfusion reads
            // those as well.
            foreach (Match m in Regex.Matches(_texto, @"(\d+) 0 obj\s*<<(.*?)>>\s*endobj", RegexOptions.Singleline))
            {
                var dic = m.Groups[2].Value;
                if (!Regex.IsMatch(dic, @"/Type\s*/Page(?![a-zA-Z])")) continue;
                var caja = Regex.Match(dic, @"/MediaBox\s*\[\s*([\d.\-]+)\s+([\d.\-]+)\s+([\d.\-]+)\s+([\d.\-]+)\s*\]");
                float N(int g) => float.Parse(caja.Groups[g].Value, CultureInfo.InvariantCulture);
                var rect = caja.Success ? RectangleF.FromLTRB(N(1), N(2), N(3), N(4)) : new RectangleF(0, 0, 612, 792);
                // Only a single indirect /Contents reference is followed; a /Contents array
                // matches nothing and leaves the page blank here, whereas Syncfusion draws every
                // stream in the array.
                var refContenido = Regex.Match(dic, @"/Contents\s+(\d+)\s+0\s+R");
                _paginas.Add((rect, refContenido.Success ? Contenido(refContenido.Groups[1].Value) : ""));
            }
            Pages = new PdfLoadedPageCollection(_paginas.Count);
        }

        public PdfLoadedPageCollection Pages { get; }

        private string Contenido(string objeto)
        {
            var m = Regex.Match(_texto, objeto + @" 0 obj\s*<<(.*?)>>\s*stream\r?\n(.*?)endstream", RegexOptions.Singleline);
            // A content stream carrying any /Filter, compressed streams included, yields an empty
            // string and so a blank page here; Syncfusion decodes such streams before drawing
            // them.
            if (!m.Success || m.Groups[1].Value.Contains("/Filter")) return "";
            return m.Groups[2].Value;
        }

        public Bitmap ExportAsImage(int pageIndex)
        {
            var (caja, contenido) = _paginas[pageIndex];
            const float escala = 96f / 72f;
            var bmp = new Bitmap((int)Math.Ceiling(caja.Width * escala), (int)Math.Ceiling(caja.Height * escala));
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // PDF space: origin at the bottom left, y upwards.
                g.Transform = new Matrix(escala, 0, 0, -escala, -caja.X * escala, (caja.Y + caja.Height) * escala);
                var pila = new Stack<object>();
                Color relleno = Color.Black, trazo = Color.Black;
                float tamaño = 10, grosor = 1;
                PointF posicion = PointF.Empty, actual = PointF.Empty;
                var trazado = new GraphicsPath();
                var estados = new Stack<GraphicsState>();
                foreach (Match t in Regex.Matches(contenido, @"\((?:\\.|[^\\)])*\)|/[^\s/\[\]()<>]+|[\-+]?\d*\.?\d+|[A-Za-z*']+"))
                {
                    var tok = t.Value;
                    if (tok.StartsWith("(")) { pila.Push(Cadena(tok)); continue; }
                    if (tok.StartsWith("/")) { pila.Push(tok); continue; }
                    if (char.IsDigit(tok[tok.Length - 1])) { pila.Push(float.Parse(tok, CultureInfo.InvariantCulture)); continue; }
                    var ops = pila.Reverse().ToList();
                    pila.Clear();
                    float F(int i) => ops.Count > i && ops[i] is float f ? f : 0;
                    switch (tok)
                    {
                        case "q": estados.Push(g.Save()); break;
                        case "Q": if (estados.Count > 0) g.Restore(estados.Pop()); break;
                        case "cm":
                            var m = g.Transform;
                            m.Multiply(new Matrix(F(0), F(1), F(2), F(3), F(4), F(5)));
                            g.Transform = m;
                            break;
                        case "rg": relleno = Color.FromArgb((int)(F(0) * 255), (int)(F(1) * 255), (int)(F(2) * 255)); break;
                        case "RG": trazo = Color.FromArgb((int)(F(0) * 255), (int)(F(1) * 255), (int)(F(2) * 255)); break;
                        case "w": grosor = F(0); break;
                        case "Tf": tamaño = F(1); break;
                        case "BT": posicion = PointF.Empty; break;
                        case "Td": posicion = new PointF(posicion.X + F(0), posicion.Y + F(1)); break;
                        case "Tj":
                            if (ops.Count > 0 && ops[0] is string texto)
                            {
                                var estado = g.Save();
                                g.TranslateTransform(posicion.X, posicion.Y);
                                g.ScaleTransform(1, -1);
                                // Every string is drawn in Arial at the Tf size rather than in the
                                // font the page selects; Syncfusion renders with the document's
                                // own fonts.
                                using (var letra = new Font("Arial", Math.Max(1, tamaño), GraphicsUnit.Pixel))
                                using (var pincel = new SolidBrush(relleno))
                                    g.DrawString(texto, letra, pincel, 0, -tamaño);
                                g.Restore(estado);
                            }
                            break;
                        case "m": actual = new PointF(F(0), F(1)); trazado.StartFigure(); break;
                        case "l":
                            var p = new PointF(F(0), F(1));
                            trazado.AddLine(actual, p);
                            actual = p;
                            break;
                        case "S":
                            using (var lapiz = new Pen(trazo, grosor)) g.DrawPath(lapiz, trazado);
                            trazado.Reset();
                            break;
                    }
                }
            }
            return bmp;
        }

        private static string Cadena(string tok)
        {
            var sb = new StringBuilder();
            for (int i = 1; i < tok.Length - 1; i++)
            {
                if (tok[i] == '\\' && i + 1 < tok.Length - 1) i++;
                sb.Append(tok[i]);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            _paginas.Clear();
        }
    }

    public class PdfLoadedPageCollection
    {
        public PdfLoadedPageCollection(int count) { Count = count; }
        public int Count { get; }
    }
}
