namespace TormeRa.Controles
{
    partial class ucTrabajo
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip BarraEstado;
        private System.Windows.Forms.ToolStripStatusLabel LabelEstado;
        public ucListadoMenus ControlMenus;
        internal DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitVista;
        internal ucMenusPorComidas ControlCiclo;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.ToolboxGroup gpMenus;
        private DevComponents.DotNetBar.Controls.ToolboxItem toolboxItem2;
        internal DevComponents.DotNetBar.Controls.ToolboxGroup gpPersonas;
        internal DevComponents.DotNetBar.Controls.ToolboxItem toolboxItem4;
        internal DevComponents.DotNetBar.Controls.ToolboxItem toolboxItem5;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        internal System.Windows.Forms.SplitContainer splitMensajes;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabErrores;
        internal ErroresControl controlErrores;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        internal DevComponents.DotNetBar.ComboBoxItem comboCiclos;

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
            this.BarraEstado = new System.Windows.Forms.StatusStrip();
            this.LabelEstado = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitVista = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.ControlCiclo = new ucMenusPorComidas();
            this.ControlMenus = new ucListadoMenus();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.toolboxItem2 = new DevComponents.DotNetBar.Controls.ToolboxItem();
            this.toolboxItem4 = new DevComponents.DotNetBar.Controls.ToolboxItem();
            this.toolboxItem5 = new DevComponents.DotNetBar.Controls.ToolboxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.splitMensajes = new System.Windows.Forms.SplitContainer();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.controlErrores = new ErroresControl();
            this.tabErrores = new DevComponents.DotNetBar.SuperTabItem();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.comboCiclos = new DevComponents.DotNetBar.ComboBoxItem();
            this.BarraEstado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVista)).BeginInit();
            this.splitVista.Panel1.SuspendLayout();
            this.splitVista.Panel2.SuspendLayout();
            this.splitVista.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMensajes)).BeginInit();
            this.splitMensajes.Panel1.SuspendLayout();
            this.splitMensajes.Panel2.SuspendLayout();
            this.splitMensajes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarraEstado
            // 
            this.BarraEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LabelEstado});
            this.BarraEstado.Location = new System.Drawing.Point(0, 706);
            this.BarraEstado.Name = "BarraEstado";
            this.BarraEstado.Size = new System.Drawing.Size(1320, 22);
            this.BarraEstado.TabIndex = 14;
            this.BarraEstado.Text = "statusStrip1";
            this.BarraEstado.Visible = false;
            // 
            // LabelEstado
            // 
            this.LabelEstado.Name = "LabelEstado";
            this.LabelEstado.Size = new System.Drawing.Size(32, 17);
            this.LabelEstado.Text = "Listo";
            // 
            // splitVista
            // 
            this.splitVista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVista.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitVista.Location = new System.Drawing.Point(0, 0);
            this.splitVista.Name = "splitVista";
            this.splitVista.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitVista.Panel1
            // 
            this.splitVista.Panel1.Controls.Add(this.panelEx1);
            this.splitVista.Panel1.Controls.Add(this.metroToolbar1);
            // 
            // splitVista.Panel2
            // 
            this.splitVista.Panel2.Controls.Add(this.ControlMenus);
            this.splitVista.Size = new System.Drawing.Size(1320, 573);
            this.splitVista.SplitterDistance = 310;
            this.splitVista.SplitterWidth = 20;
            this.splitVista.TabIndex = 4;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.ControlCiclo);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 29);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(3);
            this.panelEx1.Size = new System.Drawing.Size(1320, 281);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panelEx1.Style.BorderWidth = 3;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 29;
            this.panelEx1.Text = "panelEx1";
            // 
            // ControlCiclo
            // 
            this.ControlCiclo.BackColor = System.Drawing.Color.White;
            this.ControlCiclo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlCiclo.ForeColor = System.Drawing.Color.Black;
            this.ControlCiclo.Location = new System.Drawing.Point(3, 3);
            this.ControlCiclo.Name = "ControlCiclo";
            this.ControlCiclo.Size = new System.Drawing.Size(1314, 275);
            this.ControlCiclo.TabIndex = 28;
            // 
            // ControlMenus
            // 
            this.ControlMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlMenus.Location = new System.Drawing.Point(0, 0);
            this.ControlMenus.Name = "ControlMenus";
            this.ControlMenus.Size = new System.Drawing.Size(1320, 243);
            this.ControlMenus.TabIndex = 20;
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 10;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Text = "labelItem1";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // toolboxItem2
            // 
            this.toolboxItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.toolboxItem2.Name = "toolboxItem2";
            this.toolboxItem2.Symbol = "\uE251";
            this.toolboxItem2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.toolboxItem2.Text = "Agregar Alimento";
            // 
            // toolboxItem4
            // 
            this.toolboxItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.toolboxItem4.Name = "toolboxItem4";
            this.toolboxItem4.Symbol = "\uE251";
            this.toolboxItem4.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.toolboxItem4.Text = "Contenedor";
            // 
            // toolboxItem5
            // 
            this.toolboxItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.toolboxItem5.Name = "toolboxItem5";
            this.toolboxItem5.Symbol = "\uE251";
            this.toolboxItem5.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.toolboxItem5.Text = "Contenedor";
            // 
            // labelItem1
            // 
            this.labelItem1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.labelItem1.FontBold = true;
            this.labelItem1.ImageTextSpacing = 12;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Symbol = "\uF00B";
            this.labelItem1.Text = "Explorador del proyecto";
            // 
            // splitMensajes
            // 
            this.splitMensajes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMensajes.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitMensajes.Location = new System.Drawing.Point(0, 0);
            this.splitMensajes.Name = "splitMensajes";
            this.splitMensajes.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMensajes.Panel1
            // 
            this.splitMensajes.Panel1.Controls.Add(this.splitVista);
            // 
            // splitMensajes.Panel2
            // 
            this.splitMensajes.Panel2.Controls.Add(this.superTabControl1);
            this.splitMensajes.Size = new System.Drawing.Size(1320, 728);
            this.splitMensajes.SplitterDistance = 573;
            this.splitMensajes.TabIndex = 23;
            // 
            // superTabControl1
            // 
            this.superTabControl1.AutoCloseTabs = false;
            this.superTabControl1.BackColor = System.Drawing.Color.White;
            this.superTabControl1.CloseButtonOnTabsAlwaysDisplayed = false;
            // 
            // 
            // 
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.CloseBox.Visible = true;
            this.superTabControl1.ControlBox.CloseBox.Click += new System.EventHandler(this.SuperTabControl1_ControlBox_CloseBox_Click);
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1320, 151);
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabErrores});
            this.superTabControl1.TabVerticalSpacing = 1;
            this.superTabControl1.Text = "navMensajes";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.controlErrores);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1320, 123);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabErrores;
            // 
            // controlErrores
            // 
            this.controlErrores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlErrores.Location = new System.Drawing.Point(0, 0);
            this.controlErrores.Name = "controlErrores";
            this.controlErrores.Size = new System.Drawing.Size(1320, 123);
            this.controlErrores.TabIndex = 0;
            // 
            // tabErrores
            // 
            this.tabErrores.AttachedControl = this.superTabControlPanel1;
            this.tabErrores.GlobalItem = false;
            this.tabErrores.Name = "tabErrores";
            this.tabErrores.PredefinedColor = (DevComponents.DotNetBar.eTabItemColor)20;
            this.tabErrores.Symbol = "57345";
            this.tabErrores.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.tabErrores.Text = "Problemas de diseño";
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.comboCiclos});
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(1320, 29);
            this.metroToolbar1.TabIndex = 33;
            this.metroToolbar1.Text = "barTitulo";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "Vista ciclo de menús";
            // 
            // comboCiclos
            // 
            this.comboCiclos.AlwaysShowCaption = true;
            this.comboCiclos.Caption = "Semana   ";
            this.comboCiclos.ComboWidth = 240;
            this.comboCiclos.DropDownHeight = 106;
            this.comboCiclos.Enabled = false;
            this.comboCiclos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.comboCiclos.ItemHeight = 21;
            this.comboCiclos.Name = "comboCiclos";
            this.superTooltip1.SetSuperTooltip(this.comboCiclos, new DevComponents.DotNetBar.SuperTooltipInfo("Filtrar menús por semana ", "", "En la visto de ciclo permite seleccionar los menús de  semana en el área de trabajo.  Con la opción \"Todas\"  no se filtran los menús.", null, null, (DevComponents.DotNetBar.eTooltipColor)7));
            // 
            // ucTrabajo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitMensajes);
            this.Controls.Add(this.BarraEstado);
            this.Name = "ucTrabajo";
            this.Size = new System.Drawing.Size(1320, 728);
            this.Load += new System.EventHandler(this.ucTrabajo_Load);
            this.BarraEstado.ResumeLayout(false);
            this.BarraEstado.PerformLayout();
            this.splitVista.Panel1.ResumeLayout(false);
            this.splitVista.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitVista)).EndInit();
            this.splitVista.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.splitMensajes.Panel1.ResumeLayout(false);
            this.splitMensajes.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMensajes)).EndInit();
            this.splitMensajes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
