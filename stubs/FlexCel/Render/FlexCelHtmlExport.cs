// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FlexCel.Core;

namespace FlexCel.Render
{
    /// <summary>Plain HTML export: one table per visible sheet, with the cells' shown texts.</summary>
    public class FlexCelHtmlExport : IDisposable
    {
        public FlexCelHtmlExport(ExcelFile workbook, bool allowOverwritingFiles)
        {
            Workbook = workbook;
            AllowOverwritingFiles = allowOverwritingFiles;
        }

        public ExcelFile Workbook { get; set; }
        public bool AllowOverwritingFiles { get; set; }
        public THtmlVersion HtmlVersion { get; set; } = THtmlVersion.Html_5;

        /// <summary>sheetSeparator goes before each sheet; "&lt;#SheetName&gt;" in it becomes the sheet name.</summary>
        public void ExportAllVisibleSheetsAsOneHtmlFile(string fileName, string imagesFolder, string imagesWebFolder, string sheetSeparator)
        {
            // imagesFolder and imagesWebFolder are never read in this stub, and only the cells'
            // texts are written, with no styles, images or merged cells, whereas FlexCel's
            // exporter writes the sheets' formatting and saves their images into imagesFolder.
            if (!AllowOverwritingFiles && File.Exists(fileName))
                throw new IOException($"El archivo \"{fileName}\" ya existe.");
            var sb = new StringBuilder();
            sb.AppendLine(HtmlVersion == THtmlVersion.Html_5 ? "<!DOCTYPE html>" : "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\">");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(fileName)) + "</title></head><body>");
            foreach (var hoja in ContenidoHoja.HojasVisibles(Workbook))
            {
                sb.AppendLine((sheetSeparator ?? "").Replace("<#SheetName>", WebUtility.HtmlEncode(hoja.Nombre)));
                sb.AppendLine("<table border=\"1\" cellspacing=\"0\">");
                foreach (var (_, textos) in hoja.Filas)
                {
                    sb.Append("<tr>");
                    for (int c = 0; c < hoja.AnchosColumna.Count; c++)
                        sb.Append("<td>" + (textos.TryGetValue(c, out var t) ? WebUtility.HtmlEncode(t) : "") + "</td>");
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");
            }
            sb.AppendLine("</body></html>");
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        public void Dispose()
        {
            Workbook = null;
        }
    }
}
