namespace TormeRa.Controles
{
    partial class ucMenusPorComidas
    {
        private System.ComponentModel.IContainer components = null;
        private EvleLia.VirtualTreeCw arbolCiclo;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ButtonItem btnActualizarCiclo;
        private DevComponents.DotNetBar.ButtonItem btnCerrarCiclo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.arbolCiclo = new EvleLia.VirtualTreeCw();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this._textEditorControl = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.btnActualizarCiclo = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrarCiclo = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.arbolCiclo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // arbolCiclo
            // 
            this.arbolCiclo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolCiclo.Editors.Add(this.EditorTexto);
            this.arbolCiclo.Editors.Add(this.EditorUniversal);
            this.arbolCiclo.Editors.Add(this.EditorDecimal);
            this.arbolCiclo.Location = new System.Drawing.Point(0, 0);
            this.arbolCiclo.Name = "arbolCiclo";
            this.arbolCiclo.NavegacionConEnter = true;
            this.arbolCiclo.SelectBeforeEdit = true;
            this.arbolCiclo.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.MultiExtended;
            this.arbolCiclo.ShowRowHeaders = true;
            this.arbolCiclo.Size = new System.Drawing.Size(665, 585);
            this.arbolCiclo.TabIndex = 15;
            // 
            // EditorTexto
            // 
            this.EditorTexto.Control = this._textEditorControl;
            // 
            // _textEditorControl
            // 
            this._textEditorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textEditorControl.Location = new System.Drawing.Point(0, 0);
            this._textEditorControl.Multiline = true;
            this._textEditorControl.Name = "_textEditorControl";
            this._textEditorControl.Size = new System.Drawing.Size(100, 20);
            this._textEditorControl.TabIndex = 12;
            this._textEditorControl.WordWrap = false;
            // 
            // EditorUniversal
            // 
            this.EditorUniversal.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 13;
            this.universalEditBox1.Visible = false;
            // 
            // EditorDecimal
            // 
            this.EditorDecimal.Control = this.numericUpDown1;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown1.TabIndex = 14;
            this.numericUpDown1.Visible = false;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.btnActualizarCiclo,
            this.btnCerrarCiclo});
            this.bar1.Location = new System.Drawing.Point(0, 585);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(665, 29);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 36;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            this.bar1.Visible = false;
            // 
            // labelItem2
            // 
            this.labelItem2.FontBold = true;
            this.labelItem2.ImageTextSpacing = 12;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem2.SymbolSize = 15F;
            this.labelItem2.Text = "Ciclo de menús";
            // 
            // btnActualizarCiclo
            // 
            this.btnActualizarCiclo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnActualizarCiclo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnActualizarCiclo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnActualizarCiclo.Name = "btnActualizarCiclo";
            this.btnActualizarCiclo.Symbol = "\uf021";
            this.btnActualizarCiclo.SymbolSize = 12F;
            this.btnActualizarCiclo.Text = "Actualizar";
            this.btnActualizarCiclo.Click += new System.EventHandler(this.AsistenteCargarIdled);
            // 
            // btnCerrarCiclo
            // 
            this.btnCerrarCiclo.ForeColor = System.Drawing.Color.Black;
            this.btnCerrarCiclo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrarCiclo.Name = "btnCerrarCiclo";
            this.btnCerrarCiclo.Symbol = "\uf00d";
            this.btnCerrarCiclo.SymbolSize = 12F;
            this.btnCerrarCiclo.Text = "buttonItem3";
            this.btnCerrarCiclo.Visible = false;
            this.btnCerrarCiclo.Click += new System.EventHandler(this.BtnCerrarCiclo_Click);
            // 
            // ucMenusPorComidas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.arbolCiclo);
            this.Controls.Add(this._textEditorControl);
            this.Controls.Add(this.universalEditBox1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.bar1);
            this.Name = "ucMenusPorComidas";
            this.Size = new System.Drawing.Size(665, 614);
            ((System.ComponentModel.ISupportInitialize)(this.arbolCiclo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
