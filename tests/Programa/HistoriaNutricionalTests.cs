/*
 * Exercises a person's visit in several ways: medical information bound to its editing control,
 * the reason for the visit saved and read back, the basal metabolic rate and age calculations, the
 * property inspector's filtering and selection, moving between visits in the nutritional history,
 * and the Excel reports. NuevaVisita prepares the shared state that most tests need, a database
 * connection and a fresh project in Configuracion.Proyecto. Tests that need the main window open
 * it through VentanaPrincipal. They then drive its commands, dialogs and private UI fields
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.BD;
using IxveLin.Basicas;
using IxveLin.ItemArbol;
using TormeRa.Antro;
using TormeRa.Controles;
using Tests.IxveLin;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Historia nutricional y el inspector de propiedades sobre una visita de un proyecto nuevo,
    /// con la base de alimentos que genera la compilación.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class HistoriaNutricionalTests
    {
        /// <summary>
        /// Connects to the food database in the Datos folder beside the test binaries only when no
        /// connection exists yet. Every call then replaces the project, so each visit starts in an
        /// empty project. The ControlPersona is created only after that assignment.
        /// </summary>
        private static ControlPersona NuevaVisita()
        {
            if (Configuracion.ConexionAQ == null)
            {
                Configuracion.BaseDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Alimentos.db");
                new SQLiteDataSet().CreateConnection();
                new ConexionDBase();
            }
            Configuracion.Proyecto = new CProyectoMenus(false);
            return new ControlPersona();
        }

        [Fact]
        public void LaInformacionMedicaSeEditaEnLaVisita()
        {
            var visita = NuevaVisita();
            visita.InformacionMedica.DiagnosticoMedico = "Anemia";
            visita.InformacionMedica.Resumen = "Control mensual";
            // Cleared after the setup writes, so the later check shows that the edit made through
            // the control sets the flag, not the setup.
            Configuracion.Proyecto.Modificado = false;

            using (var control = new ucInformacionMedica())
            {
                // Assigning the visit fills the fields without touching the project's modified
                // flag, as the next checks show.
                control.InfoMedica = visita.InformacionMedica;
                var diagnostico = control.Controls.Find("DiagnosticoMedico", true).Single();
                Assert.Equal("Anemia", diagnostico.Text);
                Assert.False(Configuracion.Proyecto.Modificado);

                // Typing in the field writes straight through to the visit and marks the project
                // as modified.
                diagnostico.Text = "Anemia ferropénica";
                Assert.Equal("Anemia ferropénica", visita.InformacionMedica.DiagnosticoMedico);
                Assert.True(Configuracion.Proyecto.Modificado);

                // Sin visita los campos quedan vacíos y no se escribe nada.
                control.InfoMedica = null;
                Assert.Equal("", diagnostico.Text);
            }
        }

        [Fact]
        public void ElMotivoDelControlSeGuardaYSeVuelveALeer()
        {
            var visita = NuevaVisita();
            visita.InformacionMedica.MotivoControl = "Control de peso";
            var datos = new global::VelvaTix.CAttribParser();
            // The visit writes its data into the attribute parser, and a second, separate visit
            // reads it back, so the check covers the whole round trip.
            visita.GuardarControl(datos);

            var leida = NuevaVisita();
            leida.CargarControl(datos);
            Assert.Equal("Control de peso", leida.InformacionMedica.MotivoControl);
        }

        [Fact]
        public void LaTmbDeLaVisitaTomaLaTallaEnCentimetros()
        {
            var visita = NuevaVisita();
            visita.Edad = new Edad { Años = 30 };
            visita.ValoracionAntro.Genero = Genero.Mujer;
            visita.ValoracionAntro.Peso = 60;
            // Talla is given in metres, so the visit must turn 1.60 into 160 cm for the sum 600 +
            // 1000 − 150 − 161 to give 1289.
            visita.ValoracionAntro.Talla = 1.60m;
            // 10 × 60 kg + 6,25 × 160 cm - 5 × 30 años - 161.
            Assert.Equal(1289m, visita.TMB);
        }

        [Fact]
        public void LaEdadNacidoElDia31NoTieneDiasNegativos()
        {
            // Called only for its connection and project setup; the visit it returns is not used.
            NuevaVisita();
            var persona = new Persona { FechaNacimiento = new DateTime(2024, 1, 31) };
            var visita = persona.AgregarControl();
            // Del 31 de enero de 2024 al 1 de marzo de 2025, tras un febrero de 28 días.
            visita.Fecha = new DateTime(2025, 3, 1);
            // The person is born on the last day of a month, and a 28-day February follows. The
            // age must still come out with no negative day count.
            Assert.Equal("1-1-1", visita.Edad.ToString());
        }

        [Fact]
        public void T9_ElInspectorFiltraLasMedidasYSigueLaSeleccion()
        {
            var valoracion = NuevaVisita().ValoracionAntro;
            var cambios = 0;
            // The callback counts every change of what the inspector shows.
            using (var propiedades = new ucPropiedades { OnCambioItem = () => cambios++ })
            {
                propiedades.ItemArbol = valoracion;
                Assert.Same(valoracion, propiedades.GrillaPropiedades.SelectedObject);
                // With no filter applied, no property is hidden.
                Assert.Empty(propiedades.GrillaPropiedades.IgnoredProperties);

                // The measures filter keeps weight and height visible and hides the rest, such as
                // gender.
                propiedades.FiltrarPropiedades(ucPropiedades.FiltroTab.Medidas);
                var ocultas = propiedades.GrillaPropiedades.IgnoredProperties;
                Assert.DoesNotContain("Peso", ocultas);
                Assert.DoesNotContain("Talla", ocultas);
                Assert.Contains("Genero", ocultas);

                // Varios elementos se muestran juntos.
                propiedades.ListadoItemArbol = new LItemArbol { valoracion, NuevaVisita().ValoracionAntro };
                // With several items the grid uses SelectedObjects and leaves SelectedObject
                // empty.
                Assert.Null(propiedades.GrillaPropiedades.SelectedObject);
                Assert.Equal(2, propiedades.GrillaPropiedades.SelectedObjects.Length);
                // One change comes from the single item and one from the list; filtering is not
                // counted.
                Assert.Equal(2, cambios);
            }
        }

        [Fact]
        public void T19_VisitaAnteriorYSiguiente()
        {
            var mp = VentanaPrincipal.Abrir();
            var persona = Configuracion.Proyecto.AgregarPersona();
            var visitas = new[] { persona.AgregarControl(), persona.AgregarControl(), persona.AgregarControl() };
            // Only the first visit gets a fixed date, so the label check below compares against a
            // known date.
            visitas[0].Fecha = new DateTime(2026, 1, 10);
            var historia = mp.historiaNutricional;
            var anterior = historia.Campo<DevComponents.DotNetBar.ButtonItem>("btnVisitaAnterior");
            var siguiente = historia.Campo<DevComponents.DotNetBar.ButtonItem>("btnVisitaSiguiente");

            // Starting from the middle visit means one click back reaches the first.
            historia.Visita = visitas[1];
            anterior.RaiseClick();
            Assert.Same(visitas[0], historia.Visita);
            // The label is "Visita", the 1-based position of the visit, two spaces and the short
            // date.
            Assert.Equal("Visita 1:  " + visitas[0].Fecha.ToShortDateString(), historia.Campo<DevComponents.DotNetBar.LabelItem>("lblFecha").Text);
            // The medical-information panel follows the visit being shown.
            Assert.Same(visitas[0].InformacionMedica, historia.InfoMedica.InfoMedica);
            // En la primera visita no hay anterior, y en la última no hay siguiente.
            anterior.RaiseClick();
            Assert.Same(visitas[0], historia.Visita);
            // From the first visit, three clicks forward go one past the last; the history stops
            // on the third visit.
            siguiente.RaiseClick();
            siguiente.RaiseClick();
            siguiente.RaiseClick();
            Assert.Same(visitas[2], historia.Visita);
        }

        [Fact]
        public void T21_ReporteDeLaPersonaDesdeGenerarReportes()
        {
            var mp = VentanaPrincipal.Abrir();
            VentanaPrincipal.Ejecutar(MenusPlus.Domain.Tipos.AccionMenusPlus.AgregarPersona);
            // The command adds exactly one person to the new project's plans.
            var persona = Configuracion.Proyecto.Planes.Nodos.OfType<Persona>().Single();
            persona.Nombres = "Ana";
            mp.ItemArbol = persona;
            VentanaPrincipal.Ejecutar(MenusPlus.Domain.Tipos.AccionMenusPlus.AgregarVisita);
            // Adding a visit while the person is selected makes that person the current root.
            Assert.Same(persona, Configuracion.Proyecto.RaizActual);

            // El diálogo lee las plantillas que se copian junto al programa (Plantillas/Persona).
            var carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            var ruta = TormeRa.Properties.Settings.Default.RutaGuardadoReporte;
            // Reports are saved into the temporary folder; the finally block puts the previous
            // setting back.
            TormeRa.Properties.Settings.Default.RutaGuardadoReporte = carpeta;
            var plantillas = new System.Collections.Generic.List<string>();
            var avisos = new System.Collections.Generic.List<string>();
            // Not in a using block; it is stopped after the wait and disposed in the finally
            // block.
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += delegate
            {
                var dlg = Application.OpenForms.OfType<DlgReporteAntro>().SingleOrDefault();
                // Any other modal form counts as a warning. Its title is recorded and it is
                // cancelled so that the export can go on.
                var aviso = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is DlgReporteAntro));
                if (aviso != null)
                {
                    avisos.Add(aviso.Text);
                    aviso.DialogResult = DialogResult.Cancel;
                }
                else if (dlg != null && !plantillas.Any())
                {
                    // This runs only on the first tick that finds the report dialog, because
                    // capturing the template names makes plantillas non-empty.
                    var lista = dlg.Campo<ListView>("lsvPlantillas");
                    plantillas.AddRange(lista.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Picks the template and presses Next to export with it, then cancels so that
                    // the dialog closes.
                    var item = lista.Items.Cast<ListViewItem>().First(i => i.Text == "Persona con indices");
                    item.Selected = item.Focused = true;
                    dlg.Campo<DevComponents.DotNetBar.ButtonX>("btnSiguiente").PerformClick();
                    dlg.DialogResult = DialogResult.Cancel;
                }
            };
            try
            {
                reloj.Start();
                ((DevComponents.DotNetBar.BaseItem)mp.Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.ExportarProyecto].Boton3).RaiseClick();
                // El comando corre después del clic; el diálogo se cierra tras exportar.
                VentanaPrincipal.Esperar(() => plantillas.Any() && !Application.OpenForms.OfType<DlgReporteAntro>().Any(), 20);
                // The wait above needs both the captured templates and a closed report dialog,
                // with twenty as the limit.
                reloj.Stop();

                Assert.Empty(avisos);
                // The dialog must list exactly these two templates; sorting makes the check
                // independent of list order.
                Assert.Equal(new[] { "Persona con indices", "Reporte-Controles" }, plantillas.OrderBy(p => p));
                var libro = new FlexCel.XlsAdapter.XlsFile();
                // The export is named after the chosen template and lands in the redirected
                // folder.
                libro.Open(Path.Combine(carpeta, "Persona con indices.xlsx"));
                Assert.Equal(2, libro.SheetCount);
                libro.ActiveSheet = 1;
                Assert.Equal("Información General", libro.SheetName);
                // Sheet indexes start at 1, and cell (4, 2) of the general sheet holds the
                // person's full name.
                Assert.Equal(persona.NombreCompleto, libro.GetCellValue(4, 2)?.ToString());
                // La hoja de controles trae la visita con sus índices.
                libro.ActiveSheet = 2;
                // On the controls sheet, row 3 column 2 holds the visit's name and row 12 column 1
                // holds the weight-for-age label.
                Assert.Equal(persona.Nodos.OfType<ControlPersona>().Single().Nombre, libro.GetCellValue(3, 2)?.ToString());
                Assert.Equal("Peso para la Edad (kg)", libro.GetCellValue(12, 1)?.ToString());
            }
            finally
            {
                reloj.Dispose();
                TormeRa.Properties.Settings.Default.RutaGuardadoReporte = ruta;
                // Removes the folder together with the generated report.
                Directory.Delete(carpeta, true);
            }
        }

        [Fact]
        public void T21_ElReporteDeControlesListaLasVisitasDeTodasLasPersonas()
        {
            VentanaPrincipal.Abrir();
            var ana = Configuracion.Proyecto.AgregarPersona();
            var luis = Configuracion.Proyecto.AgregarPersona();
            ana.AgregarControl();
            luis.AgregarControl();
            luis.AgregarControl();
            // Only the first person is the current root, yet the report must cover the visits of
            // both people.
            Configuracion.Proyecto.AsignarRaizActual(ana);
            var carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            try
            {
                // El nombre del archivo escoge la plantilla Reporte-Controles.
                var destino = Path.Combine(carpeta, "Reporte-Controles.xlsx");
                // Generated directly, without the dialog; the Excel file type is set before
                // GenerarReporte runs.
                new ReporteWizardAntro { TipoArchivo = MenusPlus.Reportes.Tipos.TipoArchivo.Excel }.GenerarReporte(destino, true);
                var libro = new FlexCel.XlsAdapter.XlsFile();
                libro.Open(destino);
                Assert.Equal(1, libro.SheetCount);
                // Four rows are expected with three visits in total across the two people, so the
                // visits of the person who is not the root must be included.
                Assert.Equal(4, libro.RowCount);
            }
            finally
            {
                Directory.Delete(carpeta, true);
            }
        }
    }
}
