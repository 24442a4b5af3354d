namespace TormeRa.Controles
{
  partial class ucBuscarEnProyecto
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
            this.textBuscar = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.cboxFiltro = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.itemUbicacion = new DevComponents.Editors.ComboItem();
            this.itemNombre = new DevComponents.Editors.ComboItem();
            this.ControlBuscarElementos = new TormeRa.ucBuscarElementos();
            this.SuspendLayout();
            // 
            // 
            // 
            this.textBuscar.BackgroundStyle.Class = "TextBoxBorder";
            this.textBuscar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBuscar.ButtonClear.Visible = true;
            this.textBuscar.ButtonDropDown.Symbol = "\uF141";
            this.textBuscar.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBuscar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBuscar.Location = new System.Drawing.Point(0, 0);
            this.textBuscar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textBuscar.Name = "textBuscar";
            this.textBuscar.Size = new System.Drawing.Size(579, 24);
            this.textBuscar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.textBuscar.TabIndex = 40;
            this.textBuscar.Text = "";
            this.textBuscar.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnKeyPress;
            this.textBuscar.WatermarkImage = global::TormeRa.Properties.Resources.general_05;
            this.textBuscar.WatermarkText = "Buscar en proyecto";
            this.textBuscar.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.TextBuscar_ButtonClearClick);
            // 
            // cboxFiltro
            // 
            this.cboxFiltro.DisplayMember = "Text";
            this.cboxFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboxFiltro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxFiltro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFiltro.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboxFiltro.ForeColor = System.Drawing.Color.Black;
            this.cboxFiltro.FormattingEnabled = true;
            this.cboxFiltro.ItemHeight = 18;
            this.cboxFiltro.Items.AddRange(new object[] {
            this.itemUbicacion,
            this.itemNombre});
            this.cboxFiltro.Location = new System.Drawing.Point(0, 24);
            this.cboxFiltro.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.cboxFiltro.Name = "cboxFiltro";
            this.cboxFiltro.Size = new System.Drawing.Size(579, 24);
            this.cboxFiltro.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cboxFiltro.TabIndex = 42;
            this.cboxFiltro.SelectedIndexChanged += new System.EventHandler(this.cboxFiltro_SelectedIndexChanged);
            // 
            // itemUbicacion
            // 
            this.itemUbicacion.Image = global::TormeRa.Properties.Resources.Actions_79;
            this.itemUbicacion.Text = "Filtrar por la ubicación del elemento";
            // 
            // itemNombre
            // 
            this.itemNombre.Image = global::TormeRa.Properties.Resources.Actions_79;
            this.itemNombre.Text = "Filtrar por el nombre del elemento";
            // 
            // ControlBuscarElementos
            // 
            this.ControlBuscarElementos.BackColor = System.Drawing.Color.White;
            this.ControlBuscarElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlBuscarElementos.ForeColor = System.Drawing.Color.Black;
            this.ControlBuscarElementos.IncluirRuta = false;
            this.ControlBuscarElementos.Location = new System.Drawing.Point(0, 48);
            this.ControlBuscarElementos.Margin = new System.Windows.Forms.Padding(0);
            this.ControlBuscarElementos.Name = "ControlBuscarElementos";
            this.ControlBuscarElementos.Size = new System.Drawing.Size(579, 417);
            this.ControlBuscarElementos.TabIndex = 41;
            // 
            // ucBuscarEnProyecto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ControlBuscarElementos);
            this.Controls.Add(this.cboxFiltro);
            this.Controls.Add(this.textBuscar);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "ucBuscarEnProyecto";
            this.Size = new System.Drawing.Size(579, 465);
            this.Load += new System.EventHandler(this.UcBuscarEnProyecto_Load);
            this.ResumeLayout(false);

    }

    #endregion

        private DevComponents.DotNetBar.Controls.TextBoxDropDown textBuscar;
        public ucBuscarElementos ControlBuscarElementos;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxFiltro;
        private DevComponents.Editors.ComboItem itemUbicacion;
        private DevComponents.Editors.ComboItem itemNombre;
    }
}
