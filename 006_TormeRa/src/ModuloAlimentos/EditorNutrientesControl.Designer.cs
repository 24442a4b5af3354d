namespace TormeRa.ModuloAlimentos
{
    partial class EditorNutrientesControl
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
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            this.colNombre = new Infralution.Controls.VirtualTree.Column();
            this.colValor = new Infralution.Controls.VirtualTree.Column();
            this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.colFuente = new Infralution.Controls.VirtualTree.Column();
            this.arbolNutriente = new Infralution.Controls.VirtualTree.VirtualTree();
            this.colBorrar = new Infralution.Controls.VirtualTree.Column();
            this.cellEditorReadOnly = new Infralution.Controls.VirtualTree.CellEditor();
            this.readOnlyUniversalEditBox1 = new TormeRa.Controles.ReadOnlyUniversalEditBox();
            this.bindingGrupoEtario = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.diPesoParteComestible = new DevComponents.Editors.DoubleInput();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnSelMacro = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.arbolNutriente)).BeginInit();
            this.metroToolbar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoParteComestible)).BeginInit();
            this.SuspendLayout();
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Nombre";
            this.colNombre.Name = "colNombre";
            this.colNombre.Width = 150;
            // 
            // colValor
            // 
            this.colValor.Caption = "Valor";
            this.colValor.CellStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.colValor.CellStyle.BorderWidth = 2;
            this.colValor.Name = "colValor";
            this.colValor.Width = 160;
            // 
            // cellEditor1
            // 
            this.cellEditor1.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(212, 34);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 25;
            this.universalEditBox1.Visible = false;
            // 
            // colFuente
            // 
            this.colFuente.Caption = "";
            this.colFuente.Name = "colFuente";
            this.colFuente.Resizable = false;
            this.colFuente.Width = 22;
            // 
            // arbolNutriente
            // 
            this.arbolNutriente.Columns.Add(this.colNombre);
            this.arbolNutriente.Columns.Add(this.colValor);
            this.arbolNutriente.Columns.Add(this.colFuente);
            this.arbolNutriente.Columns.Add(this.colBorrar);
            this.arbolNutriente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolNutriente.EditOnKeyPress = true;
            this.arbolNutriente.Editors.Add(this.cellEditor1);
            this.arbolNutriente.Editors.Add(this.cellEditorReadOnly);
            this.arbolNutriente.Location = new System.Drawing.Point(0, 30);
            this.arbolNutriente.Name = "arbolNutriente";
            this.arbolNutriente.RowBindings.Add(this.bindingGrupoEtario);
            this.arbolNutriente.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.OneCell;
            this.arbolNutriente.ShowRootRow = false;
            this.arbolNutriente.ShowRowHeaders = true;
            this.arbolNutriente.Size = new System.Drawing.Size(707, 432);
            this.arbolNutriente.TabIndex = 26;
            this.arbolNutriente.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.arbolNutriente_GetCellData);
            this.arbolNutriente.SetCellValue += new Infralution.Controls.VirtualTree.SetCellValueHandler(this.arbolNutriente_SetCellValue);
            this.arbolNutriente.CellClick += new System.EventHandler(this.arbolNutriente_CellClick);
            // 
            // colBorrar
            // 
            this.colBorrar.Caption = null;
            this.colBorrar.Name = "colBorrar";
            this.colBorrar.Resizable = false;
            this.colBorrar.Width = 22;
            // 
            // cellEditorReadOnly
            // 
            this.cellEditorReadOnly.Control = this.readOnlyUniversalEditBox1;
            // 
            // readOnlyUniversalEditBox1
            // 
            this.readOnlyUniversalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.readOnlyUniversalEditBox1.Name = "readOnlyUniversalEditBox1";
            this.readOnlyUniversalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.readOnlyUniversalEditBox1.TabIndex = 24;
            this.readOnlyUniversalEditBox1.Visible = false;
            // 
            // bindingGrupoEtario
            // 
            objectCellBinding1.Column = this.colNombre;
            objectCellBinding1.Field = "Nombre";
            objectCellBinding2.Column = this.colValor;
            objectCellBinding2.Editor = this.cellEditor1;
            objectCellBinding2.Field = "Valor";
            objectCellBinding2.Style.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.bindingGrupoEtario.CellBindings.Add(objectCellBinding1);
            this.bindingGrupoEtario.CellBindings.Add(objectCellBinding2);
            this.bindingGrupoEtario.Name = "bindingGrupoEtario";
            this.bindingGrupoEtario.TypeName = "CIANutriente";
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Controls.Add(this.diPesoParteComestible);
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.controlContainerItem1,
            this.btnAgregar,
            this.btnSelMacro});
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(707, 30);
            this.metroToolbar1.TabIndex = 27;
            this.metroToolbar1.Text = "metroToolbar1";
            // 
            // diPesoParteComestible
            // 
            // 
            // 
            // 
            this.diPesoParteComestible.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPesoParteComestible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPesoParteComestible.ButtonCalculator.Visible = true;
            this.diPesoParteComestible.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPesoParteComestible.Increment = 1D;
            this.diPesoParteComestible.Location = new System.Drawing.Point(583, 2);
            this.diPesoParteComestible.MaxValue = 1000000D;
            this.diPesoParteComestible.MinValue = 0.1D;
            this.diPesoParteComestible.Name = "diPesoParteComestible";
            this.diPesoParteComestible.ShowUpDown = true;
            this.diPesoParteComestible.Size = new System.Drawing.Size(122, 26);
            this.diPesoParteComestible.TabIndex = 28;
            this.diPesoParteComestible.Value = 100D;
            this.diPesoParteComestible.ValueChangedTrigger = DevComponents.Editors.eTriggerType.KeyPress;
            this.diPesoParteComestible.ValueChanged += new System.EventHandler(this.diParteComestible_ValueChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Peso parte analizada (g)";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.diPesoParteComestible;
            this.controlContainerItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // btnAgregar
            // 
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.ImagePaddingHorizontal = 16;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Symbol = "\uf067";
            this.btnAgregar.Text = "Agregar Nutrientes";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnSelMacro
            // 
            this.btnSelMacro.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSelMacro.ImagePaddingHorizontal = 16;
            this.btnSelMacro.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnSelMacro.Name = "btnSelMacro";
            this.btnSelMacro.Symbol = "\uf009";
            this.btnSelMacro.Text = "Macronutrientes";
            this.btnSelMacro.Click += new System.EventHandler(this.btnSelMacro_Click);
            // 
            // EditorNutrientesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.arbolNutriente);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.metroToolbar1);
            this.Controls.Add(this.readOnlyUniversalEditBox1);
            this.Name = "EditorNutrientesControl";
            this.Size = new System.Drawing.Size(707, 462);
            ((System.ComponentModel.ISupportInitialize)(this.arbolNutriente)).EndInit();
            this.metroToolbar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diPesoParteComestible)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal Infralution.Controls.VirtualTree.VirtualTree arbolNutriente;
        private Infralution.Controls.VirtualTree.CellEditor cellEditor1;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor cellEditorReadOnly;
        private Controles.ReadOnlyUniversalEditBox readOnlyUniversalEditBox1;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingGrupoEtario;
        private Infralution.Controls.VirtualTree.Column colNombre;
        private Infralution.Controls.VirtualTree.Column colValor;
        private Infralution.Controls.VirtualTree.Column colFuente;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        internal DevComponents.Editors.DoubleInput diPesoParteComestible;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private Infralution.Controls.VirtualTree.Column colBorrar;
        private DevComponents.DotNetBar.ButtonItem btnAgregar;
        private DevComponents.DotNetBar.ButtonItem btnSelMacro;
    }
}
