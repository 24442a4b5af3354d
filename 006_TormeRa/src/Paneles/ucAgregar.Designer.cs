namespace TormeRa.Paneles
{
    partial class ucAgregar
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowCantidad = new System.Windows.Forms.FlowLayoutPanel();
            this.metroToolbar3 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.diPeso = new DevComponents.Editors.DoubleInput();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.cboxTipoPeso = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemNeto = new DevComponents.Editors.ComboItem();
            this.itemBruto = new DevComponents.Editors.ComboItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.command1 = new DevComponents.DotNetBar.Command(this.components);
            this.navResultados = new DevComponents.DotNetBar.SuperTabControl();
            this.panelDisponibles = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.navBusqueda = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.ControlAlimentos = new ucBuscarAlimentos();
            this.pagBuscarAlimentos = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.ControlBuscarElementos = new ucBuscarElementos();
            this.pagBuscarPreparaciones = new DevComponents.DotNetBar.TabItem(this.components);
            this.pagDisponibles = new DevComponents.DotNetBar.SuperTabItem();
            this.panelUtilizados = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.ControlEstadisticas = new TormeRa.Controles.ucEstadisticasCiclo();
            this.pagUtilizados = new DevComponents.DotNetBar.SuperTabItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonItem();
            this.lblRegistrar = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.txtBuscarAlimentos = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.lbRuta = new DevComponents.DotNetBar.LabelItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.metroToolbar5 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.saveButton = new DevComponents.DotNetBar.ButtonItem();
            this.btnGuardarAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.cancelButton = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.panelSeparador = new DevComponents.DotNetBar.PanelEx();
            this.btnCrearPreparacion = new DevComponents.DotNetBar.ButtonItem();
            this.btnCrearAlimento = new DevComponents.DotNetBar.ButtonItem();
            this.metroToolbar3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diPeso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navResultados)).BeginInit();
            this.navResultados.SuspendLayout();
            this.panelDisponibles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBusqueda)).BeginInit();
            this.navBusqueda.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelUtilizados.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.metroToolbar5.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowCantidad
            // 
            this.flowCantidad.AutoSize = true;
            this.flowCantidad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowCantidad.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowCantidad.Location = new System.Drawing.Point(1, 342);
            this.flowCantidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowCantidad.Name = "flowCantidad";
            this.flowCantidad.Size = new System.Drawing.Size(1028, 0);
            this.flowCantidad.TabIndex = 8;
            // 
            // metroToolbar3
            // 
            this.metroToolbar3.BackColor = System.Drawing.Color.White;
            this.metroToolbar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar3.ContainerControlProcessDialogKey = true;
            this.metroToolbar3.Controls.Add(this.diPeso);
            this.metroToolbar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar3.DragDropSupport = true;
            this.metroToolbar3.ExpandButtonVisible = false;
            this.metroToolbar3.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar3.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.cboxTipoPeso,
            this.controlContainerItem2,
            this.labelItem4});
            this.metroToolbar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar3.Location = new System.Drawing.Point(1, 342);
            this.metroToolbar3.Name = "metroToolbar3";
            this.metroToolbar3.Size = new System.Drawing.Size(1028, 29);
            this.metroToolbar3.TabIndex = 28;
            this.metroToolbar3.Text = "metroToolbar3";
            this.metroToolbar3.Visible = false;
            // 
            // diPeso
            // 
            this.diPeso.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPeso.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPeso.ButtonCalculator.Visible = true;
            this.diPeso.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPeso.DisplayFormat = "N";
            this.diPeso.Increment = 1D;
            this.diPeso.Location = new System.Drawing.Point(262, 1);
            this.diPeso.MinValue = 0D;
            this.diPeso.Name = "diPeso";
            this.diPeso.ShowUpDown = true;
            this.diPeso.Size = new System.Drawing.Size(127, 26);
            this.diPeso.TabIndex = 10001;
            this.diPeso.Value = 100D;
            this.diPeso.ValueChanged += new System.EventHandler(this.RecalcularPesos);
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Symbol = "\uF0AD";
            this.labelItem2.Text = "CONSULTAR:";
            // 
            // cboxTipoPeso
            // 
            this.cboxTipoPeso.ComboWidth = 140;
            this.cboxTipoPeso.DropDownHeight = 106;
            this.cboxTipoPeso.ItemHeight = 21;
            this.cboxTipoPeso.Items.AddRange(new object[] {
            this.itemNeto,
            this.itemBruto});
            this.cboxTipoPeso.Name = "cboxTipoPeso";
            this.cboxTipoPeso.Text = "comboBoxItem1";
            this.cboxTipoPeso.SelectedIndexChanged += new System.EventHandler(this.RecalcularPesos);
            // 
            // itemNeto
            // 
            this.itemNeto.Text = "PESO NETO";
            this.itemNeto.Value = "NETO";
            // 
            // itemBruto
            // 
            this.itemBruto.Text = "PESO BRUTO";
            this.itemBruto.Value = "BRUTO";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.diPeso;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = " gramos";
            // 
            // command1
            // 
            this.command1.Name = "command1";
            // 
            // navResultados
            // 
            this.navResultados.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.navResultados.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.navResultados.ControlBox.MenuBox.Name = "";
            this.navResultados.ControlBox.Name = "";
            this.navResultados.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navResultados.ControlBox.MenuBox,
            this.navResultados.ControlBox.CloseBox});
            this.navResultados.ControlBox.Visible = false;
            this.navResultados.Controls.Add(this.panelDisponibles);
            this.navResultados.Controls.Add(this.panelUtilizados);
            this.navResultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navResultados.ForeColor = System.Drawing.Color.Black;
            this.navResultados.Location = new System.Drawing.Point(6, 38);
            this.navResultados.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.navResultados.Name = "navResultados";
            this.navResultados.ReorderTabsEnabled = true;
            this.navResultados.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navResultados.SelectedTabIndex = 0;
            this.navResultados.Size = new System.Drawing.Size(1030, 442);
            this.navResultados.TabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navResultados.TabHorizontalSpacing = 8;
            this.navResultados.TabIndex = 26;
            this.navResultados.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pagDisponibles,
            this.pagUtilizados,
            this.labelItem3});
            this.navResultados.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            this.navResultados.Text = "superTabControl1";
            this.navResultados.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.navResultados.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.navResultados_SelectedTabChanged);
            // 
            // panelDisponibles
            // 
            this.panelDisponibles.Controls.Add(this.navBusqueda);
            this.panelDisponibles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisponibles.Location = new System.Drawing.Point(0, 42);
            this.panelDisponibles.Name = "panelDisponibles";
            this.panelDisponibles.Size = new System.Drawing.Size(1030, 400);
            this.panelDisponibles.TabIndex = 1;
            this.panelDisponibles.TabItem = this.pagDisponibles;
            // 
            // navBusqueda
            // 
            this.navBusqueda.BackColor = System.Drawing.Color.White;
            this.navBusqueda.CanReorderTabs = true;
            this.navBusqueda.Controls.Add(this.tabControlPanel1);
            this.navBusqueda.Controls.Add(this.tabControlPanel2);
            this.navBusqueda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBusqueda.ForeColor = System.Drawing.Color.Black;
            this.navBusqueda.Location = new System.Drawing.Point(0, 0);
            this.navBusqueda.Name = "navBusqueda";
            this.navBusqueda.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navBusqueda.SelectedTabIndex = 1;
            this.navBusqueda.Size = new System.Drawing.Size(1030, 400);
            this.navBusqueda.TabIndex = 17;
            this.navBusqueda.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.navBusqueda.Tabs.Add(this.pagBuscarAlimentos);
            this.navBusqueda.Tabs.Add(this.pagBuscarPreparaciones);
            this.navBusqueda.TabsVisible = false;
            this.navBusqueda.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.flowCantidad);
            this.tabControlPanel1.Controls.Add(this.ControlAlimentos);
            this.tabControlPanel1.Controls.Add(this.metroToolbar3);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1030, 372);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.pagBuscarAlimentos;
            // 
            // ControlAlimentos
            // 
            this.ControlAlimentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlAlimentos.EsAgregar = false;
            this.ControlAlimentos.Location = new System.Drawing.Point(1, 1);
            this.ControlAlimentos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ControlAlimentos.Name = "ControlAlimentos";
            this.ControlAlimentos.Size = new System.Drawing.Size(1028, 341);
            this.ControlAlimentos.TabIndex = 0;
            // 
            // pagBuscarAlimentos
            // 
            this.pagBuscarAlimentos.AttachedControl = this.tabControlPanel1;
            this.pagBuscarAlimentos.Name = "pagBuscarAlimentos";
            this.pagBuscarAlimentos.Text = "pagBuscarAlimentos2";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.ControlBuscarElementos);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1030, 372);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.pagBuscarPreparaciones;
            // 
            // ControlBuscarElementos
            // 
            this.ControlBuscarElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlBuscarElementos.IncluirRuta = false;
            this.ControlBuscarElementos.Location = new System.Drawing.Point(1, 1);
            this.ControlBuscarElementos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ControlBuscarElementos.Name = "ControlBuscarElementos";
            this.ControlBuscarElementos.Size = new System.Drawing.Size(1028, 370);
            this.ControlBuscarElementos.TabIndex = 7;
            this.ControlBuscarElementos.OnDobleClick += new System.EventHandler(this.ControlBuscarElementos_OnDobleClick);
            // 
            // pagBuscarPreparaciones
            // 
            this.pagBuscarPreparaciones.AttachedControl = this.tabControlPanel2;
            this.pagBuscarPreparaciones.Name = "pagBuscarPreparaciones";
            this.pagBuscarPreparaciones.Text = "pagBuscarPreparaciones";
            // 
            // pagDisponibles
            // 
            this.pagDisponibles.AttachedControl = this.panelDisponibles;
            this.pagDisponibles.GlobalItem = false;
            this.pagDisponibles.Name = "pagDisponibles";
            this.pagDisponibles.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Silver;
            this.pagDisponibles.Symbol = "\uF005";
            this.pagDisponibles.Text = "Todo";
            // 
            // panelUtilizados
            // 
            this.panelUtilizados.Controls.Add(this.ControlEstadisticas);
            this.panelUtilizados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUtilizados.Location = new System.Drawing.Point(0, 35);
            this.panelUtilizados.Name = "panelUtilizados";
            this.panelUtilizados.Size = new System.Drawing.Size(1030, 388);
            this.panelUtilizados.TabIndex = 0;
            this.panelUtilizados.TabItem = this.pagUtilizados;
            // 
            // ControlEstadisticas
            // 
            this.ControlEstadisticas.BackColor = System.Drawing.Color.White;
            this.ControlEstadisticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlEstadisticas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlEstadisticas.ForeColor = System.Drawing.Color.Black;
            this.ControlEstadisticas.Location = new System.Drawing.Point(0, 0);
            this.ControlEstadisticas.Name = "ControlEstadisticas";
            this.ControlEstadisticas.Size = new System.Drawing.Size(1030, 388);
            this.ControlEstadisticas.TabIndex = 2;
            // 
            // pagUtilizados
            // 
            this.pagUtilizados.AttachedControl = this.panelUtilizados;
            this.pagUtilizados.GlobalItem = false;
            this.pagUtilizados.Name = "pagUtilizados";
            this.pagUtilizados.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Magenta;
            this.pagUtilizados.Symbol = "\uF161";
            this.pagUtilizados.Text = "Más utilizado";
            // 
            // labelItem3
            // 
            this.labelItem3.DividerStyle = true;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = " ";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Window;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(7, 66);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1042, 10);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // metroToolbar4
            // 
            this.metroToolbar4.BackColor = System.Drawing.Color.White;
            this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar4.ContainerControlProcessDialogKey = true;
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar4.DragDropSupport = true;
            this.metroToolbar4.ExpandButtonVisible = false;
            this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMaximizar,
            this.btnCerrar,
            this.lblRegistrar});
            this.metroToolbar4.ItemSpacing = 12;
            this.metroToolbar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar4.Location = new System.Drawing.Point(7, 8);
            this.metroToolbar4.Name = "metroToolbar4";
            this.metroToolbar4.Size = new System.Drawing.Size(1042, 38);
            this.metroToolbar4.TabIndex = 45;
            this.metroToolbar4.Text = "metroToolbar4";
            // 
            // btnMaximizar
            // 
            this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Symbol = "\uF096";
            this.btnMaximizar.Text = "Maximizar";
            this.btnMaximizar.Tooltip = "Maximizar";
            this.btnMaximizar.Click += new System.EventHandler(this.btnMaximizar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Symbol = "\uF00D";
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Tooltip = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblRegistrar
            // 
            this.lblRegistrar.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegistrar.FontBold = true;
            this.lblRegistrar.ImageTextSpacing = 16;
            this.lblRegistrar.Name = "lblRegistrar";
            this.lblRegistrar.Symbol = "\uF067";
            this.lblRegistrar.Text = "Agregar alimento";
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Symbol = "\uF00D";
            this.buttonItem3.Text = "Cancelar";
            this.buttonItem3.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtBuscarAlimentos
            // 
            // 
            // 
            // 
            this.txtBuscarAlimentos.BackgroundStyle.Class = "TextBoxBorder";
            this.txtBuscarAlimentos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBuscarAlimentos.ButtonClear.Visible = true;
            this.txtBuscarAlimentos.ButtonCustom.DisplayPosition = 1;
            this.txtBuscarAlimentos.ButtonCustom.Symbol = "\uF055";
            this.txtBuscarAlimentos.ButtonCustom.Text = "Crear preparación";
            this.txtBuscarAlimentos.ButtonDropDown.Symbol = "\uF141";
            this.txtBuscarAlimentos.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtBuscarAlimentos.Location = new System.Drawing.Point(102, 2);
            this.txtBuscarAlimentos.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtBuscarAlimentos.Name = "txtBuscarAlimentos";
            this.txtBuscarAlimentos.Size = new System.Drawing.Size(450, 24);
            this.txtBuscarAlimentos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txtBuscarAlimentos.TabIndex = 50;
            this.txtBuscarAlimentos.Text = "";
            this.txtBuscarAlimentos.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtBuscarAlimentos.WatermarkText = "Buscar por una parte del nombre";
            this.txtBuscarAlimentos.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.btnLimpliar_Click);
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbRuta});
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(7, 46);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(1042, 20);
            this.metroToolbar1.TabIndex = 75;
            this.metroToolbar1.Text = "metroToolbar1";
            // 
            // lbRuta
            // 
            this.lbRuta.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbRuta.Name = "lbRuta";
            this.lbRuta.Symbol = "\uF041";
            this.lbRuta.SymbolSize = 15F;
            this.lbRuta.Text = "Contenedor seleccionado:";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.navResultados);
            this.panelEx2.Controls.Add(this.panelSeparador);
            this.panelEx2.Controls.Add(this.metroToolbar5);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(7, 76);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(6);
            this.panelEx2.Size = new System.Drawing.Size(1042, 486);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 80;
            this.panelEx2.Text = "panelEx2";
            // 
            // metroToolbar5
            // 
            this.metroToolbar5.BackColor = System.Drawing.Color.White;
            this.metroToolbar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar5.ContainerControlProcessDialogKey = true;
            this.metroToolbar5.Controls.Add(this.txtBuscarAlimentos);
            this.metroToolbar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar5.DragDropSupport = true;
            this.metroToolbar5.ExpandButtonVisible = false;
            this.metroToolbar5.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar5.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.controlContainerItem1,
            this.labelItem1,
            this.btnCrearPreparacion,
            this.btnCrearAlimento});
            this.metroToolbar5.ItemSpacing = 6;
            this.metroToolbar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar5.Location = new System.Drawing.Point(6, 6);
            this.metroToolbar5.Name = "metroToolbar5";
            this.metroToolbar5.Padding = new System.Windows.Forms.Padding(6);
            this.metroToolbar5.Size = new System.Drawing.Size(1030, 29);
            this.metroToolbar5.TabIndex = 51;
            this.metroToolbar5.Text = "metroToolbar5";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.txtBuscarAlimentos;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // labelItem1
            // 
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = " ";
            // 
            // metroToolbar2
            // 
            this.metroToolbar2.BackColor = System.Drawing.Color.White;
            this.metroToolbar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar2.ContainerControlProcessDialogKey = true;
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar2.DragDropSupport = true;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar2.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.saveButton,
            this.btnGuardarAgregar,
            this.cancelButton,
            this.buttonItem1});
            this.metroToolbar2.ItemSpacing = 8;
            this.metroToolbar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar2.Location = new System.Drawing.Point(7, 562);
            this.metroToolbar2.Name = "metroToolbar2";
            this.metroToolbar2.Size = new System.Drawing.Size(1042, 30);
            this.metroToolbar2.TabIndex = 90;
            this.metroToolbar2.Text = "metroToolbar2";
            // 
            // saveButton
            // 
            this.saveButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.saveButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.saveButton.ImagePaddingHorizontal = 12;
            this.saveButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.saveButton.Name = "saveButton";
            this.saveButton.Symbol = "\uF00C";
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new System.EventHandler(this.btnAgregar2_Click);
            // 
            // btnGuardarAgregar
            // 
            this.btnGuardarAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGuardarAgregar.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnGuardarAgregar.ImagePaddingHorizontal = 12;
            this.btnGuardarAgregar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGuardarAgregar.Name = "btnGuardarAgregar";
            this.btnGuardarAgregar.Symbol = "\uF067";
            this.btnGuardarAgregar.Text = "Guardar y agregar más";
            this.btnGuardarAgregar.Click += new System.EventHandler(this.btnGuardarAgregar_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.cancelButton.ImagePaddingHorizontal = 12;
            this.cancelButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Symbol = "\uF00D";
            this.cancelButton.Text = "Cerrar";
            this.cancelButton.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = " ";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Window;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(7, 552);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1042, 10);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 100;
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Symbol = "\uF002";
            this.labelItem5.Text = "Buscar por";
            // 
            // panelSeparador
            // 
            this.panelSeparador.CanvasColor = System.Drawing.SystemColors.Window;
            this.panelSeparador.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelSeparador.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelSeparador.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparador.Location = new System.Drawing.Point(6, 35);
            this.panelSeparador.Name = "panelSeparador";
            this.panelSeparador.Size = new System.Drawing.Size(1030, 3);
            this.panelSeparador.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSeparador.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelSeparador.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelSeparador.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSeparador.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelSeparador.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSeparador.Style.GradientAngle = 90;
            this.panelSeparador.TabIndex = 55;
            this.panelSeparador.Click += new System.EventHandler(this.panelEx3_Click);
            // 
            // btnCrearPreparacion
            // 
            this.btnCrearPreparacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCrearPreparacion.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnCrearPreparacion.ImagePaddingHorizontal = 16;
            this.btnCrearPreparacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCrearPreparacion.Name = "btnCrearPreparacion";
            this.btnCrearPreparacion.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnCrearPreparacion.Symbol = "57672";
            this.btnCrearPreparacion.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnCrearPreparacion.Text = "&Crear preparación";
            // 
            // btnCrearAlimento
            // 
            this.btnCrearAlimento.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCrearAlimento.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnCrearAlimento.ImagePaddingHorizontal = 16;
            this.btnCrearAlimento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCrearAlimento.Name = "btnCrearAlimento";
            this.btnCrearAlimento.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnCrearAlimento.Symbol = "57672";
            this.btnCrearAlimento.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnCrearAlimento.Text = "Crear alimento personalizado";
            // 
            // ucAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.metroToolbar2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.metroToolbar1);
            this.Controls.Add(this.metroToolbar4);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucAgregar";
            this.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Size = new System.Drawing.Size(1056, 600);
            this.Load += new System.EventHandler(this.ucAgregar_Load);
            this.metroToolbar3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diPeso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navResultados)).EndInit();
            this.navResultados.ResumeLayout(false);
            this.panelDisponibles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBusqueda)).EndInit();
            this.navBusqueda.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.panelUtilizados.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.metroToolbar5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ucBuscarElementos ControlBuscarElementos;
        private System.Windows.Forms.FlowLayoutPanel flowCantidad;
        public ucBuscarAlimentos ControlAlimentos;
        private DevComponents.DotNetBar.Command command1;
        internal TormeRa.Controles.ucEstadisticasCiclo ControlEstadisticas;
        private DevComponents.DotNetBar.SuperTabControl navResultados;
        private DevComponents.DotNetBar.SuperTabControlPanel panelDisponibles;
        private DevComponents.DotNetBar.SuperTabItem pagDisponibles;
        private DevComponents.DotNetBar.SuperTabControlPanel panelUtilizados;
        private DevComponents.DotNetBar.SuperTabItem pagUtilizados;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar3;
        private DevComponents.Editors.DoubleInput diPeso;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ComboBoxItem cboxTipoPeso;
        private DevComponents.Editors.ComboItem itemNeto;
        private DevComponents.Editors.ComboItem itemBruto;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.TabControl navBusqueda;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem pagBuscarAlimentos;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem pagBuscarPreparaciones;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        private DevComponents.DotNetBar.ButtonItem btnCerrar;
        private DevComponents.DotNetBar.Controls.TextBoxDropDown txtBuscarAlimentos;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelItem lblRegistrar;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.LabelItem lbRuta;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private DevComponents.DotNetBar.ButtonItem saveButton;
        private DevComponents.DotNetBar.ButtonItem btnGuardarAgregar;
        private DevComponents.DotNetBar.ButtonItem cancelButton;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.PanelEx panelSeparador;
        private DevComponents.DotNetBar.ButtonItem btnCrearPreparacion;
        private DevComponents.DotNetBar.ButtonItem btnCrearAlimento;
    }
}
