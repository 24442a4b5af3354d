namespace TormeRa.Controles
{
    partial class ucRecomendaciones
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.plTest = new System.Windows.Forms.Panel();
            this.bntEvaluarGrupos = new System.Windows.Forms.Button();
            this.btnRIENIndividuo = new System.Windows.Forms.Button();
            this.btnImportarRIEN = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkUsarFC = new System.Windows.Forms.CheckBox();
            this.plFactorCalidad = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudFC = new System.Windows.Forms.NumericUpDown();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnImportar = new System.Windows.Forms.Button();
            this.ImportarMisRec = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.arbolRecomendaciones = new Infralution.Controls.VirtualTree.VirtualTree();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this._textEditorControl = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.stripGrupos = new DevComponents.DotNetBar.SuperTabStrip();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.btnConsultarRien = new DevComponents.DotNetBar.ButtonItem();
            this.btnCopiarRec = new DevComponents.DotNetBar.ButtonItem();
            this.panel1.SuspendLayout();
            this.plTest.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.plFactorCalidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripGrupos)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.plTest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(659, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(128, 610);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // plTest
            // 
            this.plTest.Controls.Add(this.bntEvaluarGrupos);
            this.plTest.Controls.Add(this.btnRIENIndividuo);
            this.plTest.Controls.Add(this.btnImportarRIEN);
            this.plTest.Controls.Add(this.groupBox1);
            this.plTest.Controls.Add(this.btnCopiar);
            this.plTest.Controls.Add(this.btnImportar);
            this.plTest.Controls.Add(this.ImportarMisRec);
            this.plTest.Controls.Add(this.btnGuardar);
            this.plTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plTest.Location = new System.Drawing.Point(0, 0);
            this.plTest.Name = "plTest";
            this.plTest.Size = new System.Drawing.Size(128, 610);
            this.plTest.TabIndex = 14;
            this.plTest.Visible = false;
            // 
            // bntEvaluarGrupos
            // 
            this.bntEvaluarGrupos.Location = new System.Drawing.Point(6, 169);
            this.bntEvaluarGrupos.Name = "bntEvaluarGrupos";
            this.bntEvaluarGrupos.Size = new System.Drawing.Size(108, 49);
            this.bntEvaluarGrupos.TabIndex = 9;
            this.bntEvaluarGrupos.Text = "Recomendaciones RIEN";
            this.bntEvaluarGrupos.UseVisualStyleBackColor = true;
            this.bntEvaluarGrupos.Click += new System.EventHandler(this.btnEvaluacionGrupo_Click);
            // 
            // btnRIENIndividuo
            // 
            this.btnRIENIndividuo.Location = new System.Drawing.Point(6, 472);
            this.btnRIENIndividuo.Name = "btnRIENIndividuo";
            this.btnRIENIndividuo.Size = new System.Drawing.Size(108, 49);
            this.btnRIENIndividuo.TabIndex = 8;
            this.btnRIENIndividuo.Text = "Importar Recomendaciones RIEN Individuo";
            this.btnRIENIndividuo.UseVisualStyleBackColor = true;
            this.btnRIENIndividuo.Visible = false;
            this.btnRIENIndividuo.Click += new System.EventHandler(this.btnImportarRIENIndividuo_Click);
            // 
            // btnImportarRIEN
            // 
            this.btnImportarRIEN.Location = new System.Drawing.Point(6, 404);
            this.btnImportarRIEN.Name = "btnImportarRIEN";
            this.btnImportarRIEN.Size = new System.Drawing.Size(108, 49);
            this.btnImportarRIEN.TabIndex = 7;
            this.btnImportarRIEN.Text = "Importar Recomendaciones RIEN Grupo";
            this.btnImportarRIEN.UseVisualStyleBackColor = true;
            this.btnImportarRIEN.Visible = false;
            this.btnImportarRIEN.Click += new System.EventHandler(this.btnImportarRIEN_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkUsarFC);
            this.groupBox1.Controls.Add(this.plFactorCalidad);
            this.groupBox1.Location = new System.Drawing.Point(0, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 97);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Factor Calidad";
            // 
            // chkUsarFC
            // 
            this.chkUsarFC.AutoSize = true;
            this.chkUsarFC.Location = new System.Drawing.Point(6, 19);
            this.chkUsarFC.Name = "chkUsarFC";
            this.chkUsarFC.Size = new System.Drawing.Size(96, 30);
            this.chkUsarFC.TabIndex = 0;
            this.chkUsarFC.Text = "Usar Factor de\r\nCalidad";
            this.chkUsarFC.UseVisualStyleBackColor = true;
            this.chkUsarFC.CheckedChanged += new System.EventHandler(this.chkUsarFC_CheckedChanged);
            // 
            // plFactorCalidad
            // 
            this.plFactorCalidad.Controls.Add(this.label2);
            this.plFactorCalidad.Controls.Add(this.label1);
            this.plFactorCalidad.Controls.Add(this.nudFC);
            this.plFactorCalidad.Location = new System.Drawing.Point(3, 49);
            this.plFactorCalidad.Name = "plFactorCalidad";
            this.plFactorCalidad.Size = new System.Drawing.Size(125, 34);
            this.plFactorCalidad.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(84, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "+/-";
            // 
            // nudFC
            // 
            this.nudFC.Enabled = false;
            this.nudFC.Location = new System.Drawing.Point(22, 6);
            this.nudFC.Name = "nudFC";
            this.nudFC.Size = new System.Drawing.Size(56, 20);
            this.nudFC.TabIndex = 1;
            // 
            // btnCopiar
            // 
            this.btnCopiar.Location = new System.Drawing.Point(6, 225);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(108, 23);
            this.btnCopiar.TabIndex = 0;
            this.btnCopiar.Text = "Copiar a...";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.Location = new System.Drawing.Point(6, 114);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(108, 48);
            this.btnImportar.TabIndex = 2;
            this.btnImportar.Text = "Importar - Recomendaciones de Tabla";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // ImportarMisRec
            // 
            this.ImportarMisRec.Location = new System.Drawing.Point(6, 62);
            this.ImportarMisRec.Name = "ImportarMisRec";
            this.ImportarMisRec.Size = new System.Drawing.Size(108, 46);
            this.ImportarMisRec.TabIndex = 3;
            this.ImportarMisRec.Text = "Importar - Mis Recomendaciones";
            this.ImportarMisRec.UseVisualStyleBackColor = true;
            this.ImportarMisRec.Click += new System.EventHandler(this.ImportarMisRec_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(6, 16);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(108, 40);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.Text = "Guardar - Mis Recomendaciones";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // arbolRecomendaciones
            // 
            this.arbolRecomendaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRecomendaciones.Editors.Add(this.EditorTexto);
            this.arbolRecomendaciones.Editors.Add(this.EditorUniversal);
            this.arbolRecomendaciones.Editors.Add(this.EditorDecimal);
            this.arbolRecomendaciones.HeaderHeight = 36;
            this.arbolRecomendaciones.Location = new System.Drawing.Point(0, 32);
            this.arbolRecomendaciones.Name = "arbolRecomendaciones";
            this.arbolRecomendaciones.ShowRootRow = false;
            this.arbolRecomendaciones.Size = new System.Drawing.Size(659, 610);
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
            this.numericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown1.TabIndex = 10;
            this.numericUpDown1.Visible = false;
            // 
            // stripGrupos
            // 
            this.stripGrupos.AutoCloseTabs = false;
            this.stripGrupos.AutoSelectAttachedControl = false;
            this.stripGrupos.BackColor = System.Drawing.Color.White;
            this.stripGrupos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.stripGrupos.ContainerControlProcessDialogKey = true;
            this.stripGrupos.ControlBox.CloseBox.Name = "";
            this.stripGrupos.ControlBox.MenuBox.Name = "";
            this.stripGrupos.ControlBox.MenuBox.ShowImages = false;
            this.stripGrupos.ControlBox.Name = "";
            this.stripGrupos.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stripGrupos.ControlBox.MenuBox,
            this.stripGrupos.ControlBox.CloseBox});
            this.stripGrupos.Dock = System.Windows.Forms.DockStyle.Top;
            this.stripGrupos.ForeColor = System.Drawing.Color.Black;
            this.stripGrupos.Location = new System.Drawing.Point(0, 0);
            this.stripGrupos.Name = "stripGrupos";
            this.stripGrupos.ReorderTabsEnabled = true;
            this.stripGrupos.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.stripGrupos.SelectedTabIndex = 0;
            this.stripGrupos.Size = new System.Drawing.Size(787, 32);
            this.stripGrupos.TabCloseButtonHot = null;
            this.stripGrupos.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.TabIndex = 23;
            this.stripGrupos.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.btnConsultarRien,
            this.btnCopiarRec});
            this.stripGrupos.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Dock;
            this.stripGrupos.Text = "superTabStrip1";
            this.stripGrupos.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.stripGrupos.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.StripGrupos_SelectedTabChanged);
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.superTabItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.superTabItem1.Text = "Normal";
            // 
            // btnConsultarRien
            // 
            this.btnConsultarRien.BeginGroup = true;
            this.btnConsultarRien.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConsultarRien.ImagePaddingHorizontal = 16;
            this.btnConsultarRien.Name = "btnConsultarRien";
            this.btnConsultarRien.Symbol = "\uf002";
            this.btnConsultarRien.Text = "Consultar RIEN";
            this.btnConsultarRien.Click += new System.EventHandler(this.btnConsultarRien_Click);
            // 
            // btnCopiarRec
            // 
            this.btnCopiarRec.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCopiarRec.ImagePaddingHorizontal = 16;
            this.btnCopiarRec.Name = "btnCopiarRec";
            this.btnCopiarRec.Symbol = "\uf0c5";
            this.btnCopiarRec.Text = "Copiar por grupo";
            this.btnCopiarRec.Tooltip = "Copiar recomendaciones de un grupo";
            this.btnCopiarRec.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // ucRecomendaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.arbolRecomendaciones);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._textEditorControl);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.stripGrupos);
            this.Name = "ucRecomendaciones";
            this.Size = new System.Drawing.Size(787, 642);
            this.Load += new System.EventHandler(this.ucRecomendaciones_Load);
            this.panel1.ResumeLayout(false);
            this.plTest.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plFactorCalidad.ResumeLayout(false);
            this.plFactorCalidad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stripGrupos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infralution.Controls.VirtualTree.VirtualTree arbolRecomendaciones;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private System.Windows.Forms.TextBox _textEditorControl;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCopiar;
        private System.Windows.Forms.Button btnImportar;
        private System.Windows.Forms.Button ImportarMisRec;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Panel plTest;
        private System.Windows.Forms.Panel plFactorCalidad;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudFC;
        private System.Windows.Forms.CheckBox chkUsarFC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnImportarRIEN;
        private System.Windows.Forms.Button btnRIENIndividuo;
        private System.Windows.Forms.Button bntEvaluarGrupos;
        internal DevComponents.DotNetBar.SuperTabStrip stripGrupos;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.ButtonItem btnConsultarRien;
        private DevComponents.DotNetBar.ButtonItem btnCopiarRec;
    }
}
