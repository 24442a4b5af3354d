/*
 * Hosts a FlexCel preview of an Excel workbook with a bottom toolbar for sheet choice, zoom, page
 * navigation and autofit mode, plus an optional top panel for picking a file. Data enters through
 * Preview (a path) or PreviewXlsFile/VistaPrevia (an open ExcelFile); either way the workbook is
 * assigned to flexCelImgExport1, which MainPreview renders because the designer sets it as the
 * preview's Document. Toolbar handlers change MainPreview's zoom, start page or autofit, and its
 * ZoomChanged and StartPageChanged events refresh the zoom and page labels. The sheet combo stores
 * 0-based positions that map to the workbook's 1-based sheet indices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FlexCel.Core;
using FlexCel.Render;
using FlexCel.Winforms;
using FlexCel.XlsAdapter;

namespace TormeRa.Controles
{
    /// <summary>
    /// Control para vista previa de archivos Excel usando FlexCel
    /// </summary>
    public class ucVistaPreviaExcel : UserControl
    {
        #region Controles del Diseñador

        private IContainer components;
        /// <summary>
        /// Renders the pages produced by flexCelImgExport1; its zoom, start page and autofit are
        /// driven by the toolbar handlers below.
        /// </summary>
        private FlexCelPreview MainPreview;
        /// <summary>
        /// Holds the workbook being previewed and its page size; PreviewXlsFile, Limpiar and
        /// Dispose replace or clear its Workbook.
        /// </summary>
        private FlexCelImgExport flexCelImgExport1;
        private ErrorProvider _errorProvider;
        private ItemPanel panelArchivo;
        private TextBoxItem txtArhivo;
        private DevComponents.DotNetBar.Metro.MetroToolbar barVistaPrevia;
        private ComboBoxItem cboHoja;
        private ButtonItem btnZoomOut;
        private LabelItem lbZoom;
        private ButtonItem btnZoomIn;
        private ButtonItem btnFirst;
        private ButtonItem btnPrev;
        private LabelItem lbPage;
        private ButtonItem btnNext;
        private ButtonItem btnLast;
        private ButtonItem btnAutofit;
        private ButtonItem miFitNone;
        private ButtonItem miFitToWidth;
        private ButtonItem miFitToHight;
        private ButtonItem miFitToPage;
        private LabelItem labelItem1;

        #endregion

        #region Propiedades

        /// <summary>
        /// Ruta del archivo Excel cargado
        /// </summary>
        [Browsable(false)]
        public string RutaArchivo { get; private set; }

        /// <summary>
        /// Nombre de la hoja seleccionada
        /// </summary>
        [Browsable(false)]
        public string Hoja => cboHoja.Text;

        /// <summary>
        /// Indica si se muestra el panel de selección de archivo
        /// </summary>
        public bool VerPanelArchivo
        {
            // Hiding the panel leaves only the preview and toolbar, as VistaPrevia does when the
            // workbook is supplied by the caller.
            get => panelArchivo.Visible;
            set => panelArchivo.Visible = value;
        }

        #endregion

        #region Constructor

        public ucVistaPreviaExcel()
        {
            // Runs before the subscription below because MainPreview does not exist until
            // InitializeComponent creates it.
            InitializeComponent();
            // Evento agregado manualmente para control de zoom
            MainPreview.ZoomChanged += flexCelPreview1_ZoomChanged;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Actualiza el texto del zoom y autofit
        /// </summary>
        private void UpdateZoom()
        {
            // Zoom is a factor, so 1.25 displays "Zoom 125%"; Math.Round uses banker's rounding,
            // so 0.125 gives 12.5 and shows 12%.
            lbZoom.Text = $"Zoom {(int)Math.Round(MainPreview.Zoom * 100)}%";

            // The autofit button text is refreshed here only when no autofit mode is active.
            if (MainPreview.AutofitPreview == TAutofitPreview.atpNoAutofit)
            {
                UpdateAutofitText();
            }
        }

        /// <summary>
        /// Actualiza el texto del botón de ajuste automático
        /// </summary>
        private void UpdateAutofitText()
        {
            // Maps the preview's current autofit mode to the Spanish caption on the dropdown
            // button; any other mode leaves the caption unchanged.
            switch (MainPreview.AutofitPreview)
            {
                case TAutofitPreview.atpNoAutofit:
                    btnAutofit.Text = "Sin Ajuste";
                    break;
                case TAutofitPreview.atpFitToWidth:
                    btnAutofit.Text = "Ajustar al ancho";
                    break;
                case TAutofitPreview.atpFitToHeight:
                    btnAutofit.Text = "Ajustar a lo alto";
                    break;
                case TAutofitPreview.atpFitToPage:
                    btnAutofit.Text = "Ajustar a la página";
                    break;
            }

            // Repaints the toolbar so the new caption shows, then closes the dropdown that the
            // menu click left open.
            barVistaPrevia.Refresh();
            btnAutofit.ClosePopup();
        }

        /// <summary>
        /// Carga y muestra la vista previa de un archivo Excel
        /// </summary>
        internal void Preview(string FileName)
        {
            // Open throws if the path is missing or unreadable; btnRutaArchivo_Click catches that
            // and reports it.
            XlsFile xls = new XlsFile();
            xls.Open(FileName);
            // Files loaded from disk are previewed on A3 paper rather than Letter.
            PreviewXlsFile(xls, false);
        }

        /// <summary>
        /// Limpia la vista previa
        /// </summary>
        public void Limpiar()
        {
            // Swaps in a fresh empty workbook instead of null, so the preview has a blank document
            // to draw.
            flexCelImgExport1.Workbook = new XlsFile();
            flexCelImgExport1.Workbook.NewFile();
            MainPreview.InvalidatePreview();
        }

        /// <summary>
        /// Muestra la vista previa de un XlsFile
        /// </summary>
        internal void PreviewXlsFile(ExcelFile xls, bool verCarta = true)
        {
            // Setting SelectedIndex below raises cboHoja_SelectedIndexChanged while Workbook still
            // holds the previous value, or null on first use; that handler's guards exit early in
            // those cases.
            cboHoja.Items.Clear();
            var sheetCount = xls.SheetCount;
            for (int i = 1; i <= sheetCount; i++)
            {
                cboHoja.Items.Add(xls.GetSheetName(i));
            }

            // ActiveSheet is 1-based and combo indices are 0-based, so active sheet 3 selects item
            // 2.
            cboHoja.SelectedIndex = xls.ActiveSheet - 1;
            flexCelImgExport1.Workbook = xls;

            xls.PrintLandscape = true;

            TPaperDimensions pageSize = null;
            if (!verCarta)
            {
                pageSize = new TPaperDimensions(TPaperSize.A3);
            }
            else
            {
                pageSize = new TPaperDimensions(TPaperSize.Letter);
            }

            // Width and height are swapped to give landscape dimensions; Letter, 8.5 x 11 in,
            // becomes 11 x 8.5.
            TPaperDimensions dim = new TPaperDimensions("Invertido", pageSize.Height, pageSize.Width);
            flexCelImgExport1.PageSize = dim;

            flexCelImgExport1.Workbook.PrintHeadings = true;
            flexCelImgExport1.Workbook.PrintGridLines = true;
            // Clears both the Orientation and NoPls print flags before landscape is set again on
            // the next line.
            flexCelImgExport1.Workbook.PrintOptions &= ~(TPrintOptions.Orientation | TPrintOptions.NoPls);
            flexCelImgExport1.Workbook.PrintLandscape = true;

            // Invalidating makes the preview rebuild its pages from the new workbook and page
            // size.
            MainPreview.InvalidatePreview();
            MainPreview.Zoom += 0.5;
            MainPreview.AutofitPreview = TAutofitPreview.atpFitToWidth;
        }

        /// <summary>
        /// Establece la ruta del archivo
        /// </summary>
        public void SetRutaArchivo(string archivo)
        {
            RutaArchivo = archivo;
        }

        /// <summary>
        /// Valida que exista un archivo seleccionado
        /// </summary>
        public bool ValidarArchivo()
        {
            _errorProvider.Clear();

            // Whitespace-only text counts as empty, so the error icon appears beside the file
            // panel.
            if (txtArhivo.Text.Trim().Length == 0)
            {
                _errorProvider.SetError(panelArchivo, "El campo Archivo Excel es obligatorio.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida que el archivo dado exista
        /// </summary>
        public bool ValidarArchivo(string archivo)
        {
            // Checks only that the path is non-blank and exists on disk; it does not open the file
            // or check its format.
            if (string.IsNullOrWhiteSpace(archivo))
            {
                return false;
            }

            return File.Exists(archivo);
        }

        /// <summary>
        /// Muestra vista previa de un archivo Excel
        /// </summary>
        internal void VistaPrevia(ExcelFile xls)
        {
            // The caller supplies the workbook, so the file picker is hidden and Letter paper is
            // used.
            panelArchivo.Visible = false;
            PreviewXlsFile(xls, true);
        }

        #endregion

        #region Eventos del Diseñador

        private void miFitNone_Click(object sender, EventArgs e)
        {
            MainPreview.AutofitPreview = TAutofitPreview.atpNoAutofit;
            UpdateAutofitText();
        }

        private void miFitToPage_Click(object sender, EventArgs e)
        {
            MainPreview.AutofitPreview = TAutofitPreview.atpFitToPage;
            UpdateAutofitText();
        }

        private void miFitToWidth_Click(object sender, EventArgs e)
        {
            MainPreview.AutofitPreview = TAutofitPreview.atpFitToWidth;
            UpdateAutofitText();
        }

        private void miFitToHight_Click(object sender, EventArgs e)
        {
            MainPreview.AutofitPreview = TAutofitPreview.atpFitToHeight;
            UpdateAutofitText();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Page numbers start at 1, matching the designer's initial StartPage.
            MainPreview.StartPage = 1;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            MainPreview.StartPage--;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            MainPreview.StartPage++;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Jumps to the last page the preview reports for the current sheet.
            MainPreview.StartPage = MainPreview.TotalPages;
        }

        public void btnRutaArchivo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Title = "Abrir archivo Excel",
                Filter = "Archivo Excel|*.xls;*.xlsx"
            };

            // Opens the dialog in the folder of the last chosen file, when one is set.
            if (RutaArchivo != "")
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(RutaArchivo);
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chained assignment stores the chosen path both in RutaArchivo and in the
                // visible text box, before the file is read.
                RutaArchivo = txtArhivo.Text = openFileDialog.FileName;
                try
                {
                    Preview(RutaArchivo);
                }
                catch (Exception ex)
                {
                    // Opening or previewing errors are shown as a message and do not propagate, so
                    // the path stays set even if loading failed.
                    EvleLia.FormUtil.MensajeError(ex.Message, "Abrir archivo Excel");
                }
            }
        }

        private void flexCelPreview1_ZoomChanged(object sender, EventArgs e)
        {
            UpdateZoom();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Each click moves the zoom factor by 0.1, which is 10 percentage points on the label.
            MainPreview.Zoom += 0.1;
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            MainPreview.Zoom -= 0.1;
        }

        private void cboHoja_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the update while no workbook is assigned, or while the combo holds more sheet
            // names than the current workbook has.
            if (flexCelImgExport1.Workbook == null) return;
            if (cboHoja.Items.Count > flexCelImgExport1.Workbook.SheetCount) return;

            // Converts the combo's 0-based position to the workbook's 1-based sheet index.
            flexCelImgExport1.Workbook.ActiveSheet = cboHoja.SelectedIndex + 1;
            flexCelImgExport1.Workbook.PrintHeadings = true;
            flexCelImgExport1.Workbook.PrintGridLines = true;

            // Forces the preview to repaginate for the newly selected sheet.
            MainPreview.InvalidatePreview();
        }

        private void UpdatePages()
        {
            // Shows the position as "current de total", for example "2 de 5".
            lbPage.Text = $"{MainPreview.StartPage} de {MainPreview.TotalPages}";
        }

        private void flexCelPreview1_StartPageChanged(object sender, EventArgs e)
        {
            UpdatePages();
        }

        #endregion

        #region Dispose y Resources

        protected override void Dispose(bool disposing)
        {
            // Detaches the workbook and the preview's document before disposing, so neither one
            // still references the other.
            flexCelImgExport1.Workbook = null;
            flexCelImgExport1.Dispose();
            MainPreview.Document = null;
            MainPreview.InvalidatePreview();
            MainPreview.Dispose();

            // Designer components such as the ErrorProvider are disposed only on an explicit
            // Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainPreview = new FlexCel.Winforms.FlexCelPreview();
            this.flexCelImgExport1 = new FlexCel.Render.FlexCelImgExport();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelArchivo = new DevComponents.DotNetBar.ItemPanel();
            this.txtArhivo = new DevComponents.DotNetBar.TextBoxItem();
            this.barVistaPrevia = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.cboHoja = new DevComponents.DotNetBar.ComboBoxItem();
            this.btnZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.lbZoom = new DevComponents.DotNetBar.LabelItem();
            this.btnZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnFirst = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrev = new DevComponents.DotNetBar.ButtonItem();
            this.lbPage = new DevComponents.DotNetBar.LabelItem();
            this.btnNext = new DevComponents.DotNetBar.ButtonItem();
            this.btnLast = new DevComponents.DotNetBar.ButtonItem();
            this.btnAutofit = new DevComponents.DotNetBar.ButtonItem();
            this.miFitNone = new DevComponents.DotNetBar.ButtonItem();
            this.miFitToWidth = new DevComponents.DotNetBar.ButtonItem();
            this.miFitToHight = new DevComponents.DotNetBar.ButtonItem();
            this.miFitToPage = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPreview
            // 
            this.MainPreview.AutoScrollMinSize = new System.Drawing.Size(20, 394);
            this.MainPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPreview.Document = this.flexCelImgExport1;
            this.MainPreview.Location = new System.Drawing.Point(0, 25);
            this.MainPreview.Name = "MainPreview";
            this.MainPreview.Size = new System.Drawing.Size(724, 384);
            this.MainPreview.StartPage = 1;
            this.MainPreview.TabIndex = 0;
            this.MainPreview.ThumbnailLarge = null;
            this.MainPreview.ThumbnailSmall = null;
            this.MainPreview.StartPageChanged += new System.EventHandler(this.flexCelPreview1_StartPageChanged);
            this.MainPreview.ZoomChanged += new System.EventHandler(this.flexCelPreview1_ZoomChanged);
            // 
            // flexCelImgExport1
            // 
            this.flexCelImgExport1.AllVisibleSheets = false;
            this.flexCelImgExport1.PageSize = null;
            this.flexCelImgExport1.ResetPageNumberOnEachSheet = false;
            this.flexCelImgExport1.Resolution = 96D;
            this.flexCelImgExport1.Workbook = null;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // panelArchivo
            // 
            this.panelArchivo.BackgroundStyle.Class = "ItemPanel";
            this.panelArchivo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelArchivo.ContainerControlProcessDialogKey = true;
            this.panelArchivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArchivo.DragDropSupport = true;
            this.panelArchivo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelArchivo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtArhivo});
            this.panelArchivo.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelArchivo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.panelArchivo.Location = new System.Drawing.Point(0, 0);
            this.panelArchivo.Name = "panelArchivo";
            this.panelArchivo.ReserveLeftSpace = false;
            this.panelArchivo.Size = new System.Drawing.Size(724, 25);
            this.panelArchivo.TabIndex = 23;
            this.panelArchivo.Text = "itemPanel1";
            // 
            // txtArhivo
            // 
            this.txtArhivo.AlwaysShowCaption = true;
            this.txtArhivo.ButtonCustom.Symbol = "\uF07C";
            this.txtArhivo.ButtonCustom.Visible = true;
            this.txtArhivo.Caption = "Archivo Excel: ";
            this.txtArhivo.Name = "txtArhivo";
            this.txtArhivo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtArhivo.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtArhivo.WatermarkText = "Seleccione el archivo Excel y la hoja que contiene los datos";
            this.txtArhivo.ButtonCustomClick += new System.EventHandler(this.btnRutaArchivo_Click);
            // 
            // barVistaPrevia
            // 
            this.barVistaPrevia.BackColor = System.Drawing.Color.White;
            this.barVistaPrevia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barVistaPrevia.ContainerControlProcessDialogKey = true;
            this.barVistaPrevia.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barVistaPrevia.DragDropSupport = true;
            this.barVistaPrevia.ExpandButtonVisible = false;
            this.barVistaPrevia.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barVistaPrevia.ForeColor = System.Drawing.Color.Black;
            this.barVistaPrevia.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.cboHoja,
            this.btnZoomOut,
            this.lbZoom,
            this.btnZoomIn,
            this.btnFirst,
            this.btnPrev,
            this.lbPage,
            this.btnNext,
            this.btnLast,
            this.btnAutofit});
            this.barVistaPrevia.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barVistaPrevia.Location = new System.Drawing.Point(0, 409);
            this.barVistaPrevia.Name = "barVistaPrevia";
            this.barVistaPrevia.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this.barVistaPrevia.Size = new System.Drawing.Size(724, 34);
            this.barVistaPrevia.TabIndex = 24;
            this.barVistaPrevia.Text = "metroToolbar1";
            // 
            // labelItem1
            // 
            this.labelItem1.FontBold = true;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Symbol = "\uF1C3";
            this.labelItem1.Text = "Hoja";
            // 
            // cboHoja
            // 
            this.cboHoja.Caption = "Hoja";
            this.cboHoja.ComboWidth = 180;
            this.cboHoja.DropDownHeight = 106;
            this.cboHoja.ItemHeight = 21;
            this.cboHoja.Name = "cboHoja";
            this.cboHoja.SelectedIndexChanged += new System.EventHandler(this.cboHoja_SelectedIndexChanged);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Symbol = "\uF010";
            this.btnZoomOut.Text = "buttonItem1";
            this.btnZoomOut.Tooltip = "Acercar";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // lbZoom
            // 
            this.lbZoom.FontBold = true;
            this.lbZoom.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.lbZoom.Name = "lbZoom";
            this.lbZoom.Text = "Zoom 100%";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Symbol = "\uF00E";
            this.btnZoomIn.Text = "buttonItem2";
            this.btnZoomIn.Tooltip = "Alejar";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Symbol = "\uF100";
            this.btnFirst.Text = "buttonItem3";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Symbol = "\uF104";
            this.btnPrev.Text = "buttonItem4";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lbPage
            // 
            this.lbPage.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbPage.Name = "lbPage";
            this.lbPage.Text = "0 de 0";
            // 
            // btnNext
            // 
            this.btnNext.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnNext.Name = "btnNext";
            this.btnNext.Symbol = "\uF105";
            this.btnNext.Text = "buttonItem5";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnLast.Name = "btnLast";
            this.btnLast.Symbol = "\uF101";
            this.btnLast.Text = "buttonItem6";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnAutofit
            // 
            this.btnAutofit.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAutofit.Name = "btnAutofit";
            this.btnAutofit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.miFitNone,
            this.miFitToWidth,
            this.miFitToHight,
            this.miFitToPage});
            this.btnAutofit.Text = "Sin Ajuste";
            // 
            // miFitNone
            // 
            this.miFitNone.Name = "miFitNone";
            this.miFitNone.Text = "Sin Ajuste";
            this.miFitNone.Click += new System.EventHandler(this.miFitNone_Click);
            // 
            // miFitToWidth
            // 
            this.miFitToWidth.Name = "miFitToWidth";
            this.miFitToWidth.Text = "Ajustar al ancho";
            this.miFitToWidth.Click += new System.EventHandler(this.miFitToWidth_Click);
            // 
            // miFitToHight
            // 
            this.miFitToHight.Name = "miFitToHight";
            this.miFitToHight.Text = "Ajustar a lo alto";
            this.miFitToHight.Click += new System.EventHandler(this.miFitToHight_Click);
            // 
            // miFitToPage
            // 
            this.miFitToPage.Name = "miFitToPage";
            this.miFitToPage.Text = "Ajusta a la página";
            this.miFitToPage.Click += new System.EventHandler(this.miFitToPage_Click);
            // 
            // ucVistaPreviaExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.MainPreview);
            this.Controls.Add(this.panelArchivo);
            this.Controls.Add(this.barVistaPrevia);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucVistaPreviaExcel";
            this.Size = new System.Drawing.Size(724, 443);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
