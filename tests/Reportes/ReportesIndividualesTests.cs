/*
 * Exercises single-shot reports against a project built by BaseReportes: the component
 * consolidation that writes a dated copy beside a workbook, the custom preparations listing, and
 * the custom foods listing with and without prices. Each test starts from
 * BaseReportes.NuevoProyecto and changes the shared Configuracion state it needs. It then builds
 * or runs the report and reads cells, or rows joined with pipes, back out. The class sits in the
 * xUnit collection BaseDatos, so its tests never run in parallel with other tests in that
 * collection that share the same global configuration.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using MenusPlus.Domain.Configuracion;
using MenusPlus.Reportes.Menus.Consolidado;
using TormeRa.Reportes;
using Xunit;

namespace Tests.Reportes
{
    [Collection("BaseDatos")]
    public class ReportesIndividualesTests
    {
        [Fact]
        public void R9_ConsolidadoDeComponentesGuardaUnaCopiaFechadaJuntoALaPlantilla()
        {
            var proyecto = BaseReportes.NuevoProyecto();
            var plan = (CIAPlanAlimentacion)proyecto.Planes.Nodos[0];
            var almuerzo = (CIAContenedorDieta)plan.Dieta.Nodos[0];
            // The first plan's first diet container gets four child containers, which gives the
            // consolidation report components to work on.
            foreach (var nombre in new[] { "FRUTA", "BEBIDA", "PROTEICO", "CEREAL" })
                almuerzo.AgregarContenedor(nombre);
            var carpeta = BaseReportes.Carpeta();
            // The template is copied into the test folder under the short name F-GN-02.xlsx, and
            // the copy the report writes must reuse that stem.
            var plantilla = Path.Combine(carpeta, "F-GN-02.xlsx");
            File.Copy(Path.Combine(BaseReportes.Plantillas, "Por Componente", "F-GN-02 Consolidado de componentes.xlsx"), plantilla);
            var xls = BaseReportes.Abrir(plantilla);
            // Row 5 gets a day name and a number that the dated copy must keep; row 6 is filled
            // but not checked.
            xls.SetCellValue(5, 10, "Lunes");
            xls.SetCellValue(5, 11, 100);
            xls.SetCellValue(6, 10, "Sin menú");
            File.Delete(plantilla);
            xls.Save(plantilla);

            new RepConsolidadoComponentes(new BaseReportes.Validador(true)).RealizarOperacion(plantilla);

            // Single throws if the report wrote no file or more than one, so this also checks that
            // exactly one copy is produced.
            var copia = Directory.GetFiles(carpeta).Single(f => f != plantilla);
            // The copy's name is the template stem followed by two groups of six digits, for
            // example F-GN-02_123456_654321.xlsx.
            Assert.Matches(@"F-GN-02_\d{6}_\d{6}\.xlsx$", copia);
            var resultado = BaseReportes.Abrir(copia);
            Assert.Equal("F-GN-02", resultado.SheetName);
            Assert.Equal("F-GN-02 Consolidado de componentes", resultado.GetCellValue(1, 1));
            Assert.Equal("Lunes", resultado.GetCellValue(5, 10));
            // The workbook returns numbers as double, so the 100 written above is compared as
            // 100d.
            Assert.Equal(100d, resultado.GetCellValue(5, 11));
            // The template itself is left as it was.
            Assert.Equal("F-GN-02 Consolidado de componentes", BaseReportes.Abrir(plantilla).GetCellValue(1, 1));
        }

        [Fact]
        public void R9_UnLibroSinLaHojaFGN02MuestraElMensajeYNoGuardaCopia()
        {
            BaseReportes.NuevoProyecto();
            var carpeta = BaseReportes.Carpeta();
            var plantilla = Path.Combine(carpeta, "Otro.xlsx");
            // The market list template has no F-GN-02 sheet, which is the condition this test
            // needs.
            File.Copy(BaseReportes.Plantilla("Lista de mercado"), plantilla);
            // Avisos is cleared so the only entry checked below comes from this run; Responder
            // runs the report with OK prepared as the dialog answer.
            Tests.Programa.VentanaPrincipal.Avisos.Clear();
            Tests.Programa.VentanaPrincipal.Responder(System.Windows.Forms.DialogResult.OK, null, () =>
                new RepConsolidadoComponentes(new BaseReportes.Validador(true)).RealizarOperacion(plantilla));
            // Exactly one notice, recorded as "Error | OK", must have been raised.
            Assert.Equal(new[] { "Error | OK" }, Tests.Programa.VentanaPrincipal.Avisos);
            // The folder still holds only the workbook, so no dated copy was written after the
            // error.
            Assert.Equal(new[] { plantilla }, Directory.GetFiles(carpeta));
        }

        [Fact]
        public void R10_PreparacionesPersonalizadasUnaFilaPorPreparacionYPorIngrediente()
        {
            BaseReportes.NuevoProyecto();
            // A favorites project is installed and started on the current project, so the
            // preparation can be attached to its favorites diet.
            Configuracion.ProyectoFavoritos = new CProyectoMenus { EsFavoritos = true };
            Configuracion.Proyecto.IniciarFavoritos();
            var preparacion = new CIAContenedorDieta { Nombre = "Arroz con pollo" };
            Configuracion.ProyectoFavoritos.Favoritos.Dieta.Asociar(preparacion);
            // Dummy foods A001 and E001, given 80 and 40, become the preparation's ingredients;
            // A001 appears below as Arroz blanco, crudo.
            MPUtil.CrearAlimentoDummy(preparacion, out _, 0, "A001", 80m, true);
            MPUtil.CrearAlimentoDummy(preparacion, out _, 0, "E001", 40m, true);

            var xls = new ReportePreparaciones(new Opciones()).CreateReport();

            // Filas gives one pipe-joined string per sheet row: row 0 is blank, the header is on
            // row 2 and the preparation is on row 3.
            var filas = BaseReportes.Filas(xls);
            Assert.Equal("", filas[0]);
            Assert.StartsWith("Preparación|Ingrediente|Parte Comestible|Peso Bruto", filas[2]);
            Assert.StartsWith("Arroz con pollo|", filas[3]);
            Assert.StartsWith("Arroz blanco, crudo|", filas[4]);
            // The 80 given to A001 shows up in two adjacent columns of its row.
            Assert.Contains("|80|80|", filas[4]);
            Assert.StartsWith("Pollo, pechuga sin piel|", filas[5]);
            // Six rows in all, so nothing follows the second ingredient.
            Assert.Equal(6, filas.Count);
        }

        [Fact]
        public void ListaDeAlimentosPersonalizadosConPreciosOSinEllos()
        {
            BaseReportes.NuevoProyecto();
            // The food goes into the shared ServidorFuentesCQ, so the finally block removes it
            // again and later tests in the collection do not see it.
            var alimento = new CIAAlimento { Nombre = "Bienestarina reporte", CodigoContratista = "BR-9", Precio = 3200m };
            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(alimento);
            try
            {
                var reporte = new ReporteAlimentosPersonalizados(new Opciones());
                var sinPrecios = BaseReportes.Filas(reporte.CreateReport());
                Assert.Equal("Código|Alimento|Parte Comestible|Descripción", sinPrecios[0]);
                Assert.Contains(sinPrecios, f => f.StartsWith("BR-9|Bienestarina reporte|"));

                // Turning EsPrecios on for the same report object adds a sixth column titled
                // Precio.
                reporte.EsPrecios = true;
                var xls = reporte.CreateReport();
                Assert.Equal("Precio", xls.GetCellValue(1, 6));
                // Rows 2 to RowCount are scanned, skipping the header on row 1, and Single also
                // requires the name to appear only once.
                var fila = Enumerable.Range(2, xls.RowCount - 1).Single(r => (string)xls.GetCellValue(r, 2) == "Bienestarina reporte");
                // The 3200m price is read back as the double 3200.
                Assert.Equal(3200d, xls.GetCellValue(fila, 6));
            }
            finally
            {
                Configuracion.ServidorFuentesCQ.Alimentos.Borrar(alimento);
            }
        }

        /// <summary>
        /// Minimal project options for the report constructors: the save path defaults to C:\\,
        /// there is no template image and Guardar does nothing.
        /// </summary>
        internal class Opciones : IOpcionesProyecto
        {
            public string ArchivoRemision { get; set; }
            public string RutaReportesBloque { get; set; }
            public string RutaGuardadoReporte { get; set; } = "C:\\";
            public Image ImagenPlantilla => null;
            public void Guardar() { }
        }
    }
}
