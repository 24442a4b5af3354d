namespace TormeRa.ModuloAlimentos
{
    partial class MedidasCaserasControl
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            this.colMedida = new Infralution.Controls.VirtualTree.Column();
            this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.colPeso = new Infralution.Controls.VirtualTree.Column();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.btnAgregarMedida = new DevComponents.DotNetBar.ButtonItem();
            this.btnQuitarMedida = new DevComponents.DotNetBar.ButtonItem();
            this.ArbolElementos = new Infralution.Controls.VirtualTree.VirtualTree();
            this.objectRowBinding1 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            ((System.ComponentModel.ISupportInitialize)(this.ArbolElementos)).BeginInit();
            SuspendLayout();
            // 
            // colMedida
            // 
            this.colMedida.Caption = "MEDIDAD CASERA";
            this.colMedida.Name = "colMedida";
            this.colMedida.Width = 200;
            // 
            // cellEditor1
            // 
            this.cellEditor1.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 8;
            this.universalEditBox1.Visible = false;
            // 
            // colPeso
            // 
            this.colPeso.Caption = "PESO (g)";
            this.colPeso.Name = "colPeso";
            this.colPeso.Width = 150;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.DragDropSupport = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregarMedida,
            this.btnQuitarMedida});
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ReserveLeftSpace = false;
            this.itemPanel1.Size = new System.Drawing.Size(611, 34);
            this.itemPanel1.TabIndex = 7;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // btnAgregarMedida
            // 
            this.btnAgregarMedida.Name = "btnAgregarMedida";
            this.btnAgregarMedida.Symbol = "\uf067";
            this.btnAgregarMedida.Text = "Agregar";
            this.btnAgregarMedida.Click += new System.EventHandler(this.btnFactorAgregar_Click);
            // 
            // btnQuitarMedida
            // 
            this.btnQuitarMedida.Name = "btnQuitarMedida";
            this.btnQuitarMedida.Symbol = "\uf068";
            this.btnQuitarMedida.Text = "Quitar";
            this.btnQuitarMedida.Click += new System.EventHandler(this.btnFactorQuitar_Click);
            // 
            // ArbolElementos
            // 
            this.ArbolElementos.Columns.Add(this.colMedida);
            this.ArbolElementos.Columns.Add(this.colPeso);
            this.ArbolElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArbolElementos.EditOnKeyboardFocus = true;
            this.ArbolElementos.EditOnKeyPress = true;
            this.ArbolElementos.Editors.Add(this.cellEditor1);
            this.ArbolElementos.IndentOffset = 14;
            this.ArbolElementos.IndentWidth = 0;
            this.ArbolElementos.Location = new System.Drawing.Point(0, 34);
            this.ArbolElementos.Name = "ArbolElementos";
            this.ArbolElementos.RowBindings.Add(this.objectRowBinding1);
            this.ArbolElementos.RowHeight = 20;
            this.ArbolElementos.RowSelectedStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ArbolElementos.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.ArbolElementos.RowSelectedStyle.BorderRadius = 4;
            this.ArbolElementos.RowSelectedStyle.BorderSide = System.Windows.Forms.Border3DSide.All;
            this.ArbolElementos.RowSelectedStyle.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ArbolElementos.RowStyle.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.ArbolElementos.RowStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.ArbolElementos.RowStyle.BorderWidth = 1;
            this.ArbolElementos.SelectBeforeEdit = true;
            this.ArbolElementos.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.OneFullRowWithFocus;
            this.ArbolElementos.ShowRootRow = false;
            this.ArbolElementos.Size = new System.Drawing.Size(611, 613);
            this.ArbolElementos.TabIndex = 9;
            this.ArbolElementos.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.ArbolElementos_GetCellData);
            // 
            // objectCellBinding1
            // 
            objectCellBinding1.Column = this.colMedida;
            objectCellBinding1.Editor = this.cellEditor1;
            objectCellBinding1.Field = "Medida";
            // 
            // objectCellBinding2
            // 
            objectCellBinding2.Column = this.colPeso;
            objectCellBinding2.Editor = this.cellEditor1;
            objectCellBinding2.Field = "Peso";
            // 
            // objectRowBinding1
            // 
            this.objectRowBinding1.CellBindings.Add(objectCellBinding1);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding2);
            this.objectRowBinding1.Name = "objectRowBinding1";
            this.objectRowBinding1.TypeName = "IxveLin.Modelos.MedidaCasera, IxveLin";
            // 
            // MedidasCaserasControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ArbolElementos);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.itemPanel1);
            this.Name = "MedidasCaserasControl";
            this.Size = new System.Drawing.Size(611, 647);
            this.Load += new System.EventHandler(this.MedidasCaserasControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ArbolElementos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ButtonItem btnAgregarMedida;
        private DevComponents.DotNetBar.ButtonItem btnQuitarMedida;
        internal Infralution.Controls.VirtualTree.VirtualTree ArbolElementos;
        private Infralution.Controls.VirtualTree.Column colMedida;
        private Infralution.Controls.VirtualTree.Column colPeso;
        private Infralution.Controls.VirtualTree.CellEditor cellEditor1;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;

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
    }
}
