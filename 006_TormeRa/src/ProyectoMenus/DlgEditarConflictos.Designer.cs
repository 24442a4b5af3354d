namespace TormeRa.ProyectoMenus
{
    partial class DlgEditarConflictos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel3;
        private ucEditarConflictos ucEditarConflictos1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX saveButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.ButtonItem btnIgnorarTodos;
        private DevComponents.DotNetBar.ButtonItem btnAgregarTodos;
        private DevComponents.DotNetBar.LabelX lbMensaje;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucEditarConflictos1 = new TormeRa.ProyectoMenus.ucEditarConflictos();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnIgnorarTodos = new DevComponents.DotNetBar.ButtonItem();
            this.btnAgregarTodos = new DevComponents.DotNetBar.ButtonItem();
            this.lbMensaje = new DevComponents.DotNetBar.LabelX();
            this.panel3.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.panel3.Controls.Add(this.ucEditarConflictos1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.ForeColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(0, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(843, 328);
            this.panel3.TabIndex = 2;
            // 
            // ucEditarConflictos1
            // 
            this.ucEditarConflictos1.AlimentosReemplazados = false;
            this.ucEditarConflictos1.BackColor = System.Drawing.Color.White;
            this.ucEditarConflictos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEditarConflictos1.ForeColor = System.Drawing.Color.Black;
            this.ucEditarConflictos1.Location = new System.Drawing.Point(0, 0);
            this.ucEditarConflictos1.Name = "ucEditarConflictos1";
            this.ucEditarConflictos1.Size = new System.Drawing.Size(843, 328);
            this.ucEditarConflictos1.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx3.Controls.Add(this.saveButton);
            this.panelEx3.Controls.Add(this.cancelButton);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 390);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(843, 56);
            // 
            // 
            // 
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 58;
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.saveButton.Location = new System.Drawing.Point(645, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(88, 29);
            this.saveButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.saveButton.TabIndex = 35;
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(739, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cancelButton.TabIndex = 34;
            this.cancelButton.Text = "Cerrar";
            this.cancelButton.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // metroToolbar4
            // 
            this.metroToolbar4.BackColor = System.Drawing.Color.White;
            this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar4.ContainerControlProcessDialogKey = true;
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar4.DragDropSupport = true;
            this.metroToolbar4.ExpandButtonVisible = false;
            this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnIgnorarTodos,
            this.btnAgregarTodos});
            this.metroToolbar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar4.Location = new System.Drawing.Point(0, 360);
            this.metroToolbar4.Name = "metroToolbar4";
            this.metroToolbar4.Size = new System.Drawing.Size(843, 30);
            this.metroToolbar4.TabIndex = 89;
            this.metroToolbar4.Text = "metroToolbar4";
            // 
            // btnIgnorarTodos
            // 
            this.btnIgnorarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnIgnorarTodos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnIgnorarTodos.Name = "btnIgnorarTodos";
            this.btnIgnorarTodos.Symbol = "\uF014";
            this.btnIgnorarTodos.Text = "Ignorar todos";
            this.btnIgnorarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
            // 
            // btnAgregarTodos
            // 
            this.btnAgregarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnAgregarTodos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAgregarTodos.Name = "btnAgregarTodos";
            this.btnAgregarTodos.Symbol = "57390";
            this.btnAgregarTodos.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarTodos.Text = "Agregar todos";
            this.btnAgregarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
            // 
            // lbMensaje
            // 
            this.lbMensaje.AutoSize = true;
            this.lbMensaje.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lbMensaje.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMensaje.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMensaje.FontBold = true;
            this.lbMensaje.ForeColor = System.Drawing.Color.Black;
            this.lbMensaje.ImageTextSpacing = 8;
            this.lbMensaje.Location = new System.Drawing.Point(0, 0);
            this.lbMensaje.Margin = new System.Windows.Forms.Padding(3, 3, 3, 18);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(504, 32);
            this.lbMensaje.Symbol = "\uF06A";
            this.lbMensaje.TabIndex = 94;
            this.lbMensaje.Text = "Atención! Hay alimentos personalizados en \'{origen}\' que no existen en el sistema" +
    "";
            // 
            // DlgEditarConflictos
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(843, 446);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.metroToolbar4);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.lbMensaje);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DlgEditarConflictos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reemplazar o ignorar alimentos no encontrados";
            this.TitleText = "<b>Reemplazar o ignorar alimentos no encontrados</b>";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.dlgEditarConflictos_Load);
            this.panel3.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
