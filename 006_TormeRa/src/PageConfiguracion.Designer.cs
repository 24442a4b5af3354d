using DevComponents.DotNetBar;
using TormeRa.Controles;

namespace TormeRa {
    partial class PageConfiguracion {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ucRecomendaciones controlRecomendaciones;
        private ucComidas controlComidas;
        private DevComponents.DotNetBar.SuperTabControl Pestañas;
        private SuperTabControlPanel tabComidas;
        private SuperTabItem pagComidas;
        private SuperTabControlPanel tabRecomendaciones;
        private SuperTabItem pagRecomendaciones;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
			this.controlComidas = new ucComidas();
			this.Pestañas = new DevComponents.DotNetBar.SuperTabControl();
			this.tabComidas = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pagComidas = new DevComponents.DotNetBar.SuperTabItem();
			this.controlRecomendaciones = new ucRecomendaciones();
			this.tabRecomendaciones = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pagRecomendaciones = new DevComponents.DotNetBar.SuperTabItem();
			((System.ComponentModel.ISupportInitialize)(this.Pestañas)).BeginInit();
			this.Pestañas.SuspendLayout();
			this.tabComidas.SuspendLayout();
			this.tabRecomendaciones.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlComidas
			// 
			this.controlComidas.BackColor = System.Drawing.Color.White;
			this.controlComidas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlComidas.ForeColor = System.Drawing.Color.Black;
			this.controlComidas.Location = new System.Drawing.Point(0, 0);
			this.controlComidas.Name = "controlComidas";
			this.controlComidas.Size = new System.Drawing.Size(1169, 623);
			this.controlComidas.TabIndex = 1;
			// 
			// Pestañas
			// 
			this.Pestañas.BackColor = System.Drawing.Color.White;
			this.Pestañas.ControlBox.CloseBox.Name = "";
			// 
			// 
			// 
			this.Pestañas.ControlBox.MenuBox.Name = "";
			this.Pestañas.ControlBox.Name = "";
			this.Pestañas.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Pestañas.ControlBox.MenuBox,
            this.Pestañas.ControlBox.CloseBox});
			this.Pestañas.Controls.Add(this.tabComidas);
			this.Pestañas.Controls.Add(this.tabRecomendaciones);
			this.Pestañas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Pestañas.ForeColor = System.Drawing.Color.Black;
			this.Pestañas.Location = new System.Drawing.Point(0, 0);
			this.Pestañas.Name = "Pestañas";
			this.Pestañas.ReorderTabsEnabled = true;
			this.Pestañas.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.Pestañas.SelectedTabIndex = 2;
			this.Pestañas.Size = new System.Drawing.Size(1169, 656);
			this.Pestañas.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Pestañas.TabIndex = 6;
			this.Pestañas.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pagComidas,
            this.pagRecomendaciones});
			this.Pestañas.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
			this.Pestañas.Text = "superTabControl1";
			// 
			// tabComidas
			// 
			this.tabComidas.Controls.Add(this.controlComidas);
			this.tabComidas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabComidas.Location = new System.Drawing.Point(0, 33);
			this.tabComidas.Name = "tabComidas";
			this.tabComidas.Size = new System.Drawing.Size(1169, 623);
			this.tabComidas.TabIndex = 0;
			this.tabComidas.TabItem = this.pagComidas;
			// 
			// pagComidas
			// 
			this.pagComidas.AttachedControl = this.tabComidas;
			this.pagComidas.GlobalItem = false;
			this.pagComidas.Name = "pagComidas";
			this.pagComidas.Text = "Comidas";
			// 
			// controlRecomendaciones
			// 
			this.controlRecomendaciones.BackColor = System.Drawing.Color.White;
			this.controlRecomendaciones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlRecomendaciones.ForeColor = System.Drawing.Color.Black;
			this.controlRecomendaciones.Location = new System.Drawing.Point(0, 0);
			this.controlRecomendaciones.Name = "controlRecomendaciones";
			this.controlRecomendaciones.Size = new System.Drawing.Size(1169, 623);
			this.controlRecomendaciones.TabIndex = 2;
			// 
			// tabRecomendaciones
			// 
			this.tabRecomendaciones.Controls.Add(this.controlRecomendaciones);
			this.tabRecomendaciones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabRecomendaciones.Location = new System.Drawing.Point(0, 33);
			this.tabRecomendaciones.Name = "tabRecomendaciones";
			this.tabRecomendaciones.Size = new System.Drawing.Size(1169, 623);
			this.tabRecomendaciones.TabIndex = 1;
			this.tabRecomendaciones.TabItem = this.pagRecomendaciones;
			// 
			// pagRecomendaciones
			// 
			this.pagRecomendaciones.AttachedControl = this.tabRecomendaciones;
			this.pagRecomendaciones.GlobalItem = false;
			this.pagRecomendaciones.Name = "pagRecomendaciones";
			this.pagRecomendaciones.Text = "Recomendaciones";
			// 
			// PageConfiguracion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1169, 656);
			this.Controls.Add(this.Pestañas);
			this.Name = "PageConfiguracion";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfiguracion_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageConfiguracion_FormClosed);
			this.Load += new System.EventHandler(this.FormConfiguracion_Load);
			this.Shown += new System.EventHandler(this.FormConfiguracion_Shown);
			((System.ComponentModel.ISupportInitialize)(this.Pestañas)).EndInit();
			this.Pestañas.ResumeLayout(false);
			this.tabComidas.ResumeLayout(false);
			this.tabRecomendaciones.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
