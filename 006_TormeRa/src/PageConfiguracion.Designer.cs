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
        private ucGruposEtarios controlGrupos;
        private ucPersonas controlPersonas;
        private SuperTabControlPanel tabGrupos;
        private SuperTabItem pagGrupos;
        private SuperTabControlPanel tabPropiedades;
        private SuperTabItem pagPropiedades;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblAsunto;
        private System.Windows.Forms.Label lblAutor;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.TextBox txtAsunto;
        private System.Windows.Forms.TextBox txtAutor;
        private System.Windows.Forms.TextBox txtComentarios;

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
			this.controlGrupos = new ucGruposEtarios();
			this.controlPersonas = new ucPersonas();
			this.tabGrupos = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pagGrupos = new DevComponents.DotNetBar.SuperTabItem();
			this.tabPropiedades = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pagPropiedades = new DevComponents.DotNetBar.SuperTabItem();
			this.lblTitulo = new System.Windows.Forms.Label();
			this.lblAsunto = new System.Windows.Forms.Label();
			this.lblAutor = new System.Windows.Forms.Label();
			this.lblComentarios = new System.Windows.Forms.Label();
			this.txtTitulo = new System.Windows.Forms.TextBox();
			this.txtAsunto = new System.Windows.Forms.TextBox();
			this.txtAutor = new System.Windows.Forms.TextBox();
			this.txtComentarios = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.Pestañas)).BeginInit();
			this.Pestañas.SuspendLayout();
			this.tabComidas.SuspendLayout();
			this.tabRecomendaciones.SuspendLayout();
			this.tabGrupos.SuspendLayout();
			this.tabPropiedades.SuspendLayout();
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
			this.Pestañas.Controls.Add(this.tabGrupos);
			this.Pestañas.Controls.Add(this.tabPropiedades);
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
            this.pagRecomendaciones,
            this.pagGrupos,
            this.pagPropiedades});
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
			// controlGrupos
			// 
			this.controlGrupos.BackColor = System.Drawing.Color.White;
			this.controlGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlGrupos.Location = new System.Drawing.Point(0, 0);
			this.controlGrupos.Name = "controlGrupos";
			this.controlGrupos.Size = new System.Drawing.Size(1169, 323);
			this.controlGrupos.TabIndex = 3;
			// 
			// controlPersonas
			// 
			this.controlPersonas.BackColor = System.Drawing.Color.White;
			this.controlPersonas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.controlPersonas.Location = new System.Drawing.Point(0, 323);
			this.controlPersonas.Name = "controlPersonas";
			this.controlPersonas.Size = new System.Drawing.Size(1169, 300);
			this.controlPersonas.TabIndex = 4;
			// 
			// tabGrupos
			// 
			this.tabGrupos.Controls.Add(this.controlGrupos);
			this.tabGrupos.Controls.Add(this.controlPersonas);
			this.tabGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabGrupos.Location = new System.Drawing.Point(0, 33);
			this.tabGrupos.Name = "tabGrupos";
			this.tabGrupos.Size = new System.Drawing.Size(1169, 623);
			this.tabGrupos.TabIndex = 2;
			this.tabGrupos.TabItem = this.pagGrupos;
			// 
			// pagGrupos
			// 
			this.pagGrupos.AttachedControl = this.tabGrupos;
			this.pagGrupos.GlobalItem = false;
			this.pagGrupos.Name = "pagGrupos";
			this.pagGrupos.Text = "Grupos de personas";
			// 
			// lblTitulo
			// 
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Location = new System.Drawing.Point(20, 23);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Text = "Título:";
			// 
			// txtTitulo
			// 
			this.txtTitulo.Location = new System.Drawing.Point(130, 20);
			this.txtTitulo.Name = "txtTitulo";
			this.txtTitulo.Size = new System.Drawing.Size(500, 20);
			this.txtTitulo.TabIndex = 0;
			this.txtTitulo.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// lblAsunto
			// 
			this.lblAsunto.AutoSize = true;
			this.lblAsunto.Location = new System.Drawing.Point(20, 53);
			this.lblAsunto.Name = "lblAsunto";
			this.lblAsunto.Text = "Asunto:";
			// 
			// txtAsunto
			// 
			this.txtAsunto.Location = new System.Drawing.Point(130, 50);
			this.txtAsunto.Name = "txtAsunto";
			this.txtAsunto.Size = new System.Drawing.Size(500, 20);
			this.txtAsunto.TabIndex = 1;
			this.txtAsunto.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// lblAutor
			// 
			this.lblAutor.AutoSize = true;
			this.lblAutor.Location = new System.Drawing.Point(20, 83);
			this.lblAutor.Name = "lblAutor";
			this.lblAutor.Text = "Autor:";
			// 
			// txtAutor
			// 
			this.txtAutor.Location = new System.Drawing.Point(130, 80);
			this.txtAutor.Name = "txtAutor";
			this.txtAutor.Size = new System.Drawing.Size(500, 20);
			this.txtAutor.TabIndex = 2;
			this.txtAutor.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// lblComentarios
			// 
			this.lblComentarios.AutoSize = true;
			this.lblComentarios.Location = new System.Drawing.Point(20, 113);
			this.lblComentarios.Name = "lblComentarios";
			this.lblComentarios.Text = "Comentarios:";
			// 
			// txtComentarios
			// 
			this.txtComentarios.Location = new System.Drawing.Point(130, 110);
			this.txtComentarios.Multiline = true;
			this.txtComentarios.Name = "txtComentarios";
			this.txtComentarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComentarios.Size = new System.Drawing.Size(500, 150);
			this.txtComentarios.TabIndex = 3;
			this.txtComentarios.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// tabPropiedades
			// 
			this.tabPropiedades.Controls.Add(this.lblTitulo);
			this.tabPropiedades.Controls.Add(this.txtTitulo);
			this.tabPropiedades.Controls.Add(this.lblAsunto);
			this.tabPropiedades.Controls.Add(this.txtAsunto);
			this.tabPropiedades.Controls.Add(this.lblAutor);
			this.tabPropiedades.Controls.Add(this.txtAutor);
			this.tabPropiedades.Controls.Add(this.lblComentarios);
			this.tabPropiedades.Controls.Add(this.txtComentarios);
			this.tabPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPropiedades.Location = new System.Drawing.Point(0, 33);
			this.tabPropiedades.Name = "tabPropiedades";
			this.tabPropiedades.Size = new System.Drawing.Size(1169, 623);
			this.tabPropiedades.TabIndex = 3;
			this.tabPropiedades.TabItem = this.pagPropiedades;
			// 
			// pagPropiedades
			// 
			this.pagPropiedades.AttachedControl = this.tabPropiedades;
			this.pagPropiedades.GlobalItem = false;
			this.pagPropiedades.Name = "pagPropiedades";
			this.pagPropiedades.Text = "Propiedades";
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
			this.tabGrupos.ResumeLayout(false);
			this.tabPropiedades.ResumeLayout(false);
			this.tabPropiedades.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
