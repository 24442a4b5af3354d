/*
 * Tests the template designer form and its message table: the form opens only a .xls path passed
 * to it, exposing the workbook and putting the file name in its title, and every message id has a
 * non-empty localized text. Each test writes its own two-sheet workbook, with one template tag in
 * A1, to a temporary path. Dispose puts back the culture captured when the class was built,
 * because the form changes it.
 */
using System;
using System.IO;
using FlexCel.XlsAdapter;
using FlexCelDesigner;
using Xunit;

namespace Tests.Reportes
{
    public class DiseñadorPlantillaTests : IDisposable
    {
        // The designer sets the thread culture to es-CO; it is put back after each test.
        private readonly System.Globalization.CultureInfo _cultura = System.Threading.Thread.CurrentThread.CurrentCulture;

        public void Dispose() => System.Threading.Thread.CurrentThread.CurrentCulture = _cultura;

        private static string CrearPlantilla(string extension)
        {
            var ruta = Path.Combine(Path.GetTempPath(), "plantilla_" + Guid.NewGuid().ToString("N") + extension);
            // Two sheets, which is the SheetCount the first test expects to read back.
            var xls = new XlsFile(2, true);
            xls.SetCellValue(1, 1, "<#Alimento.NOMBRE>");
            // The content is the same in every case, and only the extension the caller passes
            // changes.
            xls.Save(ruta);
            return ruta;
        }

        [Fact]
        public void F1_AbreLaPlantillaXlsRecibidaYMuestraSusHojas()
        {
            var ruta = CrearPlantilla(".xls");
            using (var form = new FormDiseñadorPlantilla(new[] { ruta }))
            {
                Assert.NotNull(form.Plantilla);
                Assert.Equal(2, form.Plantilla.SheetCount);
                Assert.Equal("<#Alimento.NOMBRE>", form.Plantilla.GetCellValue(1, 1));
                Assert.Contains(Path.GetFileName(ruta), form.Text);
            }
        }

        [Fact]
        public void F1_OtraExtensionOSinArgumentosNoAbreNada()
        {
            var ruta = CrearPlantilla(".xlsx");
            // A .xlsx path is ignored in the same way as an empty argument list, so Plantilla
            // stays null in both cases.
            using (var form = new FormDiseñadorPlantilla(new[] { ruta }))
                Assert.Null(form.Plantilla);
            using (var form = new FormDiseñadorPlantilla(new string[0]))
                Assert.Null(form.Plantilla);
        }

        [Fact]
        public void F2_CadenasLocalizadas()
        {
            foreach (FldMsg m in Enum.GetValues(typeof(FldMsg)))
                Assert.False(string.IsNullOrEmpty(FldMessages.GetString(m)), m.ToString());
            Assert.Equal("Formatos", FldMessages.GetString(FldMsg.strFormats));
            // With arguments the text goes through string.Format; a text without placeholders is returned as is.
            Assert.Equal("Formatos", FldMessages.GetString(FldMsg.strFormats, 1));
        }
    }
}
