namespace TormeRa
{
    partial class DlgImportarAlimentos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nudFilaInicial = new System.Windows.Forms.NumericUpDown();
            this.dgvNutrientes = new System.Windows.Forms.DataGridView();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnReset = new DevComponents.DotNetBar.ButtonItem();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.panelGeneral = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.cboNombre = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.cboDescripcion = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.cboCodigoAlimento = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.cboFuente = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.cboCodAlmFuente = new DevComponents.DotNetBar.ComboBoxItem();
            this.tabGeneral = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlCaracteristicas = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel4 = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem16 = new DevComponents.DotNetBar.LabelItem();
            this.cboParteComestible = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.cboPorOperatividad = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem17 = new DevComponents.DotNetBar.LabelItem();
            this.cboProteina = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem18 = new DevComponents.DotNetBar.LabelItem();
            this.cboGrasa = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.cboMetodoCoccion = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
            this.cboFactorCocido = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem21 = new DevComponents.DotNetBar.LabelItem();
            this.cboPatronMedida = new DevComponents.DotNetBar.ComboBoxItem();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.panelNutrientes = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabNutrientes = new DevComponents.DotNetBar.SuperTabItem();
            this.panelCaracteristicas = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.cboPrecio = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.cboUnidadCompra = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.cboFecha = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.cboNombreUnidadCompra = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.cboMarca = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.cboPresentacion = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.cboEmbalaje = new DevComponents.DotNetBar.ComboBoxItem();
            this.tabPrecio = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem24 = new DevComponents.DotNetBar.LabelItem();
            this.txtArhivo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnImportar = new DevComponents.DotNetBar.ButtonX();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonX();
            this.tbPlantillas = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnCargarPlantilla = new DevComponents.DotNetBar.ButtonItem();
            this.btnGuardarPlantilla = new DevComponents.DotNetBar.ButtonItem();
            this.tboxPlantilla = new DevComponents.DotNetBar.TextBoxItem();
            this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar2 = new DevComponents.DotNetBar.ButtonItem();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.splitPanel = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            this.VistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilaInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlCaracteristicas.SuspendLayout();
            this.panelNutrientes.SuspendLayout();
            this.panelCaracteristicas.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.itemPanel3.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel)).BeginInit();
            this.splitPanel.Panel1.SuspendLayout();
            this.splitPanel.Panel2.SuspendLayout();
            this.splitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudFilaInicial
            // 
            this.nudFilaInicial.BackColor = System.Drawing.Color.White;
            this.nudFilaInicial.ForeColor = System.Drawing.Color.Black;
            this.nudFilaInicial.Location = new System.Drawing.Point(145, 27);
            this.nudFilaInicial.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFilaInicial.Name = "nudFilaInicial";
            this.nudFilaInicial.Size = new System.Drawing.Size(113, 25);
            this.nudFilaInicial.TabIndex = 0;
            // 
            // dgvNutrientes
            // 
            this.dgvNutrientes.AllowUserToAddRows = false;
            this.dgvNutrientes.AllowUserToDeleteRows = false;
            this.dgvNutrientes.BackgroundColor = System.Drawing.Color.White;
            this.dgvNutrientes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvNutrientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNutrientes.ColumnHeadersVisible = false;
            this.dgvNutrientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNutrientes.Location = new System.Drawing.Point(0, 0);
            this.dgvNutrientes.MultiSelect = false;
            this.dgvNutrientes.Name = "dgvNutrientes";
            this.dgvNutrientes.RowHeadersVisible = false;
            this.dgvNutrientes.Size = new System.Drawing.Size(376, 286);
            this.dgvNutrientes.TabIndex = 0;
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnReset});
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 286);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(376, 30);
            this.metroToolbar1.TabIndex = 2;
            this.metroToolbar1.Text = "metroToolbar1";
            // 
            // btnReset
            // 
            this.btnReset.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReset.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnReset.Name = "btnReset";
            this.btnReset.Symbol = "\uf00d";
            this.btnReset.Text = "Desasociar columnas";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = System.Drawing.Color.White;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.panelGeneral);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.panelNutrientes);
            this.superTabControl1.Controls.Add(this.panelCaracteristicas);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.Location = new System.Drawing.Point(6, 156);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(376, 289);
            this.superTabControl1.TabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 34;
            this.superTabControl1.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLine;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabGeneral,
            this.tabPrecio,
            this.superTabItem1,
            this.tabNutrientes});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // panelGeneral
            // 
            this.panelGeneral.AutoScroll = true;
            this.panelGeneral.Controls.Add(this.itemPanel1);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.Location = new System.Drawing.Point(0, 30);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(376, 259);
            this.panelGeneral.TabIndex = 1;
            this.panelGeneral.TabItem = this.tabGeneral;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.ForeColor = System.Drawing.Color.Black;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer3,
            this.itemContainer4,
            this.itemContainer5,
            this.itemContainer6});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(376, 259);
            this.itemPanel1.TabIndex = 4;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.cboNombre});
            this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Symbol = "59536";
            this.labelItem3.SymbolColor = System.Drawing.Color.Red;
            this.labelItem3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem3.Text = "Nombre:";
            this.labelItem3.Width = 140;
            // 
            // cboNombre
            // 
            this.cboNombre.Caption = "Preparación";
            this.cboNombre.ComboWidth = 90;
            this.cboNombre.DropDownHeight = 106;
            this.cboNombre.Name = "cboNombre";
            this.cboNombre.Text = "comboBoxItem2";
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.cboDescripcion});
            this.itemContainer3.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Symbol = "59536";
            this.labelItem4.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem4.Text = "Descripción:";
            this.labelItem4.Width = 140;
            // 
            // cboDescripcion
            // 
            this.cboDescripcion.Caption = "Preparación";
            this.cboDescripcion.ComboWidth = 90;
            this.cboDescripcion.DropDownHeight = 106;
            this.cboDescripcion.Name = "cboDescripcion";
            this.cboDescripcion.Text = "comboBoxItem2";
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.cboCodigoAlimento});
            this.itemContainer4.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Symbol = "59536";
            this.labelItem6.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem6.Text = "Código:";
            this.labelItem6.Width = 140;
            // 
            // cboCodigoAlimento
            // 
            this.cboCodigoAlimento.Caption = "Preparación";
            this.cboCodigoAlimento.ComboWidth = 90;
            this.cboCodigoAlimento.DropDownHeight = 106;
            this.cboCodigoAlimento.Name = "cboCodigoAlimento";
            this.cboCodigoAlimento.Text = "comboBoxItem2";
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.cboFuente});
            this.itemContainer5.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Symbol = "59536";
            this.labelItem7.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem7.Text = "Fuente:";
            this.labelItem7.Width = 140;
            // 
            // cboFuente
            // 
            this.cboFuente.Caption = "Preparación";
            this.cboFuente.ComboWidth = 90;
            this.cboFuente.DropDownHeight = 106;
            this.cboFuente.Name = "cboFuente";
            this.cboFuente.Text = "comboBoxItem2";
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.cboCodAlmFuente});
            this.itemContainer6.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem8
            // 
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.Symbol = "59536";
            this.labelItem8.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem8.Text = "Codigo fuente:";
            this.labelItem8.Width = 140;
            // 
            // cboCodAlmFuente
            // 
            this.cboCodAlmFuente.Caption = "Preparación";
            this.cboCodAlmFuente.ComboWidth = 90;
            this.cboCodAlmFuente.DropDownHeight = 106;
            this.cboCodAlmFuente.Name = "cboCodAlmFuente";
            this.cboCodAlmFuente.Text = "comboBoxItem2";
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.panelGeneral;
            this.tabGeneral.GlobalItem = false;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.pnlCaracteristicas);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 30);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(376, 251);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // pnlCaracteristicas
            // 
            this.pnlCaracteristicas.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlCaracteristicas.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlCaracteristicas.Controls.Add(this.itemPanel4);
            this.pnlCaracteristicas.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlCaracteristicas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCaracteristicas.Location = new System.Drawing.Point(0, 0);
            this.pnlCaracteristicas.Name = "pnlCaracteristicas";
            this.pnlCaracteristicas.Size = new System.Drawing.Size(376, 251);
            this.pnlCaracteristicas.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlCaracteristicas.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlCaracteristicas.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlCaracteristicas.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlCaracteristicas.Style.GradientAngle = 90;
            this.pnlCaracteristicas.TabIndex = 71;
            // 
            // itemPanel4
            // 
            this.itemPanel4.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel4.ContainerControlProcessDialogKey = true;
            this.itemPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel4.DragDropSupport = true;
            this.itemPanel4.ForeColor = System.Drawing.Color.Black;
            this.itemPanel4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14,
            this.itemContainer20,
            this.itemContainer15,
            this.itemContainer16,
            this.itemContainer17,
            this.itemContainer18,
            this.itemContainer19});
            this.itemPanel4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel4.Location = new System.Drawing.Point(0, 0);
            this.itemPanel4.Name = "itemPanel4";
            this.itemPanel4.ReserveLeftSpace = false;
            this.itemPanel4.Size = new System.Drawing.Size(376, 251);
            this.itemPanel4.TabIndex = 4;
            this.itemPanel4.Text = "itemPanel4";
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem16,
            this.cboParteComestible});
            this.itemContainer14.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem16
            // 
            this.labelItem16.Name = "labelItem16";
            this.labelItem16.Symbol = "59536";
            this.labelItem16.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem16.Text = "Parte comestible (PC):";
            this.labelItem16.Width = 150;
            // 
            // cboParteComestible
            // 
            this.cboParteComestible.Caption = "Preparación";
            this.cboParteComestible.ComboWidth = 90;
            this.cboParteComestible.DropDownHeight = 106;
            this.cboParteComestible.Name = "cboParteComestible";
            this.cboParteComestible.Text = "comboBoxItem2";
            // 
            // itemContainer20
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem25,
            this.cboPorOperatividad});
            this.itemContainer20.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem25
            // 
            this.labelItem25.Name = "labelItem25";
            this.labelItem25.Symbol = "59536";
            this.labelItem25.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem25.Text = "% Adicional operatividad";
            this.labelItem25.Width = 150;
            // 
            // cboPorOperatividad
            // 
            this.cboPorOperatividad.Caption = "Preparación";
            this.cboPorOperatividad.ComboWidth = 90;
            this.cboPorOperatividad.DropDownHeight = 106;
            this.cboPorOperatividad.Name = "cboPorOperatividad";
            this.cboPorOperatividad.Text = "comboBoxItem2";
            // 
            // itemContainer15
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem17,
            this.cboProteina});
            this.itemContainer15.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem17
            // 
            this.labelItem17.Name = "labelItem17";
            this.labelItem17.Symbol = "59536";
            this.labelItem17.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem17.Text = "Factor proteína animal:";
            this.labelItem17.Width = 150;
            // 
            // cboProteina
            // 
            this.cboProteina.Caption = "Preparación";
            this.cboProteina.ComboWidth = 90;
            this.cboProteina.DropDownHeight = 106;
            this.cboProteina.Name = "cboProteina";
            this.cboProteina.Text = "comboBoxItem2";
            // 
            // itemContainer16
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem18,
            this.cboGrasa});
            this.itemContainer16.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem18
            // 
            this.labelItem18.Name = "labelItem18";
            this.labelItem18.Symbol = "59536";
            this.labelItem18.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem18.Text = "Factor grasa vegetal:";
            this.labelItem18.Width = 150;
            // 
            // cboGrasa
            // 
            this.cboGrasa.Caption = "Preparación";
            this.cboGrasa.ComboWidth = 90;
            this.cboGrasa.DropDownHeight = 106;
            this.cboGrasa.Name = "cboGrasa";
            this.cboGrasa.Text = "comboBoxItem2";
            // 
            // itemContainer17
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem19,
            this.cboMetodoCoccion});
            this.itemContainer17.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem19
            // 
            this.labelItem19.Name = "labelItem19";
            this.labelItem19.Symbol = "59536";
            this.labelItem19.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem19.Text = "Método de cocción:";
            this.labelItem19.Width = 150;
            // 
            // cboMetodoCoccion
            // 
            this.cboMetodoCoccion.Caption = "Preparación";
            this.cboMetodoCoccion.ComboWidth = 90;
            this.cboMetodoCoccion.DropDownHeight = 106;
            this.cboMetodoCoccion.Name = "cboMetodoCoccion";
            this.cboMetodoCoccion.Text = "comboBoxItem2";
            // 
            // itemContainer18
            // 
            this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem20,
            this.cboFactorCocido});
            this.itemContainer18.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem20
            // 
            this.labelItem20.Name = "labelItem20";
            this.labelItem20.Symbol = "59536";
            this.labelItem20.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem20.Text = "Factor cocido:";
            this.labelItem20.Width = 150;
            // 
            // cboFactorCocido
            // 
            this.cboFactorCocido.Caption = "Preparación";
            this.cboFactorCocido.ComboWidth = 90;
            this.cboFactorCocido.DropDownHeight = 106;
            this.cboFactorCocido.Name = "cboFactorCocido";
            this.cboFactorCocido.Text = "comboBoxItem2";
            // 
            // itemContainer19
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem21,
            this.cboPatronMedida});
            this.itemContainer19.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem21
            // 
            this.labelItem21.Name = "labelItem21";
            this.labelItem21.Symbol = "59536";
            this.labelItem21.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem21.Text = "Patrón de medida:";
            this.labelItem21.Width = 150;
            // 
            // cboPatronMedida
            // 
            this.cboPatronMedida.Caption = "Preparación";
            this.cboPatronMedida.ComboWidth = 90;
            this.cboPatronMedida.DropDownHeight = 106;
            this.cboPatronMedida.Name = "cboPatronMedida";
            this.cboPatronMedida.Text = "comboBoxItem2";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Características";
            // 
            // panelNutrientes
            // 
            this.panelNutrientes.Controls.Add(this.dgvNutrientes);
            this.panelNutrientes.Controls.Add(this.metroToolbar1);
            this.panelNutrientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNutrientes.Location = new System.Drawing.Point(0, 30);
            this.panelNutrientes.Name = "panelNutrientes";
            this.panelNutrientes.Size = new System.Drawing.Size(376, 316);
            this.panelNutrientes.TabIndex = 0;
            this.panelNutrientes.TabItem = this.tabNutrientes;
            // 
            // tabNutrientes
            // 
            this.tabNutrientes.AttachedControl = this.panelNutrientes;
            this.tabNutrientes.GlobalItem = false;
            this.tabNutrientes.Name = "tabNutrientes";
            this.tabNutrientes.Text = "Nutrientes";
            // 
            // panelCaracteristicas
            // 
            this.panelCaracteristicas.Controls.Add(this.itemPanel2);
            this.panelCaracteristicas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCaracteristicas.Location = new System.Drawing.Point(0, 30);
            this.panelCaracteristicas.Name = "panelCaracteristicas";
            this.panelCaracteristicas.Size = new System.Drawing.Size(376, 316);
            this.panelCaracteristicas.TabIndex = 0;
            this.panelCaracteristicas.TabItem = this.tabPrecio;
            // 
            // itemPanel2
            // 
            this.itemPanel2.BackColor = System.Drawing.Color.White;
            this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel2.DragDropSupport = true;
            this.itemPanel2.ForeColor = System.Drawing.Color.Black;
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.itemContainer8,
            this.itemContainer9,
            this.itemContainer10,
            this.itemContainer11,
            this.itemContainer12,
            this.itemContainer13});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(0, 0);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.ReserveLeftSpace = false;
            this.itemPanel2.Size = new System.Drawing.Size(376, 316);
            this.itemPanel2.TabIndex = 44;
            this.itemPanel2.Text = "itemPanel2";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.cboPrecio});
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Symbol = "59536";
            this.labelItem9.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem9.Text = "Precio unidad:";
            this.labelItem9.Width = 140;
            // 
            // cboPrecio
            // 
            this.cboPrecio.Caption = "Preparación";
            this.cboPrecio.ComboWidth = 90;
            this.cboPrecio.DropDownHeight = 106;
            this.cboPrecio.Name = "cboPrecio";
            this.cboPrecio.Text = "comboBoxItem2";
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.cboUnidadCompra});
            this.itemContainer8.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.Symbol = "59536";
            this.labelItem10.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem10.Text = "Peso unidad (g):";
            this.labelItem10.Width = 140;
            // 
            // cboUnidadCompra
            // 
            this.cboUnidadCompra.Caption = "Preparación";
            this.cboUnidadCompra.ComboWidth = 90;
            this.cboUnidadCompra.DropDownHeight = 106;
            this.cboUnidadCompra.Name = "cboUnidadCompra";
            this.cboUnidadCompra.Text = "comboBoxItem2";
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem11,
            this.cboFecha});
            this.itemContainer9.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem11
            // 
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.Symbol = "59536";
            this.labelItem11.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem11.Text = "Fecha precio:";
            this.labelItem11.Width = 140;
            // 
            // cboFecha
            // 
            this.cboFecha.Caption = "Preparación";
            this.cboFecha.ComboWidth = 90;
            this.cboFecha.DropDownHeight = 106;
            this.cboFecha.Name = "cboFecha";
            this.cboFecha.Text = "comboBoxItem2";
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem12,
            this.cboNombreUnidadCompra});
            this.itemContainer10.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.Symbol = "59536";
            this.labelItem12.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem12.Text = "Nombre unidad:";
            this.labelItem12.Width = 140;
            // 
            // cboNombreUnidadCompra
            // 
            this.cboNombreUnidadCompra.Caption = "Preparación";
            this.cboNombreUnidadCompra.ComboWidth = 90;
            this.cboNombreUnidadCompra.DropDownHeight = 106;
            this.cboNombreUnidadCompra.Name = "cboNombreUnidadCompra";
            this.cboNombreUnidadCompra.Text = "comboBoxItem2";
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem13,
            this.cboMarca});
            this.itemContainer11.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.Symbol = "59536";
            this.labelItem13.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem13.Text = "Marca:";
            this.labelItem13.Width = 140;
            // 
            // cboMarca
            // 
            this.cboMarca.Caption = "Preparación";
            this.cboMarca.ComboWidth = 90;
            this.cboMarca.DropDownHeight = 106;
            this.cboMarca.Name = "cboMarca";
            this.cboMarca.Text = "comboBoxItem2";
            // 
            // itemContainer12
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.cboPresentacion});
            this.itemContainer12.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem14
            // 
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.Symbol = "59536";
            this.labelItem14.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem14.Text = "Presentación:";
            this.labelItem14.Width = 140;
            // 
            // cboPresentacion
            // 
            this.cboPresentacion.Caption = "Preparación";
            this.cboPresentacion.ComboWidth = 90;
            this.cboPresentacion.DropDownHeight = 106;
            this.cboPresentacion.Name = "cboPresentacion";
            this.cboPresentacion.Text = "comboBoxItem2";
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem15,
            this.cboEmbalaje});
            this.itemContainer13.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem15
            // 
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.Symbol = "59536";
            this.labelItem15.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem15.Text = "Embalaje:";
            this.labelItem15.Width = 140;
            // 
            // cboEmbalaje
            // 
            this.cboEmbalaje.Caption = "Preparación";
            this.cboEmbalaje.ComboWidth = 90;
            this.cboEmbalaje.DropDownHeight = 106;
            this.cboEmbalaje.Name = "cboEmbalaje";
            this.cboEmbalaje.Text = "comboBoxItem2";
            // 
            // tabPrecio
            // 
            this.tabPrecio.AttachedControl = this.panelCaracteristicas;
            this.tabPrecio.GlobalItem = false;
            this.tabPrecio.Name = "tabPrecio";
            this.tabPrecio.Text = "Precio";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Controls.Add(this.itemPanel3);
            this.panelEx1.Controls.Add(this.txtArhivo);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(6);
            this.panelEx1.Size = new System.Drawing.Size(388, 451);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(170, 170, 170);
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.panelEx1.Style.BorderWidth = 2;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 35;
            this.panelEx1.Text = "panelEx1";
            // 
            // itemPanel3
            // 
            this.itemPanel3.BackColor = System.Drawing.Color.White;
            this.itemPanel3.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel3.ContainerControlProcessDialogKey = true;
            this.itemPanel3.Controls.Add(this.nudFilaInicial);
            this.itemPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel3.DragDropSupport = true;
            this.itemPanel3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.itemPanel3.ForeColor = System.Drawing.Color.Black;
            this.itemPanel3.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemPanel3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.itemContainer7,
            this.labelItem24});
            this.itemPanel3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel3.Location = new System.Drawing.Point(6, 79);
            this.itemPanel3.Name = "itemPanel3";
            this.itemPanel3.ReserveLeftSpace = false;
            this.itemPanel3.Size = new System.Drawing.Size(376, 77);
            this.itemPanel3.TabIndex = 93;
            this.itemPanel3.Text = "itemPanel3";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem2.FontBold = true;
            this.labelItem2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem2.Text = "  2. Ubicación de los datos";
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.controlContainerItem2});
            this.itemContainer7.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem5
            // 
            this.labelItem5.FontBold = true;
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Symbol = "59629";
            this.labelItem5.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem5.Text = "Fila inicial:";
            this.labelItem5.Width = 140;
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.Control = this.nudFilaInicial;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            this.controlContainerItem2.Text = "controlContainerItem2";
            // 
            // labelItem24
            // 
            this.labelItem24.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem24.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem24.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem24.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem24.FontBold = true;
            this.labelItem24.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem24.Name = "labelItem24";
            this.labelItem24.PaddingBottom = 1;
            this.labelItem24.PaddingTop = 1;
            this.labelItem24.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem24.Text = "  3. Asociar columnas";
            // 
            // txtArhivo
            // 
            this.txtArhivo.BackColor = System.Drawing.Color.White;
            this.txtArhivo.Border.Class = "TextBoxBorder";
            this.txtArhivo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtArhivo.ButtonCustom.Symbol = "\uf07c";
            this.txtArhivo.ButtonCustom.Visible = true;
            this.txtArhivo.DisabledBackColor = System.Drawing.Color.White;
            this.txtArhivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtArhivo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArhivo.ForeColor = System.Drawing.Color.Black;
            this.txtArhivo.Location = new System.Drawing.Point(6, 54);
            this.txtArhivo.Name = "txtArhivo";
            this.txtArhivo.PreventEnterBeep = true;
            this.txtArhivo.Size = new System.Drawing.Size(376, 25);
            this.txtArhivo.TabIndex = 106;
            this.txtArhivo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtArhivo.WatermarkText = "Ubicación del archivo Excel";
            this.txtArhivo.ButtonCustomClick += new System.EventHandler(this.txtArhivo_ButtonCustomClick);
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelEx5.Location = new System.Drawing.Point(6, 30);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(376, 24);
            this.panelEx5.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelEx5.TabIndex = 108;
            this.panelEx5.Text = "  1. Seleccione el archivo Excel a importar";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.panelEx2.Location = new System.Drawing.Point(6, 6);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(376, 24);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 107;
            this.panelEx2.Text = "Opciones de importación";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnImportar);
            this.panelEx3.Controls.Add(this.btnCerrar);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx3.Location = new System.Drawing.Point(3, 483);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(388, 40);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 67;
            // 
            // btnImportar
            // 
            this.btnImportar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportar.Location = new System.Drawing.Point(6, 6);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(88, 29);
            this.btnImportar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportar.TabIndex = 35;
            this.btnImportar.Text = "Importar";
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCerrar.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(100, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 29);
            this.btnCerrar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCerrar.TabIndex = 34;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // tbPlantillas
            // 
            this.tbPlantillas.BackColor = System.Drawing.Color.White;
            this.tbPlantillas.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tbPlantillas.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionInactiveText;
            this.tbPlantillas.BackgroundStyle.BorderBottomWidth = 1;
            this.tbPlantillas.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionInactiveText;
            this.tbPlantillas.BackgroundStyle.BorderTopWidth = 2;
            this.tbPlantillas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPlantillas.ContainerControlProcessDialogKey = true;
            this.tbPlantillas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPlantillas.DragDropSupport = true;
            this.tbPlantillas.ExpandButtonVisible = false;
            this.tbPlantillas.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlantillas.ForeColor = System.Drawing.Color.Black;
            this.tbPlantillas.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCargarPlantilla,
            this.btnGuardarPlantilla,
            this.tboxPlantilla});
            this.tbPlantillas.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbPlantillas.Location = new System.Drawing.Point(3, 454);
            this.tbPlantillas.Name = "tbPlantillas";
            this.tbPlantillas.Size = new System.Drawing.Size(388, 29);
            this.tbPlantillas.TabIndex = 87;
            // 
            // btnCargarPlantilla
            // 
            this.btnCargarPlantilla.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCargarPlantilla.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCargarPlantilla.Name = "btnCargarPlantilla";
            this.btnCargarPlantilla.Symbol = "58056";
            this.btnCargarPlantilla.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnCargarPlantilla.Text = "Cargar opciones";
            this.btnCargarPlantilla.Tooltip = "Cargar opciones";
            this.btnCargarPlantilla.Click += new System.EventHandler(this.btnCargarOpciones_Click);
            // 
            // btnGuardarPlantilla
            // 
            this.btnGuardarPlantilla.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGuardarPlantilla.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnGuardarPlantilla.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGuardarPlantilla.Name = "btnGuardarPlantilla";
            this.btnGuardarPlantilla.Symbol = "57697";
            this.btnGuardarPlantilla.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnGuardarPlantilla.Text = "Guardar opciones";
            this.btnGuardarPlantilla.Tooltip = "Guardar opciones";
            this.btnGuardarPlantilla.Click += new System.EventHandler(this.btnGuardarOpciones_Click);
            // 
            // tboxPlantilla
            // 
            this.tboxPlantilla.Caption = "Plantilla";
            this.tboxPlantilla.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tboxPlantilla.Name = "tboxPlantilla";
            this.tboxPlantilla.TextBoxWidth = 120;
            this.tboxPlantilla.Visible = false;
            this.tboxPlantilla.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // barTitulo
            // 
            this.barTitulo.BackColor = System.Drawing.Color.White;
            this.barTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barTitulo.ContainerControlProcessDialogKey = true;
            this.barTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTitulo.DragDropSupport = true;
            this.barTitulo.ExpandButtonVisible = false;
            this.barTitulo.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.barTitulo.ForeColor = System.Drawing.Color.Black;
            this.barTitulo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.btnMaximizar,
            this.btnCerrar2});
            this.barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barTitulo.Location = new System.Drawing.Point(0, 0);
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new System.Drawing.Size(1184, 38);
            this.barTitulo.TabIndex = 86;
            // 
            // labelItem1
            // 
            this.labelItem1.FontBold = true;
            this.labelItem1.ImageTextSpacing = 16;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Symbol = "\uf019";
            this.labelItem1.Text = "Importar alimentos desde archivo Excel";
            // 
            // btnMaximizar
            // 
            this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Symbol = "\uf096";
            this.btnMaximizar.Text = "Maximizar";
            this.btnMaximizar.Tooltip = "Maximizar";
            // 
            // btnCerrar2
            // 
            this.btnCerrar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar2.Name = "btnCerrar2";
            this.btnCerrar2.Symbol = "\uf00d";
            this.btnCerrar2.Text = "Cerrar";
            this.btnCerrar2.Tooltip = "Cerrar";
            // 
            // splitPanel
            // 
            this.splitPanel.BackColor = System.Drawing.Color.White;
            this.splitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPanel.ForeColor = System.Drawing.Color.Black;
            this.splitPanel.Location = new System.Drawing.Point(0, 38);
            this.splitPanel.Name = "splitPanel";
            // 
            // splitPanel.Panel1
            // 
            this.splitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(211, 211, 211);
            this.splitPanel.Panel1.Controls.Add(this.panelEx1);
            this.splitPanel.Panel1.Controls.Add(this.tbPlantillas);
            this.splitPanel.Panel1.Controls.Add(this.panelEx3);
            this.splitPanel.Panel1.ForeColor = System.Drawing.Color.Black;
            this.splitPanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitPanel.Panel2
            // 
            this.splitPanel.Panel2.BackColor = System.Drawing.Color.FromArgb(211, 211, 211);
            this.splitPanel.Panel2.Controls.Add(this.VistaPrevia);
            this.splitPanel.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitPanel.Size = new System.Drawing.Size(1184, 526);
            this.splitPanel.SplitterDistance = 394;
            this.splitPanel.SplitterWidth = 20;
            this.splitPanel.TabIndex = 107;
            // 
            // VistaPrevia
            // 
            this.VistaPrevia.BackColor = System.Drawing.Color.White;
            this.VistaPrevia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VistaPrevia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaPrevia.ForeColor = System.Drawing.Color.Black;
            this.VistaPrevia.ImeMode = System.Windows.Forms.ImeMode.On;
            this.VistaPrevia.Location = new System.Drawing.Point(0, 0);
            this.VistaPrevia.Name = "VistaPrevia";
            this.VistaPrevia.Padding = new System.Windows.Forms.Padding(9);
            this.VistaPrevia.Size = new System.Drawing.Size(770, 526);
            this.VistaPrevia.TabIndex = 18;
            this.VistaPrevia.VerPanelArchivo = false;
            // 
            // DlgImportarAlimentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 564);
            this.ControlBox = false;
            this.Controls.Add(this.splitPanel);
            this.Controls.Add(this.barTitulo);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "DlgImportarAlimentos";
            this.RenderFormText = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DlgImportarAlimentos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudFilaInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.pnlCaracteristicas.ResumeLayout(false);
            this.panelNutrientes.ResumeLayout(false);
            this.panelCaracteristicas.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.itemPanel3.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.splitPanel.Panel1.ResumeLayout(false);
            this.splitPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel)).EndInit();
            this.splitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvNutrientes;
        private System.Windows.Forms.NumericUpDown nudFilaInicial;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private TormeRa.Controles.ucVistaPreviaExcel VistaPrevia;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel panelCaracteristicas;
        private DevComponents.DotNetBar.SuperTabItem tabPrecio;
        private DevComponents.DotNetBar.SuperTabControlPanel panelNutrientes;
        private DevComponents.DotNetBar.SuperTabItem tabNutrientes;
        private DevComponents.DotNetBar.SuperTabControlPanel panelGeneral;
        private DevComponents.DotNetBar.SuperTabItem tabGeneral;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnImportar;
        private DevComponents.DotNetBar.ButtonX btnCerrar;
        private DevComponents.DotNetBar.PanelEx pnlCaracteristicas;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.ButtonItem btnReset;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.Metro.MetroToolbar tbPlantillas;
        private DevComponents.DotNetBar.ButtonItem btnCargarPlantilla;
        private DevComponents.DotNetBar.ButtonItem btnGuardarPlantilla;
        private DevComponents.DotNetBar.ItemPanel itemPanel3;
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitPanel;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.TextBoxItem tboxPlantilla;
        private DevComponents.DotNetBar.ButtonItem btnCerrar2;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ComboBoxItem cboNombre;
        private DevComponents.DotNetBar.ComboBoxItem cboDescripcion;
        private DevComponents.DotNetBar.ComboBoxItem cboCodigoAlimento;
        private DevComponents.DotNetBar.ComboBoxItem cboFuente;
        private DevComponents.DotNetBar.ComboBoxItem cboCodAlmFuente;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ComboBoxItem cboPrecio;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ComboBoxItem cboUnidadCompra;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.ComboBoxItem cboFecha;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ComboBoxItem cboNombreUnidadCompra;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.ComboBoxItem cboMarca;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.ComboBoxItem cboPresentacion;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.ComboBoxItem cboEmbalaje;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ItemPanel itemPanel4;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.ComboBoxItem cboParteComestible;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.ComboBoxItem cboProteina;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.ComboBoxItem cboGrasa;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.ComboBoxItem cboMetodoCoccion;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.ComboBoxItem cboFactorCocido;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.ComboBoxItem cboPatronMedida;
        private DevComponents.DotNetBar.LabelItem labelItem24;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.ComboBoxItem cboPorOperatividad;
        private DevComponents.DotNetBar.Controls.TextBoxX txtArhivo;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.PanelEx panelEx2;
    }
}
