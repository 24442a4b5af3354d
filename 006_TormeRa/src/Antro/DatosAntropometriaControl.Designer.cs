namespace TormeRa.Antro {
    partial class DatosAntropometriaControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.diPierna = new DevComponents.Editors.DoubleInput();
            this.diMuslo = new DevComponents.Editors.DoubleInput();
            this.diSuprailiaco = new DevComponents.Editors.DoubleInput();
            this.diBicepts = new DevComponents.Editors.DoubleInput();
            this.diAbdominal = new DevComponents.Editors.DoubleInput();
            this.diSupraespinal = new DevComponents.Editors.DoubleInput();
            this.diPerPierna = new DevComponents.Editors.DoubleInput();
            this.diPerCintura = new DevComponents.Editors.DoubleInput();
            this.diSubscapular = new DevComponents.Editors.DoubleInput();
            this.diPerBrazo = new DevComponents.Editors.DoubleInput();
            this.diPerCarpo = new DevComponents.Editors.DoubleInput();
            this.diTriceps = new DevComponents.Editors.DoubleInput();
            this.diPesoDeseado = new DevComponents.Editors.DoubleInput();
            this.diPesoUsual = new DevComponents.Editors.DoubleInput();
            this.diPesoActual = new DevComponents.Editors.DoubleInput();
            this.diTalla = new DevComponents.Editors.DoubleInput();
            this.diHumero = new DevComponents.Editors.DoubleInput();
            this.diFemur = new DevComponents.Editors.DoubleInput();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem7 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem9 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem10 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup3 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem15 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem16 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem13 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem14 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem17 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem18 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup4 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutGroup5 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem11 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem12 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup6 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diPierna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diMuslo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSuprailiaco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diBicepts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diAbdominal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSupraespinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerPierna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerCintura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSubscapular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerBrazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerCarpo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diTriceps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoDeseado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoUsual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diTalla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diHumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diFemur)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.diPierna);
            this.layoutControl1.Controls.Add(this.diMuslo);
            this.layoutControl1.Controls.Add(this.diSuprailiaco);
            this.layoutControl1.Controls.Add(this.diBicepts);
            this.layoutControl1.Controls.Add(this.diAbdominal);
            this.layoutControl1.Controls.Add(this.diSupraespinal);
            this.layoutControl1.Controls.Add(this.diPerPierna);
            this.layoutControl1.Controls.Add(this.diPerCintura);
            this.layoutControl1.Controls.Add(this.diSubscapular);
            this.layoutControl1.Controls.Add(this.diPerBrazo);
            this.layoutControl1.Controls.Add(this.diPerCarpo);
            this.layoutControl1.Controls.Add(this.diTriceps);
            this.layoutControl1.Controls.Add(this.diPesoDeseado);
            this.layoutControl1.Controls.Add(this.diPesoUsual);
            this.layoutControl1.Controls.Add(this.diPesoActual);
            this.layoutControl1.Controls.Add(this.diTalla);
            this.layoutControl1.Controls.Add(this.diHumero);
            this.layoutControl1.Controls.Add(this.diFemur);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup6,
            this.layoutGroup2,
            this.layoutGroup3});
            this.layoutControl1.Size = new System.Drawing.Size(428, 476);
            this.layoutControl1.TabIndex = 1;
            // 
            // diPierna
            // 
            this.diPierna.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPierna.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPierna.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPierna.Increment = 1D;
            this.diPierna.Location = new System.Drawing.Point(114, 505);
            this.diPierna.Margin = new System.Windows.Forms.Padding(0);
            this.diPierna.Name = "diPierna";
            this.diPierna.ShowUpDown = true;
            this.diPierna.Size = new System.Drawing.Size(98, 20);
            this.diPierna.TabIndex = 22;
            // 
            // diMuslo
            // 
            this.diMuslo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diMuslo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diMuslo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diMuslo.Increment = 1D;
            this.diMuslo.Location = new System.Drawing.Point(8, 505);
            this.diMuslo.Margin = new System.Windows.Forms.Padding(0);
            this.diMuslo.Name = "diMuslo";
            this.diMuslo.ShowUpDown = true;
            this.diMuslo.Size = new System.Drawing.Size(98, 20);
            this.diMuslo.TabIndex = 21;
            // 
            // diSuprailiaco
            // 
            this.diSuprailiaco.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diSuprailiaco.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diSuprailiaco.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diSuprailiaco.Increment = 1D;
            this.diSuprailiaco.Location = new System.Drawing.Point(114, 417);
            this.diSuprailiaco.Margin = new System.Windows.Forms.Padding(0);
            this.diSuprailiaco.Name = "diSuprailiaco";
            this.diSuprailiaco.ShowUpDown = true;
            this.diSuprailiaco.Size = new System.Drawing.Size(98, 20);
            this.diSuprailiaco.TabIndex = 18;
            // 
            // diBicepts
            // 
            this.diBicepts.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diBicepts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diBicepts.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diBicepts.Increment = 1D;
            this.diBicepts.Location = new System.Drawing.Point(8, 417);
            this.diBicepts.Margin = new System.Windows.Forms.Padding(0);
            this.diBicepts.Name = "diBicepts";
            this.diBicepts.ShowUpDown = true;
            this.diBicepts.Size = new System.Drawing.Size(98, 20);
            this.diBicepts.TabIndex = 17;
            // 
            // diAbdominal
            // 
            this.diAbdominal.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diAbdominal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diAbdominal.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diAbdominal.Increment = 1D;
            this.diAbdominal.Location = new System.Drawing.Point(114, 461);
            this.diAbdominal.Margin = new System.Windows.Forms.Padding(0);
            this.diAbdominal.Name = "diAbdominal";
            this.diAbdominal.ShowUpDown = true;
            this.diAbdominal.Size = new System.Drawing.Size(98, 20);
            this.diAbdominal.TabIndex = 20;
            // 
            // diSupraespinal
            // 
            this.diSupraespinal.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diSupraespinal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diSupraespinal.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diSupraespinal.Increment = 1D;
            this.diSupraespinal.Location = new System.Drawing.Point(8, 461);
            this.diSupraespinal.Margin = new System.Windows.Forms.Padding(0);
            this.diSupraespinal.Name = "diSupraespinal";
            this.diSupraespinal.ShowUpDown = true;
            this.diSupraespinal.Size = new System.Drawing.Size(98, 20);
            this.diSupraespinal.TabIndex = 19;
            // 
            // diPerPierna
            // 
            this.diPerPierna.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPerPierna.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPerPierna.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPerPierna.Increment = 1D;
            this.diPerPierna.Location = new System.Drawing.Point(154, 297);
            this.diPerPierna.Margin = new System.Windows.Forms.Padding(0);
            this.diPerPierna.Name = "diPerPierna";
            this.diPerPierna.ShowUpDown = true;
            this.diPerPierna.Size = new System.Drawing.Size(138, 20);
            this.diPerPierna.TabIndex = 13;
            // 
            // diPerCintura
            // 
            this.diPerCintura.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPerCintura.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPerCintura.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPerCintura.Increment = 1D;
            this.diPerCintura.Location = new System.Drawing.Point(8, 297);
            this.diPerCintura.Margin = new System.Windows.Forms.Padding(0);
            this.diPerCintura.Name = "diPerCintura";
            this.diPerCintura.ShowUpDown = true;
            this.diPerCintura.Size = new System.Drawing.Size(138, 20);
            this.diPerCintura.TabIndex = 12;
            // 
            // diSubscapular
            // 
            this.diSubscapular.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diSubscapular.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diSubscapular.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diSubscapular.Increment = 1D;
            this.diSubscapular.Location = new System.Drawing.Point(114, 373);
            this.diSubscapular.Margin = new System.Windows.Forms.Padding(0);
            this.diSubscapular.Name = "diSubscapular";
            this.diSubscapular.ShowUpDown = true;
            this.diSubscapular.Size = new System.Drawing.Size(98, 20);
            this.diSubscapular.TabIndex = 16;
            // 
            // diPerBrazo
            // 
            this.diPerBrazo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPerBrazo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPerBrazo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPerBrazo.Increment = 1D;
            this.diPerBrazo.Location = new System.Drawing.Point(8, 253);
            this.diPerBrazo.Margin = new System.Windows.Forms.Padding(0);
            this.diPerBrazo.Name = "diPerBrazo";
            this.diPerBrazo.ShowUpDown = true;
            this.diPerBrazo.Size = new System.Drawing.Size(138, 20);
            this.diPerBrazo.TabIndex = 10;
            // 
            // diPerCarpo
            // 
            this.diPerCarpo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPerCarpo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPerCarpo.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPerCarpo.Increment = 1D;
            this.diPerCarpo.Location = new System.Drawing.Point(154, 253);
            this.diPerCarpo.Margin = new System.Windows.Forms.Padding(0);
            this.diPerCarpo.Name = "diPerCarpo";
            this.diPerCarpo.ShowUpDown = true;
            this.diPerCarpo.Size = new System.Drawing.Size(138, 20);
            this.diPerCarpo.TabIndex = 11;
            // 
            // diTriceps
            // 
            this.diTriceps.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diTriceps.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diTriceps.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diTriceps.Increment = 1D;
            this.diTriceps.Location = new System.Drawing.Point(8, 373);
            this.diTriceps.Margin = new System.Windows.Forms.Padding(0);
            this.diTriceps.Name = "diTriceps";
            this.diTriceps.ShowUpDown = true;
            this.diTriceps.Size = new System.Drawing.Size(98, 20);
            this.diTriceps.TabIndex = 15;
            // 
            // diPesoDeseado
            // 
            this.diPesoDeseado.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPesoDeseado.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPesoDeseado.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPesoDeseado.Increment = 1D;
            this.diPesoDeseado.Location = new System.Drawing.Point(152, 97);
            this.diPesoDeseado.Margin = new System.Windows.Forms.Padding(0);
            this.diPesoDeseado.Name = "diPesoDeseado";
            this.diPesoDeseado.ShowUpDown = true;
            this.diPesoDeseado.Size = new System.Drawing.Size(66, 20);
            this.diPesoDeseado.TabIndex = 4;
            // 
            // diPesoUsual
            // 
            this.diPesoUsual.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPesoUsual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPesoUsual.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPesoUsual.Increment = 1D;
            this.diPesoUsual.Location = new System.Drawing.Point(82, 97);
            this.diPesoUsual.Margin = new System.Windows.Forms.Padding(0);
            this.diPesoUsual.Name = "diPesoUsual";
            this.diPesoUsual.ShowUpDown = true;
            this.diPesoUsual.Size = new System.Drawing.Size(62, 20);
            this.diPesoUsual.TabIndex = 3;
            // 
            // diPesoActual
            // 
            this.diPesoActual.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diPesoActual.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diPesoActual.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diPesoActual.Increment = 1D;
            this.diPesoActual.Location = new System.Drawing.Point(12, 97);
            this.diPesoActual.Margin = new System.Windows.Forms.Padding(0);
            this.diPesoActual.Name = "diPesoActual";
            this.diPesoActual.ShowUpDown = true;
            this.diPesoActual.Size = new System.Drawing.Size(62, 20);
            this.diPesoActual.TabIndex = 2;
            // 
            // diTalla
            // 
            this.diTalla.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diTalla.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diTalla.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diTalla.Increment = 1D;
            this.diTalla.Location = new System.Drawing.Point(47, 30);
            this.diTalla.Margin = new System.Windows.Forms.Padding(0);
            this.diTalla.Name = "diTalla";
            this.diTalla.ShowUpDown = true;
            this.diTalla.Size = new System.Drawing.Size(171, 20);
            this.diTalla.TabIndex = 0;
            // 
            // diHumero
            // 
            this.diHumero.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diHumero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diHumero.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diHumero.Increment = 1D;
            this.diHumero.Location = new System.Drawing.Point(12, 167);
            this.diHumero.Margin = new System.Windows.Forms.Padding(0);
            this.diHumero.Name = "diHumero";
            this.diHumero.ShowUpDown = true;
            this.diHumero.Size = new System.Drawing.Size(99, 20);
            this.diHumero.TabIndex = 6;
            // 
            // diFemur
            // 
            this.diFemur.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diFemur.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.diFemur.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diFemur.Increment = 1D;
            this.diFemur.Location = new System.Drawing.Point(119, 167);
            this.diFemur.Margin = new System.Windows.Forms.Padding(0);
            this.diFemur.Name = "diFemur";
            this.diFemur.ShowUpDown = true;
            this.diFemur.Size = new System.Drawing.Size(99, 20);
            this.diFemur.TabIndex = 7;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Panel;
            this.layoutGroup2.CaptionHeight = 18;
            this.layoutGroup2.Height = 120;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutGroup2.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.Text = "PERIMETROS (cm)";
            this.layoutGroup2.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup2.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup2.Width = 300;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.diPerBrazo;
            this.layoutControlItem7.Height = 44;
            this.layoutControlItem7.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Brazo relajado A – O (cm):";
            this.layoutControlItem7.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem7.Width = 50;
            this.layoutControlItem7.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.diPerCarpo;
            this.layoutControlItem6.Height = 44;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Carpo ó muñeca (cm):";
            this.layoutControlItem6.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem6.Width = 50;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.diPerCintura;
            this.layoutControlItem9.Height = 44;
            this.layoutControlItem9.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Cintura ( cm):";
            this.layoutControlItem9.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem9.Width = 50;
            this.layoutControlItem9.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.diPerPierna;
            this.layoutControlItem10.Height = 44;
            this.layoutControlItem10.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "Pierna o pantorrilla (cm):";
            this.layoutControlItem10.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem10.Width = 50;
            this.layoutControlItem10.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Panel;
            this.layoutGroup1.CaptionHeight = 18;
            this.layoutGroup1.Height = 50;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem1});
            this.layoutGroup1.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.Text = "LONGITUDES";
            this.layoutGroup1.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup1.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup1.Width = 200;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.diTalla;
            this.layoutControlItem1.Height = 28;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Talla:";
            this.layoutControlItem1.Width = 88;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup3
            // 
            this.layoutGroup3.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Panel;
            this.layoutGroup3.CaptionHeight = 18;
            this.layoutGroup3.Height = 220;
            this.layoutGroup3.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutGroup3.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup3.Name = "layoutGroup3";
            this.layoutGroup3.Text = "PLIEGES (mm)";
            this.layoutGroup3.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup3.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup3.Width = 220;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.diTriceps;
            this.layoutControlItem5.Height = 44;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Tríceps A – O (mm):";
            this.layoutControlItem5.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem5.Width = 50;
            this.layoutControlItem5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.diSubscapular;
            this.layoutControlItem8.Height = 44;
            this.layoutControlItem8.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Subescapular (mm):";
            this.layoutControlItem8.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem8.Width = 50;
            this.layoutControlItem8.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.diBicepts;
            this.layoutControlItem15.Height = 44;
            this.layoutControlItem15.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Text = "Bíceps (mm):";
            this.layoutControlItem15.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem15.Width = 50;
            this.layoutControlItem15.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.diSuprailiaco;
            this.layoutControlItem16.Height = 44;
            this.layoutControlItem16.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Text = "Suprailíaco (mm):";
            this.layoutControlItem16.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem16.Width = 50;
            this.layoutControlItem16.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.diSupraespinal;
            this.layoutControlItem13.Height = 44;
            this.layoutControlItem13.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Supraespinal (mm):";
            this.layoutControlItem13.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem13.Width = 50;
            this.layoutControlItem13.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.diAbdominal;
            this.layoutControlItem14.Height = 44;
            this.layoutControlItem14.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "Abdominal (mm):";
            this.layoutControlItem14.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem14.Width = 50;
            this.layoutControlItem14.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.diMuslo;
            this.layoutControlItem17.Height = 44;
            this.layoutControlItem17.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Text = "Muslo (mm):";
            this.layoutControlItem17.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem17.Width = 50;
            this.layoutControlItem17.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.diPierna;
            this.layoutControlItem18.Height = 44;
            this.layoutControlItem18.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Text = "Pierna (mm):";
            this.layoutControlItem18.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem18.Width = 50;
            this.layoutControlItem18.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup4
            // 
            this.layoutGroup4.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Panel;
            this.layoutGroup4.CaptionHeight = 18;
            this.layoutGroup4.Height = 70;
            this.layoutGroup4.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4});
            this.layoutGroup4.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup4.Name = "layoutGroup4";
            this.layoutGroup4.Text = "PESOS";
            this.layoutGroup4.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup4.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup4.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup4.Width = 200;
            this.layoutGroup4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = this.diPesoActual;
            layoutControlItem2.Height = 44;
            layoutControlItem2.MinSize = new System.Drawing.Size(64, 18);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Text = "Actual (kg):";
            layoutControlItem2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            layoutControlItem2.Width = 33;
            layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = this.diPesoUsual;
            layoutControlItem3.Height = 44;
            layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Text = "Usual (kg):";
            layoutControlItem3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            layoutControlItem3.Width = 33;
            layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = this.diPesoDeseado;
            layoutControlItem4.Height = 44;
            layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Text = "Deseado (kg):";
            layoutControlItem4.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            layoutControlItem4.Width = 34;
            layoutControlItem4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup5
            // 
            this.layoutGroup5.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Panel;
            this.layoutGroup5.CaptionHeight = 18;
            this.layoutGroup5.Height = 70;
            this.layoutGroup5.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.layoutGroup5.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup5.Name = "layoutGroup5";
            this.layoutGroup5.Text = "DÍAMETROS";
            this.layoutGroup5.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Center;
            this.layoutGroup5.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Middle;
            this.layoutGroup5.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup5.Width = 300;
            this.layoutGroup5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.diHumero;
            this.layoutControlItem11.Height = 44;
            this.layoutControlItem11.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "Húmero (cm):";
            this.layoutControlItem11.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem11.Width = 50;
            this.layoutControlItem11.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.diFemur;
            this.layoutControlItem12.Height = 44;
            this.layoutControlItem12.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Fémur (cm):";
            this.layoutControlItem12.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem12.Width = 50;
            this.layoutControlItem12.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup6
            // 
            this.layoutGroup6.Height = 210;
            this.layoutGroup6.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup1,
            this.layoutGroup4,
            this.layoutGroup5});
            this.layoutGroup6.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup6.Name = "layoutGroup6";
            this.layoutGroup6.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup6.Width = 230;
            // 
            // DatosAntropometriaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DatosAntropometriaControl";
            this.Size = new System.Drawing.Size(428, 476);
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diPierna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diMuslo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSuprailiaco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diBicepts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diAbdominal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSupraespinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerPierna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerCintura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diSubscapular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerBrazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPerCarpo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diTriceps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoDeseado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoUsual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diPesoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diTalla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diHumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diFemur)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        private DevComponents.Editors.DoubleInput diPierna;
        private DevComponents.Editors.DoubleInput diMuslo;
        private DevComponents.Editors.DoubleInput diSuprailiaco;
        private DevComponents.Editors.DoubleInput diBicepts;
        private DevComponents.Editors.DoubleInput diAbdominal;
        private DevComponents.Editors.DoubleInput diSupraespinal;
        private DevComponents.Editors.DoubleInput diPerPierna;
        private DevComponents.Editors.DoubleInput diPerCintura;
        private DevComponents.Editors.DoubleInput diSubscapular;
        private DevComponents.Editors.DoubleInput diPerBrazo;
        private DevComponents.Editors.DoubleInput diPerCarpo;
        private DevComponents.Editors.DoubleInput diTriceps;
        private DevComponents.Editors.DoubleInput diPesoDeseado;
        private DevComponents.Editors.DoubleInput diPesoUsual;
        private DevComponents.Editors.DoubleInput diPesoActual;
        private DevComponents.Editors.DoubleInput diTalla;
        private DevComponents.Editors.DoubleInput diHumero;
        private DevComponents.Editors.DoubleInput diFemur;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem7;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem9;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem10;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup3;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem8;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem15;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem16;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem13;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem14;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem17;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem18;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup4;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem11;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem12;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup6;
    }
}
