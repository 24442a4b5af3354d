/*
 * Checks the market-list template. Called with an empty path and false, GenerarReporte returns the
 * workbook in memory: a summary sheet, the hidden data sheet and one sheet per menu. Without
 * permission only this preview works, and saving throws and writes nothing. Once
 * ParametrosListaMercado is set, the same template produces a remittance with one sheet per
 * municipality plus a total sheet, and it trims sheet names that are too long. The xUnit
 * collection attribute puts these tests in the "BaseDatos" collection, so they do not run in
 * parallel with the other classes in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.XlsAdapter;
using NPOI.XSSF.UserModel;
using MenusPlus.Reportes.Tipos;
using TormeRa;
using TormeRa.Reportes;
using Xunit;

namespace Tests.Reportes
{
    [Collection("BaseDatos")]
    public class ListaMercadoTests
    {
        private static string Plantilla => BaseReportes.Plantilla("Lista de mercado");

        [Fact]
        public void R4_ListaDeMercadoConsolidaLosAlimentosYUnaHojaPorMenu()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), Plantilla);
            // An empty path with false saves nothing, and the returned object is the FlexCel
            // workbook itself.
            var xls = (XlsFile)wizard.GenerarReporte("", false);

            Assert.Equal(new[] { "Servicios", "MPHideData", "Lunes", "Martes" }, Enumerable.Range(1, xls.SheetCount).Select(xls.GetSheetName));
            xls.ActiveSheetByName = "Servicios";
            var filas = BaseReportes.Filas(xls);
            Assert.Contains(filas, f => f.Contains("Código|Categoría|Proveedor|Producto"));
            Assert.Contains(filas, f => f.Contains("Arroz blanco, crudo"));
            Assert.Contains(filas, f => f.Contains("Pollo, pechuga sin piel"));
            // The hidden data sheet holds the net weight of each food per group and menu.
            xls.ActiveSheetByName = "MPHideData";
            // The row reads group, food, Monday weight and Tuesday weight: Preescolar had 100 g of
            // rice on each menu.
            Assert.Contains("Preescolar|Arroz blanco, crudo|100|100", BaseReportes.Filas(xls));
            xls.ActiveSheetByName = "Lunes";
            Assert.Contains(BaseReportes.Filas(xls), f => f.Contains("Pollo, pechuga sin piel"));
        }

        [Fact]
        public void R4_SinPermisoSoloLaVistaPrevia()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), Plantilla, permitir: false);
            // The preview is still allowed without permission.
            Assert.NotNull(wizard.GenerarReporte("", false));
            var carpeta = BaseReportes.Carpeta();
            Assert.Throws<ReporteException>(() => wizard.GenerarReporte(Path.Combine(carpeta, "Lista.xlsx"), true));
            Assert.Empty(Directory.GetFiles(carpeta));

            var permitido = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), Plantilla);
            // The same output path works once the wizard is built with permission.
            permitido.GenerarReporte(Path.Combine(carpeta, "Lista.xlsx"), true);
            Assert.Equal(new[] { "Lista.xlsx" }, Directory.GetFiles(carpeta).Select(Path.GetFileName));
            // El libro guardado lleva el valor de sus fórmulas: leído con NPOI sin recalcular, el
            // total de peso neto del arroz (fila 11, columna H) es 200.
            using (var fs = File.OpenRead(Path.Combine(carpeta, "Lista.xlsx")))
                Assert.Equal(200d, new XSSFWorkbook(fs).GetSheet("Servicios").GetRow(10).GetCell(7).NumericCellValue);
        }

        [Fact]
        public void R5_RemisionUnaHojaPorMunicipioYElTotal()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), Plantilla);
            // Pasto takes only Monday with coverages 10 and 5, and Ipiales takes both menus with
            // coverage 1 for the first group.
            wizard.ParametrosListaMercado = new List<ParametroListaMercado>
            {
                new ParametroListaMercado { Municipio = "Pasto", CentroEducativo = "CE Norte", Menus = "Lunes", Covertura1 = 10, Covertura2 = 5 },
                new ParametroListaMercado { Municipio = "Ipiales", CentroEducativo = "CE Sur", Menus = "Lunes,Martes", Covertura1 = 1 },
            };
            var xls = (XlsFile)wizard.GenerarReporte("", false);

            // Sheets are named position, dash, municipality, followed by "Total", and the per-menu
            // and data sheets are not in the output.
            Assert.Equal(new[] { "1-Pasto", "2-Ipiales", "Total" }, Enumerable.Range(1, xls.SheetCount).Select(xls.GetSheetName));
            decimal Peso(string hoja, string alimento, int grupo)
            {
                xls.ActiveSheetByName = hoja;
                // Food rows start at row 11 and the name is in column C, so grupo 1 reads column D
                // (Preescolar, as row 8 shows) and grupo 2 reads column E.
                var fila = Enumerable.Range(11, xls.RowCount - 10).First(r => (xls.GetCellValue(r, 3) as string) == alimento);
                return Convert.ToDecimal(xls.GetCellValue(fila, 3 + grupo));
            }
            xls.ActiveSheetByName = "1-Pasto";
            Assert.Equal("Pasto", xls.GetCellValue(2, 2));
            Assert.Equal("CE Norte", xls.GetCellValue(2, 5));
            // 15 is the sum of Pasto's two coverages, 10 + 5.
            Assert.Equal(15d, xls.GetCellValue(7, 2));
            Assert.Equal("Preescolar", xls.GetCellValue(8, 4));
            // Weights: net weight of the chosen menus times the coverage of each group.
            Assert.Equal(100m * 10, Peso("1-Pasto", "Arroz blanco, crudo", 1));
            // Ipiales chose Lunes and Martes, so rice is 100 + 100 = 200 g, times coverage 1.
            Assert.Equal(200m * 1, Peso("2-Ipiales", "Arroz blanco, crudo", 1));
            // Ipiales sets no second coverage and Escolar carries no weights, so its chicken reads
            // 0.
            Assert.Equal(0m, Peso("2-Ipiales", "Pollo, pechuga sin piel", 2));
            // The total adds the municipalities: Pasto 100 × 10 = 1000 plus Ipiales 200 = 1200.
            Assert.Equal(1200m, Peso("Total", "Arroz blanco, crudo", 1));
            xls.ActiveSheetByName = "Total";
            Assert.Equal("TOTAL", xls.GetCellValue(2, 2));
        }

        [Fact]
        public void R5_UnNombreDeHojaDe32CaracteresSeRecortaA31()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), Plantilla);
            wizard.ParametrosListaMercado = new List<ParametroListaMercado>
            {
                new ParametroListaMercado { Municipio = "Santiago de Cali Zona Rural Oriente", CentroEducativo = "CE Norte", Menus = "Lunes", Covertura1 = 10 },
            };
            var xls = (XlsFile)wizard.GenerarReporte("", false);

            // Spaces are dropped, so "1-" plus 30 letters makes 32 characters; 26 letters are kept
            // and "..." is appended, which gives 31, Excel's limit for a sheet name.
            Assert.Equal(new[] { "1-SantiagodeCaliZonaRuralOri...", "Total" }, Enumerable.Range(1, xls.SheetCount).Select(xls.GetSheetName));
        }
    }
}
