namespace TormeRa.ProyectoMenus
{
	partial class DlgImportarPreparaciones
	{
		/// <summary>
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TextBox txtResultado;
		
		private ucEditarConflictos ucEditarConflictos1;
		private System.Windows.Forms.ErrorProvider _errorProvider;

		private TormeRa.Controles.ucVistaPreviaExcel VistaPrevia;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem8;
		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			this.colMenu = new Infralution.Controls.VirtualTree.Column();
			this.txtResultado = new System.Windows.Forms.TextBox();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			this.navImportarExcel = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.splitPanel = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
			this.pnlIzquierdo = new DevComponents.DotNetBar.PanelEx();
			this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
			this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
			this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
			this.cboPreparacion = new DevComponents.DotNetBar.ComboBoxItem();
			this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
			this.cboAlimento = new DevComponents.DotNetBar.ComboBoxItem();
			this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
			this.sbUsarPersonalizados = new DevComponents.DotNetBar.SwitchButtonItem();
			this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
			this.cboxTipoPeso = new DevComponents.DotNetBar.ComboBoxItem();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.cboCantidad = new DevComponents.DotNetBar.ComboBoxItem();
			this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
			this.cboCodigo = new DevComponents.DotNetBar.ComboBoxItem();
			this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem24 = new DevComponents.DotNetBar.LabelItem();
			this.cboTablaPorDefecto = new DevComponents.DotNetBar.ComboBoxItem();
			this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
			this.cboFuente = new DevComponents.DotNetBar.ComboBoxItem();
			this.tbPlantillas = new DevComponents.DotNetBar.Metro.MetroToolbar();
			this.btnCargarPlantilla = new DevComponents.DotNetBar.ButtonItem();
			this.btnGuardarPlantilla = new DevComponents.DotNetBar.ButtonItem();
			this.tboxPlantilla = new DevComponents.DotNetBar.TextBoxItem();
			this.VistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
			this.kp1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.arbolProcesados = new Infralution.Controls.VirtualTree.VirtualTree();
			this.objectRowBinding1 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
			this.kp2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.ucEditarConflictos1 = new TormeRa.ProyectoMenus.ucEditarConflictos();
			this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
			this.btnIgnorarTodos = new DevComponents.DotNetBar.ButtonItem();
			this.btnAgregarTodos = new DevComponents.DotNetBar.ButtonItem();
			this.kp3 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.kp4 = new DevComponents.DotNetBar.TabItem(this.components);
			this.cbiPesoNeto = new DevComponents.Editors.ComboItem();
			this.cbiPesoBruto = new DevComponents.Editors.ComboItem();
			this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
			this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
			this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
			this.btnCerrar = new DevComponents.DotNetBar.ButtonItem();
			this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
			this.lbMensajeManual = new DevComponents.DotNetBar.LabelX();
			this.btnAtras = new DevComponents.DotNetBar.ButtonX();
			this.btnAceptar = new DevComponents.DotNetBar.ButtonX();
			this.btnCancelar = new DevComponents.DotNetBar.ButtonX();
			this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
			this.progressSteps2 = new DevComponents.DotNetBar.ProgressSteps();
			this.stepItem1 = new DevComponents.DotNetBar.StepItem();
			this.stepItem2 = new DevComponents.DotNetBar.StepItem();
			this.stepItem3 = new DevComponents.DotNetBar.StepItem();
			this.stepItem4 = new DevComponents.DotNetBar.StepItem();
			this.txtArchivo = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navImportarExcel)).BeginInit();
			this.navImportarExcel.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitPanel)).BeginInit();
			this.splitPanel.Panel1.SuspendLayout();
			this.splitPanel.Panel2.SuspendLayout();
			this.splitPanel.SuspendLayout();
			this.pnlIzquierdo.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.arbolProcesados)).BeginInit();
			this.tabControlPanel3.SuspendLayout();
			this.tabControlPanel4.SuspendLayout();
			this.panelEx2.SuspendLayout();
			this.panelEx4.SuspendLayout();
			this.SuspendLayout();
			// 
			// colMenu
			// 
			this.colMenu.Caption = "Preparación";
			this.colMenu.Name = "colMenu";
			this.colMenu.Width = 600;
			// 
			// txtResultado
			// 
			this.txtResultado.BackColor = System.Drawing.Color.White;
			this.txtResultado.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtResultado.ForeColor = System.Drawing.Color.Black;
			this.txtResultado.Location = new System.Drawing.Point(1, 1);
			this.txtResultado.Multiline = true;
			this.txtResultado.Name = "txtResultado";
			this.txtResultado.Size = new System.Drawing.Size(1182, 417);
			this.txtResultado.TabIndex = 0;
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Height = 29;
			this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Text = "Menú:";
			this.layoutControlItem1.Width = 104;
			this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Height = 29;
			this.layoutControlItem2.MinSize = new System.Drawing.Size(64, 18);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Text = "Tiempo de Comida:";
			this.layoutControlItem2.Width = 104;
			this.layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Height = 29;
			this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Text = "Componente:";
			this.layoutControlItem3.Width = 104;
			this.layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Height = 29;
			this.layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Text = "<font color=\"red\" size=\"+4\"><b>*</b></font> Preparación:";
			this.layoutControlItem4.Width = 104;
			this.layoutControlItem4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Height = 29;
			this.layoutControlItem8.MinSize = new System.Drawing.Size(64, 18);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Text = "<font color=\"red\" size=\"+4\"><b>*</b></font> Alimento:";
			this.layoutControlItem8.Width = 104;
			this.layoutControlItem8.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			// 
			// navImportarExcel
			// 
			this.navImportarExcel.BackColor = System.Drawing.Color.White;
			this.navImportarExcel.CanReorderTabs = true;
			this.navImportarExcel.Controls.Add(this.tabControlPanel1);
			this.navImportarExcel.Controls.Add(this.tabControlPanel2);
			this.navImportarExcel.Controls.Add(this.tabControlPanel3);
			this.navImportarExcel.Controls.Add(this.tabControlPanel4);
			this.navImportarExcel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navImportarExcel.ForeColor = System.Drawing.Color.Black;
			this.navImportarExcel.Location = new System.Drawing.Point(0, 0);
			this.navImportarExcel.Name = "navImportarExcel";
			this.navImportarExcel.Padding = new System.Windows.Forms.Padding(6);
			this.navImportarExcel.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.navImportarExcel.SelectedTabIndex = 5;
			this.navImportarExcel.Size = new System.Drawing.Size(1184, 441);
			this.navImportarExcel.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
			this.navImportarExcel.TabIndex = 15;
			this.navImportarExcel.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.navImportarExcel.Tabs.Add(this.kp1);
			this.navImportarExcel.Tabs.Add(this.kp2);
			this.navImportarExcel.Tabs.Add(this.kp3);
			this.navImportarExcel.Tabs.Add(this.kp4);
			this.navImportarExcel.TabsVisible = false;
			this.navImportarExcel.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.navImportarExcel_SelectedTabChanged);
			this.navImportarExcel.TabIndexChanged += new System.EventHandler(this.navImportarExcel_TabIndexChanged);
			this.navImportarExcel.Click += new System.EventHandler(this.NavImportarExcel_Click);
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.splitPanel);
			this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(1184, 419);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.kp1;
			// 
			// splitPanel
			// 
			this.splitPanel.BackColor = System.Drawing.Color.White;
			this.splitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitPanel.ForeColor = System.Drawing.Color.Black;
			this.splitPanel.Location = new System.Drawing.Point(1, 1);
			this.splitPanel.Name = "splitPanel";
			// 
			// splitPanel.Panel1
			// 
			this.splitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.splitPanel.Panel1.Controls.Add(this.pnlIzquierdo);
			this.splitPanel.Panel1.Controls.Add(this.tbPlantillas);
			this.splitPanel.Panel1.ForeColor = System.Drawing.Color.Black;
			this.splitPanel.Panel1.Padding = new System.Windows.Forms.Padding(3);
			// 
			// splitPanel.Panel2
			// 
			this.splitPanel.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.splitPanel.Panel2.Controls.Add(this.VistaPrevia);
			this.splitPanel.Panel2.ForeColor = System.Drawing.Color.Black;
			this.splitPanel.Size = new System.Drawing.Size(1182, 417);
			this.splitPanel.SplitterDistance = 394;
			this.splitPanel.SplitterWidth = 20;
			this.splitPanel.TabIndex = 39;
			// 
			// pnlIzquierdo
			// 
			this.pnlIzquierdo.CanvasColor = System.Drawing.SystemColors.Control;
			this.pnlIzquierdo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlIzquierdo.Controls.Add(this.itemPanel1);
			this.pnlIzquierdo.Controls.Add(this.txtArchivo);
			this.pnlIzquierdo.Controls.Add(this.panelEx5);
			this.pnlIzquierdo.Controls.Add(this.panelEx1);
			this.pnlIzquierdo.DisabledBackColor = System.Drawing.Color.Empty;
			this.pnlIzquierdo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlIzquierdo.Location = new System.Drawing.Point(3, 3);
			this.pnlIzquierdo.Name = "pnlIzquierdo";
			this.pnlIzquierdo.Size = new System.Drawing.Size(388, 378);
			this.pnlIzquierdo.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlIzquierdo.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlIzquierdo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pnlIzquierdo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.pnlIzquierdo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlIzquierdo.Style.GradientAngle = 90;
			this.pnlIzquierdo.TabIndex = 35;
			// 
			// itemPanel1
			// 
			this.itemPanel1.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
			this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemPanel1.ContainerControlProcessDialogKey = true;
			this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemPanel1.DragDropSupport = true;
			this.itemPanel1.ForeColor = System.Drawing.Color.Black;
			this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.itemContainer8,
            this.itemContainer9,
            this.itemContainer16,
            this.itemContainer10,
            this.itemContainer11,
            this.itemContainer18,
            this.itemContainer15});
			this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.itemPanel1.Location = new System.Drawing.Point(0, 73);
			this.itemPanel1.Name = "itemPanel1";
			this.itemPanel1.ReserveLeftSpace = false;
			this.itemPanel1.Size = new System.Drawing.Size(388, 305);
			this.itemPanel1.TabIndex = 115;
			// 
			// labelItem14
			// 
			this.labelItem14.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.labelItem14.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItem14.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelItem14.FontBold = true;
			this.labelItem14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelItem14.Name = "labelItem14";
			this.labelItem14.PaddingBottom = 1;
			this.labelItem14.PaddingTop = 1;
			this.labelItem14.SingleLineColor = System.Drawing.Color.DarkGray;
			this.labelItem14.Text = "  2. Asociar columnas";
			// 
			// itemContainer8
			// 
			// 
			// 
			// 
			this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer8.Name = "itemContainer8";
			this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.cboPreparacion});
			// 
			// 
			// 
			this.itemContainer8.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem5
			// 
			this.labelItem5.Name = "labelItem5";
			this.labelItem5.Symbol = "59536";
			this.labelItem5.SymbolColor = System.Drawing.Color.Red;
			this.labelItem5.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.labelItem5.Text = "Preparación:";
			this.labelItem5.Width = 140;
			// 
			// cboPreparacion
			// 
			this.cboPreparacion.Caption = "Preparación";
			this.cboPreparacion.ComboWidth = 90;
			this.cboPreparacion.DropDownHeight = 106;
			this.cboPreparacion.Name = "cboPreparacion";
			this.cboPreparacion.Text = "comboBoxItem2";
			// 
			// itemContainer9
			// 
			// 
			// 
			// 
			this.itemContainer9.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemContainer9.BackgroundStyle.BorderTopColor = System.Drawing.Color.Black;
			this.itemContainer9.BackgroundStyle.BorderTopWidth = 1;
			this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer9.Name = "itemContainer9";
			this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.cboAlimento});
			// 
			// 
			// 
			this.itemContainer9.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem6
			// 
			this.labelItem6.Name = "labelItem6";
			this.labelItem6.Symbol = "59536";
			this.labelItem6.SymbolColor = System.Drawing.Color.Red;
			this.labelItem6.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.labelItem6.Text = "Alimento:";
			this.labelItem6.Width = 140;
			// 
			// cboAlimento
			// 
			this.cboAlimento.Caption = "Alimento";
			this.cboAlimento.ComboWidth = 90;
			this.cboAlimento.DropDownHeight = 106;
			this.cboAlimento.Name = "cboAlimento";
			this.cboAlimento.Text = "comboBoxItem4";
			// 
			// itemContainer16
			// 
			// 
			// 
			// 
			this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer16.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer16.Name = "itemContainer16";
			this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem20,
            this.sbUsarPersonalizados});
			// 
			// 
			// 
			this.itemContainer16.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem20
			// 
			this.labelItem20.ImageTextSpacing = 4;
			this.labelItem20.Name = "labelItem20";
			this.labelItem20.PaddingLeft = 6;
			this.labelItem20.Text = "Usar alimentos personalizados";
			this.labelItem20.Width = 180;
			// 
			// sbUsarPersonalizados
			// 
			this.sbUsarPersonalizados.Name = "sbUsarPersonalizados";
			this.sbUsarPersonalizados.OffText = "NO";
			this.sbUsarPersonalizados.OnText = "SI";
			// 
			// itemContainer10
			// 
			// 
			// 
			// 
			this.itemContainer10.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemContainer10.BackgroundStyle.BorderTopColor = System.Drawing.Color.Black;
			this.itemContainer10.BackgroundStyle.BorderTopWidth = 1;
			this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer10.Name = "itemContainer10";
			this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.cboxTipoPeso,
            this.cboCantidad});
			// 
			// 
			// 
			this.itemContainer10.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem9
			// 
			this.labelItem9.FontBold = true;
			this.labelItem9.Name = "labelItem9";
			this.labelItem9.Symbol = "59536";
			this.labelItem9.SymbolColor = System.Drawing.Color.Red;
			this.labelItem9.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			// 
			// cboxTipoPeso
			// 
			this.cboxTipoPeso.Caption = "Tipo";
			this.cboxTipoPeso.ComboWidth = 105;
			this.cboxTipoPeso.DropDownHeight = 106;
			this.cboxTipoPeso.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
			this.cboxTipoPeso.Name = "cboxTipoPeso";
			this.cboxTipoPeso.Text = "comboBoxItem2";
			// 
			// comboItem1
			// 
			this.comboItem1.Text = "Peso neto";
			// 
			// comboItem2
			// 
			this.comboItem2.Text = "Peso bruto";
			// 
			// cboCantidad
			// 
			this.cboCantidad.Caption = "Columna";
			this.cboCantidad.ComboWidth = 90;
			this.cboCantidad.DropDownHeight = 106;
			this.cboCantidad.Name = "cboCantidad";
			this.cboCantidad.Text = "comboBoxItem3";
			// 
			// itemContainer11
			// 
			// 
			// 
			// 
			this.itemContainer11.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.itemContainer11.BackgroundStyle.BorderTopColor = System.Drawing.Color.Black;
			this.itemContainer11.BackgroundStyle.BorderTopWidth = 1;
			this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer11.MultiLine = true;
			this.itemContainer11.Name = "itemContainer11";
			this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.cboCodigo});
			// 
			// 
			// 
			this.itemContainer11.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem10
			// 
			this.labelItem10.Name = "labelItem10";
			this.labelItem10.Symbol = "59536";
			this.labelItem10.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.labelItem10.Text = "Código alimento:";
			this.labelItem10.Width = 140;
			// 
			// cboCodigo
			// 
			this.cboCodigo.Caption = "Columna";
			this.cboCodigo.ComboWidth = 90;
			this.cboCodigo.DropDownHeight = 106;
			this.cboCodigo.Name = "cboCodigo";
			this.cboCodigo.Text = "comboBoxItem2";
			// 
			// itemContainer18
			// 
			// 
			// 
			// 
			this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer18.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer18.Name = "itemContainer18";
			this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem24,
            this.cboTablaPorDefecto});
			// 
			// 
			// 
			this.itemContainer18.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem24
			// 
			this.labelItem24.ImageTextSpacing = 4;
			this.labelItem24.Name = "labelItem24";
			this.labelItem24.PaddingLeft = 6;
			this.labelItem24.PaddingRight = 6;
			this.labelItem24.Text = "Tabla de alimentos por defecto:";
			// 
			// cboTablaPorDefecto
			// 
			this.cboTablaPorDefecto.Caption = "Tabla";
			this.cboTablaPorDefecto.ComboWidth = 105;
			this.cboTablaPorDefecto.DropDownHeight = 106;
			this.cboTablaPorDefecto.Name = "cboTablaPorDefecto";
			this.cboTablaPorDefecto.Text = "cboTablaPorDefecto";
			// 
			// itemContainer15
			// 
			// 
			// 
			// 
			this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer15.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer15.Name = "itemContainer15";
			this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem19,
            this.cboFuente});
			// 
			// 
			// 
			this.itemContainer15.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelItem19
			// 
			this.labelItem19.Name = "labelItem19";
			this.labelItem19.PaddingRight = 6;
			this.labelItem19.Symbol = "59536";
			this.labelItem19.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.labelItem19.Text = "Tabla de alimentos usada:";
			// 
			// cboFuente
			// 
			this.cboFuente.Caption = "Columna tabla de alimentos";
			this.cboFuente.ComboWidth = 105;
			this.cboFuente.DropDownHeight = 106;
			this.cboFuente.Name = "cboFuente";
			this.cboFuente.Text = "comboBoxItem3";
			// 
			// tbPlantillas
			// 
			this.tbPlantillas.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.tbPlantillas.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.tbPlantillas.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.tbPlantillas.BackgroundStyle.BorderTopWidth = 2;
			this.tbPlantillas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbPlantillas.ContainerControlProcessDialogKey = true;
			this.tbPlantillas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbPlantillas.DragDropSupport = true;
			this.tbPlantillas.ExpandButtonVisible = false;
			this.tbPlantillas.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.tbPlantillas.ForeColor = System.Drawing.Color.Black;
			this.tbPlantillas.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCargarPlantilla,
            this.btnGuardarPlantilla,
            this.tboxPlantilla});
			this.tbPlantillas.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.tbPlantillas.Location = new System.Drawing.Point(3, 381);
			this.tbPlantillas.Name = "tbPlantillas";
			this.tbPlantillas.Size = new System.Drawing.Size(388, 33);
			this.tbPlantillas.TabIndex = 115;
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
			this.btnCargarPlantilla.Click += new System.EventHandler(this.btnCargarPlantilla_Click);
			// 
			// btnGuardarPlantilla
			// 
			this.btnGuardarPlantilla.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnGuardarPlantilla.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnGuardarPlantilla.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.btnGuardarPlantilla.Name = "btnGuardarPlantilla";
			this.btnGuardarPlantilla.Symbol = "57697";
			this.btnGuardarPlantilla.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.btnGuardarPlantilla.Text = "Guardar opciones";
			this.btnGuardarPlantilla.Tooltip = "Guardar opciones";
			this.btnGuardarPlantilla.Click += new System.EventHandler(this.btnGuardarPlantilla_Click);
			// 
			// tboxPlantilla
			// 
			this.tboxPlantilla.Caption = "Plantilla";
			this.tboxPlantilla.Name = "tboxPlantilla";
			this.tboxPlantilla.TextBoxWidth = 120;
			this.tboxPlantilla.Visible = false;
			this.tboxPlantilla.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// VistaPrevia
			// 
			this.VistaPrevia.BackColor = System.Drawing.Color.White;
			this.VistaPrevia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VistaPrevia.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.VistaPrevia.ForeColor = System.Drawing.Color.Black;
			this.VistaPrevia.Location = new System.Drawing.Point(0, 0);
			this.VistaPrevia.Name = "VistaPrevia";
			this.VistaPrevia.Size = new System.Drawing.Size(768, 417);
			this.VistaPrevia.TabIndex = 17;
			this.VistaPrevia.VerPanelArchivo = true;
			// 
			// kp1
			// 
			this.kp1.AttachedControl = this.tabControlPanel1;
			this.kp1.Name = "kp1";
			this.kp1.Text = "Paso 1 - Importar";
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.arbolProcesados);
			this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(1184, 419);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 5;
			this.tabControlPanel2.TabItem = this.kp2;
			// 
			// arbolProcesados
			// 
			this.arbolProcesados.BackColor = System.Drawing.Color.White;
			this.arbolProcesados.Columns.Add(this.colMenu);
			this.arbolProcesados.Dock = System.Windows.Forms.DockStyle.Fill;
			this.arbolProcesados.ForeColor = System.Drawing.Color.Black;
			this.arbolProcesados.Location = new System.Drawing.Point(1, 1);
			this.arbolProcesados.Name = "arbolProcesados";
			this.arbolProcesados.RowBindings.Add(this.objectRowBinding1);
			this.arbolProcesados.ShowRootRow = false;
			this.arbolProcesados.Size = new System.Drawing.Size(1182, 417);
			this.arbolProcesados.TabIndex = 5;
			objectCellBinding1.Column = this.colMenu;
			objectCellBinding1.Field = "Nombre";
			this.objectRowBinding1.CellBindings.Add(objectCellBinding1);
			this.objectRowBinding1.Name = "objectRowBinding1";
			this.objectRowBinding1.TypeName = "CIAPlanAlimentacion";
			// 
			// kp2
			// 
			this.kp2.AttachedControl = this.tabControlPanel2;
			this.kp2.Name = "kp2";
			this.kp2.Text = "Paso 2 - Menús procesados";
			// 
			// tabControlPanel3
			// 
			this.tabControlPanel3.Controls.Add(this.ucEditarConflictos1);
			this.tabControlPanel3.Controls.Add(this.metroToolbar4);
			this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel3.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel3.Name = "tabControlPanel3";
			this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel3.Size = new System.Drawing.Size(1184, 419);
			this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
			this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel3.Style.GradientAngle = 90;
			this.tabControlPanel3.TabIndex = 9;
			this.tabControlPanel3.TabItem = this.kp3;
			// 
			// ucEditarConflictos1
			// 
			this.ucEditarConflictos1.AlimentosReemplazados = false;
			this.ucEditarConflictos1.BackColor = System.Drawing.Color.White;
			this.ucEditarConflictos1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucEditarConflictos1.ForeColor = System.Drawing.Color.Black;
			this.ucEditarConflictos1.Location = new System.Drawing.Point(1, 1);
			this.ucEditarConflictos1.Name = "ucEditarConflictos1";
			this.ucEditarConflictos1.Size = new System.Drawing.Size(1182, 383);
			this.ucEditarConflictos1.TabIndex = 3;
			// 
			// metroToolbar4
			// 
			this.metroToolbar4.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.metroToolbar4.ContainerControlProcessDialogKey = true;
			this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.metroToolbar4.DragDropSupport = true;
			this.metroToolbar4.ExpandButtonVisible = false;
			this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 10.25F);
			this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
			this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnIgnorarTodos,
            this.btnAgregarTodos});
			this.metroToolbar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.metroToolbar4.Location = new System.Drawing.Point(1, 384);
			this.metroToolbar4.Name = "metroToolbar4";
			this.metroToolbar4.Size = new System.Drawing.Size(1182, 34);
			this.metroToolbar4.TabIndex = 89;
			this.metroToolbar4.Text = "metroToolbar4";
			// 
			// btnIgnorarTodos
			// 
			this.btnIgnorarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnIgnorarTodos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
			this.btnIgnorarTodos.Name = "btnIgnorarTodos";
			this.btnIgnorarTodos.Symbol = "\uF014";
			this.btnIgnorarTodos.Text = "Ignorar todos";
			this.btnIgnorarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
			// 
			// btnAgregarTodos
			// 
			this.btnAgregarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnAgregarTodos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
			this.btnAgregarTodos.Name = "btnAgregarTodos";
			this.btnAgregarTodos.Symbol = "57390";
			this.btnAgregarTodos.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
			this.btnAgregarTodos.Text = "Agregar todos";
			this.btnAgregarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
			// 
			// kp3
			// 
			this.kp3.AttachedControl = this.tabControlPanel3;
			this.kp3.Name = "kp3";
			this.kp3.Text = "Paso 3 - Alimentos no encontrados";
			// 
			// tabControlPanel4
			// 
			this.tabControlPanel4.Controls.Add(this.labelX1);
			this.tabControlPanel4.Controls.Add(this.txtResultado);
			this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
			this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel4.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel4.Name = "tabControlPanel4";
			this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel4.Size = new System.Drawing.Size(1184, 419);
			this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.White;
			this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel4.Style.GradientAngle = 90;
			this.tabControlPanel4.TabIndex = 13;
			this.tabControlPanel4.TabItem = this.kp4;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelX1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.labelX1.ForeColor = System.Drawing.Color.Black;
			this.labelX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.labelX1.ImageTextSpacing = 8;
			this.labelX1.Location = new System.Drawing.Point(935, 1);
			this.labelX1.Name = "labelX1";
			this.labelX1.PaddingLeft = 16;
			this.labelX1.PaddingRight = 16;
			this.labelX1.Size = new System.Drawing.Size(248, 417);
			this.labelX1.Symbol = "\uF05A";
			this.labelX1.TabIndex = 91;
			this.labelX1.Text = "Tenga en cuenta que una diferencia de un espacio de más o una tílde en el nombre " +
    "del alimento puede hacer que un mismo  alimento aparezca más de una vez.";
			this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.labelX1.WordWrap = true;
			// 
			// kp4
			// 
			this.kp4.AttachedControl = this.tabControlPanel4;
			this.kp4.Name = "kp4";
			this.kp4.Text = "Paso 4 - Resultado";
			// 
			// cbiPesoNeto
			// 
			this.cbiPesoNeto.Text = "Peso neto";
			// 
			// cbiPesoBruto
			// 
			this.cbiPesoBruto.Text = "Peso bruto";
			// 
			// panelEx2
			// 
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx2.Controls.Add(this.navImportarExcel);
			this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx2.Location = new System.Drawing.Point(0, 83);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(1184, 441);
			this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 34;
			this.panelEx2.Text = "panelEx2";
			// 
			// barTitulo
			// 
			this.barTitulo.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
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
            this.btnCerrar});
			this.barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.barTitulo.Location = new System.Drawing.Point(0, 0);
			this.barTitulo.Name = "barTitulo";
			this.barTitulo.Size = new System.Drawing.Size(1184, 38);
			this.barTitulo.TabIndex = 88;
			// 
			// labelItem1
			// 
			this.labelItem1.FontBold = true;
			this.labelItem1.ImageTextSpacing = 16;
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.Symbol = "\uF019";
			this.labelItem1.Text = "Importar preparaciones desde un archivo Excel";
			// 
			// btnMaximizar
			// 
			this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.btnMaximizar.Name = "btnMaximizar";
			this.btnMaximizar.Symbol = "\uF096";
			this.btnMaximizar.Text = "Maximizar";
			this.btnMaximizar.Tooltip = "Maximizar";
			// 
			// btnCerrar
			// 
			this.btnCerrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.btnCerrar.Name = "btnCerrar";
			this.btnCerrar.Symbol = "\uF00D";
			this.btnCerrar.Text = "Cerrar";
			this.btnCerrar.Tooltip = "Cerrar";
			// 
			// panelEx4
			// 
			this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx4.Controls.Add(this.lbMensajeManual);
			this.panelEx4.Controls.Add(this.btnAtras);
			this.panelEx4.Controls.Add(this.btnAceptar);
			this.panelEx4.Controls.Add(this.btnCancelar);
			this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx4.Location = new System.Drawing.Point(0, 524);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(1184, 40);
			this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelEx4.Style.GradientAngle = 90;
			this.panelEx4.TabIndex = 92;
			// 
			// lbMensajeManual
			// 
			this.lbMensajeManual.AutoSize = true;
			this.lbMensajeManual.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.lbMensajeManual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbMensajeManual.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lbMensajeManual.ForeColor = System.Drawing.Color.Black;
			this.lbMensajeManual.ImageTextSpacing = 8;
			this.lbMensajeManual.Location = new System.Drawing.Point(12, 6);
			this.lbMensajeManual.Name = "lbMensajeManual";
			this.lbMensajeManual.Size = new System.Drawing.Size(678, 32);
			this.lbMensajeManual.Symbol = "\uF05A";
			this.lbMensajeManual.TabIndex = 15;
			this.lbMensajeManual.Text = "Para mayor información consultar  sección \"Importando menús de un archivo" +
    " Excel\" en el manual de referencia";
			// 
			// btnAtras
			// 
			this.btnAtras.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAtras.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAtras.Location = new System.Drawing.Point(880, 6);
			this.btnAtras.Name = "btnAtras";
			this.btnAtras.Size = new System.Drawing.Size(88, 29);
			this.btnAtras.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnAtras.TabIndex = 36;
			this.btnAtras.Text = "< Anterior";
			this.btnAtras.Click += new System.EventHandler(this.btnAtras_Click);
			// 
			// btnAceptar
			// 
			this.btnAceptar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAceptar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAceptar.Location = new System.Drawing.Point(974, 6);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(88, 29);
			this.btnAceptar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnAceptar.TabIndex = 35;
			this.btnAceptar.Text = "Siguiente >";
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancelar.Location = new System.Drawing.Point(1080, 6);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(88, 29);
			this.btnCancelar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnCancelar.TabIndex = 34;
			this.btnCancelar.Text = "Cerrar";
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// progressSteps2
			// 
			this.progressSteps2.AutoSize = true;
			this.progressSteps2.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.progressSteps2.BackgroundStyle.Class = "ProgressSteps";
			this.progressSteps2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.progressSteps2.ContainerControlProcessDialogKey = true;
			this.progressSteps2.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressSteps2.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.progressSteps2.ForeColor = System.Drawing.Color.Black;
			this.progressSteps2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stepItem1,
            this.stepItem2,
            this.stepItem3,
            this.stepItem4});
			this.progressSteps2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.progressSteps2.Location = new System.Drawing.Point(0, 38);
			this.progressSteps2.Name = "progressSteps2";
			this.progressSteps2.Size = new System.Drawing.Size(1184, 45);
			this.progressSteps2.TabIndex = 96;
			// 
			// stepItem1
			// 
			this.stepItem1.MinimumSize = new System.Drawing.Size(120, 0);
			this.stepItem1.Name = "stepItem1";
			this.stepItem1.SymbolSize = 0F;
			this.stepItem1.Text = "<font size=\"+2\"><b>Archivo</b></font><br/><font size=\"-1\">Ubicación y opciones</fon" +
    "t>";
			this.stepItem1.Value = 100;
			// 
			// stepItem2
			// 
			this.stepItem2.Name = "stepItem2";
			this.stepItem2.SymbolSize = 13F;
			this.stepItem2.Text = "<font size=\"+2\"><b>Importación previa</b></font><br/><font size=\"-1\">Vista previa " +
    " de preparaciones en el archivo</font>";
			// 
			// stepItem3
			// 
			this.stepItem3.Name = "stepItem3";
			this.stepItem3.SymbolSize = 13F;
			this.stepItem3.Text = "<font size=\"+2\"><b>Alimentos no encontrados</b></font><br/>\r\n<font size=\"-1\">Reemp" +
    "lazar o ignorar alimentos no encontrados</font>";
			// 
			// stepItem4
			// 
			this.stepItem4.MinimumSize = new System.Drawing.Size(240, 0);
			this.stepItem4.Name = "stepItem4";
			this.stepItem4.SymbolSize = 13F;
			this.stepItem4.Text = "<font size=\"+2\"><b>Importar</b></font><br/><font size=\"-1\">Se agregan las preparac" +
    "iones</font>";
			// 
			// txtArchivo
			// 
			this.txtArchivo.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.txtArchivo.Border.Class = "TextBoxBorder";
			this.txtArchivo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtArchivo.ButtonCustom.Symbol = "\uF07C";
			this.txtArchivo.ButtonCustom.Visible = true;
			this.txtArchivo.DisabledBackColor = System.Drawing.Color.White;
			this.txtArchivo.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtArchivo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.txtArchivo.ForeColor = System.Drawing.Color.Black;
			this.txtArchivo.Location = new System.Drawing.Point(0, 48);
			this.txtArchivo.Name = "txtArchivo";
			this.txtArchivo.PreventEnterBeep = true;
			this.txtArchivo.Size = new System.Drawing.Size(388, 25);
			this.txtArchivo.TabIndex = 122;
			this.txtArchivo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
			this.txtArchivo.WatermarkText = "Ubicación del archivo Excel";
			this.txtArchivo.ButtonCustomClick += new System.EventHandler(this.txtArhivo_ButtonCustomClick);
			// 
			// panelEx5
			// 
			this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.panelEx5.Location = new System.Drawing.Point(0, 24);
			this.panelEx5.Name = "panelEx5";
			this.panelEx5.Size = new System.Drawing.Size(388, 24);
			this.panelEx5.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
			this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx5.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
			this.panelEx5.Style.GradientAngle = 90;
			this.panelEx5.Style.LineAlignment = System.Drawing.StringAlignment.Near;
			this.panelEx5.StyleMouseDown.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
			this.panelEx5.StyleMouseDown.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
			this.panelEx5.StyleMouseDown.ForeColor.Color = System.Drawing.Color.White;
			this.panelEx5.StyleMouseOver.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.panelEx5.StyleMouseOver.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.panelEx5.StyleMouseOver.ForeColor.Color = System.Drawing.Color.Black;
			this.panelEx5.TabIndex = 124;
			this.panelEx5.Text = "  1. Seleccione el archivo Excel a importar";
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(388, 24);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 123;
			this.panelEx1.Text = "Opciones de importación";
			// 
			// DlgImportarPreparaciones
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1184, 564);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx2);
			this.Controls.Add(this.panelEx4);
			this.Controls.Add(this.progressSteps2);
			this.Controls.Add(this.barTitulo);
			this.DoubleBuffered = true;
			this.Name = "DlgImportarPreparaciones";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgImportarPreparaciones_FormClosed);
			this.Load += new System.EventHandler(this.DlgImportarPreparaciones_Load);
			this.Shown += new System.EventHandler(this.DlgImportarPreparaciones_Shown);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navImportarExcel)).EndInit();
			this.navImportarExcel.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.splitPanel.Panel1.ResumeLayout(false);
			this.splitPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitPanel)).EndInit();
			this.splitPanel.ResumeLayout(false);
			this.pnlIzquierdo.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.arbolProcesados)).EndInit();
			this.tabControlPanel3.ResumeLayout(false);
			this.tabControlPanel4.ResumeLayout(false);
			this.tabControlPanel4.PerformLayout();
			this.panelEx2.ResumeLayout(false);
			this.panelEx4.ResumeLayout(false);
			this.panelEx4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevComponents.DotNetBar.TabControl navImportarExcel;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
		private DevComponents.DotNetBar.TabItem kp4;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
		private DevComponents.DotNetBar.TabItem kp3;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
		private DevComponents.DotNetBar.TabItem kp2;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private DevComponents.DotNetBar.TabItem kp1;
		private DevComponents.DotNetBar.PanelEx pnlIzquierdo;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
		private DevComponents.DotNetBar.ButtonItem btnIgnorarTodos;
		private DevComponents.DotNetBar.ButtonItem btnAgregarTodos;
		private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private DevComponents.DotNetBar.LabelX lbMensajeManual;
		private DevComponents.DotNetBar.ButtonX btnAtras;
		private DevComponents.DotNetBar.ButtonX btnAceptar;
		private DevComponents.DotNetBar.ButtonX btnCancelar;
		private Infralution.Controls.VirtualTree.VirtualTree arbolProcesados;
		private Infralution.Controls.VirtualTree.Column colMenu;
		private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;
		private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.ProgressSteps progressSteps2;
		private DevComponents.DotNetBar.StepItem stepItem1;
		private DevComponents.DotNetBar.StepItem stepItem2;
		private DevComponents.DotNetBar.StepItem stepItem3;
		private DevComponents.DotNetBar.StepItem stepItem4;
		private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitPanel;
		private DevComponents.DotNetBar.Metro.MetroToolbar tbPlantillas;
		private DevComponents.DotNetBar.ButtonItem btnCargarPlantilla;
		private DevComponents.DotNetBar.ButtonItem btnGuardarPlantilla;
		private DevComponents.DotNetBar.TextBoxItem tboxPlantilla;
		private DevComponents.DotNetBar.ButtonItem btnMaximizar;
		private DevComponents.DotNetBar.ButtonItem btnCerrar;
		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.LabelItem labelItem14;
		private DevComponents.Editors.ComboItem cbiPesoNeto;
		private DevComponents.Editors.ComboItem cbiPesoBruto;
		private DevComponents.DotNetBar.ItemContainer itemContainer8;
		private DevComponents.DotNetBar.LabelItem labelItem5;
		private DevComponents.DotNetBar.ComboBoxItem cboPreparacion;
		private DevComponents.DotNetBar.ItemContainer itemContainer9;
		private DevComponents.DotNetBar.LabelItem labelItem6;
		private DevComponents.DotNetBar.ComboBoxItem cboAlimento;
		private DevComponents.DotNetBar.ItemContainer itemContainer10;
		private DevComponents.DotNetBar.LabelItem labelItem9;
		private DevComponents.DotNetBar.ComboBoxItem cboxTipoPeso;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.DotNetBar.ComboBoxItem cboCantidad;
		private DevComponents.DotNetBar.ItemContainer itemContainer11;
		private DevComponents.DotNetBar.LabelItem labelItem10;
		private DevComponents.DotNetBar.ComboBoxItem cboCodigo;
		private DevComponents.DotNetBar.ItemContainer itemContainer15;
		private DevComponents.DotNetBar.LabelItem labelItem19;
		private DevComponents.DotNetBar.ComboBoxItem cboFuente;
		private DevComponents.DotNetBar.ItemContainer itemContainer16;
		private DevComponents.DotNetBar.LabelItem labelItem20;
		private DevComponents.DotNetBar.SwitchButtonItem sbUsarPersonalizados;
		private DevComponents.DotNetBar.ItemContainer itemContainer18;
		private DevComponents.DotNetBar.LabelItem labelItem24;
		private DevComponents.DotNetBar.ComboBoxItem cboTablaPorDefecto;
		private DevComponents.DotNetBar.Controls.TextBoxX txtArchivo;
		private DevComponents.DotNetBar.PanelEx panelEx5;
		private DevComponents.DotNetBar.PanelEx panelEx1;
	}
}
