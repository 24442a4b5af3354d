/*
 * Covers the rules shared by all reports: building the template catalogue from folders, generating
 * twice without overwriting, reading the template type from its marker sheets, converting cell
 * coordinates and column blocks, filtering by the selected groups and meal times, and producing
 * the consolidated report as one file. Each test builds its own project and wizard through
 * BaseReportes, and the output goes to new temporary folders.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using MenusPlus.Reportes.Menus.Consolidado;
using MenusPlus.Reportes.Tipos;
using TormeRa.Reportes;
using Xunit;

namespace Tests.Reportes
{
    [Collection("BaseDatos")]
    public class ReglasReportesTests
    {
        [Fact]
        public void R11_CatalogoDePlantillasYGuardadoSinSobrescribir()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), BaseReportes.Plantilla("Reporte por pestañas"));
            var otros = Path.Combine(BaseReportes.Plantillas, "Otros");
            var propias = BaseReportes.Carpeta();
            // Consolidado is copied into a second folder next to an Excel lock file ("~$" prefix)
            // for the same workbook.
            File.Copy(Path.Combine(otros, "Consolidado.xlsx"), Path.Combine(propias, "Consolidado.xlsx"));
            File.WriteAllText(Path.Combine(propias, "~$Consolidado.xlsx"), "bloqueo");

            wizard.AgregarArchivos(wizard.GetExcelFiles(otros));
            wizard.AgregarArchivos(wizard.GetExcelFiles(propias));

            // Nine is the number of templates in Otros, the same nine that the type test lists:
            // the copy replaces one entry rather than adding one, and the lock file is not
            // counted.
            Assert.Equal(9, wizard.Plantillas.Count);
            Assert.Equal(otros, wizard.Plantillas["Reporte por pestañas"]);
            // A later folder replaces a template of the same name; Excel lock files are skipped.
            Assert.Equal(propias, wizard.Plantillas["Consolidado"]);
            // The path is joined with a backslash, so this expectation holds only with Windows
            // separators.
            Assert.Equal(propias + "\\Consolidado.xlsx", wizard.ObtenerRutaPlantilla("Consolidado"));

            var salida = BaseReportes.Carpeta();
            wizard.GenerarReporte(Path.Combine(salida, "Menus.xlsx"));
            wizard.GenerarReporte(Path.Combine(salida, "Menus.xlsx"));
            // Each per-group file takes the group name after the chosen name, and the second run,
            // finding those files, adds " (1)" instead of overwriting them.
            Assert.Equal(new[] { "Menus - Escolar (1).xlsx", "Menus - Escolar.xlsx", "Menus - Preescolar (1).xlsx", "Menus - Preescolar.xlsx" },
                Directory.GetFiles(salida).Select(Path.GetFileName).OrderBy(n => n));
            // ReportesGenerados is keyed by file name and holds the full path, including files
            // from the latest run.
            Assert.Equal(Path.Combine(salida, "Menus - Preescolar (1).xlsx"), wizard.ReportesGenerados["Menus - Preescolar (1).xlsx"]);
        }

        [Fact]
        public void TipoDePlantillaSegunLasHojasDeMarca()
        {
            var esperado = new Dictionary<string, TipoPlantilla[]>
            {
                { "Reporte por pestañas", new[] { TipoPlantilla.Otro } },
                { "Reporte dinamico", new[] { TipoPlantilla.Otro } },
                { "Reporte consecutivo", new[] { TipoPlantilla.Consecutivo } },
                { "Lista de mercado", new[] { TipoPlantilla.ListaMercado } },
                { "Menus - Ciclo de minutas", new[] { TipoPlantilla.CicloMinuta } },
                { "Menus - Ciclo de minutas consolidado", new[] { TipoPlantilla.CicloMinuta, TipoPlantilla.CicloMinutaConsolidado } },
                { "Alimentos utilizados", new[] { TipoPlantilla.AlimentosUtilizados } },
                { "Consolidado", new[] { TipoPlantilla.Consolidado } },
                { "Consolidado por menu", new[] { TipoPlantilla.ConsolidadoMenu } },
            };
            foreach (var p in esperado)
            {
                // GetTipoPlantilla also hands back the opened workbook, and a template can map to
                // more than one type, as the consolidated minute cycle does.
                var tipo = ReporteUtil.GetTipoPlantilla(BaseReportes.Plantilla(p.Key), out XlsFile xls);
                Assert.Equal(p.Value, tipo.ToArray());
                Assert.True(xls.SheetCount >= 1);
            }
            // The first marker found wins: a market-list marker beside a consecutive one.
            var ruta = Path.Combine(BaseReportes.Carpeta(), "Mixta.xlsx");
            // New workbook with one sheet. Each AddSheet appends a sheet that is then made active
            // so it can be renamed, which leaves the consecutive marker at position 2 and the data
            // marker at 3.
            var mixta = new XlsFile(1, true);
            mixta.AddSheet(); mixta.ActiveSheet = 2; mixta.SheetName = "MPRepConsecutivo";
            mixta.AddSheet(); mixta.ActiveSheet = 3; mixta.SheetName = "MPHideData";
            mixta.Save(ruta);
            Assert.Equal(new[] { TipoPlantilla.ListaMercado }, ReporteUtil.GetTipoPlantilla(ruta, out _).ToArray());
        }

        [Fact]
        public void ColumnasDeExcelEnLetrasYNumeros()
        {
            // Row first, then column: A to Z are 1 to 26 and AA is 27, so 28 is AB; ZZ is 26 + 26
            // × 26 = 702.
            Assert.Equal("AB5", ReporteUtil.GetCoordenada(5, 28));
            // Past ZZ there is no letter name: the number stays.
            Assert.Equal("7033", ReporteUtil.GetCoordenada(3, 703));
            // Block columns count from the start column: proteins are 4 after EO (ES), and
            // compliance is 16 after it (EO is 145, FE is 161).
            var bloque = new ColRequerimientosTipo(ColumnExcel.EO);
            Assert.Equal(ColumnExcel.EO, bloque.Calorias.Valor);
            Assert.Equal(ColumnExcel.ES, bloque.Proteinas.Valor);
            Assert.Equal(ColumnExcel.FE, bloque.Cumplimiento);
        }

        [Fact]
        public void SoloLosGruposYTiemposDeComidaSeleccionados()
        {
            var proyecto = BaseReportes.NuevoProyecto();
            var merienda = new CIAContenedorDieta { Nombre = "Merienda" };
            ((CIAPlanAlimentacion)proyecto.Planes.Nodos[0]).Dieta.Asociar(merienda);
            var wizard = BaseReportes.Wizard(proyecto, BaseReportes.Plantilla("Reporte por pestañas"));
            wizard.GruposSeleccionados = new List<string> { "Preescolar" };
            var tiempos = wizard.GetTiemposComida(wizard.MenusSeleccionados);
            // Meal-time keys come back in lower case and cover all selected menus.
            Assert.Equal(new[] { "almuerzo", "merienda" }, tiempos.Keys.OrderBy(k => k));
            // After reloading with a map that names only merienda, the report below keeps Almuerzo
            // and drops Merienda.
            wizard.RecargarProyecto(new Dictionary<string, string> { { "merienda", "merienda" } });

            var salida = BaseReportes.Carpeta();
            wizard.GenerarReporte(Path.Combine(salida, "Menus.xlsx"), true);

            // Only Preescolar is selected, so only its file is written.
            Assert.Equal(new[] { "Menus - Preescolar.xlsx" }, Directory.GetFiles(salida).Select(Path.GetFileName));
            var filas = BaseReportes.Filas(BaseReportes.Abrir(Path.Combine(salida, "Menus - Preescolar.xlsx")));
            Assert.Contains("Almuerzo", filas);
            Assert.DoesNotContain("Merienda", filas);
            // Only the report's copies lose the meal time.
            Assert.Same(merienda, ((CIAPlanAlimentacion)proyecto.Planes.Nodos[0]).Dieta.Nodos[1]);
        }

        [Fact]
        public void ConsolidadoUnSoloArchivoConUnaFilaPorGrupo()
        {
            var wizard = BaseReportes.Wizard(BaseReportes.NuevoProyecto(), BaseReportes.Plantilla("Consolidado"));
            var salida = BaseReportes.Carpeta();
            wizard.GenerarReporte(Path.Combine(salida, "Menus.xlsx"), true);

            var archivo = Directory.GetFiles(salida).Single();
            // The consolidated template writes one file named after the template rather than one
            // per group.
            Assert.Equal("Menus - Consolidado.xlsx", Path.GetFileName(archivo));
            var filas = BaseReportes.Filas(BaseReportes.Abrir(archivo));
            // Beneficiaries come from the groups (Escolar was created with 30), and Escolar's
            // weight is 0 because its group has no weights.
            Assert.Equal(new[] { "Consolidado", "Grupo|Beneficiarios|Peso neto total (g)", "Preescolar|1|150", "Escolar|30|0" }, filas);
        }
    }
}
