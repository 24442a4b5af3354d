using System.Windows.Forms;

namespace TormeRa.Controles
{
    partial class ucPersonas
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAgregarControl = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.EditorPersonas = new TormeRa.Controles.ucEditorPersonas();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAgregarControl);
            this.panel1.Controls.Add(this.btnBorrar);
            this.panel1.Controls.Add(this.btnAgregar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(832, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(116, 706);
            this.panel1.TabIndex = 14;
            // 
            // btnAgregarControl
            // 
            this.btnAgregarControl.AutoSize = true;
            this.btnAgregarControl.Location = new System.Drawing.Point(27, 12);
            this.btnAgregarControl.Name = "btnAgregarControl";
            this.btnAgregarControl.Size = new System.Drawing.Size(75, 36);
            this.btnAgregarControl.TabIndex = 6;
            this.btnAgregarControl.Text = "Agregar\r\nControl";
            this.btnAgregarControl.UseVisualStyleBackColor = true;
            this.btnAgregarControl.Click += new System.EventHandler(this.btnAgregarControl_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(27, 54);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(75, 23);
            this.btnBorrar.TabIndex = 3;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.AutoSize = true;
            this.btnAgregar.Location = new System.Drawing.Point(27, 83);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(75, 36);
            this.btnAgregar.TabIndex = 7;
            this.btnAgregar.Text = "Agregar\r\nPersona";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // EditorPersonas
            // 
            this.EditorPersonas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorPersonas.Editable = false;
            this.EditorPersonas.Location = new System.Drawing.Point(0, 0);
            this.EditorPersonas.Name = "EditorPersonas";
            this.EditorPersonas.OnRegistroModificado = null;
            this.EditorPersonas.OnRegistroSelecionado = null;
            this.EditorPersonas.Size = new System.Drawing.Size(832, 706);
            this.EditorPersonas.TabIndex = 15;
            // 
            // ucPersonas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.EditorPersonas);
            this.Controls.Add(this.panel1);
            this.Name = "ucPersonas";
            this.Size = new System.Drawing.Size(948, 706);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private Button btnAgregarControl;
        private Button btnBorrar;
        private Button btnAgregar;
        internal ucEditorPersonas EditorPersonas;
    }
}
