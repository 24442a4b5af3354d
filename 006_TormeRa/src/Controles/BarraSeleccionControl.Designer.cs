namespace TormeRa.Controles
{
    partial class BarraSeleccionControl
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
            this.Ruta = new DevComponents.DotNetBar.CrumbBar();
            this.crumbBarItem1 = new DevComponents.DotNetBar.CrumbBarItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // Ruta
            // 
            this.Ruta.BackColor = System.Drawing.Color.Orange;
            // 
            // 
            // 
            this.Ruta.BackgroundStyle.Class = "MetroTileGroupTitle";
            this.Ruta.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Ruta.ContainerControlProcessDialogKey = true;
            this.Ruta.Dock = System.Windows.Forms.DockStyle.Top;
            this.Ruta.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ruta.ForeColor = System.Drawing.Color.Black;
            this.Ruta.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.crumbBarItem1});
            this.Ruta.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.Ruta.Location = new System.Drawing.Point(3, 3);
            this.Ruta.Margin = new System.Windows.Forms.Padding(0);
            this.Ruta.Name = "Ruta";
            this.Ruta.PathSeparator = ";";
            this.Ruta.Size = new System.Drawing.Size(1102, 22);
            this.Ruta.Style = DevComponents.DotNetBar.eCrumbBarStyle.OfficeNav2016;
            this.superTooltip1.SetSuperTooltip(this.Ruta, new DevComponents.DotNetBar.SuperTooltipInfo("Elemento actual", "", "Permite seleccionar o cambiar el elemento actual en el área de trabajo.\r\n\r\nTambién" +
        " muestra los problemas de diseño del elemento.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.Ruta.TabIndex = 40;
            // 
            // crumbBarItem1
            // 
            this.crumbBarItem1.Name = "crumbBarItem1";
            this.crumbBarItem1.Text = "crumbBarItem1";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Location = new System.Drawing.Point(3, 25);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1102, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar1.TabIndex = 44;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            this.bar1.Visible = false;
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar1.Location = new System.Drawing.Point(3, 50);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(1102, 28);
            this.metroToolbar1.TabIndex = 45;
            this.metroToolbar1.Text = "metroToolbar1";
            this.metroToolbar1.Visible = false;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Office2013);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // BarraSeleccionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.metroToolbar1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.Ruta);
            this.Name = "BarraSeleccionControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(1108, 85);
            this.SizeChanged += new System.EventHandler(this.BarraSeleccionControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal DevComponents.DotNetBar.CrumbBar Ruta;
        private DevComponents.DotNetBar.CrumbBarItem crumbBarItem1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;

    }
}
