namespace TormeRa.Importar
{
    partial class DlgCargarOpcionesImportar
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
            this.dgvPlantillas = new System.Windows.Forms.DataGridView();
            this.bsCopiaSeguridad = new System.Windows.Forms.BindingSource(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnBorrarTodo = new DevComponents.DotNetBar.ButtonX();
            this.btnBorrar = new DevComponents.DotNetBar.ButtonX();
            this.btnRestaurar = new DevComponents.DotNetBar.ButtonX();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonX();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelEncabezado = new DevComponents.DotNetBar.LabelItem();
            this.btnCerrar2 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlantillas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCopiaSeguridad)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPlantillas
            // 
            this.dgvPlantillas.AllowUserToAddRows = false;
            this.dgvPlantillas.AllowUserToDeleteRows = false;
            this.dgvPlantillas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlantillas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPlantillas.Location = new System.Drawing.Point(0, 26);
            this.dgvPlantillas.MultiSelect = false;
            this.dgvPlantillas.Name = "dgvPlantillas";
            this.dgvPlantillas.ReadOnly = true;
            this.dgvPlantillas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlantillas.Size = new System.Drawing.Size(637, 339);
            this.dgvPlantillas.TabIndex = 0;
            this.dgvPlantillas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCopiasSeguridad_CellDoubleClick);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnBorrarTodo);
            this.panelEx3.Controls.Add(this.btnBorrar);
            this.panelEx3.Controls.Add(this.btnRestaurar);
            this.panelEx3.Controls.Add(this.btnCerrar);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 405);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(637, 56);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 62;
            // 
            // btnBorrarTodo
            // 
            this.btnBorrarTodo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBorrarTodo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBorrarTodo.Location = new System.Drawing.Point(106, 6);
            this.btnBorrarTodo.Name = "btnBorrarTodo";
            this.btnBorrarTodo.Size = new System.Drawing.Size(88, 29);
            this.btnBorrarTodo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBorrarTodo.TabIndex = 37;
            this.btnBorrarTodo.Text = "Borrar todo";
            this.btnBorrarTodo.Click += new System.EventHandler(this.btnBorrarTodo_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBorrar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBorrar.Location = new System.Drawing.Point(12, 6);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(88, 29);
            this.btnBorrar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBorrar.TabIndex = 36;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnRestaurar
            // 
            this.btnRestaurar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRestaurar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestaurar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRestaurar.Location = new System.Drawing.Point(439, 6);
            this.btnRestaurar.Name = "btnRestaurar";
            this.btnRestaurar.Size = new System.Drawing.Size(88, 29);
            this.btnRestaurar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRestaurar.TabIndex = 35;
            this.btnRestaurar.Text = "Cargar";
            this.btnRestaurar.Click += new System.EventHandler(this.btnCargar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCerrar.Location = new System.Drawing.Point(533, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 29);
            this.btnCerrar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCerrar.TabIndex = 34;
            this.btnCerrar.Text = "Cancelar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.dgvPlantillas);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(0, 40);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(637, 365);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 66;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Archivos disponibles";
            // 
            // barTitulo
            // 
            this.barTitulo.BackColor = System.Drawing.Color.White;
            this.barTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barTitulo.ContainerControlProcessDialogKey = true;
            this.barTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTitulo.DragDropSupport = true;
            this.barTitulo.ExpandButtonVisible = false;
            this.barTitulo.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.barTitulo.ForeColor = System.Drawing.Color.Black;
            this.barTitulo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelEncabezado,
            this.btnCerrar2});
            this.barTitulo.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.barTitulo.Location = new System.Drawing.Point(0, 0);
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new System.Drawing.Size(637, 40);
            this.barTitulo.TabIndex = 90;
            // 
            // labelEncabezado
            // 
            this.labelEncabezado.FontBold = true;
            this.labelEncabezado.ImageTextSpacing = 16;
            this.labelEncabezado.Name = "labelEncabezado";
            this.labelEncabezado.Symbol = "59571";
            this.labelEncabezado.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelEncabezado.Text = "Cargar archivo de opciones";
            // 
            // btnCerrar2
            // 
            this.btnCerrar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar2.Name = "btnCerrar2";
            this.btnCerrar2.Symbol = "\uF00D";
            this.btnCerrar2.Text = "Cerrar";
            this.btnCerrar2.Tooltip = "Cerrar";
            // 
            // DlgCargarOpcionesImportar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(637, 461);
            this.ControlBox = false;
            this.Controls.Add(this.expandablePanel2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.barTitulo);
            this.DoubleBuffered = true;
            this.Name = "DlgCargarOpcionesImportar";
            this.RenderFormText = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DlgRestaurarCopiaSeguridad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCopiaSeguridad)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvPlantillas;
        private System.Windows.Forms.BindingSource bsCopiaSeguridad;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnBorrarTodo;
        private DevComponents.DotNetBar.ButtonX btnBorrar;
        private DevComponents.DotNetBar.ButtonX btnRestaurar;
        private DevComponents.DotNetBar.ButtonX btnCerrar;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelEncabezado;
        private DevComponents.DotNetBar.ButtonItem btnCerrar2;
    }
}
