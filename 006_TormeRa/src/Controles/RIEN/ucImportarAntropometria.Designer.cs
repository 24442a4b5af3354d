namespace TormeRa.Controles.RIEN
{
    partial class ucImportarAntropometria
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dgvAntropometria = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cboFormaAlimentacion = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.cboEstadoNutricional = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboTrimestre = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboAdicionEnergia = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucVistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
            this.groupBox1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAntropometria)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox10);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 318);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(739, 236);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Antropometría";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dgvAntropometria);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Location = new System.Drawing.Point(3, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(485, 217);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            // 
            // dgvAntropometria
            // 
            this.dgvAntropometria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAntropometria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAntropometria.Location = new System.Drawing.Point(3, 16);
            this.dgvAntropometria.Name = "dgvAntropometria";
            this.dgvAntropometria.Size = new System.Drawing.Size(479, 198);
            this.dgvAntropometria.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(488, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 217);
            this.panel2.TabIndex = 2;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cboFormaAlimentacion);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 162);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(248, 55);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Niños Menores";
            // 
            // cboFormaAlimentacion
            // 
            this.cboFormaAlimentacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaAlimentacion.FormattingEnabled = true;
            this.cboFormaAlimentacion.Location = new System.Drawing.Point(125, 19);
            this.cboFormaAlimentacion.Name = "cboFormaAlimentacion";
            this.cboFormaAlimentacion.Size = new System.Drawing.Size(105, 21);
            this.cboFormaAlimentacion.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Forma de Alimentación";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cboPeriodo);
            this.groupBox4.Controls.Add(this.cboEstadoNutricional);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 85);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(248, 77);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mujer - Lactancia";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(125, 46);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(105, 21);
            this.cboPeriodo.TabIndex = 7;
            // 
            // cboEstadoNutricional
            // 
            this.cboEstadoNutricional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstadoNutricional.FormattingEnabled = true;
            this.cboEstadoNutricional.Location = new System.Drawing.Point(125, 19);
            this.cboEstadoNutricional.Name = "cboEstadoNutricional";
            this.cboEstadoNutricional.Size = new System.Drawing.Size(105, 21);
            this.cboEstadoNutricional.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Estado Nutricional";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Periodo";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboTrimestre);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cboAdicionEnergia);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(248, 85);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mujer - Gestación";
            // 
            // cboTrimestre
            // 
            this.cboTrimestre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTrimestre.FormattingEnabled = true;
            this.cboTrimestre.Location = new System.Drawing.Point(125, 51);
            this.cboTrimestre.Name = "cboTrimestre";
            this.cboTrimestre.Size = new System.Drawing.Size(105, 21);
            this.cboTrimestre.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Trimestre";
            // 
            // cboAdicionEnergia
            // 
            this.cboAdicionEnergia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdicionEnergia.FormattingEnabled = true;
            this.cboAdicionEnergia.Location = new System.Drawing.Point(125, 24);
            this.cboAdicionEnergia.Name = "cboAdicionEnergia";
            this.cboAdicionEnergia.Size = new System.Drawing.Size(105, 21);
            this.cboAdicionEnergia.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Adición Energía";
            // 
            // ucVistaPrevia
            // 
            this.ucVistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVistaPrevia.Location = new System.Drawing.Point(0, 0);
            this.ucVistaPrevia.Name = "ucVistaPrevia";
            this.ucVistaPrevia.Size = new System.Drawing.Size(739, 318);
            this.ucVistaPrevia.TabIndex = 20;
            // 
            // ucImportarAntropometria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ucVistaPrevia);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucImportarAntropometria";
            this.Size = new System.Drawing.Size(739, 554);
            this.Load += new System.EventHandler(this.ucImportarAntropometria_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAntropometria)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView dgvAntropometria;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cboFormaAlimentacion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.ComboBox cboEstadoNutricional;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboTrimestre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboAdicionEnergia;
        private System.Windows.Forms.Label label1;
        private ucVistaPreviaExcel ucVistaPrevia;
    }
}
