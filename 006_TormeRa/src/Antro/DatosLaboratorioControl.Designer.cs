using DevComponents.DotNetBar;

namespace TormeRa.Antro
{
    partial class DatosLaboratorioControl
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
            this.dgvDatosLab = new System.Windows.Forms.DataGridView();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnBorrar = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosLab)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDatosLab
            // 
            this.dgvDatosLab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatosLab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDatosLab.Location = new System.Drawing.Point(0, 0);
            this.dgvDatosLab.Name = "dgvDatosLab";
            this.dgvDatosLab.Size = new System.Drawing.Size(501, 324);
            this.dgvDatosLab.TabIndex = 3;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregar,
            this.btnBorrar});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanel1.Location = new System.Drawing.Point(501, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(56, 324);
            this.itemPanel1.TabIndex = 4;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // btnAgregar
            // 
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Symbol = "\uF067";
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Symbol = "\uF068";
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // DatosLaboratorioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dgvDatosLab);
            this.Controls.Add(this.itemPanel1);
            this.Name = "DatosLaboratorioControl";
            this.Size = new System.Drawing.Size(557, 324);
            this.Load += new System.EventHandler(this.DatosLaboratorioControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosLab)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDatosLab;
        private ItemPanel itemPanel1;
        private ButtonItem btnAgregar;
        private ButtonItem btnBorrar;
    }
}
