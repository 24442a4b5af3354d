/*
 * Imports foods from small Excel workbooks through DlgImportarAlimentos, the way a user would.
 * Each test writes a one-row workbook and saves the column mapping as JSON. It then loads the
 * mapping into the dialog and runs the import button's handler. Both private methods are reached
 * by reflection. A timer closes the modal notice that appears at the end of an import and keeps
 * its text. The tests then find the imported food by its unique name, in either the custom-food
 * server or the price server.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using Newtonsoft.Json;
using TormeRa;
using TormeRa.Importar.Modelos;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// T27: DlgImportarAlimentos con un libro pequeño y unas opciones de importación guardadas.
    /// </summary>
    [Collection("BaseDatos")]
    public class ImportarAlimentosTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the program is started only when the food
        /// server is still missing.
        /// </summary>
        public ImportarAlimentosTests()
        {
            if (Configuracion.ServidorFuentesCQ == null)
                Program.Iniciar();
        }

        /// <summary>
        /// Row 1 holds the headers and row 2 the single food. The date goes in a third column only
        /// when one is given. The caller deletes the returned temporary file.
        /// </summary>
        private static string LibroAlimentos(string nombre, decimal precio, DateTime? fecha = null)
        {
            var ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            var libro = new XlsFile();
            libro.NewFile(1);
            libro.SetCellValue(1, 1, "Nombre");
            libro.SetCellValue(1, 2, "Precio");
            libro.SetCellValue(2, 1, nombre);
            libro.SetCellValue(2, 2, precio);
            if (fecha != null)
            {
                libro.SetCellValue(1, 3, "Fecha");
                libro.SetCellValue(2, 3, fecha.Value);
            }
            libro.Save(ruta);
            return ruta;
        }

        /// <summary>
        /// Calls a private instance method by name; the arguments must match its parameters.
        /// </summary>
        private static void Invocar(object objeto, string metodo, params object[] argumentos) =>
            objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objeto, argumentos);

        /// <summary>
        /// Importa con el diálogo abierto sin modo modal, cerrando el aviso final; devuelve el aviso.
        /// </summary>
        private static string Importar(bool esPrecios, PlantillaAlimentos plantilla)
        {
            // The mapping goes through a JSON file because the dialog loads it from a path.
            var opciones = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(opciones, JsonConvert.SerializeObject(plantilla));
            string aviso = null;
            using (var dlg = new DlgImportarAlimentos { EsPrecios = esPrecios })
            using (var cerrarAviso = new Timer { Interval = 100 })
            {
                // Shown without a modal loop, so the test thread keeps running and can call the
                // handlers directly.
                dlg.Show();
                Invocar(dlg, "CargarPlantilla", opciones);
                cerrarAviso.Tick += delegate
                {
                    // Takes the first modal form and keeps its first control text longer than 20
                    // characters as the notice, or the title if there is none. It then closes the
                    // form and stops, so only one notice is caught per tick.
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { aviso = f.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t.Length > 20) ?? f.Text; f.Close(); break; }
                };
                cerrarAviso.Start();
                // Runs synchronously; the notice's modal loop pumps the timer, which lets the
                // import finish. The result stays null when no modal form appeared.
                Invocar(dlg, "btnImportar_Click", dlg, EventArgs.Empty);
            }
            // Deleted only after the dialog has been disposed.
            File.Delete(opciones);
            return aviso;
        }

        [Fact]
        public void T27_ImportarAlimentosPersonalizadosDesdeExcelCreaElAlimentoConSuPrecio()
        {
            var nombre = "Arepa T27 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var ruta = LibroAlimentos(nombre, 1500m);
            // FilaInicial 2 skips the header row, and the column numbers count from 1 as in the
            // workbook.
            var plantilla = new PlantillaAlimentos { RutaArchivo = ruta, FilaInicial = 2, Nombre = 1, Precio = 2 };

            Importar(false, plantilla);

            var alimento = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>().Single(a => a.Nombre == nombre);
            Assert.Equal(1500m, alimento.Precio);
            File.Delete(ruta);
        }

        [Fact]
        public void T27_LaFechaDeUnaCeldaDeFechaPasaAlAlimento()
        {
            var nombre = "Yuca T27 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var ruta = LibroAlimentos(nombre, 900m, new DateTime(2024, 3, 15));

            Importar(false, new PlantillaAlimentos { RutaArchivo = ruta, FilaInicial = 2, Nombre = 1, Precio = 2, Fecha = 3 });

            var alimento = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>().Single(a => a.Nombre == nombre);
            // A date cell in the mapped column becomes the food's price date.
            Assert.Equal(new DateTime(2024, 3, 15), alimento.FechaPrecio);
            File.Delete(ruta);
        }

        [Fact]
        public void T27_ReimportarElMismoNombreActualizaElPrecioSinDuplicarElAlimento()
        {
            var nombre = "Queso T27 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var ruta1 = LibroAlimentos(nombre, 1000m);
            var ruta2 = LibroAlimentos(nombre, 1200m);

            Importar(false, new PlantillaAlimentos { RutaArchivo = ruta1, FilaInicial = 2, Nombre = 1, Precio = 2 });
            // The second import finds the name already present. The Single below proves that only
            // one food exists, now carrying the second price.
            Importar(false, new PlantillaAlimentos { RutaArchivo = ruta2, FilaInicial = 2, Nombre = 1, Precio = 2 });

            var alimento = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>().Single(a => a.Nombre == nombre);
            Assert.Equal(1200m, alimento.Precio);
            File.Delete(ruta1);
            File.Delete(ruta2);
        }

        [Fact]
        public void T27_ListaDePreciosVaAlServidorDePreciosYNoALosPersonalizados()
        {
            var nombre = "Panela T27 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var ruta = LibroAlimentos(nombre, 800m);

            // With EsPrecios set to true, the row goes to the price server.
            Importar(true, new PlantillaAlimentos { RutaArchivo = ruta, FilaInicial = 2, Nombre = 1, Precio = 2 });

            var precio = Configuracion.ServidorPrecios.Alimentos.Nodos.OfType<CIAAlimento>().Single(a => a.Nombre == nombre);
            Assert.Equal(800m, precio.Precio);
            Assert.DoesNotContain(Configuracion.ServidorFuentesCQ.Alimentos.Nodos, a => a.Nombre == nombre);
            File.Delete(ruta);
        }

        [Fact]
        public void T27_SinColumnaDeNombreAvisaYNoImportaNada()
        {
            var ruta = LibroAlimentos("No debe entrar T27", 1m);
            var antes = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;

            // No Nombre column is mapped, so the import must stop with a notice and add no food.
            var aviso = Importar(false, new PlantillaAlimentos { RutaArchivo = ruta, FilaInicial = 2, Precio = 2 });

            Assert.NotNull(aviso);
            Assert.Equal(antes, Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count);
            File.Delete(ruta);
        }
    }
}
