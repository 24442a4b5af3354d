/*
 * Drives a report dialog: it lists Excel templates from two folders and filters them by the
 * selected type tab, collects the checked groups, menus and meal times into the shared
 * ReporteWizard, and renders either a preview or an output file in the chosen format. Picking a
 * template in the left list selects the matching entry in the preview combo, and that combo's
 * handler sets the wizard's template path and builds the preview asynchronously. Each change to
 * groups, menus or meal times reloads the dependent lists and clears the preview, so a stale
 * preview is never left on screen. Generation always calls ConfigurarReporte first, so the wizard
 * holds the current menus, meal times and delivery parameters before GenerarReporte runs. ReporteW
 * is created only outside the designer, which is why OnLoad and OnShow return early in design
 * mode.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using MenusPlus.Domain.Activacion;
using MenusPlus.Domain.Tipos;
using MenusPlus.Reportes;
using MenusPlus.Reportes.Menus;
using MenusPlus.Reportes.Menus.Consolidado;
using MenusPlus.Reportes.Tipos;
using TormeRa.Controles;
using TormeRa.Properties;
using TormeRa.Reportes;
using EvleLia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public partial class DlgReporteMenus : UserControl
    {
        #region Propiedades grupos

        /// <summary>
        /// True when the project has zero or several age groups; it is read once when the control
        /// is built, and ChkListGrupos_ItemClick uses it to decide whether to re-read and validate
        /// the group selection.
        /// </summary>
        private bool _hayGruposEstarios = Configuracion.Proyecto.GruposEtarios.Count != 1;
        public CIACQuimica Minuta;
        /// <summary>
        /// Group index captured in the constructor and written back to the project in Guardar, so
        /// whatever group the report work switches to, the project returns to the group that was
        /// current before.
        /// </summary>
        private int CurrentGroup;

        #endregion

        /// <summary>
        /// Shared report state: selected groups, menus, template path, output type and generated
        /// files all live here and are read by the generation methods.
        /// </summary>
        public ReporteWizard ReporteW;
        private bool _designMode;
        /// <summary>
        /// The same validator instance is passed to the wizard and to the consolidated-report
        /// generator.
        /// </summary>
        private readonly IValidar _validarProyecto = new ServicioValidar();
        #region Propiedades Menus

        #endregion
        #region Comidas

        private FormMenusPlus _formMenusPlus => FormMenusPlus.Principal;

        /// <summary>
        /// Keys are meal-time names from the wizard; they also serve as the item texts of
        /// clbTiemposComida.
        /// </summary>
        private Dictionary<string, string> TiemposComida { get; set; } = new Dictionary<string, string>();

        #region Eventos

        /// <summary>
        /// Counts the list's items at the moment it is read, not a snapshot, so it follows the
        /// latest CargarTiemposC.
        /// </summary>
        private int TiemposCINiciales => clbTiemposComida.Items.Count;

        private void btnTodosTC_Click(object sender, EventArgs e)
        {
            AgregarIgnorarTC(true);
        }

        private void btnNingunoTC_Click(object sender, EventArgs e)
        {
            AgregarIgnorarTC(false);
        }

        #endregion

        #region Metodos

        private void CargarTiemposC()
        {
            // The meal times offered depend on the menus currently selected, so this must run
            // after MenusSeleccionados is refreshed.
            TiemposComida = ReporteW.GetTiemposComida(ReporteW.MenusSeleccionados);
            clbTiemposComida.DataSource = TiemposComida.Keys.ToList();
        }

        private void AgregarIgnorarTC(bool accion)
        {
            // Checks or unchecks every meal-time row by index; the count is taken once before the
            // loop.
            for (int i = 0, l = clbTiemposComida.Items.Count; i < l; i++)
            {
                clbTiemposComida.SetItemCheckState(i, accion ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Returns the meal times that are NOT checked, as a name-to-name dictionary;
        /// ConfigurarReporte passes this to RecargarProyecto and ClbTiemposComida_ItemClick
        /// compares its size with the total.
        /// </summary>
        private Dictionary<string, string> GetTiemposC()
        {
            var retorno = new Dictionary<string, string>();
            // Checked rows are matched by their displayed text, which equals the dictionary key
            // because the keys were bound as the list's data source.
            var checkedItems = clbTiemposComida.CheckedItems.Select(i => i.Text).ToList().ToDictionary(x => x, x => x);
            foreach (var tiempo in TiemposComida.Keys.ToList())
            {
                if (!checkedItems.Keys.Contains(tiempo))
                {
                    retorno.Add(tiempo, tiempo);
                }
            }
            return retorno;
        }
        #endregion

        #endregion

        /// <summary>
        /// Lower-case, accent-free prefixes that classify a template by its file name; any file
        /// matching none of them belongs to the General tab.
        /// </summary>
        private readonly string[] _tiposPlantilla = { "icbf", "pae", "minuta patron", "menus", "etiquetado nutricional" };
        private Dictionary<string, string> _plantillas;
        private const string CarpetaComponente = "Por Componente";
        private const string CarpetaOtros = "Otros";
        private const string PlantillaGeneral = "General";


        #region Constructor

        public string RutaAplicacion = Configuracion.PathPlantillas;
        /// <summary>
        /// In design mode the wizard is not created, so every runtime path guards on _designMode
        /// before touching ReporteW.
        /// </summary>
        public DlgReporteMenus()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
                return;
            ReporteW = new ReporteWizard(_validarProyecto) { Opciones = new OpcionesProyecto() };
            // Remembers the active group so Guardar can restore it when the dialog closes.
            CurrentGroup = Configuracion.Proyecto.IndiceGrupo;
            navOpciones.SelectedTab = tabPlantilla;
            navTipo.SelectedTab = tabGeneral;
            tcOpciones.SelectedTab = tabMenus;
        }

        /// <summary>
        /// Rebuilds the left template list: loads the file dictionary, then keeps only the files
        /// for the tab selected in navTipo.
        /// </summary>
        public void CargarPlantillas()
        {
            cboxPlantilla.Items.Clear();
            _plantillas = GetExcelFiles();
            FiltrarPlantillaActual();
        }

        private string GetDirectorios() => "";
        /// <summary>
        /// Clears the wizard's template dictionary and refills it from the Otros folder, plus the
        /// Por Componente folder when MPUtil.HayComponentes reports components; the returned
        /// dictionary is the one FiltrarPlantillas reads.
        /// </summary>
        private Dictionary<string, string> GetExcelFiles()
        {
            ReporteW.Plantillas.Clear();
            var files = ReporteW.GetExcelFiles(Path.Combine(RutaAplicacion, CarpetaOtros));
            ReporteW.AgregarArchivos(files);
            if (MPUtil.HayComponentes(null))
            {
                var files2 = ReporteW.GetExcelFiles(Path.Combine(RutaAplicacion, CarpetaComponente));
                ReporteW.AgregarArchivos(files2);
            }
            return ReporteW.Plantillas;
        }

        /// <summary>
        /// Expects a ListView as sender and does nothing otherwise; with a selection it resolves
        /// the template path from the item text and builds a timed preview asynchronously.
        /// </summary>
        private void lsvPlantillas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var origen = sender as ListView;
            if (origen == null) return;
            if (origen.SelectedItems.Count == 0) return;
            ReporteW.Plantilla = ReporteW.ObtenerRutaPlantilla(origen.SelectedItems[0].Text);
            FormUtil.EjecutarAsincronico(this, () =>
            {
                using (_formMenusPlus.CronometrarAccion("Vista previa"))
                {
                    GenerarVistaPrevia();
                }
            });
        }

        /// <summary>
        /// Delivery-note rows are loaded only when the checkbox is on; otherwise the wizard's
        /// parameters are reset to null so rows from an earlier run are not reused.
        /// </summary>
        private void InicializarPlantilla()
        {
            if (checkParamListaMercado.Checked)
                ReporteW.ParametrosListaMercado = ProcesarParamListaMercado();
            else
            {
                ReporteW.ParametrosListaMercado = null;
            }
        }

        /// <summary>
        /// One-based column numbers of the delivery-note sheet, matching FlexCel's one-based column
        /// indexing; TotalCovertura is declared but not read by ProcesarParamListaMercado.
        /// </summary>
        public enum ColParamListaMercado
        { 
            Codigo =1,
            Municipio = 2,
            CentroEducativo = 3,
            Unidad = 4,
            Celular = 5,
            Direccion = 6,
            Operador = 7,
            SuministroDesde = 8,
            SuminitroHasta = 9,
            Alistamiento = 10,
            Despacho = 11,
            Menus = 12,
            Covertura1 = 13,
            Covertura2 = 14,
            Covertura3 = 15,
            Covertura4 = 16,
            Covertura5 = 17,
            TotalCovertura = 18
        }

        /// <summary>
        /// Reads one ParametroListaMercado per data row of the active sheet of the file in
        /// RutaArchivo; returns null when the checkbox is off or the file is missing.
        /// </summary>
        private List<ParametroListaMercado> ProcesarParamListaMercado()
        {
            if (!checkParamListaMercado.Checked)return null;
            if (!File.Exists(RutaArchivo)) return null;

            var retorno = new List<ParametroListaMercado>();

            var xls = new XlsFile(true);
            xls.Open(RutaArchivo);
            var hoja = 0;
            var fila = 0;
            var XF = 0;
            var totalFilas = xls.RowCount;

            // The local helpers close over hoja, fila and XF, so they always read the row the loop
            // is currently on.
            object GetValue(ColParamListaMercado columna) => xls.GetCellValue(hoja, fila, (int) columna, ref XF);
            string GetString(ColParamListaMercado columna) => Convert.ToString(GetValue(columna));

            // Unparseable or empty coverage cells count as 0; for example "12" gives 12 and "12,5"
            // or "" gives 0.
            int GetInt(ColParamListaMercado columna)
            {
                if (!int.TryParse(GetString(columna), out int cantidad)) return 0;
                return cantidad;
            }
            // Excel stores dates as numbers, so only a double is converted, honouring the
            // workbook's 1904 date system; any other cell content yields the current time.
            DateTime GetDateTime(ColParamListaMercado columna)
            {
                var val = GetValue(columna);
                if (val is double d)
                {
                    return FlxDateTime.FromOADate(d, xls.OptionsDates1904);
                }

                return DateTime.Now;
            }

            hoja = xls.ActiveSheet;
            // Starts at row 2, so row 1 is treated as a header; RowCount is the last used row,
            // inclusive.
            for (fila = 2; fila <= totalFilas; fila++)
            {
                var pam = new ParametroListaMercado();
                pam.Codigo = GetString(ColParamListaMercado.Codigo);
                pam.Municipio = GetString(ColParamListaMercado.Municipio);
                pam.CentroEducativo = GetString(ColParamListaMercado.CentroEducativo);
                pam.Unidad = GetString(ColParamListaMercado.Unidad);
                pam.Celular = GetString(ColParamListaMercado.Celular);
                pam.Direccion = GetString(ColParamListaMercado.Direccion);
                pam.Operador = GetString(ColParamListaMercado.Operador);

                pam.SuministroDesde = GetDateTime(ColParamListaMercado.SuministroDesde);
                pam.SuminitroHasta = GetDateTime(ColParamListaMercado.SuminitroHasta);
                pam.Alistamiento = GetString(ColParamListaMercado.Alistamiento);
                pam.Despacho = GetString(ColParamListaMercado.Despacho);
                pam.Menus = GetString(ColParamListaMercado.Menus);
                if (pam.Menus == null) pam.Menus = "";
                pam.Covertura1 = GetInt(ColParamListaMercado.Covertura1);
                pam.Covertura2 = GetInt(ColParamListaMercado.Covertura2);
                pam.Covertura3 = GetInt(ColParamListaMercado.Covertura3);
                pam.Covertura4 = GetInt(ColParamListaMercado.Covertura4);
                pam.Covertura5 = GetInt(ColParamListaMercado.Covertura5);

                // Rows without a code are dropped after being read, so blank trailing rows add
                // nothing.
                if (string.IsNullOrWhiteSpace(pam.Codigo))
                {
                    continue;
                }
                retorno.Add(pam);
            }
            return retorno;
        }
        
        /// <summary>
        /// Order matters: menus must be set before RecargarProyecto, which receives the unchecked
        /// meal times, and the delivery parameters are loaded last from the current checkbox state.
        /// </summary>
        private void ConfigurarReporte()
        {
            ReporteW.ReportesGenerados.Clear();
            ReporteW.MenusSeleccionados = GetMenusSeleccionados();
            ReporteW.RecargarProyecto(GetTiemposC());
            InicializarPlantilla();
        }

        /// <summary>
        /// Returns true when generation stopped (permission, trial limit, no group, or a failure in
        /// GenerarReporteFlexcel) and false on success, which is how PasoSiguiente decides to
        /// return early.
        /// </summary>
        private bool GenerarReportes()
        {
            // Saved before GenerarReporteFlexcel, which checks that this setting names an existing
            // folder.
            Properties.Settings.Default.RutaGuardadoReporte = textDirectorio.Text;
            if (!FormMenusPlus.Validar.ValidarAccion(AccionMenusPlus.Exportar)) return true;
            if (!FormMenusPlus.Validar.EsMaximoMenusTrial()) return true;
            if (ReporteW.GruposSeleccionados.Count == 0)
            {
                FormUtil.MensajeTray("Debe seleccionar un grupo de personas", "Error al generar el reporte", ToolTipIcon.Error);
                return true;
            }
            ReporteW.TipoArchivo = TipoArchivo;
            if (!GenerarReporteFlexcel()) return true;

            // Each generated file is added to the main form's file panel; the Excel flag is passed
            // along with it.
            _formMenusPlus.MostrarArchivosGenerados();
            foreach (var itemSeleccionando in ReporteW.ReportesGenerados.Values.ToList())
            {
                _formMenusPlus.archivosGeneradosForm.AgregarArchivo(itemSeleccionando, rbExcel.Checked);
            }
            _formMenusPlus.archivosGeneradosForm.panelReportes.RefreshItems();
            _formMenusPlus.archivosGeneradosForm.panelReportes.Refresh();
            return false;
        }

        /// <summary>
        /// Builds the report for the template in ReporteW.Plantilla without writing an output file
        /// and shows the workbook in VistaPrevia; an empty path or a path with no file name does
        /// nothing.
        /// </summary>
        private void GenerarVistaPrevia()
        {
            if (string.IsNullOrWhiteSpace(ReporteW.Plantilla)) return;
            var itemTrim = Path.GetFileName(ReporteW.Plantilla);
            if (itemTrim == "")
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ConfigurarReporte();

                // Only the file name is passed here, while GenerarReporteFlexcel passes the full
                // output path.
                var xls = ReporteW.GenerarReporte(itemTrim, false);
                // Recalculates so the preview shows formula results rather than stale cached
                // values.
                xls?.Recalc();
                VistaPrevia?.VistaPrevia(xls);
            }
            catch (ReporteException)
            {

            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "Error al exportar el proyecto");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


        }

        /// <summary>
        /// Requires a template picked in the left list and an existing output folder; returns true
        /// only after GenerarReporte has written nombreArchivo, and false after any message.
        /// </summary>
        private bool GenerarReporteFlexcel()
        {
            if (!ValidarSeleccion()) return false;
            if (!Directory.Exists(Properties.Settings.Default.RutaGuardadoReporte))
            {
                FormUtil.MensajeTray("El directorio de salida no existe", null, ToolTipIcon.Error);
                return false;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ConfigurarReporte();

                ReporteW.GenerarReporte(nombreArchivo);
                return true;
            }
            catch (ReporteException)
            {

            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "Error al generar el reporte");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return false;
        }
        #region Botones

        /// <summary>
        /// Copies the selected template to a file the user names and opens it; the extension check
        /// is ordinal and case-sensitive, so .XLSX and .xlsx count as different.
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            if (!ValidarSeleccion()) return;
            var resultadoArchivo = Guardar_Proyecto();
            if (resultadoArchivo == "")
                return;
            var extensionDestino = Path.GetExtension(ReporteW.Plantilla);
            var extension = Path.GetExtension(resultadoArchivo);
            if (!extensionDestino.Equals(extension))
            {
                FormUtil.MensajeError($"La extensión de los dos archivos no coincide. El archivo nuevo debe ser {extensionDestino}", "MenusPlus");
                return;
            }
            File.Copy(ReporteW.Plantilla, resultadoArchivo, true);
            Process.Start(resultadoArchivo);
            // Reloads the templates so the new copy appears in the list if it was saved in a
            // scanned folder.
            CargarPlantillas();
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            if (!ValidarSeleccion()) return;
            Process.Start(ReporteW.Plantilla);
        }

        /// <summary>
        /// Selection means a row in cboxPlantilla; index -1 means none.
        /// </summary>
        private bool ValidarSeleccion()
        {
            if (cboxPlantilla.SelectedIndex == -1)
            {
                FormUtil.MensajeTray("Debe seleccionar una plantilla", "Reporte de Menús", ToolTipIcon.Error);
                return false;
            }
            return true;
        }

        #endregion
        #endregion

        private void cboxPlantillaSeleccionada_SelectedIndexChanged(object sender, EventArgs e)
        {
            CambiarPlantillaSeleccionada();
        }

        /// <summary>
        /// Reached from the combo's SelectedIndexChanged and also, indirectly, when the left list
        /// changes, since cboxPlantilla_SelectedIndexChanged sets the combo's selection.
        /// </summary>
        private void CambiarPlantillaSeleccionada()
        {
            // A non-template selection clears the preview; the clearing runs asynchronously
            // through FormUtil.
            if (!(cboxPlantillaSeleccionada.SelectedItem is ArchivoPlantilla item))
            {
                FormUtil.EjecutarAsincronico(this, () =>
                {
                    LimpiarVistaPrevia();
                });
                return;
            }

            // A null group list returns without a message; an empty one shows the tray error.
            if (ReporteW.GruposSeleccionados == null) return;
            if (ReporteW.GruposSeleccionados.Count == 0)
            {
                FormUtil.MensajeTray("Debe seleccionar un grupo de personas", "Error al generar el reporte", ToolTipIcon.Error);
                return;
            }

            // The placeholder row created in FiltrarPlantillas has a null Tipo, so choosing it
            // clears the preview.
            if (item.Tipo == null)
            {
                FormUtil.EjecutarAsincronico(this, () =>
                {
                    LimpiarVistaPrevia();
                });
                return;
            }

            // The preview combo holds every template, but cboxPlantilla holds only the current
            // tab's; a template missing from the tab deselects the left list instead of
            // previewing.
            var itemRetorno = cboxPlantilla.Items.Cast<ArchivoPlantilla>()
                .FirstOrDefault(p=> p.Archivo == item.Archivo);
            if (itemRetorno == null)
            {
                FormUtil.EjecutarAsincronico(this, () =>
                {
                    cboxPlantilla.SelectedIndex = -1;
                });

                return;
            }

            var archivo = item.Archivo;
            ReporteW.Plantilla = ReporteW.ObtenerRutaPlantilla(archivo);
            // The output file name defaults to the template's display text.
            textArchivo.Text = itemRetorno.ToString();
            FormUtil.EjecutarAsincronico(this, () =>
            {
                using (_formMenusPlus.CronometrarAccion("Vista previa"))
                {
                    GenerarVistaPrevia();
                }
            });
        }
        internal void OnLoad()
        {
            if (_designMode) return;
            Cargar();
        }

        /// <summary>
        /// Runs on every show: reloads menus and meal times, refreshes groups and menus in the
        /// wizard, and restores the saved output folder and delivery-note path.
        /// </summary>
        internal void OnShow()
        {
            if (_designMode) return;
            RecargarReporte();
            ReporteW.GruposSeleccionados = GetGruposSeleccionados();
            ReporteW.MenusSeleccionados = GetMenusSeleccionados();
            // A stored root of C:\ or a folder that no longer exists is replaced by the user's
            // Documents folder.
            if (Properties.Settings.Default.RutaGuardadoReporte.Equals("C:\\") || !Directory.Exists(Properties.Settings.Default.RutaGuardadoReporte))
            {
                Properties.Settings.Default.RutaGuardadoReporte = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            textDirectorio.Text = Properties.Settings.Default.RutaGuardadoReporte;
            txtArchivoRemision.Text = Properties.Settings.Default.ArchivoRemision;
        }

        /// <summary>
        /// Templates are loaded before FiltrarPlantillas, which builds the preview combo from the
        /// same dictionary, and groups and menus come last through CargarTabs.
        /// </summary>
        public void Cargar()
        {
            var raiz = Configuracion.Proyecto.RaizActual;
            CargarPlantillas();
            FiltrarPlantillas();
            CargarTabs();
        }

        #region Controles

        private void dlgReporteExcel_Load(object sender, EventArgs e)
        {
            OnLoad();
        }

        #endregion

        private void btnCancelar_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is cancelled, which
        /// btnNueva_Click treats as abort.
        /// </summary>
        private string Guardar_Proyecto()
        {
            var itemRetorno = new SaveFileDialog
            {
                InitialDirectory = RutaAplicacion,
                Filter = "Archivos Excel (*.xlsx)|*.xlsx"
            };

            return itemRetorno.ShowDialog() == System.Windows.Forms.DialogResult.OK ? itemRetorno.FileName : "";
        }


        /// <summary>
        /// Resets a stored C:\ to the Documents folder, then lets the user pick a folder and
        /// persists it; returns an empty string on cancel.
        /// </summary>
        private string SeleccionarCarpeta()
        {
            if (Properties.Settings.Default.RutaReportesBloque.Equals(@"C:\"))
            {
                Properties.Settings.Default.RutaReportesBloque =
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                Properties.Settings.Default.RutaReportesBloque =
                    Properties.Settings.Default.RutaReportesBloque;
            }
            var itemRetorno = new FolderBrowserDialog
            {
                SelectedPath = Properties.Settings.Default.RutaReportesBloque
            };

            if (itemRetorno.ShowDialog() != DialogResult.OK) return "";
            Properties.Settings.Default.RutaReportesBloque = itemRetorno.SelectedPath;
            Properties.Settings.Default.Save();
            return itemRetorno.SelectedPath;
        }

        #region Generar nombre
        /// <summary>
        /// Appends a two-digit-per-part timestamp to the text before the first dot; for example
        /// "plan.prj" with month 3 and hour 9 yields digits such as "03" and "09" after "plan-".
        /// </summary>
        private string GenerarNombre(string fileName)
        {
            // si el nombre es vacio
            if (fileName.Length == 0) return fileName;
            //remuevo la extensión .prj.
            fileName = fileName.Split('.')[0];

            #region Fecha y hora

            var currentDate = DateTime.Now;
            fileName += $@"-{currentDate.Year.ToString().Substring(2)}{FormatValorNumero(currentDate.Month)}{FormatValorNumero(currentDate.Day)}{FormatValorNumero(currentDate.Hour)}{FormatValorNumero(currentDate.Minute)}{FormatValorNumero(currentDate.Second)}";

            #endregion

            return fileName;
        }

        /// <summary>
        /// Pads a one-character value with a leading zero, so 7 becomes "07" and 12 stays "12"; any
        /// exception, such as a null value, yields an empty string.
        /// </summary>
        private string FormatValorNumero(object d)
        {
            try
            {
                var valor = d.ToString();

                return valor.Length == 1 ? "0" + valor : valor;
            }
            catch
            {
                return "";
            }
        }

        #endregion

        /// <summary>
        /// Setting the step to Comprimir is what makes the Generar button run report generation in
        /// PasoSiguiente.
        /// </summary>
        private void CargarTabs()
        {
            ReporteW.PasoActual = TipoPaso.Comprimir;
            PaginaSeleccionada(ReporteW.PasoActual);
            CargarGrupos();
            btnSiguiente.Enabled = true;
        }
        private void PaginaSeleccionada(TipoPaso tipoPaso)
        {

        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            PasoSiguiente();
        }

        /// <summary>
        /// MenuNutricional when the project has exactly one age group, otherwise Exportar.
        /// </summary>
        private int pasoFinal => Configuracion.Proyecto.GruposEtarios.Count == 1 ? (int)TipoPaso.MenuNutricional : (int)TipoPaso.Exportar;

        /// <summary>
        /// Only the Comprimir step generates; the Control step does nothing and other steps fall
        /// through.
        /// </summary>
        private void PasoSiguiente()
        {
            switch (ReporteW.PasoActual)
            {
                case TipoPaso.Comprimir:
                    if (GenerarReportes()) return;
                    break;
                case TipoPaso.Control:
                    return;
            }

            PaginaSeleccionada(ReporteW.PasoActual);
        }
        /// <summary>
        /// Radio buttons are tested in the order Excel, Pdf, Word, and Html is the fallback when
        /// none of those is checked.
        /// </summary>
        private TipoArchivo TipoArchivo => rbExcel.Checked ? TipoArchivo.Excel : rbPdf.Checked ? TipoArchivo.Pdf : rbWord.Checked ? TipoArchivo.Word : TipoArchivo.Html;

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            PasoAnterior();
        }

        /// <summary>
        /// Returning from Control re-enables Generar and puts the wizard back on Comprimir with
        /// relabelled buttons.
        /// </summary>
        private void PasoAnterior()
        {
            if (ReporteW.PasoActual == TipoPaso.Control)
            {
                btnSiguiente.Enabled = true;
                ActivarPaso(TipoPaso.Comprimir, true, "Exportar", "Cancelar");
            }
            PaginaSeleccionada(ReporteW.PasoActual);
        }

        /// <summary>
        /// hayBotonAnterior is accepted but not read here; only the step and the two button
        /// captions change.
        /// </summary>
        private void ActivarPaso(TipoPaso step, bool hayBotonAnterior = true, string btnSiguienteText = "Siguiente >", string btnCancelarText = "Cancelar")
        {
            ReporteW.PasoActual = step;
            btnSiguiente.Text = btnSiguienteText;
            btnCancelarG.Text = btnCancelarText;
        }

        private void btnCancelarG_Click(object sender, EventArgs e)
        {
            _formMenusPlus.EjecutarAsincronico(_formMenusPlus.CerrarControlExportar);
        }

        #region Métodos paso 0: Exportar grupos y menús

        #region Metodos grupos

        /// <summary>
        /// Each group row is created checked by ChkListGrupos_DataItemVisualCreated; menus are
        /// loaded right after.
        /// </summary>
        private void CargarGrupos()
        {
            chkListGrupos.DataSource = Configuracion.Proyecto.GruposEtarios;
            CargarMenus();
        }

        /// <summary>
        /// Groups are identified by the text of each checked row.
        /// </summary>
        private List<string> GetGruposSeleccionados()
        {
            var gruposSeleccionados = new List<string>();

            foreach (var itemSeleccionado in chkListGrupos.CheckedItems)
            {
                gruposSeleccionados.Add(itemSeleccionado.Text);
            }

            return gruposSeleccionados;
        }

        private void btnTodos_Click(object sender, EventArgs e)
        {
            AgregarIgnorar(true);
        }

        private void btnNinguno_Click(object sender, EventArgs e)
        {
            AgregarIgnorar(false);
        }

        #endregion

        #region Metodos menus

        private void CargarMenus()
        {
            // Every plan node is wrapped in a MenuList, whose visual later gets the MenuList as
            // its Tag.
            var collectionNode = ReporteW.Proyecto.Planes.Nodos.Select(n => new MenusPlus.Reportes.Menus.MenuList(n) { }).ToList();
            chkblMenus.DataSource = collectionNode;
            ReporteW.MenusSeleccionados = GetMenusSeleccionados();
        }

        /// <summary>
        /// Uses the data source count, so the loop covers every menu bound to the list.
        /// </summary>
        private void AgregarIgnorar(bool accion)
        {
            for (int i = 0, l = (chkblMenus.DataSource as IList).Count; i < l; i++)
            {
                chkblMenus.SetItemCheckState(i, accion ? CheckState.Checked : CheckState.Unchecked);
            }
        }
        private List<CIAPlanAlimentacion> GetMenus(CIACustomMenu menuActual)
        {
            return new List<CIAPlanAlimentacion>() {(CIAPlanAlimentacion)menuActual};
        }
        /// <summary>
        /// Relies on ChkblMenus_DataItemVisualCreated storing each MenuList in the row's Tag; the
        /// wrapped object is cast back to CIAPlanAlimentacion.
        /// </summary>
        private List<CIAPlanAlimentacion> GetMenusSeleccionados()
        {
            return chkblMenus.CheckedItems.Select(i => i.Tag)
                .Cast<MenuList>()
                .Select(s => s.Objeto)
                .Cast<CIAPlanAlimentacion>()
                .ToList();
        }

        #endregion
        
        #endregion

        private void DlgReporteExcel_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnClosed();
        }

        internal void OnClosed()
        {
            Guardar();
        }

        #region Métodos

        /// <summary>
        /// Releases the menu list and the wizard's menus, restores the group index saved in the
        /// constructor and notifies listeners, then forces a collection and pumps pending messages.
        /// </summary>
        public void Guardar()
        {
            chkblMenus.Items.Clear();
            ReporteW.Menus = null;
            Configuracion.Proyecto.IndiceGrupoActual = CurrentGroup;
            Configuracion.Proyecto.NotificarCambioGrupos();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Application.DoEvents();
        }
        #endregion

        private void btnAbrirArchivo_Click(object sender, EventArgs e)
        {

        }

        private void VerificarSeleccion()
        {

        }

        private void btnAbrirCarpeta_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selects the preview-combo entry with the same file, which fires
        /// CambiarPlantillaSeleccionada; a cleared selection returns here without changing the
        /// combo.
        /// </summary>
        private void cboxPlantilla_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cboxPlantilla.SelectedItem is ArchivoPlantilla item)) return;
            cboxPlantillaSeleccionada.SelectedItem = cboxPlantillaSeleccionada.Items.Cast<ArchivoPlantilla>()
                .FirstOrDefault(p => p.Archivo == item.Archivo);
        }

        /// <summary>
        /// With zero or several groups, the checked groups are re-read and at least one is
        /// required; with exactly one group the stored selection is kept, and menus and meal times
        /// are then reloaded.
        /// </summary>
        private void ChkListGrupos_ItemClick(object sender, EventArgs e)
        {
            if (_hayGruposEstarios)
            {
                ReporteW.GruposSeleccionados = GetGruposSeleccionados();
                if (ReporteW.GruposSeleccionados.Count == 0)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar por lo menos un grupo", "Mensaje Sistema");
                    return;
                }
            }
            RecargarReporte();
            LimpiarVistaPrevia();
        }

        private void RecargarReporte()
        {
            CargarMenus();
            CargarTiemposC();
        }

        #region Eventos
        private void ChkListGrupos_ItemCheck(object sender, ListBoxAdvItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// For any report type other than Plan, at least one menu must stay checked before meal
        /// times are recomputed.
        /// </summary>
        private void ChkblMenus_ItemClick(object sender, EventArgs e)
        {
            if (ReporteW.TipoReporte != Reportes.Menus.TipoReporte.Plan)
            {
                ReporteW.MenusSeleccionados = GetMenusSeleccionados();
                if (ReporteW.MenusSeleccionados.Count == 0)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar por lo menos un menú", "Mensaje Sistema");
                    return;
                }
            }

            CargarTiemposC();
            LimpiarVistaPrevia();
        }
        #endregion

        /// <summary>
        /// GetTiemposC returns the unchecked times, so an equal count means nothing is checked; for
        /// example 4 times with all 4 unchecked gives 4 == 4 and the alert is shown.
        /// </summary>
        private void ClbTiemposComida_ItemClick(object sender, EventArgs e)
        {
            var itemSeleccionado = GetTiemposC();
            if (TiemposCINiciales != 0 && itemSeleccionado.Count == TiemposCINiciales)
            {
                FormUtil.MensajeAlerta("Debe seleccionar por lo menos un tiempo de comida", "Mensaje Sistema");
                return;
            }
            LimpiarVistaPrevia();
        }

        /// <summary>
        /// Setting the combo index can fire CambiarPlantillaSeleccionada, which clears again when
        /// the row at that index is the placeholder.
        /// </summary>
        private void LimpiarVistaPrevia()
        {
            cboxPlantilla.SelectedIndex = -1;
            cboxPlantillaSeleccionada.SelectedIndex = 0;
            VistaPrevia.Limpiar();
        }

        private void ChkListGrupos_DataItemVisualCreated(object sender, DataItemVisualEventArgs e)
        {
            var visual = (ListBoxItem)e.Visual;
            visual.Symbol = "\uF0C0";
            visual.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// The Tag must hold the bound MenuList because GetMenusSeleccionados and
        /// btnInvertirSeleccion read it back.
        /// </summary>
        private void ChkblMenus_DataItemVisualCreated(object sender, DataItemVisualEventArgs e)
        {
            var visual = (ListBoxItem)e.Visual;
            visual.Symbol = "\uF133";
            visual.Tag = e.DataItem;
            visual.CheckState = CheckState.Checked;
        }
        private  void ClbTiemposComida_DataItemVisualCreated(object sender, DataItemVisualEventArgs e)
        {
            var visual = (ListBoxItem)e.Visual;
            visual.Symbol = "\uF0F5";
            visual.CheckState = CheckState.Checked;
        }

        private void CboxPlantilla_DataItemVisualCreated(object sender, DataItemVisualEventArgs e)
        {
            var visual = (ListBoxItem)e.Visual;
            visual.Symbol = "\uF15C";
        }

        private void DlgReporteMenus_Shown(object sender, EventArgs e)
        {
            OnShow();

        }

        /// <summary>
        /// Uses a save dialog only to pick a folder and base name; the filter offers Excel when
        /// that option is checked and PDF otherwise.
        /// </summary>
        private void TextDirectorio_ButtonCustomClick(object sender, EventArgs e)
        {
            // Si la carpeta tiene C:\, o no existe
            if (textDirectorio.Text.Equals(@"C:\") || !Directory.Exists(textDirectorio.Text))
            {
                textDirectorio.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            var dialogo = new SaveFileDialog()
            {
                Filter = rbExcel.Checked ? "Archivos Excel (*.xlsx)|*.xlsx" : "Archivos PDF (*.pdf)|*.pdf",
                InitialDirectory = textDirectorio.Text,
                FileName = textArchivo.Text
            };

            if (dialogo.ShowDialog() != DialogResult.OK) return;
            Properties.Settings.Default.RutaGuardadoReporte = Path.GetDirectoryName(dialogo.FileName);
            Properties.Settings.Default.Save();
            textDirectorio.Text = Properties.Settings.Default.RutaGuardadoReporte;
            // The chosen name without extension becomes the base from which CalcularNombreArchivo
            // builds the file name field.
            textoBase = Path.GetFileNameWithoutExtension(dialogo.FileName);
            CalcularNombreArchivo();
        }

        /// <summary>
        /// Full output path: folder, name (or "archivo" when blank) and the extension of the
        /// checked format, for example name "menu" with Pdf gives "menu.pdf" in that folder.
        /// </summary>
        private string nombreArchivo
        {
            get
            {
                var extension = rbExcel.Checked ? ".xlsx" : rbPdf.Checked ? ".pdf" : rbWord.Checked ? ".docx" : ".htm";
                var nombre = string.IsNullOrWhiteSpace(textArchivo.Text) ? "archivo" : textArchivo.Text;
                return Path.Combine(textDirectorio.Text, nombre + extension);
            }
        }

        public string RutaArchivo => txtArchivoRemision.Text;


        public string RutaArchivoConsolidado => txtArchivoConsolidado.Text;

        /// <summary>
        /// A zero index leaves the base name unchanged; an index of 2 turns "menu" into "menu (2)".
        /// </summary>
        private void CalcularNombreArchivo()
        {
            textArchivo.Text = textoBase + (indice == 0 ? "" : $" ({indice})");
        }

        /// <summary>
        /// Keeps the extension label on the file name box in step with the format radio buttons.
        /// </summary>
        private void tipoArchivo_Click(object sender, EventArgs e)
        {
            switch (TipoArchivo)
            {
                case TipoArchivo.Excel:
                    textArchivo.ButtonCustom.Text = ".xlsx";
                    break;
                case TipoArchivo.Pdf:
                    textArchivo.ButtonCustom.Text = ".pdf";
                    break;
                case TipoArchivo.Html:
                    textArchivo.ButtonCustom.Text = ".htm";
                    break;
                case TipoArchivo.Word:
                    textArchivo.ButtonCustom.Text = ".docx";
                    break;
            }
        }

        #region Lista plantillas
        private void FiltrarPlantillaActual()
        {
            var tipo = PrefijoPlanilla();
            FiltrarPlantillas(tipo);
        }

        /// <summary>
        /// Maps the selected tab to a prefix from _tiposPlantilla; General and any unmatched tab
        /// map to PlantillaGeneral.
        /// </summary>
        private string PrefijoPlanilla()
        {
            string tipo;
            if (navTipo.SelectedTab == tabIcbf)
                tipo = "icbf";
            else if (navTipo.SelectedTab == tabPae)
                tipo = "pae";
            else if (navTipo.SelectedTab == tabMinutaPatrón)
                tipo = "minuta patron";
            else if (navTipo.SelectedTab == tabCiclo)
                tipo = "menus";
            else if (navTipo.SelectedTab == tabEtiquetado)
                tipo = "etiquetado nutricional";
            else if (navTipo.SelectedTab == tabGeneral)
                tipo = PlantillaGeneral;
            else
                tipo = PlantillaGeneral;
            return tipo;
        }

        /// <summary>
        /// Prefix matching is done on the lower-cased, accent-free file name; for example "Minuta
        /// Patrón semanal.xlsx" becomes "minuta patron semanal.xlsx", matches "minuta patron", and
        /// so is left out of General.
        /// </summary>
        private void FiltrarPlantillas(string tipo)
        {
            cboxPlantilla.Items.Clear();
            string[] archivos;
            if (tipo == PlantillaGeneral)
            {
                archivos = _plantillas.Keys.Where(s => {
                    foreach (var i in _tiposPlantilla)
                    {
                        if (VelvaTix.StrUtil.QuitarAcentos(s.ToLower()).StartsWith(i))
                            return false;
                    }
                    return true;
                }).ToArray();
                // General items get an empty type so they sort together ahead of typed ones under
                // ordinal comparison.
                tipo = "";
            }
            else
            {
                archivos = _plantillas.Keys.Where(s => VelvaTix.StrUtil.QuitarAcentos(s.ToLower()).StartsWith(tipo)).ToArray();
            }

            foreach (var archivo in archivos)
            {
                var item = new ArchivoPlantilla(archivo, tipo);
                cboxPlantilla.Items.Add(item);
            }
            cboxPlantilla.Items.Sort(ArchivoPlantilla.ComparacionArchivo);
        }

        /// <summary>
        /// Builds the preview combo with every template plus a placeholder whose null type marks
        /// "no template"; each file's type is its first matching prefix, or empty.
        /// </summary>
        private void FiltrarPlantillas()
        {
            string BuscarTipo(string cadena)
            {
                foreach (var s in _tiposPlantilla)
                {
                    if (VelvaTix.StrUtil.QuitarAcentos(cadena.ToLower()).StartsWith(s))
                        return s;
                }
                return "";
            }
            var archivos = new List<ArchivoPlantilla>();
            var blancoItem = new ArchivoPlantilla("--Seleccione una plantilla--", null);
            archivos.Add(blancoItem);
            foreach (var k in _plantillas.Keys)
            {
                var tipo = BuscarTipo(k);
                var item = new ArchivoPlantilla(k, tipo);
                archivos.Add(item);
            }
            archivos.Sort(ArchivoPlantilla.ComparacionArchivo);

            cboxPlantillaSeleccionada.Items.AddRange(archivos.ToArray());
            // Index 0 is chosen after sorting, which fires CambiarPlantillaSeleccionada for
            // whatever row sorted first.
            cboxPlantillaSeleccionada.SelectedIndex = 0;
        }
        #endregion

        private void navTipo_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            FiltrarPlantillaActual();
        }

        private void TextArchivo_TextChanged(object sender, EventArgs e)
        {
            _ = string.IsNullOrWhiteSpace(textArchivo.Text);
        }

        private void TextArchivo_ButtonCustomClick(object sender, EventArgs e)
        {
            textArchivo.Text = "";
            textArchivo.Focus();
        }
        private void TextArchivo_ButtonCustom2Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Persists the chosen delivery-note workbook so OnShow restores it next time.
        /// </summary>
        private void btnArchivoParam_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Title = "Abrir archivo Excel";
            dialogo.Filter = "Archivo Excel|*.xls;*.xlsx";
            if (!string.IsNullOrWhiteSpace(RutaArchivo))
                dialogo.InitialDirectory = Path.GetDirectoryName(RutaArchivo);

            if (dialogo.ShowDialog() != DialogResult.OK) return;
            txtArchivoRemision.Text = dialogo.FileName;
            Properties.Settings.Default.ArchivoRemision = RutaArchivo;
            Properties.Settings.Default.Save();
        }

        private void btnProcesarArchivo_Click(object sender, EventArgs e)
        {
            ProcesarParamListaMercado();
        }

        /// <summary>
        /// Toggles between filling the parent and keeping the control's own size.
        /// </summary>
        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            btnMaximizar.Checked = !btnMaximizar.Checked;
            Dock = btnMaximizar.Checked ? DockStyle.Fill : DockStyle.None;
        }

        /// <summary>
        /// A row's data item is looked up among the Tags of the checked rows, then its state is
        /// flipped; flipping one row does not affect the lookup for the others.
        /// </summary>
        private void btnInvertirSeleccion_Click(object sender, EventArgs e)
        {
            var menusDisponibles = chkblMenus.DataSource as IList;
            for (int i = 0, l = menusDisponibles.Count; i < l; i++)
            {
                var itemAInvertir = chkblMenus.CheckedItems.Select(s => s.Tag).Contains(menusDisponibles[i]);
                chkblMenus.SetItemCheckState(i, !itemAInvertir ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Null sorts first; items with equal type order by text, otherwise by type, both ordinal,
        /// so an empty type precedes "icbf".
        /// </summary>
        private int Comparison(ArchivoPlantilla x, ArchivoPlantilla y)
        {
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            if (string.Equals(x.Tipo, y.Tipo))
                return string.Compare(x.Text, y.Text, StringComparison.Ordinal);
            return string.Compare(x.Tipo, y.Tipo, StringComparison.Ordinal);
        }

        private int ComparisonArchivo2(ArchivoPlantilla x, ArchivoPlantilla y)
        {
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            if (string.Equals(x.Tipo, y.Tipo))
                return string.Compare(x.Text, y.Text, StringComparison.Ordinal);
            return string.Compare(x.Tipo, y.Tipo, StringComparison.Ordinal);
        }

        private void txtArchivoConsolidado_ButtonCustomClick(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Title = "Abrir archivo Excel";
            dialogo.Filter = "Archivo Excel|*.xls;*.xlsx";
            if (!string.IsNullOrWhiteSpace(RutaArchivoConsolidado))
                dialogo.InitialDirectory = Path.GetDirectoryName(RutaArchivoConsolidado);

            if (dialogo.ShowDialog() != DialogResult.OK) return;
            txtArchivoConsolidado.Text = dialogo.FileName;
            Properties.Settings.Default.ArchivoConsolidado = RutaArchivoConsolidado;
            Properties.Settings.Default.Save();
        }
        

        /// <summary>
        /// Requires an existing file, then runs the consolidated-by-component process on it and
        /// reports completion.
        /// </summary>
        private void btnGenerarConsolidado_Click(object sender, EventArgs e)
        {
            if (!File.Exists(RutaArchivoConsolidado))
            {
                FormUtil.MensajeError("Debe seleccionar un archivo de Excel", "Error");
                return;
            }
            new RepConsolidadoComponentes(_validarProyecto).RealizarOperacion(RutaArchivoConsolidado);
            FormUtil.MensajeOK("Proceso terminado", "MenusPlus");
        }
        #region Archivo
        /// <summary>
        /// Base name and numeric suffix used by CalcularNombreArchivo to fill the file name box.
        /// </summary>
        private string textoBase = "";
        private int indice;
        #endregion
    }
}
