namespace TormeRa.Antro
{
    partial class AlimentacionControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.textApetito = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tokenPreferidos = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenRechazados = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenAlergias = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenIntolerancias = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenSuprimioAlimentos = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenAdicionoAlimentos = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenModificoPreparaciones = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenDietasEspeciales = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.tokenSuplementos = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem9 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem13 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem14 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem15 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup3 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Height = 28;
            this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Fecha:";
            this.layoutControlItem3.Width = 50;
            this.layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.textApetito);
            this.layoutControl1.Controls.Add(this.tokenPreferidos);
            this.layoutControl1.Controls.Add(this.tokenRechazados);
            this.layoutControl1.Controls.Add(this.tokenAlergias);
            this.layoutControl1.Controls.Add(this.tokenIntolerancias);
            this.layoutControl1.Controls.Add(this.tokenSuprimioAlimentos);
            this.layoutControl1.Controls.Add(this.tokenAdicionoAlimentos);
            this.layoutControl1.Controls.Add(this.tokenModificoPreparaciones);
            this.layoutControl1.Controls.Add(this.tokenDietasEspeciales);
            this.layoutControl1.Controls.Add(this.tokenSuplementos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup2,
            this.layoutGroup1,
            this.layoutControlItem2,
            this.layoutGroup3});
            this.layoutControl1.Size = new System.Drawing.Size(875, 571);
            this.layoutControl1.TabIndex = 41;
            // 
            // textApetito
            // 
            this.textApetito.BackColor = System.Drawing.Color.White;
            this.textApetito.Border.Class = "TextBoxBorder";
            this.textApetito.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textApetito.DisabledBackColor = System.Drawing.Color.White;
            this.textApetito.ForeColor = System.Drawing.Color.Black;
            this.textApetito.Location = new System.Drawing.Point(520, 26);
            this.textApetito.Margin = new System.Windows.Forms.Padding(0);
            this.textApetito.Name = "textApetito";
            this.textApetito.PreventEnterBeep = true;
            this.textApetito.Size = new System.Drawing.Size(347, 20);
            this.textApetito.TabIndex = 5;
            // 
            // tokenPreferidos
            // 
            this.tokenPreferidos.AutoSizeHeight = false;
            this.tokenPreferidos.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenPreferidos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenPreferidos.Location = new System.Drawing.Point(520, 55);
            this.tokenPreferidos.Margin = new System.Windows.Forms.Padding(0);
            this.tokenPreferidos.Name = "tokenPreferidos";
            this.tokenPreferidos.Separators.Add(";");
            this.tokenPreferidos.Separators.Add(",");
            this.tokenPreferidos.Size = new System.Drawing.Size(347, 63);
            this.tokenPreferidos.TabIndex = 6;
            // 
            // tokenRechazados
            // 
            this.tokenRechazados.AutoSizeHeight = false;
            this.tokenRechazados.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenRechazados.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenRechazados.Location = new System.Drawing.Point(520, 126);
            this.tokenRechazados.Margin = new System.Windows.Forms.Padding(0);
            this.tokenRechazados.Name = "tokenRechazados";
            this.tokenRechazados.Separators.Add(";");
            this.tokenRechazados.Separators.Add(",");
            this.tokenRechazados.Size = new System.Drawing.Size(347, 63);
            this.tokenRechazados.TabIndex = 7;
            // 
            // tokenAlergias
            // 
            this.tokenAlergias.AutoSizeHeight = false;
            this.tokenAlergias.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenAlergias.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenAlergias.Location = new System.Drawing.Point(520, 197);
            this.tokenAlergias.Margin = new System.Windows.Forms.Padding(0);
            this.tokenAlergias.Name = "tokenAlergias";
            this.tokenAlergias.Separators.Add(";");
            this.tokenAlergias.Separators.Add(",");
            this.tokenAlergias.Size = new System.Drawing.Size(347, 63);
            this.tokenAlergias.TabIndex = 8;
            // 
            // tokenIntolerancias
            // 
            this.tokenIntolerancias.AutoSizeHeight = false;
            this.tokenIntolerancias.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenIntolerancias.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenIntolerancias.Location = new System.Drawing.Point(520, 268);
            this.tokenIntolerancias.Margin = new System.Windows.Forms.Padding(0);
            this.tokenIntolerancias.Name = "tokenIntolerancias";
            this.tokenIntolerancias.Separators.Add(";");
            this.tokenIntolerancias.Separators.Add(",");
            this.tokenIntolerancias.Size = new System.Drawing.Size(347, 63);
            this.tokenIntolerancias.TabIndex = 9;
            // 
            // tokenSuprimioAlimentos
            // 
            this.tokenSuprimioAlimentos.AutoSizeHeight = false;
            this.tokenSuprimioAlimentos.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenSuprimioAlimentos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenSuprimioAlimentos.Location = new System.Drawing.Point(102, 26);
            this.tokenSuprimioAlimentos.Margin = new System.Windows.Forms.Padding(0);
            this.tokenSuprimioAlimentos.Name = "tokenSuprimioAlimentos";
            this.tokenSuprimioAlimentos.Separators.Add(";");
            this.tokenSuprimioAlimentos.Separators.Add(",");
            this.tokenSuprimioAlimentos.Size = new System.Drawing.Size(327, 63);
            this.tokenSuprimioAlimentos.TabIndex = 0;
            // 
            // tokenAdicionoAlimentos
            // 
            this.tokenAdicionoAlimentos.AutoSizeHeight = false;
            this.tokenAdicionoAlimentos.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenAdicionoAlimentos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenAdicionoAlimentos.Location = new System.Drawing.Point(102, 97);
            this.tokenAdicionoAlimentos.Margin = new System.Windows.Forms.Padding(0);
            this.tokenAdicionoAlimentos.Name = "tokenAdicionoAlimentos";
            this.tokenAdicionoAlimentos.Separators.Add(";");
            this.tokenAdicionoAlimentos.Separators.Add(",");
            this.tokenAdicionoAlimentos.Size = new System.Drawing.Size(327, 63);
            this.tokenAdicionoAlimentos.TabIndex = 1;
            // 
            // tokenModificoPreparaciones
            // 
            this.tokenModificoPreparaciones.AutoSizeHeight = false;
            this.tokenModificoPreparaciones.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenModificoPreparaciones.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenModificoPreparaciones.Location = new System.Drawing.Point(102, 168);
            this.tokenModificoPreparaciones.Margin = new System.Windows.Forms.Padding(0);
            this.tokenModificoPreparaciones.Name = "tokenModificoPreparaciones";
            this.tokenModificoPreparaciones.Separators.Add(";");
            this.tokenModificoPreparaciones.Separators.Add(",");
            this.tokenModificoPreparaciones.Size = new System.Drawing.Size(327, 63);
            this.tokenModificoPreparaciones.TabIndex = 2;
            // 
            // tokenDietasEspeciales
            // 
            this.tokenDietasEspeciales.AutoSizeHeight = false;
            this.tokenDietasEspeciales.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenDietasEspeciales.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenDietasEspeciales.Location = new System.Drawing.Point(102, 239);
            this.tokenDietasEspeciales.Margin = new System.Windows.Forms.Padding(0);
            this.tokenDietasEspeciales.Name = "tokenDietasEspeciales";
            this.tokenDietasEspeciales.Separators.Add(";");
            this.tokenDietasEspeciales.Separators.Add(",");
            this.tokenDietasEspeciales.Size = new System.Drawing.Size(327, 63);
            this.tokenDietasEspeciales.TabIndex = 3;
            // 
            // tokenSuplementos
            // 
            this.tokenSuplementos.AutoSizeHeight = false;
            this.tokenSuplementos.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenSuplementos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenSuplementos.Location = new System.Drawing.Point(81, 344);
            this.tokenSuplementos.Margin = new System.Windows.Forms.Padding(0);
            this.tokenSuplementos.Name = "tokenSuplementos";
            this.tokenSuplementos.Separators.Add(";");
            this.tokenSuplementos.Separators.Add(",");
            this.tokenSuplementos.Size = new System.Drawing.Size(352, 92);
            this.tokenSuplementos.TabIndex = 11;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.GroupPanel;
            this.layoutGroup2.CaptionHeight = 18;
            this.layoutGroup2.Height = 310;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutGroup2.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.Text = "Cambios por enfermedad";
            this.layoutGroup2.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup2.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup2.Width = 50;
            this.layoutGroup2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.tokenSuprimioAlimentos;
            this.layoutControlItem8.Height = 71;
            this.layoutControlItem8.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Suprimió\r\nalimentos:";
            this.layoutControlItem8.Width = 100;
            this.layoutControlItem8.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.tokenAdicionoAlimentos;
            this.layoutControlItem9.Height = 71;
            this.layoutControlItem9.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Adicionó\r\nalimentos:";
            this.layoutControlItem9.Width = 100;
            this.layoutControlItem9.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.tokenModificoPreparaciones;
            this.layoutControlItem13.Height = 71;
            this.layoutControlItem13.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Modificó\r\npreparaciones:";
            this.layoutControlItem13.Width = 100;
            this.layoutControlItem13.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.tokenDietasEspeciales;
            this.layoutControlItem14.Height = 71;
            this.layoutControlItem14.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "Dietas epeciales:";
            this.layoutControlItem14.Width = 100;
            this.layoutControlItem14.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.GroupPanel;
            this.layoutGroup1.CaptionHeight = 18;
            this.layoutGroup1.Height = 340;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem15,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutGroup1.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.Text = "Problemas con alimentos y preparaciones";
            this.layoutGroup1.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup1.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup1.Width = 50;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textApetito;
            this.layoutControlItem15.Height = 29;
            this.layoutControlItem15.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Text = "Apetito:";
            this.layoutControlItem15.Width = 100;
            this.layoutControlItem15.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tokenPreferidos;
            this.layoutControlItem1.Height = 71;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Preferidos:";
            this.layoutControlItem1.Width = 100;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.tokenRechazados;
            this.layoutControlItem4.Height = 71;
            this.layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Rechazados:";
            this.layoutControlItem4.Width = 100;
            this.layoutControlItem4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tokenAlergias;
            this.layoutControlItem5.Height = 71;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Alergías:";
            this.layoutControlItem5.Width = 100;
            this.layoutControlItem5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.tokenIntolerancias;
            this.layoutControlItem6.Height = 71;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Intolerancias:";
            this.layoutControlItem6.Width = 83;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tokenSuplementos;
            this.layoutControlItem2.Height = 71;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(350, 18);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Suplementos:";
            this.layoutControlItem2.Width = 50;
            this.layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup3
            // 
            this.layoutGroup3.Height = 100;
            this.layoutGroup3.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup3.Name = "layoutGroup3";
            this.layoutGroup3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup3.Width = 50;
            this.layoutGroup3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // AlimentacionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Name = "AlimentacionControl";
            this.Size = new System.Drawing.Size(875, 709);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        private DevComponents.DotNetBar.Controls.TextBoxX textApetito;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenPreferidos;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenRechazados;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenAlergias;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenIntolerancias;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenSuprimioAlimentos;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenAdicionoAlimentos;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenModificoPreparaciones;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenDietasEspeciales;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem8;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem9;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem13;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem14;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem15;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenSuplementos;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup3;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
    }
}
