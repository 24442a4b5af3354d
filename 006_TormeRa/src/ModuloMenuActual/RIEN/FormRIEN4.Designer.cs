namespace TormeRa.ModuloMenuActual.RIEN
{
    partial class FormRIEN4
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvMicronutrientes;
        private System.Windows.Forms.DataGridView dgvMacro;
        private System.Windows.Forms.Label lbCalorias;
        private System.Windows.Forms.ComboBox cboIMCObjetivo;
        private System.Windows.Forms.BindingSource bsNEAR;
        private System.Windows.Forms.Label lbKcal;
        private Infralution.Controls.VirtualTree.VirtualTree arbolRecomendaciones;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        private TormeRa.Controles.RIEN.ucEvaluacionIndividuo ucEvaluacionIndividuo1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX saveButton;
        internal DevComponents.DotNetBar.AdvPropertyGrid GrillaPropiedades;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabResEvaluacion;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabAntroGrupo;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        internal DevComponents.DotNetBar.AdvPropertyGrid grillaPropiedadesHistoria;
        private DevComponents.DotNetBar.SuperTabItem tabAntroHistoria;
        private System.Windows.Forms.Label lbPesoIMC;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroTbRecomendaciones;
        internal DevComponents.DotNetBar.CheckBoxItem cboxRecIndividuos;
        internal DevComponents.DotNetBar.CheckBoxItem cboxRecGrupos;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;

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
            this.dgvMacro = new System.Windows.Forms.DataGridView();
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.lbPesoIMC = new System.Windows.Forms.Label();
            this.lbCalorias = new System.Windows.Forms.Label();
            this.lbKcal = new System.Windows.Forms.Label();
            this.cboIMCObjetivo = new System.Windows.Forms.ComboBox();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.dgvMicronutrientes = new System.Windows.Forms.DataGridView();
            this.arbolRecomendaciones = new Infralution.Controls.VirtualTree.VirtualTree();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.ucEvaluacionIndividuo1 = new TormeRa.Controles.RIEN.ucEvaluacionIndividuo();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.bsNEAR = new System.Windows.Forms.BindingSource(this.components);
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabResEvaluacion = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.GrillaPropiedades = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.tabAntroGrupo = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grillaPropiedadesHistoria = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.tabAntroHistoria = new DevComponents.DotNetBar.SuperTabItem();
            this.metroTbRecomendaciones = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.cboxRecIndividuos = new DevComponents.DotNetBar.CheckBoxItem();
            this.cboxRecGrupos = new DevComponents.DotNetBar.CheckBoxItem();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNEAR)).BeginInit();
            this.expandablePanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrillaPropiedades)).BeginInit();
            this.superTabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grillaPropiedadesHistoria)).BeginInit();
            this.expandablePanel3.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMacro
            // 
            this.dgvMacro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMacro.Location = new System.Drawing.Point(0, 26);
            this.dgvMacro.Name = "dgvMacro";
            this.dgvMacro.Size = new System.Drawing.Size(564, 178);
            this.dgvMacro.TabIndex = 0;
            this.dgvMacro.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMacro_CellFormatting);
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.lbPesoIMC);
            this.layoutControl1.Controls.Add(this.lbCalorias);
            this.layoutControl1.Controls.Add(this.lbKcal);
            this.layoutControl1.Controls.Add(this.cboIMCObjetivo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 26);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup2,
            this.layoutGroup1});
            this.layoutControl1.Size = new System.Drawing.Size(564, 80);
            this.layoutControl1.TabIndex = 4;
            // 
            // lbPesoIMC
            // 
            this.lbPesoIMC.AutoSize = true;
            this.lbPesoIMC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbPesoIMC.Location = new System.Drawing.Point(281, 8);
            this.lbPesoIMC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPesoIMC.Name = "lbPesoIMC";
            this.lbPesoIMC.Size = new System.Drawing.Size(69, 21);
            this.lbPesoIMC.TabIndex = 1;
            this.lbPesoIMC.Text = "--";
            // 
            // lbCalorias
            // 
            this.lbCalorias.AutoSize = true;
            this.lbCalorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbCalorias.Location = new System.Drawing.Point(74, 48);
            this.lbCalorias.Margin = new System.Windows.Forms.Padding(0);
            this.lbCalorias.Name = "lbCalorias";
            this.lbCalorias.Size = new System.Drawing.Size(76, 20);
            this.lbCalorias.TabIndex = 3;
            this.lbCalorias.Text = "--";
            // 
            // lbKcal
            // 
            this.lbKcal.AutoSize = true;
            this.lbKcal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbKcal.Location = new System.Drawing.Point(224, 48);
            this.lbKcal.Margin = new System.Windows.Forms.Padding(0);
            this.lbKcal.Name = "lbKcal";
            this.lbKcal.Size = new System.Drawing.Size(76, 20);
            this.lbKcal.TabIndex = 4;
            this.lbKcal.Text = "--";
            // 
            // cboIMCObjetivo
            // 
            this.cboIMCObjetivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIMCObjetivo.FormattingEnabled = true;
            this.cboIMCObjetivo.Location = new System.Drawing.Point(81, 8);
            this.cboIMCObjetivo.Margin = new System.Windows.Forms.Padding(0);
            this.cboIMCObjetivo.Name = "cboIMCObjetivo";
            this.cboIMCObjetivo.Size = new System.Drawing.Size(119, 21);
            this.cboIMCObjetivo.TabIndex = 0;
            this.cboIMCObjetivo.SelectedIndexChanged += new System.EventHandler(this.cboIMCObjetivo_SelectedIndexChanged);
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Height = 40;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.layoutGroup2.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup2.Width = 200;
            this.layoutGroup2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboIMCObjetivo;
            this.layoutControlItem1.Height = 29;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "IMC Objetivo";
            this.layoutControlItem1.Width = 200;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lbPesoIMC;
            this.layoutControlItem5.Height = 28;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Peso IMC :";
            this.layoutControlItem5.Width = 150;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Height = 40;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutGroup1.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup1.Width = 100;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lbCalorias;
            this.layoutControlItem2.Height = 28;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "<b>Calorías</b>";
            this.layoutControlItem2.Width = 150;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lbKcal;
            this.layoutControlItem3.Height = 28;
            this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Kcal/Kg/Día";
            this.layoutControlItem3.Width = 150;
            // 
            // dgvMicronutrientes
            // 
            this.dgvMicronutrientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMicronutrientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMicronutrientes.Location = new System.Drawing.Point(0, 310);
            this.dgvMicronutrientes.Name = "dgvMicronutrientes";
            this.dgvMicronutrientes.Size = new System.Drawing.Size(564, 213);
            this.dgvMicronutrientes.TabIndex = 0;
            // 
            // arbolRecomendaciones
            // 
            this.arbolRecomendaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRecomendaciones.Editors.Add(this.EditorTexto);
            this.arbolRecomendaciones.Editors.Add(this.EditorUniversal);
            this.arbolRecomendaciones.Editors.Add(this.EditorDecimal);
            this.arbolRecomendaciones.Location = new System.Drawing.Point(0, 26);
            this.arbolRecomendaciones.Name = "arbolRecomendaciones";
            this.arbolRecomendaciones.ShowRootRow = false;
            this.arbolRecomendaciones.Size = new System.Drawing.Size(166, 497);
            this.arbolRecomendaciones.TabIndex = 11;
            // 
            // EditorTexto
            // 
            this.EditorTexto.Control = null;
            // 
            // EditorUniversal
            // 
            this.EditorUniversal.Control = null;
            // 
            // EditorDecimal
            // 
            this.EditorDecimal.Control = null;
            // 
            // ucEvaluacionIndividuo1
            // 
            this.ucEvaluacionIndividuo1._readOnly = false;
            this.ucEvaluacionIndividuo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEvaluacionIndividuo1.EvaluacionIngesta = null;
            this.ucEvaluacionIndividuo1.Location = new System.Drawing.Point(0, 0);
            this.ucEvaluacionIndividuo1.Name = "ucEvaluacionIndividuo1";
            this.ucEvaluacionIndividuo1.Size = new System.Drawing.Size(454, 447);
            this.ucEvaluacionIndividuo1.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.arbolRecomendaciones);
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel1.HideControlsWhenCollapsed = true;
            this.expandablePanel1.Location = new System.Drawing.Point(1018, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(166, 523);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 42;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "Recomendaciones";
            this.expandablePanel1.Visible = false;
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.superTabControl1);
            this.expandablePanel2.Controls.Add(this.metroTbRecomendaciones);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(454, 523);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 46;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Resultado evaluación";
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
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.Location = new System.Drawing.Point(0, 51);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(454, 472);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.superTabControl1.TabIndex = 5;
            this.superTabControl1.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.SingleLineFit;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabResEvaluacion,
            this.tabAntroGrupo,
            this.tabAntroHistoria});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.ucEvaluacionIndividuo1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(454, 447);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabResEvaluacion;
            // 
            // tabResEvaluacion
            // 
            this.tabResEvaluacion.AttachedControl = this.superTabControlPanel1;
            this.tabResEvaluacion.GlobalItem = false;
            this.tabResEvaluacion.Name = "tabResEvaluacion";
            this.tabResEvaluacion.Text = "RESULTADO EVALUACIÓN";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.GrillaPropiedades);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(454, 447);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tabAntroGrupo;
            // 
            // GrillaPropiedades
            // 
            this.GrillaPropiedades.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.GrillaPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrillaPropiedades.ForeColor = System.Drawing.Color.Black;
            this.GrillaPropiedades.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.GrillaPropiedades.Location = new System.Drawing.Point(0, 0);
            this.GrillaPropiedades.Name = "GrillaPropiedades";
            this.GrillaPropiedades.Size = new System.Drawing.Size(454, 447);
            this.GrillaPropiedades.SubPropertiesDefaultSort = DevComponents.DotNetBar.ePropertySort.Alphabetical;
            this.GrillaPropiedades.SystemText.AlphabeticalToolbarTooltip = "Alfabético ";
            this.GrillaPropiedades.SystemText.CategorizeToolbarTooltip = "Categorizado";
            this.GrillaPropiedades.SystemText.ErrorSettingPropertyValueTooltip = "Error cambiando el valor";
            this.GrillaPropiedades.SystemText.SearchBoxWatermarkText = "Busccar";
            this.GrillaPropiedades.TabIndex = 19;
            this.GrillaPropiedades.Text = "advPropertyGrid1";
            this.GrillaPropiedades.ToolbarVisible = false;
            this.GrillaPropiedades.PropertyValueChanged += new System.ComponentModel.PropertyChangedEventHandler(this.GrillaPropiedades_PropertyValueChanged);
            // 
            // tabAntroGrupo
            // 
            this.tabAntroGrupo.AttachedControl = this.superTabControlPanel2;
            this.tabAntroGrupo.GlobalItem = false;
            this.tabAntroGrupo.Name = "tabAntroGrupo";
            this.tabAntroGrupo.Text = "INFORMACIÓN ANTROPOMÉTRICA GRUPO";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grillaPropiedadesHistoria);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(436, 472);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.tabAntroHistoria;
            // 
            // grillaPropiedadesHistoria
            // 
            this.grillaPropiedadesHistoria.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.grillaPropiedadesHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grillaPropiedadesHistoria.ForeColor = System.Drawing.Color.Black;
            this.grillaPropiedadesHistoria.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.grillaPropiedadesHistoria.Location = new System.Drawing.Point(0, 0);
            this.grillaPropiedadesHistoria.Name = "grillaPropiedadesHistoria";
            this.grillaPropiedadesHistoria.Size = new System.Drawing.Size(436, 472);
            this.grillaPropiedadesHistoria.SubPropertiesDefaultSort = DevComponents.DotNetBar.ePropertySort.Alphabetical;
            this.grillaPropiedadesHistoria.SystemText.AlphabeticalToolbarTooltip = "Alfabético ";
            this.grillaPropiedadesHistoria.SystemText.CategorizeToolbarTooltip = "Categorizado";
            this.grillaPropiedadesHistoria.SystemText.ErrorSettingPropertyValueTooltip = "Error cambiando el valor";
            this.grillaPropiedadesHistoria.SystemText.SearchBoxWatermarkText = "Busccar";
            this.grillaPropiedadesHistoria.TabIndex = 20;
            this.grillaPropiedadesHistoria.Text = "advPropertyGrid1";
            this.grillaPropiedadesHistoria.ToolbarVisible = false;
            this.grillaPropiedadesHistoria.PropertyValueChanged += new System.ComponentModel.PropertyChangedEventHandler(this.GrillaPropiedades_PropertyValueChanged);
            // 
            // tabAntroHistoria
            // 
            this.tabAntroHistoria.AttachedControl = this.superTabControlPanel3;
            this.tabAntroHistoria.GlobalItem = false;
            this.tabAntroHistoria.Name = "tabAntroHistoria";
            this.tabAntroHistoria.Text = "INFORMACIÓN ANTROPOMÉTRICA";
            // 
            // metroTbRecomendaciones
            // 
            this.metroTbRecomendaciones.BackColor = System.Drawing.Color.White;
            this.metroTbRecomendaciones.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroTbRecomendaciones.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroTbRecomendaciones.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroTbRecomendaciones.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroTbRecomendaciones.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTbRecomendaciones.ContainerControlProcessDialogKey = true;
            this.metroTbRecomendaciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroTbRecomendaciones.DragDropSupport = true;
            this.metroTbRecomendaciones.ExpandButtonVisible = false;
            this.metroTbRecomendaciones.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.metroTbRecomendaciones.ForeColor = System.Drawing.Color.Black;
            this.metroTbRecomendaciones.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cboxRecIndividuos,
            this.cboxRecGrupos});
            this.metroTbRecomendaciones.ItemSpacing = 10;
            this.metroTbRecomendaciones.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            this.metroTbRecomendaciones.Location = new System.Drawing.Point(0, 26);
            this.metroTbRecomendaciones.Name = "metroTbRecomendaciones";
            this.metroTbRecomendaciones.Size = new System.Drawing.Size(454, 25);
            this.metroTbRecomendaciones.TabIndex = 30;
            // 
            // cboxRecIndividuos
            // 
            this.cboxRecIndividuos.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cboxRecIndividuos.Name = "cboxRecIndividuos";
            this.cboxRecIndividuos.Text = "Recomendaciones para individuos";
            this.cboxRecIndividuos.Click += new System.EventHandler(this.cboxRecIndividuos_Click);
            // 
            // cboxRecGrupos
            // 
            this.cboxRecGrupos.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cboxRecGrupos.Name = "cboxRecGrupos";
            this.cboxRecGrupos.Text = "Recomendaciones para grupos";
            this.cboxRecGrupos.Click += new System.EventHandler(this.cboxRecIndividuos_Click);
            // 
            // expandablePanel3
            // 
            this.expandablePanel3.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel3.Controls.Add(this.dgvMicronutrientes);
            this.expandablePanel3.Controls.Add(this.expandablePanel4);
            this.expandablePanel3.Controls.Add(this.layoutControl1);
            this.expandablePanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel3.HideControlsWhenCollapsed = true;
            this.expandablePanel3.Location = new System.Drawing.Point(454, 0);
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Size = new System.Drawing.Size(564, 523);
            this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel3.Style.GradientAngle = 90;
            this.expandablePanel3.TabIndex = 53;
            this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel3.TitleStyle.GradientAngle = 90;
            this.expandablePanel3.TitleText = "Consultar RIEN";
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel4.Controls.Add(this.dgvMacro);
            this.expandablePanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel4.HideControlsWhenCollapsed = true;
            this.expandablePanel4.Location = new System.Drawing.Point(0, 106);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(564, 204);
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TabIndex = 60;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;
            this.expandablePanel4.TitleText = "Macronutrientes";
            // 
            // panelEx3
            // 
            this.panelEx3.AutoSize = true;
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.saveButton);
            this.panelEx3.Controls.Add(this.cancelButton);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 523);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1184, 38);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 63;
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.saveButton.Location = new System.Drawing.Point(986, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(88, 29);
            this.saveButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.saveButton.TabIndex = 35;
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(1080, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 34;
            this.cancelButton.Text = "Cerrar";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lbPesoIMC;
            this.layoutControlItem4.Height = 28;
            this.layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "<b>Calorías</b>";
            this.layoutControlItem4.Width = 150;
            // 
            // FormRIEN4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.expandablePanel2);
            this.Controls.Add(this.expandablePanel3);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.panelEx3);
            this.DoubleBuffered = true;
            this.Name = "FormRIEN4";
            this.ShowIcon = false;
            this.Text = "PLANEACIÓN DE LAS RECOMENDACIONES";
            this.Load += new System.EventHandler(this.FormRIEN2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNEAR)).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrillaPropiedades)).EndInit();
            this.superTabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grillaPropiedadesHistoria)).EndInit();
            this.expandablePanel3.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
