/*
 * Generates each main template type end to end and reads the output back. Generar builds a fresh
 * project and a fully selected wizard, sets the output type, saves into a new folder and returns
 * that folder; Hoja opens a file and flattens one sheet through BaseReportes.Filas. Tab, dynamic
 * and consecutive templates write one file per group named after the chosen name. The minute-cycle
 * and used-foods templates keep the chosen name and hold every group in one file. PDF, HTML and
 * Word output replace the extension with the one for the type.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.Core;
using MenusPlus.Reportes.Tipos;
using Xunit;

namespace Tests.Reportes
{
    [Collection("BaseDatos")]
    public class ReporteWizardTests
    {
        private static List<string> Hoja(string archivo, string hoja)
        {
            var xls = BaseReportes.Abrir(archivo);
            xls.ActiveSheetByName = hoja;
            return BaseReportes.Filas(xls);
        }

        /// <summary>
        /// The output names derive from nombre, so tests look for "Menus - &lt;group&gt;" files or
        /// for nombre itself, depending on the template.
        /// </summary>
        private static string Generar(string plantilla, TipoArchivo tipo = TipoArchivo.Excel, string nombre = "Menus.xlsx")
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), BaseReportes.Plantilla(plantilla));
            wizard.TipoArchivo = tipo;
            var carpeta = BaseReportes.Carpeta();
            wizard.GenerarReporte(Path.Combine(carpeta, nombre), true);
            return carpeta;
        }

        [Fact]
        public void R1_PlantillaUnaPestañaPorMenuYUnArchivoPorGrupo()
        {
            var carpeta = Generar("Reporte por pestañas");
            Assert.Equal(new[] { "Menus - Escolar.xlsx", "Menus - Preescolar.xlsx" },
                Directory.GetFiles(carpeta).Select(Path.GetFileName).OrderBy(n => n));
            var preescolar = Path.Combine(carpeta, "Menus - Preescolar.xlsx");
            var xls = BaseReportes.Abrir(preescolar);
            // One tab per selected menu, in menu order.
            Assert.Equal(new[] { "Lunes", "Martes" }, Enumerable.Range(1, xls.SheetCount).Select(xls.GetSheetName));
            Assert.Equal(new[]
            {
                "Grupo:|Preescolar", "Tiempo de comida|Preparación|Alimento|Peso neto (g)|Peso bruto (g)", "Almuerzo",
                "Arroz con pollo|150", "Arroz blanco, crudo|100|100", "Pollo, pechuga sin piel|50|50", "Total|150"
            }, Hoja(preescolar, "Lunes"));
            // Tuesday has no chicken, so its total is only the rice.
            Assert.Contains("Total|100", Hoja(preescolar, "Martes"));
            // Each file is built with its own group current: Escolar has no weights, so its zero
            // elements are left out.
            var escolar = Hoja(Path.Combine(carpeta, "Menus - Escolar.xlsx"), "Lunes");
            Assert.Equal("Grupo:|Escolar", escolar[0]);
            Assert.DoesNotContain(escolar, f => f.Contains("Arroz"));
        }

        [Fact]
        public void R2_PlantillaDinamicaAgregaColumnasDeDetalleYNutrientes()
        {
            var carpeta = Generar("Reporte dinamico");
            var xls = BaseReportes.Abrir(Path.Combine(carpeta, "Menus - Preescolar.xlsx"));
            var nutrientes = global::IxveLin.AnalisisQuimico.Configuracion.Proyecto.Nutrientes;
            Assert.NotEmpty(nutrientes);
            // The titles are read from row 2, over as many columns as that row holds.
            var titulos = Enumerable.Range(1, xls.ColCountInRow(2)).Select(c => xls.GetCellValue(2, c)?.ToString()).ToList();
            Assert.Equal(new[] { "Alimento", "PESO NETO(g/cc)" }, titulos.Take(2));
            // The nutrient columns follow the detail columns the project shows.
            Assert.Equal(nutrientes.Select(n => n.Nombre), titulos.Skip(titulos.Count - nutrientes.Count));
            var filas = BaseReportes.Filas(xls);
            // Filas keeps one entry per sheet row, so indexes 4 and 5 are rows 5 and 6, the two
            // food rows.
            Assert.StartsWith("Arroz blanco, crudo|100|", filas[4]);
            Assert.StartsWith("Pollo, pechuga sin piel|50|", filas[5]);
            // The total formula of the marked column is cloned into every new column and covers all
            // the food rows (the tabs keep its value).
            double Valor(int fila) => (double)xls.GetCellValue(fila, titulos.Count);
            Assert.True(Valor(5) > 0);
            // The total must equal the sum of the two food rows, checked to 6 decimal places.
            Assert.Equal(Valor(5) + Valor(6), Valor(7), 6);
        }

        [Fact]
        public void R3_ReporteConsecutivoPoneTodosLosMenusEnUnaHoja()
        {
            var carpeta = Generar("Reporte consecutivo");
            // Every menu is written into a single sheet, with the menu name as its own row before
            // its meal times.
            var filas = Hoja(Path.Combine(carpeta, "Menus - Preescolar.xlsx"), "Menus");
            Assert.Equal(new[]
            {
                "Grupo:|Preescolar", "Menú|Tiempo de comida|Preparación|Alimento|Peso neto (g)",
                "Lunes", "Almuerzo", "Arroz con pollo", "Arroz blanco, crudo|100", "Pollo, pechuga sin piel|50",
                "Martes", "Almuerzo", "Arroz con pollo", "Arroz blanco, crudo|100"
            }, filas);
        }

        [Fact]
        public void R6_CicloDeMinutasPorGrupoSemanaMenuYTiempoDeComida()
        {
            var carpeta = Generar("Menus - Ciclo de minutas");
            // Unlike the tab templates, the minute cycle writes one file with the name given and
            // both groups in one sheet.
            var filas = Hoja(Path.Combine(carpeta, "Menus.xlsx"), "Ciclo");
            Assert.Equal("Ciclo de minutas", filas[0]);
            Assert.Equal(new[] { "Grupo:|Preescolar", "Semana:|Semana 1", "Menú:|Lunes" }, filas.Skip(1).Take(3));
            // The meal time lists its preparations; each component row lists its foods.
            Assert.StartsWith("Almuerzo|Arroz con pollo", filas[4]);
            Assert.StartsWith("Arroz con pollo|Arroz blanco, crudo", filas[5]);
            Assert.Contains("Pollo, pechuga sin piel", filas[5]);
            Assert.Contains("Grupo:|Escolar", filas);
            // Martes appears once for each of the two groups.
            Assert.Equal(2, filas.Count(f => f == "Menú:|Martes"));
        }

        [Fact]
        public void R6_UnAlimentoOpcionalSeNombraUnaSolaVez()
        {
            var proyecto = BaseReportes.NuevoProyecto();
            var lunes = (global::IxveLin.AnalisisQuimico.CIAPlanAlimentacion)proyecto.Planes.Nodos[0];
            // Path Dieta → Almuerzo → Arroz con pollo → second food, the chicken added second for
            // Monday.
            var pollo = (global::IxveLin.Modelos.IOpcional)lunes.Dieta.Nodos[0].Nodos[0].Nodos[1];
            pollo.Opcional = true;
            var carpeta = BaseReportes.Carpeta();
            BaseReportes.Wizard(proyecto, BaseReportes.Plantilla("Menus - Ciclo de minutas")).GenerarReporte(Path.Combine(carpeta, "Menus.xlsx"), true);
            var filas = Hoja(Path.Combine(carpeta, "Menus.xlsx"), "Ciclo");
            Assert.StartsWith("Arroz con pollo|Arroz blanco, crudo", filas[5]);
            Assert.Contains("(opcional) Pollo, pechuga sin piel", filas[5]);
            // The name occurs once, so the optional food appears only with its prefix and not
            // again on its own.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(filas[5], "Pollo, pechuga sin piel"));
        }

        [Fact]
        public void R7_CicloDeMinutasConsolidado()
        {
            var carpeta = Generar("Menus - Ciclo de minutas consolidado");
            var filas = Hoja(Path.Combine(carpeta, "Menus.xlsx"), "Ciclo");
            Assert.Equal("Ciclo de minutas consolidado", filas[0]);
            Assert.Contains("Semana:|Semana 1", filas);
            Assert.Contains("Menú:|Lunes", filas);
            Assert.Contains(filas, f => f.StartsWith("Arroz con pollo"));
        }

        [Fact]
        public void R8_AlimentosUtilizadosUnaFilaPorAlimento()
        {
            var carpeta = Generar("Alimentos utilizados");
            var filas = Hoja(Path.Combine(carpeta, "Menus.xlsx"), "PlantillaExportarAlimentos");
            // One title row plus one row per distinct food: rice appears on both menus but is
            // listed once.
            Assert.Equal(3, filas.Count);
            Assert.Equal(new[] { "Arroz blanco, crudo", "Pollo, pechuga sin piel" },
                filas.Skip(1).Select(f => f.Split('|')[0]).OrderBy(n => n));
        }

        [Fact]
        public void R8_BandaQueTerminaDespuesDeLaUltimaFilaDeLaHoja()
        {
            // La banda llega a la fila 4 de una hoja que solo tiene 2: las filas que faltan son vacías.
            var carpeta = BaseReportes.Carpeta();
            var plantilla = Path.Combine(carpeta, "Alimentos utilizados.xlsx");
            var xls = BaseReportes.Abrir(BaseReportes.Plantilla("Alimentos utilizados"));
            // The named range that marks the band now covers rows 2 to 4 of the sheet.
            xls.Libro.GetName("__Table__").RefersToFormula = "'PlantillaExportarAlimentos'!$2:$4";
            xls.Save(plantilla);
            BaseReportes.Wizard(BaseReportes.NuevoProyecto(), plantilla).GenerarReporte(Path.Combine(carpeta, "Menus.xlsx"), true);
            var filas = Hoja(Path.Combine(carpeta, "Menus.xlsx"), "PlantillaExportarAlimentos");
            // Each food copies the whole three-row band, so rice takes row 2 with two blank rows
            // after it and chicken starts at row 5.
            Assert.Equal(new[] { "Arroz blanco, crudo", "", "", "Pollo, pechuga sin piel" },
                filas.Skip(1).Take(4).Select(f => f.Split('|')[0]));
        }

        [Fact]
        public void R12_SalidaEnPdfHtmlYWordConLaExtensionDelTipo()
        {
            // Asked for "Menus.xls", the PDF output still gets the .pdf extension.
            var pdf = Path.Combine(Generar("Reporte por pestañas", TipoArchivo.Pdf, "Menus.xls"), "Menus - Preescolar.pdf");
            // Code page 28591 (ISO-8859-1) maps each byte to one character, so the binary PDF can
            // be searched as text.
            var texto = File.ReadAllText(pdf, System.Text.Encoding.GetEncoding(28591));
            Assert.StartsWith("%PDF", texto);
            // PDF text strings are enclosed in parentheses, so the food name shows up as plain
            // text.
            Assert.Contains("(Pollo, pechuga sin piel)", texto);

            var html = File.ReadAllText(Path.Combine(Generar("Reporte por pestañas", TipoArchivo.Html), "Menus - Preescolar.html"));
            // In the HTML, each tab starts with a horizontal rule followed by the tab name.
            Assert.Contains("<hr/>Lunes", html);
            Assert.Contains("<hr/>Martes", html);
            Assert.Contains("Arroz blanco, crudo", html);

            var docx = Path.Combine(Generar("Reporte por pestañas", TipoArchivo.Word), "Menus - Preescolar.docx");
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(docx, false))
            {
                // One landscape page image per PDF page: one page per menu tab.
                Assert.Equal(2, doc.MainDocumentPart.ImageParts.Count());
                var pagina = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.PageSize>().Single();
                Assert.Equal(DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Landscape, pagina.Orient.Value);
            }
        }
    }
}
