namespace TormeRa.Controles
{
    partial class ucMenuActual
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelElemento = new DevComponents.DotNetBar.LabelX();
            this.panelRecomendaciones = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.btnPlaneacion = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnObjetivosProyecto = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnObjetivosMenu = new DevComponents.DotNetBar.SwitchButtonItem();
            this.labelTipo = new DevComponents.DotNetBar.LabelX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.lblPreparaciones = new DevComponents.DotNetBar.LabelItem();
            this.chartVCT = new DevComponents.DotNetBar.MicroChartItem();
            this.itemMacronutrientes = new DevComponents.Editors.ComboItem();
            this.itemTotalTotalCarlorias = new DevComponents.Editors.ComboItem();
            this.ArbolMenus = new EvleLia.VirtualTreeCw();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this._textEditorControl = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.ArbolMenus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelElemento
            // 
            // 
            // 
            // 
            this.labelElemento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelElemento.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelElemento.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelElemento.FontBold = true;
            this.labelElemento.Location = new System.Drawing.Point(0, 0);
            this.labelElemento.Name = "labelElemento";
            this.labelElemento.Size = new System.Drawing.Size(428, 23);
            this.labelElemento.TabIndex = 26;
            this.labelElemento.Text = "Seleccione un menú o semana";
            this.labelElemento.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelRecomendaciones
            // 
            // 
            // 
            // 
            this.panelRecomendaciones.BackgroundStyle.Class = "ItemPanel";
            this.panelRecomendaciones.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.panelRecomendaciones.ContainerControlProcessDialogKey = true;
            this.panelRecomendaciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRecomendaciones.DragDropSupport = true;
            this.panelRecomendaciones.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemContainer1});
            this.panelRecomendaciones.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.panelRecomendaciones.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.panelRecomendaciones.Location = new System.Drawing.Point(0, 531);
            this.panelRecomendaciones.Name = "panelRecomendaciones";
            this.panelRecomendaciones.ReserveLeftSpace = false;
            this.panelRecomendaciones.Size = new System.Drawing.Size(428, 87);
            this.panelRecomendaciones.TabIndex = 30;
            this.panelRecomendaciones.Text = "itemPanel1";
            this.panelRecomendaciones.Visible = false;
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPlaneacion});
            this.itemContainer3.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer3.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.itemContainer3.TitleText = "Evaluación y Planeación";
            // 
            // btnPlaneacion
            // 
            this.btnPlaneacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPlaneacion.Name = "btnPlaneacion";
            this.btnPlaneacion.Symbol = "\uF0D0";
            this.btnPlaneacion.Text = "Asistente";
            this.btnPlaneacion.Click += new System.EventHandler(this.btnPlaneacion_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnObjetivosProyecto,
            this.btnObjetivosMenu});
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer1.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.itemContainer1.TitleText = "Guadar Recomendaciones";
            // 
            // btnObjetivosProyecto
            // 
            this.btnObjetivosProyecto.Name = "btnObjetivosProyecto";
            this.btnObjetivosProyecto.Text = "Por Proyecto";
            // 
            // btnObjetivosMenu
            // 
            this.btnObjetivosMenu.Name = "btnObjetivosMenu";
            this.btnObjetivosMenu.Text = "Por Menú";
            // 
            // labelTipo
            // 
            // 
            // 
            // 
            this.labelTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTipo.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelTipo.Location = new System.Drawing.Point(0, 23);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(428, 32);
            this.labelTipo.TabIndex = 33;
            this.labelTipo.Text = "Recomendaciones del Proyecto";
            this.labelTipo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.chartVCT});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 618);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(428, 80);
            this.itemPanel1.TabIndex = 34;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblPreparaciones});
            this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            // 
            // lblPreparaciones
            // 
            this.lblPreparaciones.BeginGroup = true;
            this.lblPreparaciones.FontBold = true;
            this.lblPreparaciones.Name = "lblPreparaciones";
            this.lblPreparaciones.Text = "Distribución calórica de aportes";
            // 
            // chartVCT
            // 
            this.chartVCT.ChartHeight = 48;
            this.chartVCT.ChartType = DevComponents.DotNetBar.eMicroChartType.Pie;
            this.chartVCT.ChartWidth = 64;
            this.chartVCT.Name = "chartVCT";
            this.chartVCT.Stretch = true;
            this.chartVCT.Text = "No hay datos";
            this.chartVCT.TextPadding.Left = 8;
            this.chartVCT.TextPadding.Right = 8;
            this.chartVCT.TextPosition = DevComponents.DotNetBar.eMicroChartTextPosition.Right;
            this.chartVCT.TextWidth = 300;
            // 
            // itemMacronutrientes
            // 
            this.itemMacronutrientes.Text = "Macronutrientes";
            // 
            // itemTotalTotalCarlorias
            // 
            this.itemTotalTotalCarlorias.Text = "Total calorías";
            // 
            // ArbolMenus
            // 
            this.ArbolMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArbolMenus.EditOnDoubleClick = true;
            this.ArbolMenus.EditOnKeyboardFocus = true;
            this.ArbolMenus.EditOnKeyPress = true;
            this.ArbolMenus.Editors.Add(this.EditorTexto);
            this.ArbolMenus.Editors.Add(this.EditorUniversal);
            this.ArbolMenus.Editors.Add(this.EditorDecimal);
            this.ArbolMenus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ArbolMenus.HeaderHeight = 36;
            this.ArbolMenus.Location = new System.Drawing.Point(0, 55);
            this.ArbolMenus.Name = "ArbolMenus";
            this.ArbolMenus.NavegacionConEnter = true;
            this.ArbolMenus.SelectBeforeEdit = true;
            this.ArbolMenus.ShowRootRow = false;
            this.ArbolMenus.Size = new System.Drawing.Size(428, 476);
            this.ArbolMenus.TabIndex = 11;
            this.ArbolMenus.TabStop = false;
            // 
            // EditorTexto
            // 
            this.EditorTexto.Control = this._textEditorControl;
            // 
            // _textEditorControl
            // 
            this._textEditorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textEditorControl.Location = new System.Drawing.Point(0, 0);
            this._textEditorControl.Multiline = true;
            this._textEditorControl.Name = "_textEditorControl";
            this._textEditorControl.Size = new System.Drawing.Size(100, 20);
            this._textEditorControl.TabIndex = 8;
            this._textEditorControl.WordWrap = false;
            // 
            // EditorUniversal
            // 
            this.EditorUniversal.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 9;
            this.universalEditBox1.Visible = false;
            // 
            // EditorDecimal
            // 
            this.EditorDecimal.Control = this.numericUpDown1;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown1.TabIndex = 10;
            this.numericUpDown1.Visible = false;
            // 
            // ucMenuActual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.ArbolMenus);
            this.Controls.Add(this.panelRecomendaciones);
            this.Controls.Add(this.itemPanel1);
            this.Controls.Add(this.labelTipo);
            this.Controls.Add(this.labelElemento);
            this.Controls.Add(this._textEditorControl);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Name = "ucMenuActual";
            this.Size = new System.Drawing.Size(428, 698);
            this.Load += new System.EventHandler(this.ucMenusPorGrupos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ArbolMenus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvleLia.VirtualTreeCw ArbolMenus;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private System.Windows.Forms.TextBox _textEditorControl;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private DevComponents.DotNetBar.LabelX labelElemento;
        internal DevComponents.DotNetBar.ItemPanel panelRecomendaciones;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        internal DevComponents.DotNetBar.SwitchButtonItem btnObjetivosProyecto;
        internal DevComponents.DotNetBar.SwitchButtonItem btnObjetivosMenu;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btnPlaneacion;
        private DevComponents.DotNetBar.LabelX labelTipo;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.MicroChartItem chartVCT;
        private DevComponents.DotNetBar.LabelItem lblPreparaciones;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.Editors.ComboItem itemMacronutrientes;
        private DevComponents.Editors.ComboItem itemTotalTotalCarlorias;
    }
}
