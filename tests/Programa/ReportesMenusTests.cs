/*
 * Tests the menu reports panel, the generated files window, the export of custom preparations and
 * licence registration by pressing their buttons. Steps that can open modal dialogs run inside
 * VentanaPrincipal.Responder or beside a WinForms timer that fills in and closes the dialog.
 * ProyectoPequeño builds the small project most tests export. Outputs are written to
 * BaseReportes.Carpeta folders and reopened with FlexCel, and their rows are compared as text from
 * BaseReportes.Filas. The finally blocks hide the generated files window and close the export
 * panel, leaving the shared main window ready for the next test in the collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FlexCel.XlsAdapter;
using Infralution.Licensing.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using MenusPlus.Domain.Tipos;
using Tests.Reportes;
using TormeRa;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// Reportes de menús desde su panel (DlgReporteMenus), la ventana de archivos generados, la
    /// exportación de las preparaciones personalizadas y el registro de la licencia, con los botones
    /// como los usa el usuario.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class ReportesMenusTests
    {
        /// <summary>
        /// Fires the action's first button as a click would, so handlers and their dialogs run.
        /// </summary>
        private static void Clic(FormMenusPlus mp, AccionMenusPlus accion) =>
            ((BaseItem)mp.Acciones[accion].Boton1).RaiseClick();

        /// <summary>Un menú "Lunes" con 100 g de arroz (A001) en el almuerzo.</summary>
        private static FormMenusPlus ProyectoPequeño()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(almuerzo);
            MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", 100m, true);
            plan.AnalizarContenedor();
            mp.RecargarArboles();
            return mp;
        }

        [Fact]
        public void T28_T29_GenerarDesdeUnaPlantillaYVerloEnArchivosGenerados()
        {
            var mp = ProyectoPequeño();
            var carpeta = BaseReportes.Carpeta();
            Clic(mp, AccionMenusPlus.ExportarProyecto);
            // The export panel is kept in the private field _controlExportar, so the test waits
            // for that field to be set.
            VentanaPrincipal.Esperar(() => mp.Campo<DlgReporteMenus>("_controlExportar") != null, 5);
            var dlg = mp.Campo<DlgReporteMenus>("_controlExportar");
            try
            {
                // Responder answers with OK any message shown while the report is generated.
                VentanaPrincipal.Responder(DialogResult.OK, null, () =>
                {
                    var plantillas = dlg.Campo<ListBoxAdv>("cboxPlantilla");
                    plantillas.SelectedItem = plantillas.Items.Cast<ArchivoPlantilla>().Single(p => p.Archivo == "Reporte por pestañas");
                    dlg.Campo<TextBoxItem>("textDirectorio").Text = carpeta;
                    dlg.Campo<ButtonX>("btnSiguiente").PerformClick();
                    // Generation finishes in the background, so the test waits for a file to
                    // appear in the folder.
                    VentanaPrincipal.Esperar(() => Directory.GetFiles(carpeta).Any(), 10);
                });

                // Single expects the folder to hold only the generated report.
                var archivo = Directory.GetFiles(carpeta).Single();
                Assert.Equal("Reporte por pestañas.xlsx", Path.GetFileName(archivo));
                var xls = BaseReportes.Abrir(archivo);
                xls.ActiveSheetByName = "Lunes";
                // On the Lunes sheet, food A001 appears as Arroz blanco, crudo with its quantity
                // of 100.
                Assert.Contains("Arroz blanco, crudo|100", BaseReportes.Filas(xls));

                // T29: el archivo queda en la ventana de archivos generados.
                var generados = mp.archivosGeneradosForm;
                Assert.True(generados.Visible);
                Assert.Contains(generados.panelReportes.Items.Cast<BaseItem>(), i => Equals(i.Tag, archivo));
            }
            finally
            {
                mp.archivosGeneradosForm.Hide();
                mp.CerrarControlExportar();
            }
        }

        [Fact]
        public void T28_ListaDeMercadoConElArchivoDeRemisionSinLasFilasSinCodigo()
        {
            var mp = ProyectoPequeño();
            var carpeta = BaseReportes.Carpeta();
            // Remisión: encabezado y dos filas; la segunda no tiene código.
            var remision = new XlsFile(1, true);
            remision.SetCellValue(1, 1, "Código");
            remision.SetCellValue(2, 1, "001");
            remision.SetCellValue(2, 2, "Pasto");
            remision.SetCellValue(2, 3, "CE Norte");
            remision.SetCellValue(2, 12, "Lunes");
            remision.SetCellValue(2, 13, 10);
            remision.SetCellValue(3, 2, "Ipiales");
            remision.SetCellValue(3, 12, "Lunes");
            var archivoRemision = Path.Combine(carpeta, "remision.xlsx");
            remision.Save(archivoRemision);
            // Output goes to its own subfolder so the later Single does not pick up remision.xlsx.
            var salida = Path.Combine(carpeta, "salida");
            Directory.CreateDirectory(salida);

            Clic(mp, AccionMenusPlus.ExportarProyecto);
            VentanaPrincipal.Esperar(() => mp.Campo<DlgReporteMenus>("_controlExportar") != null, 5);
            var dlg = mp.Campo<DlgReporteMenus>("_controlExportar");
            try
            {
                VentanaPrincipal.Responder(DialogResult.OK, null, () =>
                {
                    var plantillas = dlg.Campo<ListBoxAdv>("cboxPlantilla");
                    plantillas.SelectedItem = plantillas.Items.Cast<ArchivoPlantilla>().Single(p => p.Archivo == "Lista de mercado");
                    dlg.Campo<CheckBoxItem>("checkParamListaMercado").Checked = true;
                    dlg.Campo<TextBoxItem>("txtArchivoRemision").Text = archivoRemision;
                    dlg.Campo<TextBoxItem>("textDirectorio").Text = salida;
                    dlg.Campo<ButtonX>("btnSiguiente").PerformClick();
                    VentanaPrincipal.Esperar(() => Directory.GetFiles(salida).Any(), 10);
                });

                var xls = BaseReportes.Abrir(Directory.GetFiles(salida).Single());
                // Only the row with a code becomes a sheet, named 1-Pasto, plus Total; the Ipiales
                // row is left out.
                Assert.Equal(new[] { "1-Pasto", "Total" }, Enumerable.Range(1, xls.SheetCount).Select(xls.GetSheetName));
                xls.ActiveSheetByName = "1-Pasto";
                Assert.Equal("Pasto", xls.GetCellValue(2, 2));
                Assert.Equal("CE Norte", xls.GetCellValue(2, 5));
            }
            finally
            {
                mp.archivosGeneradosForm.Hide();
                mp.CerrarControlExportar();
            }
        }

        [Fact]
        public void T28_ExportarLasPreparacionesPersonalizadasAExcel()
        {
            var mp = VentanaPrincipal.Abrir();
            var favoritos = ((CIACustomMenu)Configuracion.ProyectoFavoritos.Favoritos).Cliente;
            // The random suffix keeps the name apart from the user's own preparations, so the row
            // check can find it.
            var sopa = new CIAContenedorDieta { Nombre = "Sopa T28 " + Guid.NewGuid().ToString("N").Substring(0, 6) };
            favoritos.Asociar(sopa);
            MPUtil.CrearAlimentoDummy(sopa, out _, 0, "A001", 100m, true);
            var ruta = Path.Combine(BaseReportes.Carpeta(), "preparaciones.xlsx");
            try
            {
                Clic(mp, AccionMenusPlus.PreparacionesAdicionales);
                VentanaPrincipal.Esperar(() => mp.ModuloActual is PageFavoritos, 5);
                // El diálogo de guardar recibe la ruta; abrir el archivo (sin programa asociado) avisa.
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null) return;
                    EscribirRuta(f, ruta);
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                    else f.DialogResult = DialogResult.OK;
                };
                timer.Start();
                try
                {
                    ((BaseItem)mp.ModuloActual.Acciones[AccionMenusPlus.ExportarPreparaciones].Boton1).RaiseClick();
                    VentanaPrincipal.Esperar(() => File.Exists(ruta), 10);
                    // A condition that is never true makes this wait run its full length, giving
                    // the timer time to close the warning.
                    VentanaPrincipal.Esperar(() => false, 1);
                }
                finally
                {
                    timer.Stop();
                }

                var filas = BaseReportes.Filas(BaseReportes.Abrir(ruta));
                // The exported sheet has a row starting with the preparation name and 100, and
                // another for its food.
                Assert.Contains(filas, f => f.StartsWith(sopa.Nombre + "|100"));
                Assert.Contains(filas, f => f.StartsWith("Arroz blanco, crudo|"));
            }
            finally
            {
                // Removes the test preparation from the shared favourites and leaves the module.
                favoritos.Nodos.Remove(sopa);
                mp.MostrarModuloMenus();
            }
        }

        /// <summary>
        /// Recursive, so every DropDown-style combo at any depth receives the path; subclasses of
        /// ComboBox count too.
        /// </summary>
        private static void EscribirRuta(Control control, string ruta)
        {
            foreach (Control hijo in control.Controls)
            {
                if (hijo is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = ruta;
                EscribirRuta(hijo, ruta);
            }
        }

        [Fact]
        public void T28_SinCarpetaDeSalidaNoSeGeneraNada()
        {
            var mp = ProyectoPequeño();
            // The folder is under the report folder but never created; the check is that
            // generation does not create it.
            var carpeta = Path.Combine(BaseReportes.Carpeta(), "no existe");
            Clic(mp, AccionMenusPlus.ExportarProyecto);
            VentanaPrincipal.Esperar(() => mp.Campo<DlgReporteMenus>("_controlExportar") != null, 5);
            var dlg = mp.Campo<DlgReporteMenus>("_controlExportar");
            try
            {
                VentanaPrincipal.Responder(DialogResult.OK, null, () =>
                {
                    var plantillas = dlg.Campo<ListBoxAdv>("cboxPlantilla");
                    plantillas.SelectedItem = plantillas.Items.Cast<ArchivoPlantilla>().First();
                    dlg.Campo<TextBoxItem>("textDirectorio").Text = carpeta;
                    dlg.Campo<ButtonX>("btnSiguiente").PerformClick();
                    // A single pass through the message queue lets the click's handlers run before
                    // the checks.
                    Application.DoEvents();
                });
                Assert.False(Directory.Exists(carpeta));
                Assert.Empty(dlg.ReporteW.ReportesGenerados);
            }
            finally
            {
                mp.CerrarControlExportar();
            }
        }

        [Fact]
        public void T32_RegistrarConElServidorQueRechazaSigueEnEvaluacion()
        {
            var mp = VentanaPrincipal.Abrir();
            string estado = null;
            // Once the licence install form appears, the timer fills in the key, presses Instalar
            // and reads the last label as the status. It then cancels the form and stops itself so
            // the form is handled once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                var dlg = Application.OpenForms.OfType<AuthenticatedLicenseInstallForm>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                dlg.Controls.OfType<TextBox>().Single().Text = "ABCD-1234";
                dlg.Controls.OfType<Button>().Single(b => b.Text == "Instalar").PerformClick();
                estado = dlg.Controls.OfType<Label>().Last().Text;
                dlg.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try
            {
                ((BaseItem)mp.Acciones[AccionMenusPlus.Registrar].Boton1).RaiseClick();
                VentanaPrincipal.Esperar(() => estado != null, 5);
            }
            finally
            {
                timer.Stop();
            }
            Assert.Equal("El servidor de licencias no autenticó la clave.", estado);
            // The rejected key leaves the program in evaluation mode.
            Assert.True(FormMenusPlus.Validar.EsTrial);
        }
    }
}
