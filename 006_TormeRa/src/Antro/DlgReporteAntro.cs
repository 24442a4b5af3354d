/*
 * Lists report templates, previews the one selected and exports it to a file. On load, Cargar
 * fills the template list from the Persona templates folder, minus four fixed names and plus one
 * extra entry, and the saved output folder is restored or replaced by the user's documents folder.
 * Selecting a template stores its path in ReporteW and builds a workbook for the preview through
 * FormUtil.EjecutarAsincronico. Pressing the export button runs the two FormMenusPlus.Validar
 * checks, picks the file type from the option buttons, writes the report through ReporteW and
 * passes each generated file to the main form's generated-files panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using DevComponents.DotNetBar;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using TormeRa.Controles;
using EvleLia;
using MenusPlus.Reportes.Tipos;
using IxveLin.Antro;
using static TormeRa.FormMenusPlus;
using MenusPlus.Domain.Tipos;
using VelvaTix;
using TormeRa.Properties;

namespace TormeRa.Antro
{
    /// <summary>
    /// Wizard-style form whose step is kept in ReporteW.PasoActual; only the Datos step does work,
    /// so one press of the export button generates the report.
    /// </summary>
    public class DlgReporteAntro : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Shorthand for the statically imported Principal, used after export to show and refresh
        /// the generated-files list.
        /// </summary>
        private FormMenusPlus _formMenusPlus
        {
            get { return Principal; }
        }

        private FlexCel.XlsAdapter.XlsFile _xlsFile;
        private CProyectoMenus Proyecto = Configuracion.Proyecto;

        public DlgReporteAntro()
        {
            InitializeComponent();
            // ReporteW must exist before Load runs, since Cargar clears and fills its Plantillas
            // list through it.
            ReporteW = new ReporteWizardAntro { Opciones = new OpcionesProyecto() };
        }

        private void btnSiguiente_Click(object sender, System.EventArgs e)
        {
            PasoSiguiente();
        }

        /// <summary>
        /// Builds the full output path from the directory text, the file name ("archivo" when the
        /// name box is blank or whitespace) and an extension chosen by the Excel option alone, so
        /// any other choice gets .pdf. Example: directory C:\Rep, blank name and Pdf checked give
        /// C:\Rep\archivo.pdf.
        /// </summary>
        private string nombreArchivo
        {
            get
            {
                var extension = rbExcel.Checked ? ".xlsx" : ".pdf";
                var archivo = string.IsNullOrWhiteSpace(textArchivo.Text) ? "archivo" : textArchivo.Text;
                return Path.Combine(textDirectorio.Text, archivo + extension);
            }
        }

        /// <summary>
        /// Holds the state shared by the methods here: current step, template path, file type,
        /// template list and generated reports.
        /// </summary>
        public ReporteWizardAntro ReporteW;

        private int indice = 0;
        private string textoBase = "";
        /// <summary>
        /// With indice 0 the name box gets textoBase alone; with indice 2 and textoBase "Informe"
        /// it gets "Informe (2)".
        /// </summary>
        private void CalcularNombreArchivo()
        {
            textArchivo.Text = textoBase + (indice == 0 ? "" : $" ({indice})");
        }

        private void PasoSiguiente()
        {
            var grupos = Configuracion.Proyecto.GruposEtarios.Count;
            var tipo = ReporteW.PasoActual;
            switch (tipo)
            {
                case TipoPaso.Datos:
                    // Stored before validation, so a rejected export still keeps the folder;
                    // GenerarReporte then checks that this same setting exists.
                    Settings.Default.RutaGuardadoReporte = textDirectorio.Text;
                    /////VALIDA VIGENCIA
                    if (!FormMenusPlus.Validar.ValidarAccion(AccionMenusPlus.GenerarReportes, true))
                        return;
                    /////VALIDA MAXIMO DE USO
                    if (!FormMenusPlus.Validar.EsMaximoMenusTrial(0))
                        return;

                    // The first checked option wins, in the order Excel, Pdf, Html (either Html
                    // button), Word; if none is checked TipoArchivo keeps its earlier value.
                    if (rbExcel.Checked) ReporteW.TipoArchivo = TipoArchivo.Excel;
                    else if (rbPdf.Checked) ReporteW.TipoArchivo = TipoArchivo.Pdf;
                    else if (rbHtml.Checked || buttonItem3.Checked) ReporteW.TipoArchivo = TipoArchivo.Html;
                    else if (rbWord.Checked || buttonItem4.Checked) ReporteW.TipoArchivo = TipoArchivo.Word;

                    // The panel steps below run whatever GenerarReporte returns and list the
                    // entries currently in ReportesGenerados.
                    GenerarReporte();

                    _formMenusPlus.MostrarArchivosGenerados();
                    // ToList takes a snapshot of the values, and rbExcel.Checked is passed along
                    // with each one.
                    foreach (var k in ReporteW.ReportesGenerados.Values.ToList())
                    {
                        _formMenusPlus.archivosGeneradosForm.AgregarArchivo(k, rbExcel.Checked);
                    }

                    _formMenusPlus.archivosGeneradosForm.panelReportes.RefreshItems();
                    _formMenusPlus.archivosGeneradosForm.panelReportes.Refresh();
                    break;
                case TipoPaso.Reporte:
                    return;
            }
            PaginaSeleccionada(ReporteW.PasoActual);
        }

        /// <summary>
        /// Returns true only when a template is focused, the saved folder exists and
        /// ReporteW.GenerarReporte finishes without throwing; an exception is shown as an error
        /// message and yields false. The finally block restores the cursor on every path.
        /// </summary>
        private bool GenerarReporte()
        {
            if (!ValidarSeleccion())
                return false;

            if (!Directory.Exists(Settings.Default.RutaGuardadoReporte))
            {
                FormUtil.MensajeTray("El directorio de salida no existe", null, ToolTipIcon.Error);
                return false;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Cleared first so that ReportesGenerados holds only this run's files when
                // PasoSiguiente lists them.
                ReporteW.ReportesGenerados.Clear();
                // Called with true here and with false by GenerarVistaPrevia, which uses the
                // returned workbook for the preview.
                ReporteW.GenerarReporte(nombreArchivo, true);
                return true;
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "Error al Expotar el reporte");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return false;
        }

        /// <summary>
        /// A template counts as chosen when the list has a focused item.
        /// </summary>
        private bool ValidarSeleccion()
        {
            if (lsvPlantillas.FocusedItem == null)
            {
                FormUtil.MensajeAlerta("Debe seleccionar una plantilla", "Reporte de Persona");
                return false;
            }
            return true;
        }

        private void PaginaSeleccionada(TipoPaso tipoPaso)
        {
        }

        /// <summary>
        /// Moves ReporteW to the given step and relabels the export and cancel buttons.
        /// </summary>
        private void ActivarPaso(TipoPaso step, bool hayBotonAnterior = true, string btnSiguienteText = "Siguiente >", string btnCancelarText = "Cancelar")
        {
            ReporteW.PasoActual = step;
            btnSiguiente.Text = btnSiguienteText;
            btnCancelarG.Text = btnCancelarText;
        }

        /// <summary>
        /// Resets the wizard to the Datos step and enables the export button.
        /// </summary>
        private void CargarTabs()
        {
            ReporteW.PasoActual = TipoPaso.Datos;
            PaginaSeleccionada(ReporteW.PasoActual);
            btnSiguiente.Enabled = true;
        }

        /// <summary>
        /// Cargar runs first, so the template list is filled before the folder box. A saved folder
        /// of exactly C:\ or one that does not exist is replaced by SpecialFolder.Personal.
        /// </summary>
        private void DlgReporteAntro_Load(object sender, EventArgs e)
        {
            Cargar();
            if (Settings.Default.RutaGuardadoReporte.Equals("C:\\") || !Directory.Exists(Settings.Default.RutaGuardadoReporte))
            {
                Settings.Default.RutaGuardadoReporte = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            textDirectorio.Text = Settings.Default.RutaGuardadoReporte;
        }

        private void Cargar()
        {
            lsvPlantillas.Clear();
            lsvPlantillas.Columns.Add("Plantillas", 400, HorizontalAlignment.Left);
            lsvPlantillas.HeaderStyle = ColumnHeaderStyle.None;
            CargarPlantillas();
            CargarTabs();
        }

        /// <summary>
        /// Rebuilds the list from scratch: clears items and columns, adds one headerless 400-pixel
        /// column, then one item per template key.
        /// </summary>
        public void CargarPlantillas()
        {
            lsvPlantillas.Clear();
            lsvPlantillas.Columns.Add("Plantillas", 400, HorizontalAlignment.Left);
            lsvPlantillas.HeaderStyle = ColumnHeaderStyle.None;

            var general = GetExcelFiles();
            foreach (var item in general.Keys)
            {
                lsvPlantillas.Items.Add(item);
            }
        }

        /// <summary>
        /// Reads templates from the Persona subfolder of Configuracion.PathPlantillas, drops four
        /// fixed names, adds a "Persona con indices" entry whose key and value are the same text,
        /// and hands the result to ReporteW. The return value is ReporteW.Plantillas, not the local
        /// dictionary, so the list shows what AgregarArchivos stored.
        /// </summary>
        private Dictionary<string, string> GetExcelFiles()
        {
            // Cleared first so a reload does not keep entries from an earlier call.
            ReporteW.Plantillas.Clear();
            var tipoprot = "Persona";
            var general = ReporteW.GetExcelFiles(Path.Combine(Configuracion.PathPlantillas, tipoprot));
            var registrosToRemove = new List<string>
            {
                "GenericTemplate",
                "HeadInfoGeneralRepPersona",
                "InfoGeneralRepPersona",
                "ReportHeader",
            };
            // The Contains check skips names the folder did not yield.
            registrosToRemove.ForEach(i =>
            {
                if (general.Keys.Contains(i))
                {
                    general.Remove(i);
                }
            });
            general.Add("Persona con indices", "Persona con indices");
            ReporteW.AgregarArchivos(general);
            return ReporteW.Plantillas;
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            PasoAnterior();
        }

        /// <summary>
        /// From Reporte it returns to Datos with the export button enabled and captioned
        /// "Exportar"; from Datos nothing changes.
        /// </summary>
        private void PasoAnterior()
        {
            var step = ReporteW.PasoActual;

            switch (step)
            {
                case TipoPaso.Datos:
                    break;
                case TipoPaso.Reporte:
                    btnSiguiente.Enabled = true;
                    ActivarPaso(TipoPaso.Datos, true, "Exportar", "Cancelar");
                    break;
            }
            PaginaSeleccionada(ReporteW.PasoActual);
        }

        /// <summary>
        /// Uses the sender's list and ignores events with no selection, as ListView also raises
        /// this event when the old selection is cleared.
        /// </summary>
        private void lsvPlantillas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lsvPlantillas = sender as ListView;
            if (lsvPlantillas == null)
                return;

            if (lsvPlantillas.SelectedItems.Count == 0)
                return;
            // Stored before the preview starts, because GenerarVistaPrevia reads
            // ReporteW.Plantilla.
            ReporteW.Plantilla = ReporteW.ObtenerRutaPlantilla(lsvPlantillas.SelectedItems[0].Text);


            var file = lsvPlantillas.SelectedItems[0].Text;
            // Selecting a template overwrites the file name box with the template's display text.
            textArchivo.Text = file;
            FormUtil.EjecutarAsincronico(this, () => GenerarVistaPrevia());
        }

        /// <summary>
        /// Returns without a preview when nothing is focused or the stored path has no file name
        /// part; otherwise builds the workbook, recalculates its formulas so cells show computed
        /// values, and loads it into the preview control. Errors are shown as a message and not
        /// rethrown.
        /// </summary>
        private void GenerarVistaPrevia()
        {
            if (lsvPlantillas.FocusedItem == null)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var nombreplantilla = Path.GetFileName(ReporteW.Plantilla);
                if (nombreplantilla == "")
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                ExcelFile xls = ReporteW.GenerarReporte(nombreplantilla, false);
                xls.Recalc();
                VistaPrevia.VistaPrevia(xls);
                return;
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "Error al Expotar el Menú");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The folder box is reset to documents when it is C:\ or missing, before it becomes
        /// InitialDirectory. The filter offers .xlsx when Excel is checked and .pdf otherwise. On
        /// OK the chosen folder is saved to settings at once and the chosen name without extension
        /// becomes textoBase.
        /// </summary>
        private void TextDirectorio_ButtonCustomClick(object sender, EventArgs e)
        {
            if (textDirectorio.Text.Equals("C:\\") || !Directory.Exists(textDirectorio.Text))
            {
                textDirectorio.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            var dlg = new SaveFileDialog
            {
                Filter = rbExcel.Checked ? "Archivos Excel (*.xlsx)|*.xlsx" : "Archivos PDF (*.pdf)|*.pdf",
                InitialDirectory = textDirectorio.Text,
                FileName = textArchivo.Text
            };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            Settings.Default.RutaGuardadoReporte = Path.GetDirectoryName(dlg.FileName);
            Settings.Default.Save();

            textDirectorio.Text = Settings.Default.RutaGuardadoReporte;
            textoBase = Path.GetFileNameWithoutExtension(dlg.FileName);
            // Refreshes the name box from the new textoBase and indice.
            CalcularNombreArchivo();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Controles");
            this.panel1 = new System.Windows.Forms.Panel();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.lsvPlantillas = new System.Windows.Forms.ListView();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.textDirectorio = new DevComponents.DotNetBar.TextBoxItem();
            this.textArchivo = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.rbExcel = new DevComponents.DotNetBar.ButtonItem();
            this.rbPdf = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnSiguiente = new DevComponents.DotNetBar.ButtonX();
            this.btnCancelarG = new DevComponents.DotNetBar.ButtonX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.VistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
            this.reportePersona = new FlexCel.Report.FlexCelReport();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.rbHtml = new DevComponents.DotNetBar.ButtonItem();
            this.rbWord = new DevComponents.DotNetBar.ButtonItem();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.panel1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.expandablePanel1);
            this.panel1.Controls.Add(this.expandablePanel2);
            this.panel1.Controls.Add(this.panelEx3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 585);
            this.panel1.TabIndex = 7;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.lsvPlantillas);
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel1.ExpandOnTitleClick = true;
            this.expandablePanel1.HideControlsWhenCollapsed = true;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(368, 417);
            // 
            // 
            // 
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 76;
            // 
            // 
            // 
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "Plantilla";
            // 
            // lsvPlantillas
            // 
            this.lsvPlantillas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPlantillas.FullRowSelect = true;
            this.lsvPlantillas.HideSelection = false;
            this.lsvPlantillas.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lsvPlantillas.Location = new System.Drawing.Point(0, 26);
            this.lsvPlantillas.MultiSelect = false;
            this.lsvPlantillas.Name = "lsvPlantillas";
            this.lsvPlantillas.Size = new System.Drawing.Size(368, 391);
            this.lsvPlantillas.TabIndex = 0;
            this.lsvPlantillas.UseCompatibleStateImageBehavior = false;
            this.lsvPlantillas.View = System.Windows.Forms.View.List;
            this.lsvPlantillas.SelectedIndexChanged += new System.EventHandler(this.lsvPlantillas_SelectedIndexChanged);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomUp;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.itemPanel1);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanel2.ExpandOnTitleClick = true;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(0, 417);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(368, 112);
            // 
            // 
            // 
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 72;
            // 
            // 
            // 
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Archivo";
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textDirectorio,
            this.textArchivo,
            this.itemContainer1});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.itemPanel1.Location = new System.Drawing.Point(0, 26);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(368, 86);
            this.itemPanel1.TabIndex = 4;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // textDirectorio
            // 
            // 
            // 
            // 
            this.textDirectorio.ButtonCustom.Symbol = "\uF07C";
            this.textDirectorio.ButtonCustom.Visible = true;
            this.textDirectorio.Caption = "Directorio";
            this.textDirectorio.Name = "textDirectorio";
            this.textDirectorio.Tooltip = "Directorio de destino";
            this.textDirectorio.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textDirectorio.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textDirectorio.WatermarkText = "Directorio de destino";
            this.textDirectorio.ButtonCustomClick += new System.EventHandler(this.TextDirectorio_ButtonCustomClick);
            // 
            // textArchivo
            // 
            // 
            // 
            // 
            this.textArchivo.ButtonCustom.Symbol = "\uF00D";
            this.textArchivo.ButtonCustom.Tooltip = "Limpiar";
            this.textArchivo.ButtonCustom.Visible = true;
            this.textArchivo.ButtonCustom2.Symbol = "\uF068";
            this.textArchivo.Caption = "  Nombre";
            this.textArchivo.Name = "textArchivo";
            this.textArchivo.Tooltip = "Nombre del archivo";
            this.textArchivo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textArchivo.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textArchivo.WatermarkText = "Nombre del archivo";
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.rbExcel,
            this.rbPdf,
            this.buttonItem3,
            this.buttonItem4});
            // 
            // 
            // 
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Tipo de archivo:";
            // 
            // rbExcel
            // 
            this.rbExcel.AutoCheckOnClick = true;
            this.rbExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbExcel.Checked = true;
            this.rbExcel.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.OptionGroup = "Archivo";
            this.rbExcel.Symbol = "\uF1C3";
            this.rbExcel.SymbolSize = 10F;
            this.rbExcel.Text = "Excel";
            // 
            // rbPdf
            // 
            this.rbPdf.AutoCheckOnClick = true;
            this.rbPdf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbPdf.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbPdf.Name = "rbPdf";
            this.rbPdf.OptionGroup = "Archivo";
            this.rbPdf.Symbol = "\uF1C1";
            this.rbPdf.SymbolSize = 10F;
            this.rbPdf.Text = "Pdf";
            // 
            // buttonItem3
            // 
            this.buttonItem3.AutoCheckOnClick = true;
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.OptionGroup = "Archivo";
            this.buttonItem3.Symbol = "\uF1C9";
            this.buttonItem3.SymbolSize = 10F;
            this.buttonItem3.Text = "Html";
            // 
            // buttonItem4
            // 
            this.buttonItem4.AutoCheckOnClick = true;
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Enabled = false;
            this.buttonItem4.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.OptionGroup = "Archivo";
            this.buttonItem4.Symbol = "\uF1C2";
            this.buttonItem4.SymbolSize = 10F;
            this.buttonItem4.Text = "Word";
            this.buttonItem4.Visible = false;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnSiguiente);
            this.panelEx3.Controls.Add(this.btnCancelarG);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 529);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(368, 56);
            // 
            // 
            // 
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 62;
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSiguiente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSiguiente.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSiguiente.Location = new System.Drawing.Point(170, 6);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(88, 29);
            this.btnSiguiente.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSiguiente.TabIndex = 35;
            this.btnSiguiente.Text = "Exportar";
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnCancelarG
            // 
            this.btnCancelarG.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancelarG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelarG.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancelarG.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelarG.Location = new System.Drawing.Point(264, 6);
            this.btnCancelarG.Name = "btnCancelarG";
            this.btnCancelarG.Size = new System.Drawing.Size(88, 29);
            this.btnCancelarG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelarG.TabIndex = 34;
            this.btnCancelarG.Text = "Cancelar";
            // 
            // groupBox3
            // 
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(368, 54);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(668, 585);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Vista Previa de la Plantilla Seleccionada";
            // 
            // VistaPrevia
            // 
            this.VistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VistaPrevia.Location = new System.Drawing.Point(368, 54);
            this.VistaPrevia.Name = "VistaPrevia";
            this.VistaPrevia.Size = new System.Drawing.Size(668, 585);
            this.VistaPrevia.TabIndex = 2;
            this.VistaPrevia.VerPanelArchivo = false;
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoCheckOnClick = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Checked = true;
            this.buttonItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.OptionGroup = "Archivo";
            this.buttonItem1.Symbol = "\uF1C3";
            this.buttonItem1.SymbolSize = 10F;
            this.buttonItem1.Text = "Excel";
            // 
            // buttonItem2
            // 
            this.buttonItem2.AutoCheckOnClick = true;
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.OptionGroup = "Archivo";
            this.buttonItem2.Symbol = "\uF1C1";
            this.buttonItem2.SymbolSize = 10F;
            this.buttonItem2.Text = "Pdf";
            // 
            // rbHtml
            // 
            this.rbHtml.AutoCheckOnClick = true;
            this.rbHtml.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbHtml.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbHtml.Name = "rbHtml";
            this.rbHtml.OptionGroup = "Archivo";
            this.rbHtml.Symbol = "\uF1C9";
            this.rbHtml.SymbolSize = 10F;
            this.rbHtml.Text = "Html";
            // 
            // rbWord
            // 
            this.rbWord.AutoCheckOnClick = true;
            this.rbWord.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbWord.Enabled = false;
            this.rbWord.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbWord.Name = "rbWord";
            this.rbWord.OptionGroup = "Archivo";
            this.rbWord.Symbol = "\uF1C2";
            this.rbWord.SymbolSize = 10F;
            this.rbWord.Text = "Word";
            this.rbWord.Visible = false;
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX5.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ImageTextSpacing = 16;
            this.labelX5.Location = new System.Drawing.Point(0, 0);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(1036, 54);
            this.labelX5.Symbol = "\uF0E7";
            this.labelX5.SymbolSize = 32F;
            this.labelX5.TabIndex = 75;
            this.labelX5.Text = "Generar reporte de  historia nutricional";
            // 
            // DlgReporteAntro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancelarG;
            this.ClientSize = new System.Drawing.Size(1036, 639);
            this.Controls.Add(this.VistaPrevia);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelX5);
            this.DoubleBuffered = true;
            this.Name = "DlgReporteAntro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MENUSPLUS";
            this.Load += new System.EventHandler(this.DlgReporteAntro_Load);
            this.panel1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Single-select list of template names; its focused item is what ValidarSeleccion and
        /// GenerarVistaPrevia test.
        /// </summary>
        private System.Windows.Forms.ListView lsvPlantillas;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Preview control filling the right side; GenerarVistaPrevia loads workbooks into it.
        /// </summary>
        private Controles.ucVistaPreviaExcel VistaPrevia;
        private FlexCel.Report.FlexCelReport reportePersona;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnSiguiente;
        private DevComponents.DotNetBar.ButtonX btnCancelarG;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private ButtonItem rbHtml;
        private ButtonItem rbWord;
        private ExpandablePanel expandablePanel2;
        private ItemPanel itemPanel1;
        /// <summary>
        /// Its custom button opens the save dialog handled by TextDirectorio_ButtonCustomClick.
        /// </summary>
        private TextBoxItem textDirectorio;
        private TextBoxItem textArchivo;
        private ItemContainer itemContainer1;
        /// <summary>
        /// rbExcel, rbPdf, buttonItem3 and buttonItem4 sit in itemContainer1 and share the
        /// "Archivo" option group, so checking one unchecks the others; rbExcel starts checked and
        /// buttonItem4 starts hidden and disabled.
        /// </summary>
        private ButtonItem rbExcel;
        private ButtonItem rbPdf;
        private ButtonItem buttonItem3;
        private ButtonItem buttonItem4;
        private ExpandablePanel expandablePanel1;
        private LabelItem labelItem1;
        private LabelX labelX5;
    }
}
