namespace TormeRa.Modulos.Precios {
    partial class ucListadosPrecios {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent() {
            this.barComandos = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnModificar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCambiarNombre = new DevComponents.DotNetBar.ButtonItem();
            this.btnDuplicar = new DevComponents.DotNetBar.ButtonItem();
            this.btnBorrar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCargarPrecios = new DevComponents.DotNetBar.ButtonItem();
            this.lboxPrecios = new DevComponents.DotNetBar.ListBoxAdv();
            this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelEncabezado = new DevComponents.DotNetBar.LabelItem();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // barComandos
            // 
            this.barComandos.BackColor = System.Drawing.Color.White;
            this.barComandos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barComandos.ContainerControlProcessDialogKey = true;
            this.barComandos.Dock = System.Windows.Forms.DockStyle.Top;
            this.barComandos.DragDropSupport = true;
            this.barComandos.ExpandButtonVisible = false;
            this.barComandos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barComandos.ForeColor = System.Drawing.Color.Black;
            this.barComandos.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregar,
            this.btnModificar,
            this.btnCambiarNombre,
            this.btnDuplicar,
            this.btnBorrar,
            this.btnCargarPrecios});
            this.barComandos.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.barComandos.Location = new System.Drawing.Point(0, 38);
            this.barComandos.Name = "barComandos";
            this.barComandos.Size = new System.Drawing.Size(582, 30);
            this.barComandos.TabIndex = 23;
            this.barComandos.Text = "metroToolbar1";
            // 
            // btnAgregar
            // 
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Symbol = "\uf067";
            this.btnAgregar.SymbolSize = 15F;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Symbol = "\uf040";
            this.btnModificar.SymbolSize = 15F;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.Tooltip = "Borrar preparación";
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnCambiarNombre
            // 
            this.btnCambiarNombre.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCambiarNombre.Name = "btnCambiarNombre";
            this.btnCambiarNombre.Symbol = "\uf044";
            this.btnCambiarNombre.SymbolSize = 15F;
            this.btnCambiarNombre.Text = "Cambiar nombre";
            this.btnCambiarNombre.Click += new System.EventHandler(this.btnCambiarNombre_Click);
            // 
            // btnDuplicar
            // 
            this.btnDuplicar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDuplicar.Name = "btnDuplicar";
            this.btnDuplicar.Symbol = "\uf0c5";
            this.btnDuplicar.SymbolSize = 15F;
            this.btnDuplicar.Text = "Duplicar";
            this.btnDuplicar.Click += new System.EventHandler(this.btnDuplicar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Symbol = "\uf00d";
            this.btnBorrar.SymbolSize = 15F;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnCargarPrecios
            // 
            this.btnCargarPrecios.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCargarPrecios.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCargarPrecios.Name = "btnCargarPrecios";
            this.btnCargarPrecios.Symbol = "\uf021";
            this.btnCargarPrecios.Text = "Actualizar";
            this.btnCargarPrecios.Click += new System.EventHandler(this.btnCargarPrecios_Click);
            // 
            // lboxPrecios
            // 
            this.lboxPrecios.AutoScroll = true;
            this.lboxPrecios.BackgroundStyle.Class = "ListBoxAdv";
            this.lboxPrecios.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lboxPrecios.ContainerControlProcessDialogKey = true;
            this.lboxPrecios.DisplayMember = "Archivo";
            this.lboxPrecios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxPrecios.DragDropSupport = true;
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Archivo"));
            this.lboxPrecios.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.lboxPrecios.Location = new System.Drawing.Point(0, 68);
            this.lboxPrecios.Name = "lboxPrecios";
            this.lboxPrecios.Size = new System.Drawing.Size(582, 351);
            this.lboxPrecios.TabIndex = 24;
            this.lboxPrecios.Text = "listBoxAdv1";
            this.lboxPrecios.SelectedIndexChanged += new System.EventHandler(this.cboxPrecios_SelectedIndexChanged);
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
            this.btnMaximizar,
            this.btnCerrar});
            this.barTitulo.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.barTitulo.Location = new System.Drawing.Point(0, 0);
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new System.Drawing.Size(582, 38);
            this.barTitulo.TabIndex = 86;
            // 
            // labelEncabezado
            // 
            this.labelEncabezado.FontBold = true;
            this.labelEncabezado.ImageTextSpacing = 16;
            this.labelEncabezado.Name = "labelEncabezado";
            this.labelEncabezado.Symbol = "\uf0d6";
            this.labelEncabezado.Text = "Precios de alimentos";
            // 
            // btnMaximizar
            // 
            this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Symbol = "\uf096";
            this.btnMaximizar.Text = "Maximizar";
            this.btnMaximizar.Tooltip = "Maximizar";
            this.btnMaximizar.Click += new System.EventHandler(this.btnMaximizar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Symbol = "\uf00d";
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Tooltip = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.cancelButton);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 419);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(582, 56);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 90;
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButton.Location = new System.Drawing.Point(478, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 34;
            this.cancelButton.Text = "Cerrar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ucListadosPrecios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lboxPrecios);
            this.Controls.Add(this.barComandos);
            this.Controls.Add(this.barTitulo);
            this.Controls.Add(this.panelEx3);
            this.Name = "ucListadosPrecios";
            this.Size = new System.Drawing.Size(582, 475);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Metro.MetroToolbar barComandos;
        private DevComponents.DotNetBar.ButtonItem btnCambiarNombre;
        private DevComponents.DotNetBar.ButtonItem btnDuplicar;
        private DevComponents.DotNetBar.ButtonItem btnAgregar;
        private DevComponents.DotNetBar.ButtonItem btnBorrar;
        private DevComponents.DotNetBar.ButtonItem btnModificar;
        internal DevComponents.DotNetBar.ListBoxAdv lboxPrecios;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelEncabezado;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        private DevComponents.DotNetBar.ButtonItem btnCerrar;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.ButtonItem btnCargarPrecios;
    }
}
