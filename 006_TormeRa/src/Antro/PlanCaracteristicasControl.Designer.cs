namespace TormeRa.Antro
{
    partial class PlanCaracteristicasControl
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
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.memoObjetivo = new EvleLia.ucMemo();
            this.memoCaracteristicas = new EvleLia.ucMemo();
            this.comboTipoDieta = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboConsistencia = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboNoComidas = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inputNivelGlicemico = new DevComponents.Editors.DoubleInput();
            this.comboViasSuministro = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem7 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputNivelGlicemico)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.memoObjetivo);
            this.layoutControl1.Controls.Add(this.memoCaracteristicas);
            this.layoutControl1.Controls.Add(this.comboTipoDieta);
            this.layoutControl1.Controls.Add(this.comboConsistencia);
            this.layoutControl1.Controls.Add(this.comboNoComidas);
            this.layoutControl1.Controls.Add(this.inputNivelGlicemico);
            this.layoutControl1.Controls.Add(this.comboViasSuministro);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            // 
            // 
            // 
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup1,
            this.layoutGroup2,
            this.layoutControlItem2});

            this.layoutControl1.Size = new System.Drawing.Size(900, 526);
            this.layoutControl1.TabIndex = 0;
            // 
            // memoObjetivo
            // 
            this.memoObjetivo.Location = new System.Drawing.Point(8, 25);
            this.memoObjetivo.Margin = new System.Windows.Forms.Padding(0);
            this.memoObjetivo.Name = "memoObjetivo";
            this.memoObjetivo.Objeto = null;
            this.memoObjetivo.Propiedad = null;
            this.memoObjetivo.Size = new System.Drawing.Size(884, 87);
            this.memoObjetivo.TabIndex = 0;
            // 
            // memoCaracteristicas
            // 
            this.memoCaracteristicas.Location = new System.Drawing.Point(264, 141);
            this.memoCaracteristicas.Margin = new System.Windows.Forms.Padding(0);
            this.memoCaracteristicas.Name = "memoCaracteristicas";
            this.memoCaracteristicas.Objeto = null;
            this.memoCaracteristicas.Propiedad = null;
            this.memoCaracteristicas.Size = new System.Drawing.Size(632, 175);
            this.memoCaracteristicas.TabIndex = 8;
            // 
            // comboTipoDieta
            // 
            this.comboTipoDieta.DisplayMember = "Text";
            this.comboTipoDieta.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboTipoDieta.ForeColor = System.Drawing.Color.Black;
            this.comboTipoDieta.FormattingEnabled = true;
            this.comboTipoDieta.ItemHeight = 14;
            this.comboTipoDieta.Location = new System.Drawing.Point(111, 128);
            this.comboTipoDieta.Margin = new System.Windows.Forms.Padding(0);
            this.comboTipoDieta.Name = "comboTipoDieta";
            this.comboTipoDieta.Size = new System.Drawing.Size(141, 20);
            this.comboTipoDieta.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.comboTipoDieta.TabIndex = 2;
            // 
            // comboConsistencia
            // 
            this.comboConsistencia.DisplayMember = "Text";
            this.comboConsistencia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboConsistencia.ForeColor = System.Drawing.Color.Black;
            this.comboConsistencia.FormattingEnabled = true;
            this.comboConsistencia.ItemHeight = 14;
            this.comboConsistencia.Location = new System.Drawing.Point(111, 156);
            this.comboConsistencia.Margin = new System.Windows.Forms.Padding(0);
            this.comboConsistencia.Name = "comboConsistencia";
            this.comboConsistencia.Size = new System.Drawing.Size(141, 20);
            this.comboConsistencia.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.comboConsistencia.TabIndex = 3;
            // 
            // comboNoComidas
            // 
            this.comboNoComidas.DisplayMember = "Text";
            this.comboNoComidas.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboNoComidas.ForeColor = System.Drawing.Color.Black;
            this.comboNoComidas.FormattingEnabled = true;
            this.comboNoComidas.ItemHeight = 14;
            this.comboNoComidas.Location = new System.Drawing.Point(111, 184);
            this.comboNoComidas.Margin = new System.Windows.Forms.Padding(0);
            this.comboNoComidas.Name = "comboNoComidas";
            this.comboNoComidas.Size = new System.Drawing.Size(141, 20);
            this.comboNoComidas.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.comboNoComidas.TabIndex = 4;
            // 
            // inputNivelGlicemico
            // 
            // 
            // 
            // 
            this.inputNivelGlicemico.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputNivelGlicemico.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputNivelGlicemico.ButtonCalculator.Visible = true;
            this.inputNivelGlicemico.ButtonClear.Visible = true;
            this.inputNivelGlicemico.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputNivelGlicemico.Increment = 1D;
            this.inputNivelGlicemico.Location = new System.Drawing.Point(111, 240);
            this.inputNivelGlicemico.Margin = new System.Windows.Forms.Padding(0);
            this.inputNivelGlicemico.MaxValue = 10000D;
            this.inputNivelGlicemico.MinValue = 0D;
            this.inputNivelGlicemico.Name = "inputNivelGlicemico";
            this.inputNivelGlicemico.ShowUpDown = true;
            this.inputNivelGlicemico.Size = new System.Drawing.Size(141, 20);
            this.inputNivelGlicemico.TabIndex = 6;
            // 
            // comboViasSuministro
            // 
            this.comboViasSuministro.DisplayMember = "Text";
            this.comboViasSuministro.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboViasSuministro.ForeColor = System.Drawing.Color.Black;
            this.comboViasSuministro.FormattingEnabled = true;
            this.comboViasSuministro.ItemHeight = 14;
            this.comboViasSuministro.Location = new System.Drawing.Point(111, 212);
            this.comboViasSuministro.Margin = new System.Windows.Forms.Padding(0);
            this.comboViasSuministro.Name = "comboViasSuministro";
            this.comboViasSuministro.Size = new System.Drawing.Size(141, 20);
            this.comboViasSuministro.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.comboViasSuministro.TabIndex = 5;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem1});
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup1.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup1.Height = 120;
            this.layoutGroup1.Width = 200;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoObjetivo;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem1.Text = "Objetivo:";
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Height = 100;
            this.layoutControlItem1.HeightType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            this.layoutControlItem1.Width = 200;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem6});
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup2.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup2.Height = 200;
            this.layoutGroup2.Width = 260;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboTipoDieta;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Tipo de dieta:";
            this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem3.Height = 28;
            this.layoutControlItem3.Width = 129;
            this.layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboConsistencia;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Consistencia:";
            this.layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem4.Height = 28;
            this.layoutControlItem4.Width = 129;
            this.layoutControlItem4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboNoComidas;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "# Comidas:";
            this.layoutControlItem5.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem5.Height = 28;
            this.layoutControlItem5.Width = 129;
            this.layoutControlItem5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboViasSuministro;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Vías de suministro:";
            this.layoutControlItem7.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem7.Height = 28;
            this.layoutControlItem7.Width = 129;
            this.layoutControlItem7.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.inputNivelGlicemico;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Nivel Glicémico \r\nrecomendado:";
            this.layoutControlItem6.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem6.Height = 28;
            this.layoutControlItem6.Width = 88;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Absolute;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoCaracteristicas;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem2.Text = "Caracteristicás:";
            this.layoutControlItem2.MinSize = new System.Drawing.Size(300, 18);
            this.layoutControlItem2.Height = 120;
            this.layoutControlItem2.Width = 100;
            this.layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // PlanCaracteristicasControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Name = "PlanCaracteristicasControl";
            this.Size = new System.Drawing.Size(900, 526);
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputNivelGlicemico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        private EvleLia.ucMemo memoObjetivo;
        private EvleLia.ucMemo memoCaracteristicas;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboTipoDieta;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboConsistencia;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboNoComidas;
        private DevComponents.Editors.DoubleInput inputNivelGlicemico;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboViasSuministro;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem7;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
    }
}
