namespace TormeRa.Controles
{
    partial class ucPlaneacionIndividuo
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
            this.ucArbolGrupos1 = new TormeRa.Controles.RIEN.ucArbolGrupos();
            this.gbEnergiaMacro = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dgvMacro = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFormulas = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboIMCObjetivo = new System.Windows.Forms.ComboBox();
            this.lbIngestaActual = new System.Windows.Forms.Label();
            this.lbIngestaActualValor = new System.Windows.Forms.Label();
            this.lbCalorias = new System.Windows.Forms.Label();
            this.gbMicro = new System.Windows.Forms.GroupBox();
            this.dgvMicronutrientes = new System.Windows.Forms.DataGridView();
            this.ucArbolGrupos2 = new TormeRa.Controles.RIEN.ucArbolGrupos();
            this.arbolRecomendaciones = new Infralution.Controls.VirtualTree.VirtualTree();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this._textEditorControl = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.gbEnergiaMacro.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbMicro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.expandablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucArbolGrupos1
            // 
            this.ucArbolGrupos1.ColsAntropometria = null;
            this.ucArbolGrupos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArbolGrupos1.EsGrupos = false;
            this.ucArbolGrupos1.EsMacro = false;
            this.ucArbolGrupos1.Grupo = null;
            this.ucArbolGrupos1.Individuo = null;
            this.ucArbolGrupos1.Location = new System.Drawing.Point(1, 1);
            this.ucArbolGrupos1.Name = "ucArbolGrupos1";
            this.ucArbolGrupos1.OnRegistroModificado = null;
            this.ucArbolGrupos1.OnSelectionChanged = null;
            this.ucArbolGrupos1.ReadOnly = false;
            this.ucArbolGrupos1.Size = new System.Drawing.Size(271, 426);
            this.ucArbolGrupos1.TabIndex = 5;
            // 
            // gbEnergiaMacro
            // 
            this.gbEnergiaMacro.Controls.Add(this.groupBox6);
            this.gbEnergiaMacro.Controls.Add(this.tableLayoutPanel1);
            this.gbEnergiaMacro.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbEnergiaMacro.Location = new System.Drawing.Point(272, 1);
            this.gbEnergiaMacro.Name = "gbEnergiaMacro";
            this.gbEnergiaMacro.Size = new System.Drawing.Size(260, 426);
            this.gbEnergiaMacro.TabIndex = 4;
            this.gbEnergiaMacro.TabStop = false;
            this.gbEnergiaMacro.Text = "Energía";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgvMacro);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 125);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(254, 298);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Macronutrientes";
            // 
            // dgvMacro
            // 
            this.dgvMacro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMacro.Location = new System.Drawing.Point(3, 16);
            this.dgvMacro.Name = "dgvMacro";
            this.dgvMacro.Size = new System.Drawing.Size(248, 279);
            this.dgvMacro.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.17544F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.82456F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboFormulas, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboIMCObjetivo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbIngestaActual, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbIngestaActualValor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbCalorias, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(254, 109);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Calorías: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cálculo energía";
            this.label2.Visible = false;
            // 
            // cboFormulas
            // 
            this.cboFormulas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormulas.FormattingEnabled = true;
            this.cboFormulas.Location = new System.Drawing.Point(117, 3);
            this.cboFormulas.Name = "cboFormulas";
            this.cboFormulas.Size = new System.Drawing.Size(98, 21);
            this.cboFormulas.TabIndex = 4;
            this.cboFormulas.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IMC Objetivo";
            // 
            // cboIMCObjetivo
            // 
            this.cboIMCObjetivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIMCObjetivo.FormattingEnabled = true;
            this.cboIMCObjetivo.Location = new System.Drawing.Point(117, 28);
            this.cboIMCObjetivo.Name = "cboIMCObjetivo";
            this.cboIMCObjetivo.Size = new System.Drawing.Size(58, 21);
            this.cboIMCObjetivo.TabIndex = 1;
            // 
            // lbIngestaActual
            // 
            this.lbIngestaActual.AutoSize = true;
            this.lbIngestaActual.Location = new System.Drawing.Point(3, 75);
            this.lbIngestaActual.Name = "lbIngestaActual";
            this.lbIngestaActual.Size = new System.Drawing.Size(74, 26);
            this.lbIngestaActual.TabIndex = 5;
            this.lbIngestaActual.Text = "Ingesta actual\r\nde calorías:";
            this.lbIngestaActual.Visible = false;
            // 
            // lbIngestaActualValor
            // 
            this.lbIngestaActualValor.AutoSize = true;
            this.lbIngestaActualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIngestaActualValor.Location = new System.Drawing.Point(117, 75);
            this.lbIngestaActualValor.Name = "lbIngestaActualValor";
            this.lbIngestaActualValor.Size = new System.Drawing.Size(19, 20);
            this.lbIngestaActualValor.TabIndex = 6;
            this.lbIngestaActualValor.Text = "--";
            this.lbIngestaActualValor.Visible = false;
            // 
            // lbCalorias
            // 
            this.lbCalorias.AutoSize = true;
            this.lbCalorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCalorias.Location = new System.Drawing.Point(117, 50);
            this.lbCalorias.Name = "lbCalorias";
            this.lbCalorias.Size = new System.Drawing.Size(21, 20);
            this.lbCalorias.TabIndex = 2;
            this.lbCalorias.Text = "--";
            // 
            // gbMicro
            // 
            this.gbMicro.Controls.Add(this.dgvMicronutrientes);
            this.gbMicro.Location = new System.Drawing.Point(94, 38);
            this.gbMicro.Name = "gbMicro";
            this.gbMicro.Size = new System.Drawing.Size(241, 248);
            this.gbMicro.TabIndex = 6;
            this.gbMicro.TabStop = false;
            this.gbMicro.Text = "Micronutrientes";
            // 
            // dgvMicronutrientes
            // 
            this.dgvMicronutrientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMicronutrientes.Location = new System.Drawing.Point(6, 28);
            this.dgvMicronutrientes.Name = "dgvMicronutrientes";
            this.dgvMicronutrientes.Size = new System.Drawing.Size(186, 184);
            this.dgvMicronutrientes.TabIndex = 0;
            // 
            // ucArbolGrupos2
            // 
            this.ucArbolGrupos2.ColsAntropometria = null;
            this.ucArbolGrupos2.EsGrupos = false;
            this.ucArbolGrupos2.EsMacro = false;
            this.ucArbolGrupos2.Grupo = null;
            this.ucArbolGrupos2.Individuo = null;
            this.ucArbolGrupos2.Location = new System.Drawing.Point(0, 0);
            this.ucArbolGrupos2.Name = "ucArbolGrupos2";
            this.ucArbolGrupos2.OnRegistroModificado = null;
            this.ucArbolGrupos2.OnSelectionChanged = null;
            this.ucArbolGrupos2.ReadOnly = false;
            this.ucArbolGrupos2.Size = new System.Drawing.Size(565, 97);
            this.ucArbolGrupos2.TabIndex = 1;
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
            this.arbolRecomendaciones.Size = new System.Drawing.Size(200, 428);
            this.arbolRecomendaciones.TabIndex = 11;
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
            this._textEditorControl.TabIndex = 29;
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
            this.universalEditBox1.TabIndex = 30;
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
            this.numericUpDown1.TabIndex = 31;
            this.numericUpDown1.Visible = false;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.arbolRecomendaciones);
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel1.HideControlsWhenCollapsed = true;
            this.expandablePanel1.Location = new System.Drawing.Point(533, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(200, 454);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 33;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "Resultado Recomendación";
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
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(533, 454);
            this.tabControl1.TabIndex = 37;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.TabsVisible = false;
            this.tabControl1.Text = "tabControl1";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "tabItem1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.ucArbolGrupos1);
            this.tabControlPanel1.Controls.Add(this.gbEnergiaMacro);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(533, 428);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "tabItem2";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.gbMicro);
            this.tabControlPanel2.Controls.Add(this.ucArbolGrupos2);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(533, 428);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // ucPlaneacionIndividuo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._textEditorControl);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.expandablePanel1);
            this.Name = "ucPlaneacionIndividuo";
            this.Size = new System.Drawing.Size(733, 454);
            this.Load += new System.EventHandler(this.ucPlaneacionIndividuo_Load);
            this.gbEnergiaMacro.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbMicro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TormeRa.Controles.RIEN.ucArbolGrupos ucArbolGrupos1;
        private TormeRa.Controles.RIEN.ucArbolGrupos ucArbolGrupos2;
        private System.Windows.Forms.GroupBox gbMicro;
        private System.Windows.Forms.DataGridView dgvMicronutrientes;
        private System.Windows.Forms.GroupBox gbEnergiaMacro;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dgvMacro;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboFormulas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboIMCObjetivo;
        private System.Windows.Forms.Label lbIngestaActual;
        private System.Windows.Forms.Label lbIngestaActualValor;
        private System.Windows.Forms.Label lbCalorias;
        private Infralution.Controls.VirtualTree.VirtualTree arbolRecomendaciones;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private System.Windows.Forms.TextBox _textEditorControl;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
    }
}
