using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using EvleLia;
using Xunit;

namespace Tests.EvleLia
{
    public class ImpresionTests
    {
        /// <summary>
        /// Mono refuses page settings when no printer is installed; this names a printer in Mono's
        /// list so the document prints to the preview controller instead.
        /// </summary>
        private static void ImpresoraDePrueba(PrintDocument doc)
        {
            const BindingFlags estatico = BindingFlags.Static | BindingFlags.NonPublic;
            var unix = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            unix.GetField("cups_installed", estatico).SetValue(null, true);
            ((Hashtable)unix.GetField("installed_printers", estatico).GetValue(null))["Prueba"] = "Prueba";
            typeof(PrinterSettings).GetField("printer_name", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(doc.PrinterSettings, "Prueba");
        }

        // E3: a long tree prints over two pages with widened columns, and the widths come back.
        [Fact]
        public void E3_ImprimeElArbolEnPaginas()
        {
            var arbol = ArbolPrueba.Crear(out var filas);
            filas.AddRange(Enumerable.Range(0, 70).Select(i => new Fila { Nombre = "fila" + i, Peso = i }));
            arbol.UpdateRows();
            var doc = new VirtualTreePrintDocumentEx(arbol);
            ImpresoraDePrueba(doc);
            var vista = new PreviewPrintController();
            doc.PrintController = vista;

            doc.Print();

            var paginas = vista.GetPreviewPageInfo();
            Assert.Equal(2, paginas.Length);
            var hoja = (Bitmap)paginas[0].Image;
            // Doubled columns (320 wide) start at the 100 margin: the header reaches x 419, and
            // the Peso values start near x 300 instead of 200.
            Assert.NotEqual(Color.White.ToArgb(), hoja.GetPixel(415, 110).ToArgb());
            Assert.Equal(Color.White.ToArgb(), hoja.GetPixel(425, 110).ToArgb());
            Assert.Contains(Enumerable.Range(300, 20), x => hoja.GetPixel(x, 131).ToArgb() != Color.White.ToArgb());
            Assert.DoesNotContain(Enumerable.Range(200, 100), x => hoja.GetPixel(x, 131).ToArgb() != Color.White.ToArgb());
            Assert.Equal(new[] { 100, 60 }, arbol.Columns.Cast<Infralution.Controls.VirtualTree.Column>().Select(c => c.Width));
        }
    }
}
