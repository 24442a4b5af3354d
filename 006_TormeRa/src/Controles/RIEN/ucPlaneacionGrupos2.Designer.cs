namespace TormeRa.Controles.RIEN
{
    partial class ucPlaneacionGrupos2
    {
        private System.Collections.Generic.List<InfoPlaneacion> DatosPlaneacionGrupo { get; set; } = new System.Collections.Generic.List<InfoPlaneacion>();

        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private ucEditorGrupoEtario ucEditorGrupoEtario1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dgvInformacion;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView dgvMacro;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgvPercentiles;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbEAR;
        private System.Windows.Forms.GroupBox gbGrafico;
        private System.Windows.Forms.BindingSource bsInformacion;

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

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dgvInformacion = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dgvMacro = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgvPercentiles = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbEAR = new System.Windows.Forms.Label();
            this.gbGrafico = new System.Windows.Forms.GroupBox();
            this.bsInformacion = new System.Windows.Forms.BindingSource(this.components);
            this.ucEditorGrupoEtario1 = new TormeRa.Controles.ucEditorGrupoEtario();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInformacion)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercentiles)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsInformacion)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucEditorGrupoEtario1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1149, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(0, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(510, 434);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Información";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgvInformacion);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 160);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(504, 271);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Micronutrientes";
            // 
            // dgvInformacion
            // 
            this.dgvInformacion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInformacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInformacion.Location = new System.Drawing.Point(3, 16);
            this.dgvInformacion.Name = "dgvInformacion";
            this.dgvInformacion.Size = new System.Drawing.Size(498, 252);
            this.dgvInformacion.TabIndex = 0;
            this.dgvInformacion.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInformacion_CellEndEdit);
            this.dgvInformacion.SelectionChanged += new System.EventHandler(this.dgvInformacion_SelectionChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dgvMacro);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(3, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(504, 144);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Macronutrientes";
            // 
            // dgvMacro
            // 
            this.dgvMacro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMacro.Location = new System.Drawing.Point(3, 16);
            this.dgvMacro.Name = "dgvMacro";
            this.dgvMacro.Size = new System.Drawing.Size(498, 125);
            this.dgvMacro.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.gbGrafico);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(510, 116);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(639, 434);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detalles";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgvPercentiles);
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 182);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(633, 249);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Percentiles micronutrientes";
            // 
            // dgvPercentiles
            // 
            this.dgvPercentiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPercentiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPercentiles.Location = new System.Drawing.Point(3, 50);
            this.dgvPercentiles.Name = "dgvPercentiles";
            this.dgvPercentiles.Size = new System.Drawing.Size(627, 196);
            this.dgvPercentiles.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbEAR);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 34);
            this.panel1.TabIndex = 1;
            // 
            // lbEAR
            // 
            this.lbEAR.AutoSize = true;
            this.lbEAR.Location = new System.Drawing.Point(13, 11);
            this.lbEAR.Name = "lbEAR";
            this.lbEAR.Size = new System.Drawing.Size(35, 13);
            this.lbEAR.TabIndex = 0;
            this.lbEAR.Text = "label1";
            // 
            // gbGrafico
            // 
            this.gbGrafico.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGrafico.Location = new System.Drawing.Point(3, 16);
            this.gbGrafico.Name = "gbGrafico";
            this.gbGrafico.Size = new System.Drawing.Size(633, 166);
            this.gbGrafico.TabIndex = 0;
            this.gbGrafico.TabStop = false;
            this.gbGrafico.Text = "Gráfico";
            // 
            // ucEditorGrupoEtario1
            // 
            this.ucEditorGrupoEtario1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEditorGrupoEtario1.Editable = false;
            this.ucEditorGrupoEtario1.Location = new System.Drawing.Point(3, 16);
            this.ucEditorGrupoEtario1.Name = "ucEditorGrupoEtario1";
            this.ucEditorGrupoEtario1.OnRegistroModificado = null;
            this.ucEditorGrupoEtario1.OnRegistroSelecionado = null;
            this.ucEditorGrupoEtario1.Size = new System.Drawing.Size(1143, 97);
            this.ucEditorGrupoEtario1.TabIndex = 0;
            // 
            // ucPlaneacionGrupos2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucPlaneacionGrupos2";
            this.Size = new System.Drawing.Size(1149, 550);
            this.Load += new System.EventHandler(this.ucPlaneacionGrupos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInformacion)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercentiles)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsInformacion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
