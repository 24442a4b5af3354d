namespace TormeRa.Controles.RIEN
{
    partial class ucMostrarInfoPorSubgrupo
    {
        /// <summary> 
        /// Variable del diseñador requerida.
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

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbIngestaUsual = new System.Windows.Forms.GroupBox();
            this.dgvIngestaUsual = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pgMujeres = new System.Windows.Forms.PropertyGrid();
            this.gbHombres = new System.Windows.Forms.GroupBox();
            this.pgHombres = new System.Windows.Forms.PropertyGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgvSubgrupos = new System.Windows.Forms.DataGridView();
            this.bsSubgrupos = new System.Windows.Forms.BindingSource(this.components);
            this.bsIngestaUsual = new System.Windows.Forms.BindingSource(this.components);
            this.gbIngestaUsual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngestaUsual)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gbHombres.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubgrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSubgrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIngestaUsual)).BeginInit();
            this.SuspendLayout();
            // 
            // gbIngestaUsual
            // 
            this.gbIngestaUsual.Controls.Add(this.dgvIngestaUsual);
            this.gbIngestaUsual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIngestaUsual.Location = new System.Drawing.Point(613, 0);
            this.gbIngestaUsual.Name = "gbIngestaUsual";
            this.gbIngestaUsual.Size = new System.Drawing.Size(156, 616);
            this.gbIngestaUsual.TabIndex = 5;
            this.gbIngestaUsual.TabStop = false;
            this.gbIngestaUsual.Text = "Ingesta Usual";
            // 
            // dgvIngestaUsual
            // 
            this.dgvIngestaUsual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIngestaUsual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIngestaUsual.Location = new System.Drawing.Point(3, 16);
            this.dgvIngestaUsual.Name = "dgvIngestaUsual";
            this.dgvIngestaUsual.Size = new System.Drawing.Size(150, 597);
            this.dgvIngestaUsual.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.gbHombres);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Location = new System.Drawing.Point(165, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(448, 616);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Información Antropométrica";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pgMujeres);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(222, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(223, 597);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mujeres";
            // 
            // pgMujeres
            // 
            this.pgMujeres.Dock = System.Windows.Forms.DockStyle.Left;
            this.pgMujeres.Location = new System.Drawing.Point(3, 16);
            this.pgMujeres.Name = "pgMujeres";
            this.pgMujeres.Size = new System.Drawing.Size(218, 578);
            this.pgMujeres.TabIndex = 0;
            // 
            // gbHombres
            // 
            this.gbHombres.Controls.Add(this.pgHombres);
            this.gbHombres.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbHombres.Location = new System.Drawing.Point(3, 16);
            this.gbHombres.Name = "gbHombres";
            this.gbHombres.Size = new System.Drawing.Size(219, 597);
            this.gbHombres.TabIndex = 0;
            this.gbHombres.TabStop = false;
            this.gbHombres.Text = "Hombres";
            // 
            // pgHombres
            // 
            this.pgHombres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgHombres.Location = new System.Drawing.Point(3, 16);
            this.pgHombres.Name = "pgHombres";
            this.pgHombres.Size = new System.Drawing.Size(213, 578);
            this.pgHombres.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgvSubgrupos);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(165, 616);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Subgrupos";
            // 
            // dgvSubgrupos
            // 
            this.dgvSubgrupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSubgrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSubgrupos.Location = new System.Drawing.Point(3, 16);
            this.dgvSubgrupos.Name = "dgvSubgrupos";
            this.dgvSubgrupos.Size = new System.Drawing.Size(159, 597);
            this.dgvSubgrupos.TabIndex = 0;
            this.dgvSubgrupos.SelectionChanged += new System.EventHandler(this.dgvSubgrupos_SelectionChanged);
            // 
            // ucMostrarInfoPorSubgrupo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbIngestaUsual);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "ucMostrarInfoPorSubgrupo";
            this.Size = new System.Drawing.Size(769, 616);
            this.Load += new System.EventHandler(this.ucMostrarInfoPorSubgrupo_Load);
            this.gbIngestaUsual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngestaUsual)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.gbHombres.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubgrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSubgrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIngestaUsual)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbIngestaUsual;
        private System.Windows.Forms.DataGridView dgvIngestaUsual;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PropertyGrid pgMujeres;
        private System.Windows.Forms.GroupBox gbHombres;
        private System.Windows.Forms.PropertyGrid pgHombres;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgvSubgrupos;
        private System.Windows.Forms.BindingSource bsSubgrupos;
        private System.Windows.Forms.BindingSource bsIngestaUsual;
    }
}
