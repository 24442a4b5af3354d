namespace TormeRa.Controles
{
    partial class ucSeleccionarElemento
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
            this.navPropiedades = new DevComponents.DotNetBar.SuperTabControl();
            this.panelRec = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.metroTbRecomendaciones = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnCalcularRecomendaciones = new DevComponents.DotNetBar.ButtonItem();
            this.btnCalcular = new DevComponents.DotNetBar.ButtonItem();
            this.tabRec = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelNutrientes = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.chartVCT = new DevComponents.DotNetBar.MicroChartItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.chartCalorias = new DevComponents.DotNetBar.MicroChartItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.chartProteina = new DevComponents.DotNetBar.MicroChartItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.chartGrasas = new DevComponents.DotNetBar.MicroChartItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.chartCho = new DevComponents.DotNetBar.MicroChartItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.labelElemento = new DevComponents.DotNetBar.LabelX();
            this.tabDetalles = new DevComponents.DotNetBar.SuperTabItem();
            this.tabProyectoPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.btnPropiedadesProyecto = new DevComponents.DotNetBar.ButtonItem();
            this.tabProyecto = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelNutrientes = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabNutrientes = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelTipo = new DevComponents.DotNetBar.LabelX();
            this.tabPlan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabResumen = new DevComponents.DotNetBar.SuperTabItem();
            this.navCategoria = new DevComponents.DotNetBar.SuperTabStrip();
            this.pagDetalles = new DevComponents.DotNetBar.SuperTabItem();
            this.pagAnalisis = new DevComponents.DotNetBar.SuperTabItem();
            this.pagRecomendaciones = new DevComponents.DotNetBar.SuperTabItem();
            this.pagAntro = new DevComponents.DotNetBar.SuperTabItem();
            this.pagProyecto = new DevComponents.DotNetBar.SuperTabItem();
            this.pagResumen = new DevComponents.DotNetBar.SuperTabItem();
            this.pagPlan = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.controlMenuActual = new TormeRa.Controles.ucMenuActual();
            this.Propiedades = new TormeRa.Controles.ucPropiedades();
            this.planCaracteristicasControl = new TormeRa.Antro.PlanCaracteristicasControl();
            this.resumenDN = new TormeRa.Antro.ResumenHistoraNutricionalControl();
            ((System.ComponentModel.ISupportInitialize)(this.navPropiedades)).BeginInit();
            this.navPropiedades.SuspendLayout();
            this.panelRec.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.tabProyectoPanel.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navCategoria)).BeginInit();
            this.superTabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navPropiedades
            // 
            this.navPropiedades.BackColor = System.Drawing.Color.White;
            this.navPropiedades.ControlBox.CloseBox.Name = "";
            this.navPropiedades.ControlBox.MenuBox.Name = "";
            this.navPropiedades.ControlBox.Name = "";
            this.navPropiedades.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navPropiedades.ControlBox.MenuBox,
            this.navPropiedades.ControlBox.CloseBox});
            this.navPropiedades.ControlBox.Visible = false;
            this.navPropiedades.Controls.Add(this.panelRec);
            this.navPropiedades.Controls.Add(this.superTabControlPanel7);
            this.navPropiedades.Controls.Add(this.tabProyectoPanel);
            this.navPropiedades.Controls.Add(this.tabPanelNutrientes);
            this.navPropiedades.Controls.Add(this.superTabControlPanel3);
            this.navPropiedades.Controls.Add(this.superTabControlPanel2);
            this.navPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navPropiedades.ForeColor = System.Drawing.Color.Black;
            this.navPropiedades.Location = new System.Drawing.Point(0, 71);
            this.navPropiedades.Name = "navPropiedades";
            this.navPropiedades.ReorderTabsEnabled = false;
            this.navPropiedades.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navPropiedades.SelectedTabIndex = 1;
            this.navPropiedades.Size = new System.Drawing.Size(433, 804);
            this.navPropiedades.TabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navPropiedades.TabIndex = 0;
            this.navPropiedades.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLineFit;
            this.navPropiedades.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabRec,
            this.tabDetalles,
            this.tabProyecto,
            this.tabResumen,
            this.tabPlan,
            this.tabNutrientes});
            this.navPropiedades.TabStop = false;
            // 
            // panelRec
            // 
            this.panelRec.Controls.Add(this.controlMenuActual);
            this.panelRec.Controls.Add(this.metroTbRecomendaciones);
            this.panelRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRec.Location = new System.Drawing.Point(0, 63);
            this.panelRec.Name = "panelRec";
            this.panelRec.Size = new System.Drawing.Size(433, 741);
            this.panelRec.TabIndex = 0;
            this.panelRec.TabItem = this.tabRec;
            // 
            // metroTbRecomendaciones
            // 
            this.metroTbRecomendaciones.BackColor = System.Drawing.Color.White;
            this.metroTbRecomendaciones.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTbRecomendaciones.ContainerControlProcessDialogKey = true;
            this.metroTbRecomendaciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroTbRecomendaciones.DragDropSupport = true;
            this.metroTbRecomendaciones.ExpandButtonVisible = false;
            this.metroTbRecomendaciones.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroTbRecomendaciones.ForeColor = System.Drawing.Color.Black;
            this.metroTbRecomendaciones.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCalcularRecomendaciones});
            this.metroTbRecomendaciones.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroTbRecomendaciones.Location = new System.Drawing.Point(0, 707);
            this.metroTbRecomendaciones.Name = "metroTbRecomendaciones";
            this.metroTbRecomendaciones.Size = new System.Drawing.Size(433, 34);
            this.metroTbRecomendaciones.TabIndex = 29;
            // 
            // btnCalcularRecomendaciones
            // 
            this.btnCalcularRecomendaciones.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCalcularRecomendaciones.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnCalcularRecomendaciones.Name = "btnCalcularRecomendaciones";
            this.btnCalcularRecomendaciones.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCalcular});
            this.btnCalcularRecomendaciones.Symbol = "\uF002";
            this.btnCalcularRecomendaciones.Text = "Consultar RIEN";
            this.btnCalcularRecomendaciones.Click += new System.EventHandler(this.btnCalcularRecomendaciones_Click);
            // 
            // btnCalcular
            // 
            this.btnCalcular.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCalcular.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Symbol = "\uF1EC";
            this.btnCalcular.Text = "Calcular (Vista preliminar)";
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // tabRec
            // 
            this.tabRec.AttachedControl = this.panelRec;
            this.tabRec.GlobalItem = false;
            this.tabRec.Name = "tabRec";
            this.tabRec.Symbol = "\uF004";
            this.tabRec.Text = "RECOMENDACIONES";
            this.tabRec.Tooltip = "RECOMENDACIONES";
            // 
            // superTabControlPanel7
            // 
            this.superTabControlPanel7.Controls.Add(this.Propiedades);
            this.superTabControlPanel7.Controls.Add(this.panelNutrientes);
            this.superTabControlPanel7.Controls.Add(this.bar1);
            this.superTabControlPanel7.Controls.Add(this.labelElemento);
            this.superTabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel7.Location = new System.Drawing.Point(0, 63);
            this.superTabControlPanel7.Name = "superTabControlPanel7";
            this.superTabControlPanel7.Size = new System.Drawing.Size(433, 741);
            this.superTabControlPanel7.TabIndex = 0;
            this.superTabControlPanel7.TabItem = this.tabDetalles;
            // 
            // panelNutrientes
            // 
            this.panelNutrientes.AutoScroll = true;
            this.panelNutrientes.BackgroundStyle.Class = "ItemPanel";
            this.panelNutrientes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelNutrientes.ContainerControlProcessDialogKey = true;
            this.panelNutrientes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNutrientes.DragDropSupport = true;
            this.panelNutrientes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer13,
            this.itemContainer5,
            this.itemContainer2,
            this.itemContainer9,
            this.itemContainer11});
            this.panelNutrientes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.panelNutrientes.Location = new System.Drawing.Point(0, 643);
            this.panelNutrientes.Name = "panelNutrientes";
            this.panelNutrientes.ReserveLeftSpace = false;
            this.panelNutrientes.Size = new System.Drawing.Size(433, 96);
            this.panelNutrientes.TabIndex = 4;
            this.panelNutrientes.Text = "panelAnalisis";
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer13.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer13.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chartVCT});
            this.itemContainer13.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer13.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer13.TitleStyle.BorderBottomWidth = 1;
            this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itemContainer13.TitleText = "Distribución calórica";
            // 
            // chartVCT
            // 
            this.chartVCT.ChartHeight = 48;
            this.chartVCT.ChartType = DevComponents.DotNetBar.eMicroChartType.PieChart;
            this.chartVCT.ChartWidth = 64;
            this.chartVCT.Name = "chartVCT";
            this.chartVCT.Stretch = true;
            this.chartVCT.TextPadding.Left = 12;
            this.chartVCT.TextPadding.Right = 12;
            this.chartVCT.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer5.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer5.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chartCalorias});
            this.itemContainer5.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer5.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer5.TitleStyle.BorderBottomWidth = 1;
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itemContainer5.TitleText = "Calorías (Kcal)";
            // 
            // chartCalorias
            // 
            this.chartCalorias.ChartHeight = 18;
            this.chartCalorias.ChartType = DevComponents.DotNetBar.eMicroChartType.HundredPercentBar;
            this.chartCalorias.ChartWidth = 18;
            this.chartCalorias.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.chartCalorias.Name = "chartCalorias";
            this.chartCalorias.Stretch = true;
            this.chartCalorias.Text = "0";
            this.chartCalorias.TextPadding.Left = 6;
            this.chartCalorias.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer2.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer2.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chartProteina});
            this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer2.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer2.TitleStyle.BorderBottomWidth = 1;
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itemContainer2.TitleText = "Proteínas (g)";
            // 
            // chartProteina
            // 
            this.chartProteina.ChartHeight = 18;
            this.chartProteina.ChartType = DevComponents.DotNetBar.eMicroChartType.HundredPercentBar;
            this.chartProteina.ChartWidth = 18;
            this.chartProteina.Name = "chartProteina";
            this.chartProteina.Stretch = true;
            this.chartProteina.Text = "0";
            this.chartProteina.TextPadding.Left = 6;
            this.chartProteina.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            this.chartProteina.Tooltip = "Proteínas";
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer9.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer9.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chartGrasas});
            this.itemContainer9.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer9.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer9.TitleStyle.BorderBottomWidth = 1;
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itemContainer9.TitleText = "Grasas (g)";
            // 
            // chartGrasas
            // 
            this.chartGrasas.ChartHeight = 18;
            this.chartGrasas.ChartType = DevComponents.DotNetBar.eMicroChartType.HundredPercentBar;
            this.chartGrasas.ChartWidth = 18;
            this.chartGrasas.Name = "chartGrasas";
            this.chartGrasas.Stretch = true;
            this.chartGrasas.Text = "0";
            this.chartGrasas.TextPadding.Left = 6;
            this.chartGrasas.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            this.chartGrasas.Tooltip = "Grasas";
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer11.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer11.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chartCho});
            this.itemContainer11.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer11.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
            this.itemContainer11.TitleStyle.BorderBottomWidth = 1;
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.itemContainer11.TitleText = "Carbohidratos (g)";
            // 
            // chartCho
            // 
            this.chartCho.ChartHeight = 18;
            this.chartCho.ChartType = DevComponents.DotNetBar.eMicroChartType.HundredPercentBar;
            this.chartCho.ChartWidth = 18;
            this.chartCho.Name = "chartCho";
            this.chartCho.Stretch = true;
            this.chartCho.Text = "0";
            this.chartCho.TextPadding.Left = 6;
            this.chartCho.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            this.chartCho.Tooltip = "Carbohidratos";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Location = new System.Drawing.Point(0, 739);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(433, 2);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 38;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // labelElemento
            // 
            this.labelElemento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelElemento.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelElemento.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelElemento.FontBold = true;
            this.labelElemento.Location = new System.Drawing.Point(0, 0);
            this.labelElemento.Name = "labelElemento";
            this.labelElemento.Size = new System.Drawing.Size(433, 23);
            this.labelElemento.TabIndex = 36;
            this.labelElemento.Text = "labelElemento";
            this.labelElemento.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tabDetalles
            // 
            this.tabDetalles.AttachedControl = this.superTabControlPanel7;
            this.tabDetalles.GlobalItem = false;
            this.tabDetalles.Name = "tabDetalles";
            this.tabDetalles.Text = "PROPIEDADES";
            // 
            // tabProyectoPanel
            // 
            this.tabProyectoPanel.Controls.Add(this.itemPanel1);
            this.tabProyectoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProyectoPanel.Location = new System.Drawing.Point(0, 63);
            this.tabProyectoPanel.Name = "tabProyectoPanel";
            this.tabProyectoPanel.Size = new System.Drawing.Size(433, 741);
            this.tabProyectoPanel.TabIndex = 0;
            this.tabProyectoPanel.TabItem = this.tabProyecto;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPropiedadesProyecto});
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.ResizeItemsToFit = false;
            this.itemPanel1.Size = new System.Drawing.Size(433, 741);
            this.itemPanel1.TabIndex = 4;
            this.itemPanel1.TabStop = false;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // btnPropiedadesProyecto
            // 
            this.btnPropiedadesProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPropiedadesProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnPropiedadesProyecto.Name = "btnPropiedadesProyecto";
            this.btnPropiedadesProyecto.Symbol = "\uF1DE";
            this.btnPropiedadesProyecto.Text = "Propiedades del Proyecto";
            // 
            // tabProyecto
            // 
            this.tabProyecto.AttachedControl = this.tabProyectoPanel;
            this.tabProyecto.GlobalItem = false;
            this.tabProyecto.Name = "tabProyecto";
            this.tabProyecto.Text = "PROYECTO";
            // 
            // tabPanelNutrientes
            // 
            this.tabPanelNutrientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelNutrientes.Location = new System.Drawing.Point(0, 63);
            this.tabPanelNutrientes.Name = "tabPanelNutrientes";
            this.tabPanelNutrientes.Size = new System.Drawing.Size(433, 742);
            this.tabPanelNutrientes.TabIndex = 0;
            this.tabPanelNutrientes.TabItem = this.tabNutrientes;
            // 
            // tabNutrientes
            // 
            this.tabNutrientes.AttachedControl = this.tabPanelNutrientes;
            this.tabNutrientes.GlobalItem = false;
            this.tabNutrientes.Name = "tabNutrientes";
            this.tabNutrientes.Text = "ANÁLISIS";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.planCaracteristicasControl);
            this.superTabControlPanel3.Controls.Add(this.labelTipo);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 63);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(433, 742);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.tabPlan;
            // 
            // labelTipo
            // 
            this.labelTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTipo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTipo.Location = new System.Drawing.Point(0, 0);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(433, 32);
            this.labelTipo.TabIndex = 34;
            this.labelTipo.Text = "Plan de atención";
            this.labelTipo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tabPlan
            // 
            this.tabPlan.AttachedControl = this.superTabControlPanel3;
            this.tabPlan.GlobalItem = false;
            this.tabPlan.Name = "tabPlan";
            this.tabPlan.Text = "PLAN";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.resumenDN);
            this.superTabControlPanel2.Controls.Add(this.labelX1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 63);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(433, 742);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tabResumen;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(433, 32);
            this.labelX1.TabIndex = 34;
            this.labelX1.Text = "Diagnóstico Nutricional";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tabResumen
            // 
            this.tabResumen.AttachedControl = this.superTabControlPanel2;
            this.tabResumen.GlobalItem = false;
            this.tabResumen.Name = "tabResumen";
            this.tabResumen.Text = "RESUMEN";
            // 
            // navCategoria
            // 
            this.navCategoria.AutoCloseTabs = false;
            this.navCategoria.AutoSelectAttachedControl = false;
            this.navCategoria.BackColor = System.Drawing.Color.White;
            this.navCategoria.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navCategoria.CloseButtonOnTabsAlwaysDisplayed = false;
            this.navCategoria.ContainerControlProcessDialogKey = true;
            this.navCategoria.ControlBox.CloseBox.Name = "";
            this.navCategoria.ControlBox.CloseBox.Visible = true;
            this.navCategoria.ControlBox.CloseBox.Click += new System.EventHandler(this.NavCategoria_ControlBox_CloseBox_Click);
            this.navCategoria.ControlBox.MenuBox.Name = "";
            this.navCategoria.ControlBox.MenuBox.Visible = false;
            this.navCategoria.ControlBox.Name = "";
            this.navCategoria.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navCategoria.ControlBox.MenuBox,
            this.navCategoria.ControlBox.CloseBox});
            this.navCategoria.Dock = System.Windows.Forms.DockStyle.Top;
            this.navCategoria.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navCategoria.ForeColor = System.Drawing.Color.Black;
            this.navCategoria.Location = new System.Drawing.Point(0, 0);
            this.navCategoria.Name = "navCategoria";
            this.navCategoria.ReorderTabsEnabled = false;
            this.navCategoria.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navCategoria.SelectedTabIndex = 0;
            this.navCategoria.Size = new System.Drawing.Size(433, 71);
            this.navCategoria.TabCloseButtonHot = null;
            this.navCategoria.TabFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.navCategoria.TabIndex = 38;
            this.navCategoria.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLineFit;
            this.navCategoria.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pagDetalles,
            this.pagAnalisis,
            this.pagRecomendaciones,
            this.pagAntro,
            this.pagProyecto,
            this.pagResumen,
            this.pagPlan});
            this.navCategoria.TabStop = false;
            this.navCategoria.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.navCategoria.Text = "Análisis";
            this.navCategoria.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.navCategoria.Visible = false;
            this.navCategoria.TabItemClose += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripTabItemCloseEventArgs>(this.NavCategoria_TabItemClose);
            this.navCategoria.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.stsCategoria_SelectedTabChanged);
            // 
            // pagDetalles
            // 
            this.pagDetalles.GlobalItem = false;
            this.pagDetalles.Name = "pagDetalles";
            this.pagDetalles.Symbol = "\uF044";
            this.pagDetalles.SymbolSize = 12F;
            this.pagDetalles.Tag = "Formato";
            this.pagDetalles.Text = "Inspector";
            // 
            // pagAnalisis
            // 
            this.pagAnalisis.GlobalItem = false;
            this.pagAnalisis.Name = "pagAnalisis";
            this.pagAnalisis.Symbol = "\uF200";
            this.pagAnalisis.SymbolSize = 12F;
            this.pagAnalisis.Tag = "Nutrientes";
            this.pagAnalisis.Text = "Análisis";
            // 
            // pagRecomendaciones
            // 
            this.pagRecomendaciones.GlobalItem = false;
            this.pagRecomendaciones.Name = "pagRecomendaciones";
            this.pagRecomendaciones.Symbol = "\uF004";
            this.pagRecomendaciones.SymbolSize = 12F;
            this.pagRecomendaciones.Text = "Recomendaciones / Aportes";
            this.pagRecomendaciones.Tooltip = "RECOMENDACIONES";
            // 
            // pagAntro
            // 
            this.pagAntro.GlobalItem = false;
            this.pagAntro.Name = "pagAntro";
            this.pagAntro.Symbol = "58396";
            this.pagAntro.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.pagAntro.SymbolSize = 12F;
            this.pagAntro.Tag = "Antropometría";
            this.pagAntro.Text = "Medidas";
            this.pagAntro.Visible = false;
            // 
            // pagProyecto
            // 
            this.pagProyecto.GlobalItem = false;
            this.pagProyecto.Name = "pagProyecto";
            this.pagProyecto.Symbol = "\uF044";
            this.pagProyecto.SymbolSize = 12F;
            this.pagProyecto.Text = "Inspector";
            // 
            // pagResumen
            // 
            this.pagResumen.GlobalItem = false;
            this.pagResumen.Name = "pagResumen";
            this.pagResumen.Symbol = "\uF0F0";
            this.pagResumen.SymbolSize = 12F;
            this.pagResumen.Text = "Diagóstico\r\nnutricional";
            this.pagResumen.Tooltip = "DIAGNÓSTICO NUTRICIONAL";
            // 
            // pagPlan
            // 
            this.pagPlan.GlobalItem = false;
            this.pagPlan.Name = "pagPlan";
            this.pagPlan.Symbol = "\uF0FA";
            this.pagPlan.SymbolSize = 12F;
            this.pagPlan.Text = "Plan de\r\natención";
            this.pagPlan.Tooltip = "Plan de atención";
            // 
            // superTabItem6
            // 
            this.superTabItem6.AttachedControl = this.superTabControlPanel1;
            this.superTabItem6.GlobalItem = false;
            this.superTabItem6.Name = "superTabItem6";
            this.superTabItem6.Text = "ANTRO 2";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.tabControl1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 47);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(851, 499);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem6;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.White;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.Size = new System.Drawing.Size(851, 499);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultilineNoNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(851, 474);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 233, 215);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "MEDIDAS";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(851, 474);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 233, 215);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "EVALUACIÓN";
            // 
            // controlMenuActual
            // 
            this.controlMenuActual.AutoSize = true;
            this.controlMenuActual.BackColor = System.Drawing.Color.White;
            this.controlMenuActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlMenuActual.ForeColor = System.Drawing.Color.Black;
            this.controlMenuActual.Location = new System.Drawing.Point(0, 0);
            this.controlMenuActual.Name = "controlMenuActual";
            this.controlMenuActual.Size = new System.Drawing.Size(433, 707);
            this.controlMenuActual.TabIndex = 28;
            // 
            // Propiedades
            // 
            this.Propiedades.BackColor = System.Drawing.Color.White;
            this.Propiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Propiedades.EsObjectoTemporal = false;
            this.Propiedades.ForeColor = System.Drawing.Color.Black;
            this.Propiedades.GrillaPropiedadesActiva = true;
            this.Propiedades.ItemArbol = null;
            this.Propiedades.ListadoItemArbol = null;
            this.Propiedades.Location = new System.Drawing.Point(0, 23);
            this.Propiedades.Name = "Propiedades";
            this.Propiedades.Size = new System.Drawing.Size(433, 620);
            this.Propiedades.TabIndex = 2;
            // 
            // planCaracteristicasControl
            // 
            this.planCaracteristicasControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planCaracteristicasControl.Location = new System.Drawing.Point(0, 32);
            this.planCaracteristicasControl.Name = "planCaracteristicasControl";
            this.planCaracteristicasControl.Size = new System.Drawing.Size(433, 710);
            this.planCaracteristicasControl.TabIndex = 0;
            // 
            // resumenDN
            // 
            this.resumenDN.AutoScroll = true;
            this.resumenDN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumenDN.Location = new System.Drawing.Point(0, 32);
            this.resumenDN.Name = "resumenDN";
            this.resumenDN.Size = new System.Drawing.Size(433, 710);
            this.resumenDN.TabIndex = 0;
            // 
            // ucSeleccionarElemento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.navPropiedades);
            this.Controls.Add(this.navCategoria);
            this.Name = "ucSeleccionarElemento";
            this.Size = new System.Drawing.Size(433, 875);
            this.Load += new System.EventHandler(this.ucSeleccionarElemento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navPropiedades)).EndInit();
            this.navPropiedades.ResumeLayout(false);
            this.panelRec.ResumeLayout(false);
            this.panelRec.PerformLayout();
            this.superTabControlPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.tabProyectoPanel.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navCategoria)).EndInit();
            this.superTabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.SuperTabControl navPropiedades;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem tabDetalles;
        public ucPropiedades Propiedades;
        private DevComponents.DotNetBar.SuperTabControlPanel panelRec;
        private DevComponents.DotNetBar.SuperTabItem tabRec;
        internal ucMenuActual controlMenuActual;
        private DevComponents.DotNetBar.LabelX labelElemento;
        private DevComponents.DotNetBar.SuperTabStrip navCategoria;
        private DevComponents.DotNetBar.SuperTabItem pagDetalles;
        private DevComponents.DotNetBar.SuperTabItem pagAnalisis;
        private DevComponents.DotNetBar.SuperTabItem pagAntro;
        private DevComponents.DotNetBar.SuperTabItem pagRecomendaciones;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroTbRecomendaciones;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel tabProyectoPanel;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabProyecto;
        private DevComponents.DotNetBar.SuperTabItem pagProyecto;
        private DevComponents.DotNetBar.SuperTabItem pagResumen;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabResumen;
        private TormeRa.Antro.ResumenHistoraNutricionalControl resumenDN;
        private DevComponents.DotNetBar.SuperTabItem pagPlan;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabPlan;
        private TormeRa.Antro.PlanCaracteristicasControl planCaracteristicasControl;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelTipo;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelNutrientes;
        private DevComponents.DotNetBar.SuperTabItem tabNutrientes;
        internal DevComponents.DotNetBar.ButtonItem btnCalcularRecomendaciones;
        internal DevComponents.DotNetBar.ButtonItem btnCalcular;
        private DevComponents.DotNetBar.ItemPanel panelNutrientes;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        internal DevComponents.DotNetBar.MicroChartItem chartCalorias;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        internal DevComponents.DotNetBar.MicroChartItem chartProteina;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        internal DevComponents.DotNetBar.MicroChartItem chartGrasas;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        internal DevComponents.DotNetBar.MicroChartItem chartCho;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        internal DevComponents.DotNetBar.MicroChartItem chartVCT;
        internal DevComponents.DotNetBar.ButtonItem btnPropiedadesProyecto;
        private DevComponents.DotNetBar.Bar bar1;
    }
}
