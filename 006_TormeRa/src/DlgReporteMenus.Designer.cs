namespace TormeRa
{
    partial class DlgReporteMenus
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboxPlantilla = new DevComponents.DotNetBar.ListBoxAdv();
            this.chkblMenus = new DevComponents.DotNetBar.ListBoxAdv();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.seleccionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seleccionarNingunoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkListGrupos = new DevComponents.DotNetBar.ListBoxAdv();
            this.clbTiemposComida = new DevComponents.DotNetBar.ListBoxAdv();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnSiguiente = new DevComponents.DotNetBar.ButtonX();
            this.btnCancelarG = new DevComponents.DotNetBar.ButtonX();
            this.ciExcel = new DevComponents.Editors.ComboItem();
            this.ciPdf = new DevComponents.Editors.ComboItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.navOpciones = new DevComponents.DotNetBar.SuperTabControl();
            this.panelAjustes = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tcOpciones = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.txtArchivoConsolidado = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnGenerarConsolidado = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.tabConsolidado = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelMenus = new DevComponents.DotNetBar.TabControlPanel();
            this.barComandosMenus = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnSeleccionar = new DevComponents.DotNetBar.ButtonItem();
            this.btnSeleccionarNinguno = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.tabMenus = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelListaMercado = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel4 = new DevComponents.DotNetBar.ItemPanel();
            this.checkParamListaMercado = new DevComponents.DotNetBar.CheckBoxItem();
            this.txtArchivoRemision = new DevComponents.DotNetBar.TextBoxItem();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.tabListaMercado = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelComidas = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabComidas = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelGrupos = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.tabGrupos = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabParametros = new DevComponents.DotNetBar.SuperTabItem();
            this.panellPlantilla = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.collapsibleSplitContainer1 = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.rbExcel = new DevComponents.DotNetBar.ButtonItem();
            this.rbPdf = new DevComponents.DotNetBar.ButtonItem();
            this.rbHtml = new DevComponents.DotNetBar.ButtonItem();
            this.rbWord = new DevComponents.DotNetBar.ButtonItem();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.textDirectorio = new DevComponents.DotNetBar.TextBoxItem();
            this.textArchivo = new DevComponents.DotNetBar.TextBoxItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.VistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
            this.itemPanel5 = new DevComponents.DotNetBar.ItemPanel();
            this.cboxPlantillaSeleccionada = new DevComponents.DotNetBar.ComboBoxItem();
            this.navTipo = new DevComponents.DotNetBar.SuperTabStrip();
            this.tabGeneral = new DevComponents.DotNetBar.SuperTabItem();
            this.tabCiclo = new DevComponents.DotNetBar.SuperTabItem();
            this.tabIcbf = new DevComponents.DotNetBar.SuperTabItem();
            this.tabMinutaPatrón = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPae = new DevComponents.DotNetBar.SuperTabItem();
            this.tabEtiquetado = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPlantilla = new DevComponents.DotNetBar.SuperTabItem();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contexMenus = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnInvertirSeleccion = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navOpciones)).BeginInit();
            this.navOpciones.SuspendLayout();
            this.panelAjustes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcOpciones)).BeginInit();
            this.tcOpciones.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panelMenus.SuspendLayout();
            this.panelListaMercado.SuspendLayout();
            this.panelComidas.SuspendLayout();
            this.panelGrupos.SuspendLayout();
            this.panellPlantilla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsibleSplitContainer1)).BeginInit();
            this.collapsibleSplitContainer1.Panel1.SuspendLayout();
            this.collapsibleSplitContainer1.Panel2.SuspendLayout();
            this.collapsibleSplitContainer1.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // cboxPlantilla
            // 
            this.cboxPlantilla.AutoScroll = true;
            this.cboxPlantilla.BackgroundStyle.Class = "ListBoxAdv";
            this.cboxPlantilla.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cboxPlantilla.CheckStateMember = null;
            this.cboxPlantilla.ContainerControlProcessDialogKey = true;
            this.cboxPlantilla.DisplayMember = "NombreCorto";
            this.cboxPlantilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboxPlantilla.DragDropSupport = true;
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Text"));
            this.cboxPlantilla.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "NombreCorto"));
            this.cboxPlantilla.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.cboxPlantilla.Location = new System.Drawing.Point(3, 26);
            this.cboxPlantilla.Name = "cboxPlantilla";
            this.cboxPlantilla.Size = new System.Drawing.Size(362, 248);
            this.cboxPlantilla.TabIndex = 0;
            this.cboxPlantilla.Text = "listBoxAdv1";
            this.cboxPlantilla.DataItemVisualCreated += new DevComponents.DotNetBar.DataItemVisualEventHandler(this.CboxPlantilla_DataItemVisualCreated);
            this.cboxPlantilla.SelectedIndexChanged += new System.EventHandler(this.cboxPlantilla_SelectedIndexChanged);
            // 
            // chkblMenus
            // 
            this.chkblMenus.AutoScroll = true;
            this.chkblMenus.BackgroundStyle.Class = "ListBoxAdv";
            this.chkblMenus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkblMenus.CheckBoxesVisible = true;
            this.chkblMenus.CheckStateMember = null;
            this.chkblMenus.ContainerControlProcessDialogKey = true;
            this.contextMenuBar1.SetContextMenuEx(this.chkblMenus, this.contexMenus);
            this.chkblMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkblMenus.DragDropSupport = true;
            this.chkblMenus.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chkblMenus.Location = new System.Drawing.Point(1, 31);
            this.chkblMenus.Name = "chkblMenus";
            this.chkblMenus.Size = new System.Drawing.Size(1186, 452);
            this.chkblMenus.TabIndex = 4;
            this.chkblMenus.Text = "listBoxAdv1";
            this.chkblMenus.DataItemVisualCreated += new DevComponents.DotNetBar.DataItemVisualEventHandler(this.ChkblMenus_DataItemVisualCreated);
            this.chkblMenus.ItemClick += new System.EventHandler(this.ChkblMenus_ItemClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleccionarTodosToolStripMenuItem,
            this.seleccionarNingunoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(183, 48);
            // 
            // seleccionarTodosToolStripMenuItem
            // 
            this.seleccionarTodosToolStripMenuItem.Name = "seleccionarTodosToolStripMenuItem";
            this.seleccionarTodosToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.seleccionarTodosToolStripMenuItem.Text = "Seleccionar todos";
            this.seleccionarTodosToolStripMenuItem.Click += new System.EventHandler(this.btnTodos_Click);
            // 
            // seleccionarNingunoToolStripMenuItem
            // 
            this.seleccionarNingunoToolStripMenuItem.Name = "seleccionarNingunoToolStripMenuItem";
            this.seleccionarNingunoToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.seleccionarNingunoToolStripMenuItem.Text = "Seleccionar ninguno";
            this.seleccionarNingunoToolStripMenuItem.Click += new System.EventHandler(this.btnNinguno_Click);
            // 
            // chkListGrupos
            // 
            this.chkListGrupos.AutoScroll = true;
            this.chkListGrupos.BackgroundStyle.Class = "ListBoxAdv";
            this.chkListGrupos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkListGrupos.CheckBoxesVisible = true;
            this.chkListGrupos.CheckStateMember = null;
            this.chkListGrupos.ContainerControlProcessDialogKey = true;
            this.chkListGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListGrupos.DragDropSupport = true;
            this.chkListGrupos.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chkListGrupos.Location = new System.Drawing.Point(1, 25);
            this.chkListGrupos.Name = "chkListGrupos";
            this.chkListGrupos.Size = new System.Drawing.Size(1186, 458);
            this.chkListGrupos.TabIndex = 0;
            this.chkListGrupos.Text = "listBoxAdv2";
            this.chkListGrupos.ItemCheck += new DevComponents.DotNetBar.ListBoxAdvItemCheckEventHandler(this.ChkListGrupos_ItemCheck);
            this.chkListGrupos.DataItemVisualCreated += new DevComponents.DotNetBar.DataItemVisualEventHandler(this.ChkListGrupos_DataItemVisualCreated);
            this.chkListGrupos.ItemClick += new System.EventHandler(this.ChkListGrupos_ItemClick);
            // 
            // clbTiemposComida
            // 
            this.clbTiemposComida.AutoScroll = true;
            this.clbTiemposComida.BackgroundStyle.Class = "ListBoxAdv";
            this.clbTiemposComida.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.clbTiemposComida.CheckBoxesVisible = true;
            this.clbTiemposComida.CheckStateMember = null;
            this.clbTiemposComida.ContainerControlProcessDialogKey = true;
            this.clbTiemposComida.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbTiemposComida.DragDropSupport = true;
            this.clbTiemposComida.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.clbTiemposComida.Location = new System.Drawing.Point(1, 25);
            this.clbTiemposComida.Name = "clbTiemposComida";
            this.clbTiemposComida.Size = new System.Drawing.Size(1186, 458);
            this.clbTiemposComida.TabIndex = 6;
            this.clbTiemposComida.Text = "listBoxAdv1";
            this.clbTiemposComida.DataItemVisualCreated += new DevComponents.DotNetBar.DataItemVisualEventHandler(this.ClbTiemposComida_DataItemVisualCreated);
            this.clbTiemposComida.ItemClick += new System.EventHandler(this.ClbTiemposComida_ItemClick);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnSiguiente);
            this.panelEx3.Controls.Add(this.btnCancelarG);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(3, 412);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(362, 64);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 58;
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSiguiente.Location = new System.Drawing.Point(6, 6);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(88, 29);
            this.btnSiguiente.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSiguiente.TabIndex = 35;
            this.btnSiguiente.Text = "Generar";
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnCancelarG
            // 
            this.btnCancelarG.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancelarG.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancelarG.Location = new System.Drawing.Point(100, 6);
            this.btnCancelarG.Name = "btnCancelarG";
            this.btnCancelarG.Size = new System.Drawing.Size(88, 29);
            this.btnCancelarG.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelarG.TabIndex = 34;
            this.btnCancelarG.Text = "Cerrar";
            this.btnCancelarG.Click += new System.EventHandler(this.btnCancelarG_Click);
            // 
            // ciExcel
            // 
            this.ciExcel.Text = "Como Excel";
            // 
            // ciPdf
            // 
            this.ciPdf.Text = "Como PDF";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.navOpciones);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx2.Location = new System.Drawing.Point(0, 38);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1200, 562);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 70;
            this.panelEx2.Text = "panelEx2";
            // 
            // navOpciones
            // 
            this.navOpciones.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.navOpciones.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.navOpciones.ControlBox.MenuBox.Name = "";
            this.navOpciones.ControlBox.Name = "";
            this.navOpciones.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navOpciones.ControlBox.MenuBox,
            this.navOpciones.ControlBox.CloseBox});
            this.navOpciones.Controls.Add(this.panellPlantilla);
            this.navOpciones.Controls.Add(this.panelAjustes);
            this.navOpciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navOpciones.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navOpciones.ForeColor = System.Drawing.Color.Black;
            this.navOpciones.Location = new System.Drawing.Point(0, 0);
            this.navOpciones.Name = "navOpciones";
            this.navOpciones.ReorderTabsEnabled = true;
            this.navOpciones.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navOpciones.SelectedTabIndex = 1;
            this.navOpciones.Size = new System.Drawing.Size(1200, 562);
            this.navOpciones.TabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navOpciones.TabIndex = 62;
            this.navOpciones.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLine;
            this.navOpciones.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabPlantilla,
            this.tabParametros});
            this.navOpciones.Text = "superTabControl2";
            // 
            // panelAjustes
            // 
            this.panelAjustes.Controls.Add(this.tcOpciones);
            this.panelAjustes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAjustes.Location = new System.Drawing.Point(0, 35);
            this.panelAjustes.Name = "panelAjustes";
            this.panelAjustes.Padding = new System.Windows.Forms.Padding(6);
            this.panelAjustes.Size = new System.Drawing.Size(1200, 527);
            this.panelAjustes.TabIndex = 0;
            this.panelAjustes.TabItem = this.tabParametros;
            // 
            // tcOpciones
            // 
            this.tcOpciones.BackColor = System.Drawing.Color.White;
            this.tcOpciones.CanReorderTabs = false;
            this.tcOpciones.Controls.Add(this.panelMenus);
            this.tcOpciones.Controls.Add(this.tabControlPanel1);
            this.tcOpciones.Controls.Add(this.panelListaMercado);
            this.tcOpciones.Controls.Add(this.panelComidas);
            this.tcOpciones.Controls.Add(this.panelGrupos);
            this.tcOpciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcOpciones.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.tcOpciones.ForeColor = System.Drawing.Color.Black;
            this.tcOpciones.Location = new System.Drawing.Point(6, 6);
            this.tcOpciones.Name = "tcOpciones";
            this.tcOpciones.SelectedTabFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.tcOpciones.SelectedTabIndex = 3;
            this.tcOpciones.Size = new System.Drawing.Size(1188, 515);
            this.tcOpciones.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tcOpciones.TabIndex = 8;
            this.tcOpciones.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tcOpciones.Tabs.Add(this.tabMenus);
            this.tcOpciones.Tabs.Add(this.tabComidas);
            this.tcOpciones.Tabs.Add(this.tabGrupos);
            this.tcOpciones.Tabs.Add(this.tabListaMercado);
            this.tcOpciones.Tabs.Add(this.tabConsolidado);
            this.tcOpciones.Text = "Lista de mercado";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.itemPanel2);
            this.tabControlPanel1.Controls.Add(this.panelEx5);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 31);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1188, 484);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 23;
            this.tabControlPanel1.TabItem = this.tabConsolidado;
            // 
            // itemPanel2
            // 
            this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel2.DragDropSupport = true;
            this.itemPanel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem1,
            this.txtArchivoConsolidado,
            this.itemContainer1});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(1, 25);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.ReserveLeftSpace = false;
            this.itemPanel2.Size = new System.Drawing.Size(461, 458);
            this.itemPanel2.TabIndex = 121;
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "Usar archivo de remisión de entrega";
            // 
            // txtArchivoConsolidado
            // 
            this.txtArchivoConsolidado.AlwaysShowCaption = true;
            this.txtArchivoConsolidado.ButtonCustom.Symbol = "\uF07C";
            this.txtArchivoConsolidado.ButtonCustom.Visible = true;
            this.txtArchivoConsolidado.Caption = "Archivo";
            this.txtArchivoConsolidado.Name = "txtArchivoConsolidado";
            this.txtArchivoConsolidado.Text = "C:\\Users\\usuario\\OneDrive\\Interventoria\\MenusPlus\\Referencia\\Formato_Consolidado.xlsx";
            this.txtArchivoConsolidado.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtArchivoConsolidado.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtArchivoConsolidado.WatermarkText = "Archivo de remisión de entrega";
            this.txtArchivoConsolidado.ButtonCustomClick += new System.EventHandler(this.txtArchivoConsolidado_ButtonCustomClick);
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGenerarConsolidado});
            // 
            // 
            // 
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnGenerarConsolidado
            // 
            this.btnGenerarConsolidado.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGenerarConsolidado.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGenerarConsolidado.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGenerarConsolidado.Name = "btnGenerarConsolidado";
            this.btnGenerarConsolidado.Symbol = "\uF019";
            this.btnGenerarConsolidado.Text = "Generar Consolidado";
            this.btnGenerarConsolidado.Click += new System.EventHandler(this.btnGenerarConsolidado_Click);
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelEx5.Location = new System.Drawing.Point(1, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(1186, 24);
            this.panelEx5.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelEx5.TabIndex = 120;
            this.panelEx5.Text = " Permite hacer el analisis químico por el peso de los componentes de cada menú";
            // 
            // tabConsolidado
            // 
            this.tabConsolidado.AttachedControl = this.tabControlPanel1;
            this.tabConsolidado.Name = "tabConsolidado";
            this.tabConsolidado.Text = "Consolidado por componente";
            // 
            // panelMenus
            // 
            this.panelMenus.Controls.Add(this.chkblMenus);
            this.panelMenus.Controls.Add(this.barComandosMenus);
            this.panelMenus.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMenus.Location = new System.Drawing.Point(0, 31);
            this.panelMenus.Name = "panelMenus";
            this.panelMenus.Padding = new System.Windows.Forms.Padding(1);
            this.panelMenus.Size = new System.Drawing.Size(1188, 484);
            this.panelMenus.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelMenus.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelMenus.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.panelMenus.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelMenus.Style.GradientAngle = 90;
            this.panelMenus.TabIndex = 1;
            this.panelMenus.TabItem = this.tabMenus;
            // 
            // barComandosMenus
            // 
            this.barComandosMenus.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.barComandosMenus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barComandosMenus.ContainerControlProcessDialogKey = true;
            this.barComandosMenus.Dock = System.Windows.Forms.DockStyle.Top;
            this.barComandosMenus.DragDropSupport = true;
            this.barComandosMenus.ExpandButtonVisible = false;
            this.barComandosMenus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.barComandosMenus.ForeColor = System.Drawing.Color.Black;
            this.barComandosMenus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSeleccionar,
            this.btnSeleccionarNinguno,
            this.labelItem2});
            this.barComandosMenus.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barComandosMenus.Location = new System.Drawing.Point(1, 1);
            this.barComandosMenus.Name = "barComandosMenus";
            this.barComandosMenus.Size = new System.Drawing.Size(1186, 30);
            this.barComandosMenus.TabIndex = 23;
            this.barComandosMenus.Text = "metroToolbar1";
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSeleccionar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Symbol = "\uF111";
            this.btnSeleccionar.Text = "Seleccionar todo";
            this.btnSeleccionar.Click += new System.EventHandler(this.btnTodos_Click);
            // 
            // btnSeleccionarNinguno
            // 
            this.btnSeleccionarNinguno.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSeleccionarNinguno.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSeleccionarNinguno.Name = "btnSeleccionarNinguno";
            this.btnSeleccionarNinguno.Symbol = "\uF10C";
            this.btnSeleccionarNinguno.Text = "No seleccionar nada";
            this.btnSeleccionarNinguno.Click += new System.EventHandler(this.btnNinguno_Click);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "  Seleccione los menús a incluir en el reporte";
            // 
            // tabMenus
            // 
            this.tabMenus.AttachedControl = this.panelMenus;
            this.tabMenus.Name = "tabMenus";
            this.tabMenus.Text = "Menús";
            // 
            // panelListaMercado
            // 
            this.panelListaMercado.Controls.Add(this.itemPanel4);
            this.panelListaMercado.Controls.Add(this.panelEx6);
            this.panelListaMercado.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelListaMercado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListaMercado.Location = new System.Drawing.Point(0, 31);
            this.panelListaMercado.Name = "panelListaMercado";
            this.panelListaMercado.Padding = new System.Windows.Forms.Padding(1);
            this.panelListaMercado.Size = new System.Drawing.Size(1188, 484);
            this.panelListaMercado.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelListaMercado.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelListaMercado.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.panelListaMercado.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelListaMercado.Style.GradientAngle = 90;
            this.panelListaMercado.TabIndex = 13;
            this.panelListaMercado.TabItem = this.tabListaMercado;
            // 
            // itemPanel4
            // 
            this.itemPanel4.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel4.ContainerControlProcessDialogKey = true;
            this.itemPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel4.DragDropSupport = true;
            this.itemPanel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.itemPanel4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkParamListaMercado,
            this.txtArchivoRemision});
            this.itemPanel4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel4.Location = new System.Drawing.Point(1, 25);
            this.itemPanel4.Name = "itemPanel4";
            this.itemPanel4.ReserveLeftSpace = false;
            this.itemPanel4.Size = new System.Drawing.Size(1186, 458);
            this.itemPanel4.TabIndex = 0;
            // 
            // checkParamListaMercado
            // 
            this.checkParamListaMercado.Name = "checkParamListaMercado";
            this.checkParamListaMercado.Text = "Usar archivo de remisión de entrega";
            // 
            // txtArchivoRemision
            // 
            this.txtArchivoRemision.AlwaysShowCaption = true;
            this.txtArchivoRemision.ButtonCustom.Symbol = "\uF07C";
            this.txtArchivoRemision.ButtonCustom.Visible = true;
            this.txtArchivoRemision.Caption = "Archivo";
            this.txtArchivoRemision.Name = "txtArchivoRemision";
            this.txtArchivoRemision.Text = "D:\\Soporte\\MenusPlus\\2019-11\\ejemplo-remision - 3.xlsx";
            this.txtArchivoRemision.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtArchivoRemision.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtArchivoRemision.WatermarkText = "Archivo de remisión de entrega";
            this.txtArchivoRemision.ButtonCustomClick += new System.EventHandler(this.btnArchivoParam_Click);
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx6.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelEx6.Location = new System.Drawing.Point(1, 1);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(1186, 24);
            this.panelEx6.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx6.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelEx6.TabIndex = 116;
            this.panelEx6.Text = " Remisión de entrega";
            // 
            // tabListaMercado
            // 
            this.tabListaMercado.AttachedControl = this.panelListaMercado;
            this.tabListaMercado.Name = "tabListaMercado";
            this.tabListaMercado.Text = "Lista de mercado";
            // 
            // panelComidas
            // 
            this.panelComidas.Controls.Add(this.clbTiemposComida);
            this.panelComidas.Controls.Add(this.panelEx1);
            this.panelComidas.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelComidas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComidas.Location = new System.Drawing.Point(0, 31);
            this.panelComidas.Name = "panelComidas";
            this.panelComidas.Padding = new System.Windows.Forms.Padding(1);
            this.panelComidas.Size = new System.Drawing.Size(1188, 484);
            this.panelComidas.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelComidas.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelComidas.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.panelComidas.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelComidas.Style.GradientAngle = 90;
            this.panelComidas.TabIndex = 5;
            this.panelComidas.TabItem = this.tabComidas;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1186, 24);
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelEx1.TabIndex = 116;
            this.panelEx1.Text = "  Seleccione los tiempos de comida a incluir en el reporte";
            // 
            // tabComidas
            // 
            this.tabComidas.AttachedControl = this.panelComidas;
            this.tabComidas.Name = "tabComidas";
            this.tabComidas.Text = "Tiempos de comida";
            // 
            // panelGrupos
            // 
            this.panelGrupos.Controls.Add(this.chkListGrupos);
            this.panelGrupos.Controls.Add(this.panelEx4);
            this.panelGrupos.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrupos.Location = new System.Drawing.Point(0, 31);
            this.panelGrupos.Name = "panelGrupos";
            this.panelGrupos.Padding = new System.Windows.Forms.Padding(1);
            this.panelGrupos.Size = new System.Drawing.Size(1188, 484);
            this.panelGrupos.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelGrupos.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelGrupos.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.panelGrupos.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelGrupos.Style.GradientAngle = 90;
            this.panelGrupos.TabIndex = 9;
            this.panelGrupos.TabItem = this.tabGrupos;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.panelEx4.Location = new System.Drawing.Point(1, 1);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1186, 24);
            this.panelEx4.Style.BackColor1.Color = System.Drawing.SystemColors.ButtonFace;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.Style.LineAlignment = System.Drawing.StringAlignment.Near;
            this.panelEx4.TabIndex = 116;
            this.panelEx4.Text = "  Seleccione los grupos de personas a incluir en el reporte";
            // 
            // tabGrupos
            // 
            this.tabGrupos.AttachedControl = this.panelGrupos;
            this.tabGrupos.Name = "tabGrupos";
            this.tabGrupos.Text = "Grupos";
            // 
            // tabParametros
            // 
            this.tabParametros.AttachedControl = this.panelAjustes;
            this.tabParametros.GlobalItem = false;
            this.tabParametros.Name = "tabParametros";
            this.tabParametros.Symbol = "\uF0AD";
            this.tabParametros.Text = "Opciones";
            this.tabParametros.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            // 
            // panellPlantilla
            // 
            this.panellPlantilla.Controls.Add(this.collapsibleSplitContainer1);
            this.panellPlantilla.Controls.Add(this.navTipo);
            this.panellPlantilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panellPlantilla.Location = new System.Drawing.Point(0, 35);
            this.panellPlantilla.Name = "panellPlantilla";
            this.panellPlantilla.Padding = new System.Windows.Forms.Padding(6);
            this.panellPlantilla.Size = new System.Drawing.Size(1200, 527);
            this.panellPlantilla.TabIndex = 0;
            this.panellPlantilla.TabItem = this.tabPlantilla;
            // 
            // collapsibleSplitContainer1
            // 
            this.collapsibleSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collapsibleSplitContainer1.Location = new System.Drawing.Point(6, 42);
            this.collapsibleSplitContainer1.Name = "collapsibleSplitContainer1";
            // 
            // collapsibleSplitContainer1.Panel1
            // 
            this.collapsibleSplitContainer1.Panel1.Controls.Add(this.cboxPlantilla);
            this.collapsibleSplitContainer1.Panel1.Controls.Add(this.expandablePanel4);
            this.collapsibleSplitContainer1.Panel1.Controls.Add(this.expandablePanel2);
            this.collapsibleSplitContainer1.Panel1.Controls.Add(this.labelX4);
            this.collapsibleSplitContainer1.Panel1.Controls.Add(this.panelEx3);
            this.collapsibleSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // collapsibleSplitContainer1.Panel2
            // 
            this.collapsibleSplitContainer1.Panel2.Controls.Add(this.VistaPrevia);
            this.collapsibleSplitContainer1.Panel2.Controls.Add(this.itemPanel5);
            this.collapsibleSplitContainer1.Size = new System.Drawing.Size(1188, 479);
            this.collapsibleSplitContainer1.SplitterDistance = 368;
            this.collapsibleSplitContainer1.SplitterWidth = 20;
            this.collapsibleSplitContainer1.TabIndex = 76;
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.AutoSize = true;
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomToTop;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel4.Controls.Add(this.itemPanel3);
            this.expandablePanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanel4.ExpandButtonVisible = false;
            this.expandablePanel4.HideControlsWhenCollapsed = true;
            this.expandablePanel4.Location = new System.Drawing.Point(3, 274);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(362, 54);
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TabIndex = 103;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;
            this.expandablePanel4.TitleText = "Tipo de archivo";
            // 
            // itemPanel3
            // 
            this.itemPanel3.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel3.ContainerControlProcessDialogKey = true;
            this.itemPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel3.DragDropSupport = true;
            this.itemPanel3.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemPanel3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbExcel,
            this.rbPdf,
            this.rbHtml,
            this.rbWord});
            this.itemPanel3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel3.Location = new System.Drawing.Point(0, 26);
            this.itemPanel3.Name = "itemPanel3";
            this.itemPanel3.ReserveLeftSpace = false;
            this.itemPanel3.Size = new System.Drawing.Size(362, 28);
            this.itemPanel3.TabIndex = 93;
            this.itemPanel3.Text = "itemPanel3";
            // 
            // rbExcel
            // 
            this.rbExcel.AutoCheckOnClick = true;
            this.rbExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbExcel.Checked = true;
            this.rbExcel.ImagePaddingHorizontal = 16;
            this.rbExcel.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.OptionGroup = "Archivo";
            this.rbExcel.Symbol = "\uF1C3";
            this.rbExcel.SymbolSize = 10F;
            this.rbExcel.Text = "Excel";
            this.rbExcel.Click += new System.EventHandler(this.tipoArchivo_Click);
            // 
            // rbPdf
            // 
            this.rbPdf.AutoCheckOnClick = true;
            this.rbPdf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbPdf.ImagePaddingHorizontal = 16;
            this.rbPdf.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbPdf.Name = "rbPdf";
            this.rbPdf.OptionGroup = "Archivo";
            this.rbPdf.Symbol = "\uF1C1";
            this.rbPdf.SymbolSize = 10F;
            this.rbPdf.Text = "Pdf";
            this.rbPdf.Click += new System.EventHandler(this.tipoArchivo_Click);
            // 
            // rbHtml
            // 
            this.rbHtml.AutoCheckOnClick = true;
            this.rbHtml.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbHtml.ImagePaddingHorizontal = 16;
            this.rbHtml.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbHtml.Name = "rbHtml";
            this.rbHtml.OptionGroup = "Archivo";
            this.rbHtml.Symbol = "\uF1C9";
            this.rbHtml.SymbolSize = 10F;
            this.rbHtml.Text = "Html";
            this.rbHtml.Click += new System.EventHandler(this.tipoArchivo_Click);
            // 
            // rbWord
            // 
            this.rbWord.AutoCheckOnClick = true;
            this.rbWord.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.rbWord.ImagePaddingHorizontal = 16;
            this.rbWord.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.rbWord.Name = "rbWord";
            this.rbWord.OptionGroup = "Archivo";
            this.rbWord.Symbol = "\uF1C2";
            this.rbWord.SymbolSize = 10F;
            this.rbWord.Text = "Word";
            this.rbWord.Click += new System.EventHandler(this.tipoArchivo_Click);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.AutoSize = true;
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomToTop;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.itemPanel1);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(3, 328);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(362, 84);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 65;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Archivo producido";
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textDirectorio,
            this.textArchivo});
            this.itemPanel1.ItemSpacing = 3;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 26);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(362, 58);
            this.itemPanel1.TabIndex = 4;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // textDirectorio
            // 
            this.textDirectorio.AlwaysShowCaption = true;
            this.textDirectorio.ButtonCustom.Symbol = "\uF07C";
            this.textDirectorio.ButtonCustom.Visible = true;
            this.textDirectorio.Caption = " Carpeta:";
            this.textDirectorio.Name = "textDirectorio";
            this.textDirectorio.Tooltip = "Carpeta destino";
            this.textDirectorio.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textDirectorio.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textDirectorio.WatermarkText = "Carpeta destino";
            this.textDirectorio.ButtonCustomClick += new System.EventHandler(this.TextDirectorio_ButtonCustomClick);
            // 
            // textArchivo
            // 
            this.textArchivo.AlwaysShowCaption = true;
            this.textArchivo.ButtonCustom.Text = ".xlsx";
            this.textArchivo.ButtonCustom.Tooltip = "Extensión";
            this.textArchivo.ButtonCustom.Visible = true;
            this.textArchivo.ButtonCustom2.Symbol = "\uF00D";
            this.textArchivo.ButtonCustom2.Tooltip = "Limpiar";
            this.textArchivo.ButtonCustom2.Visible = true;
            this.textArchivo.Caption = "Nombre:";
            this.textArchivo.Name = "textArchivo";
            this.textArchivo.Tooltip = "Nombre del archivo";
            this.textArchivo.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textArchivo.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textArchivo.WatermarkText = "Nombre del archivo";
            this.textArchivo.ButtonCustom2Click += new System.EventHandler(this.TextArchivo_ButtonCustomClick);
            this.textArchivo.TextChanged += new System.EventHandler(this.TextArchivo_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelX4.Location = new System.Drawing.Point(3, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(362, 23);
            this.labelX4.TabIndex = 45;
            this.labelX4.Text = "Plantillas disponibles";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // VistaPrevia
            // 
            this.VistaPrevia.BackColor = System.Drawing.Color.White;
            this.VistaPrevia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VistaPrevia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VistaPrevia.ForeColor = System.Drawing.Color.Black;
            this.VistaPrevia.Location = new System.Drawing.Point(0, 32);
            this.VistaPrevia.Name = "VistaPrevia";
            this.VistaPrevia.Size = new System.Drawing.Size(800, 447);
            this.VistaPrevia.TabIndex = 2;
            this.VistaPrevia.VerPanelArchivo = false;
            // 
            // itemPanel5
            // 
            this.itemPanel5.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel5.ContainerControlProcessDialogKey = true;
            this.itemPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel5.DragDropSupport = true;
            this.itemPanel5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cboxPlantillaSeleccionada});
            this.itemPanel5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel5.Location = new System.Drawing.Point(0, 0);
            this.itemPanel5.Name = "itemPanel5";
            this.itemPanel5.ReserveLeftSpace = false;
            this.itemPanel5.Size = new System.Drawing.Size(800, 32);
            this.itemPanel5.TabIndex = 93;
            this.itemPanel5.Text = "itemPanel5";
            // 
            // cboxPlantillaSeleccionada
            // 
            this.cboxPlantillaSeleccionada.Caption = "Vista previa de plantilla:  ";
            this.cboxPlantillaSeleccionada.DisplayMember = "Archivo";
            this.cboxPlantillaSeleccionada.DropDownHeight = 106;
            this.cboxPlantillaSeleccionada.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.cboxPlantillaSeleccionada.ItemHeight = 20;
            this.cboxPlantillaSeleccionada.Name = "cboxPlantillaSeleccionada";
            this.cboxPlantillaSeleccionada.SelectedIndexChanged += new System.EventHandler(this.cboxPlantillaSeleccionada_SelectedIndexChanged);
            // 
            // navTipo
            // 
            this.navTipo.AutoSelectAttachedControl = false;
            this.navTipo.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.navTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navTipo.ContainerControlProcessDialogKey = true;
            // 
            // 
            // 
            // 
            // 
            // 
            this.navTipo.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.navTipo.ControlBox.MenuBox.Name = "";
            this.navTipo.ControlBox.Name = "";
            this.navTipo.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navTipo.ControlBox.MenuBox,
            this.navTipo.ControlBox.CloseBox});
            this.navTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.navTipo.ForeColor = System.Drawing.Color.Black;
            this.navTipo.Location = new System.Drawing.Point(6, 6);
            this.navTipo.Name = "navTipo";
            this.navTipo.ReorderTabsEnabled = true;
            this.navTipo.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navTipo.SelectedTabIndex = 0;
            this.navTipo.Size = new System.Drawing.Size(1188, 36);
            this.navTipo.TabCloseButtonHot = null;
            this.navTipo.TabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navTipo.TabIndex = 44;
            this.navTipo.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabGeneral,
            this.tabCiclo,
            this.tabIcbf,
            this.tabMinutaPatrón,
            this.tabPae,
            this.tabEtiquetado});
            this.navTipo.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            this.navTipo.Text = "superTabStrip1";
            this.navTipo.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.navTipo_SelectedTabChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.GlobalItem = false;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // tabCiclo
            // 
            this.tabCiclo.GlobalItem = false;
            this.tabCiclo.Name = "tabCiclo";
            this.tabCiclo.Text = "Ciclo";
            // 
            // tabIcbf
            // 
            this.tabIcbf.GlobalItem = false;
            this.tabIcbf.Name = "tabIcbf";
            this.tabIcbf.Text = "ICBF";
            // 
            // tabMinutaPatrón
            // 
            this.tabMinutaPatrón.GlobalItem = false;
            this.tabMinutaPatrón.Name = "tabMinutaPatrón";
            this.tabMinutaPatrón.Text = "Minuta patrón";
            // 
            // tabPae
            // 
            this.tabPae.GlobalItem = false;
            this.tabPae.Name = "tabPae";
            this.tabPae.Text = "PAE";
            // 
            // tabEtiquetado
            // 
            this.tabEtiquetado.GlobalItem = false;
            this.tabEtiquetado.Name = "tabEtiquetado";
            this.tabEtiquetado.Text = "Etiquetado nutricional";
            // 
            // tabPlantilla
            // 
            this.tabPlantilla.AttachedControl = this.panellPlantilla;
            this.tabPlantilla.GlobalItem = false;
            this.tabPlantilla.Name = "tabPlantilla";
            this.tabPlantilla.Symbol = "\uF0CE";
            this.tabPlantilla.Text = "Plantilla";
            this.tabPlantilla.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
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
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.btnMaximizar,
            this.btnCerrar});
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(1200, 38);
            this.metroToolbar1.TabIndex = 75;
            // 
            // labelItem1
            // 
            this.labelItem1.FontBold = true;
            this.labelItem1.ImageTextSpacing = 16;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Symbol = "\uF0E7";
            this.labelItem1.Text = "Generar reportes";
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
            this.btnCerrar.Click += new System.EventHandler(this.btnCancelarG_Click);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuBar1.IsMaximized = false;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contexMenus});
            this.contextMenuBar1.Location = new System.Drawing.Point(660, 497);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(75, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 5;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // contexMenus
            // 
            this.contexMenus.AutoExpandOnClick = true;
            this.contexMenus.Name = "contexMenus";
            this.contexMenus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.btnInvertirSeleccion});
            this.contexMenus.Text = "Menus";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Symbol = "59526";
            this.buttonItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem1.Text = "Seleccionar todo";
            this.buttonItem1.Click += new System.EventHandler(this.btnTodos_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Symbol = "59446";
            this.buttonItem2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem2.Text = "Seleccionar ninguno";
            this.buttonItem2.Click += new System.EventHandler(this.btnNinguno_Click);
            // 
            // btnInvertirSeleccion
            // 
            this.btnInvertirSeleccion.Name = "btnInvertirSeleccion";
            this.btnInvertirSeleccion.Text = "Invertir selección";
            this.btnInvertirSeleccion.Click += new System.EventHandler(this.btnInvertirSeleccion_Click);
            // 
            // DlgReporteMenus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.contextMenuBar1);
            this.Controls.Add(this.metroToolbar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.Name = "DlgReporteMenus";
            this.Size = new System.Drawing.Size(1200, 600);
            this.Load += new System.EventHandler(this.dlgReporteExcel_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navOpciones)).EndInit();
            this.navOpciones.ResumeLayout(false);
            this.panelAjustes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcOpciones)).EndInit();
            this.tcOpciones.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panelMenus.ResumeLayout(false);
            this.panelListaMercado.ResumeLayout(false);
            this.panelComidas.ResumeLayout(false);
            this.panelGrupos.ResumeLayout(false);
            this.panellPlantilla.ResumeLayout(false);
            this.collapsibleSplitContainer1.Panel1.ResumeLayout(false);
            this.collapsibleSplitContainer1.Panel1.PerformLayout();
            this.collapsibleSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsibleSplitContainer1)).EndInit();
            this.collapsibleSplitContainer1.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnSiguiente;
        private DevComponents.DotNetBar.ButtonX btnCancelarG;
        private DevComponents.Editors.ComboItem ciExcel;
        private DevComponents.Editors.ComboItem ciPdf;
        private DevComponents.DotNetBar.ListBoxAdv cboxPlantilla;
        private DevComponents.DotNetBar.ListBoxAdv chkListGrupos;
        private DevComponents.DotNetBar.ListBoxAdv chkblMenus;
        private DevComponents.DotNetBar.ListBoxAdv clbTiemposComida;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem seleccionarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seleccionarNingunoToolStripMenuItem;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.SuperTabControl navOpciones;
        private DevComponents.DotNetBar.SuperTabControlPanel panelAjustes;
        private DevComponents.DotNetBar.SuperTabItem tabParametros;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.TextBoxItem textDirectorio;
        private DevComponents.DotNetBar.TextBoxItem textArchivo;
        private DevComponents.DotNetBar.ItemPanel itemPanel4;
        private DevComponents.DotNetBar.TextBoxItem txtArchivoRemision;
        private DevComponents.DotNetBar.CheckBoxItem checkParamListaMercado;
        private DevComponents.DotNetBar.SuperTabControlPanel panellPlantilla;
        private DevComponents.DotNetBar.SuperTabItem tabPlantilla;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem btnCerrar;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        private DevComponents.DotNetBar.Metro.MetroToolbar barComandosMenus;
        private DevComponents.DotNetBar.ButtonItem btnSeleccionarNinguno;
        private DevComponents.DotNetBar.ButtonItem btnSeleccionar;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem contexMenus;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem btnInvertirSeleccion;
        private DevComponents.DotNetBar.SuperTabStrip navTipo;
        private DevComponents.DotNetBar.SuperTabItem tabGeneral;
        private DevComponents.DotNetBar.SuperTabItem tabIcbf;
        private DevComponents.DotNetBar.SuperTabItem tabPae;
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer collapsibleSplitContainer1;
        private DevComponents.DotNetBar.SuperTabItem tabMinutaPatrón;
        private DevComponents.DotNetBar.SuperTabItem tabCiclo;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.ItemPanel itemPanel3;
        private DevComponents.DotNetBar.ButtonItem rbExcel;
        private DevComponents.DotNetBar.ButtonItem rbPdf;
        private DevComponents.DotNetBar.ButtonItem rbHtml;
        private DevComponents.DotNetBar.ButtonItem rbWord;
        private TormeRa.Controles.ucVistaPreviaExcel VistaPrevia;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.SuperTabItem tabEtiquetado;
        private DevComponents.DotNetBar.TabControl tcOpciones;
        private DevComponents.DotNetBar.TabControlPanel panelMenus;
        private DevComponents.DotNetBar.TabItem tabMenus;
        private DevComponents.DotNetBar.TabControlPanel panelComidas;
        private DevComponents.DotNetBar.TabItem tabComidas;
        private DevComponents.DotNetBar.TabControlPanel panelListaMercado;
        private DevComponents.DotNetBar.TabItem tabListaMercado;
        private DevComponents.DotNetBar.TabControlPanel panelGrupos;
        private DevComponents.DotNetBar.TabItem tabGrupos;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemPanel itemPanel5;
        private DevComponents.DotNetBar.ComboBoxItem cboxPlantillaSeleccionada;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.TextBoxItem txtArchivoConsolidado;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.TabItem tabConsolidado;
        private DevComponents.DotNetBar.ButtonItem btnGenerarConsolidado;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
    }
}
