namespace TormeRa.Controles
{
    partial class TamañoRacionControl
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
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
            this.editorCantidad = new Infralution.Controls.UniversalEditBox();
            this.editorMedida = new Infralution.Controls.UniversalEditBox();
            this.SuspendLayout();
            // 
            // editorCantidad
            // 
            this.editorCantidad.Dock = System.Windows.Forms.DockStyle.Left;
            this.editorCantidad.Location = new System.Drawing.Point(0, 0);
            this.editorCantidad.Name = "editorCantidad";
            this.editorCantidad.Size = new System.Drawing.Size(40, 21);
            this.editorCantidad.TabIndex = 0;
            // 
            // editorMedida
            // 
            this.editorMedida.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorMedida.Location = new System.Drawing.Point(40, 0);
            this.editorMedida.Name = "editorMedida";
            this.editorMedida.Size = new System.Drawing.Size(440, 21);
            this.editorMedida.TabIndex = 1;
            // 
            // TamañoRacionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editorMedida);
            this.Controls.Add(this.editorCantidad);
            this.Name = "TamañoRacionControl";
            this.Size = new System.Drawing.Size(480, 63);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Infralution.Controls.UniversalEditBox editorCantidad;
        public Infralution.Controls.UniversalEditBox editorMedida;
    }
}
