namespace TormeRa.Antro
{
    partial class PersonaControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  
        #region Designer generated code

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboGenero;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtFechaNacimiento;
        private DevComponents.DotNetBar.Controls.TextBoxX textApellidos;
        private DevComponents.DotNetBar.Controls.TextBoxX textNombres;
        private DevComponents.DotNetBar.Controls.TextBoxX textAcudienteP;
        private DevComponents.DotNetBar.Controls.TextBoxX textAcudienteT;
        private DevComponents.DotNetBar.Controls.TextBoxX textAcudienteN;
        private DevComponents.DotNetBar.Controls.TextBoxX textMedico;
        private DevComponents.DotNetBar.Controls.TextBoxX textActividad;
        private DevComponents.DotNetBar.Controls.TextBoxX textIPS;
        private DevComponents.DotNetBar.Controls.TextBoxX textContactoC;
        private DevComponents.DotNetBar.Controls.TextBoxX textContactoT;
        private DevComponents.DotNetBar.Controls.TextBoxX textContactoD;
        private DevComponents.DotNetBar.Controls.TextBoxX textEPS;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboDocTipo;
        private DevComponents.DotNetBar.Controls.TextBoxX textDocNumero;
        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup3;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup6;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup4;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem7;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem8;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem9;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem10;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem11;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem12;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup5;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem13;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem14;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem15;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem18;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem19;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem16;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem17;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup7;

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.comboGenero = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dtFechaNacimiento = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.textApellidos = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textNombres = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textAcudienteP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textAcudienteT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textAcudienteN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textMedico = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textActividad = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textIPS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textContactoC = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textContactoT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textContactoD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textEPS = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboDocTipo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.textDocNumero = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.layoutGroup6 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutGroup4 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem7 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem9 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem17 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem18 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem19 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup5 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem13 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem14 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem15 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup7 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutGroup3 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem16 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem10 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem11 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem12 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaNacimiento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.comboGenero);
            this.layoutControl1.Controls.Add(this.dtFechaNacimiento);
            this.layoutControl1.Controls.Add(this.textApellidos);
            this.layoutControl1.Controls.Add(this.textNombres);
            this.layoutControl1.Controls.Add(this.textAcudienteP);
            this.layoutControl1.Controls.Add(this.textAcudienteT);
            this.layoutControl1.Controls.Add(this.textAcudienteN);
            this.layoutControl1.Controls.Add(this.textMedico);
            this.layoutControl1.Controls.Add(this.textActividad);
            this.layoutControl1.Controls.Add(this.textIPS);
            this.layoutControl1.Controls.Add(this.textContactoC);
            this.layoutControl1.Controls.Add(this.textContactoT);
            this.layoutControl1.Controls.Add(this.textContactoD);
            this.layoutControl1.Controls.Add(this.textEPS);
            this.layoutControl1.Controls.Add(this.comboDocTipo);
            this.layoutControl1.Controls.Add(this.textDocNumero);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup6,
            this.layoutGroup7});
            this.layoutControl1.Size = new System.Drawing.Size(954, 689);
            this.layoutControl1.TabIndex = 0;
            // 
            // comboGenero
            // 
            this.comboGenero.DisplayMember = "Text";
            this.comboGenero.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboGenero.ForeColor = System.Drawing.Color.Black;
            this.comboGenero.FormattingEnabled = true;
            this.comboGenero.ItemHeight = 14;
            this.comboGenero.Location = new System.Drawing.Point(129, 146);
            this.comboGenero.Margin = new System.Windows.Forms.Padding(0);
            this.comboGenero.Name = "comboGenero";
            this.comboGenero.Size = new System.Drawing.Size(336, 20);
            this.comboGenero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboGenero.TabIndex = 4;
            // 
            // dtFechaNacimiento
            // 
            this.dtFechaNacimiento.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtFechaNacimiento.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaNacimiento.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtFechaNacimiento.ButtonDropDown.Visible = true;
            this.dtFechaNacimiento.IsPopupCalendarOpen = false;
            this.dtFechaNacimiento.Location = new System.Drawing.Point(129, 90);
            this.dtFechaNacimiento.Margin = new System.Windows.Forms.Padding(0);
            this.dtFechaNacimiento.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaNacimiento.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtFechaNacimiento.MonthCalendar.ClearButtonVisible = true;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtFechaNacimiento.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaNacimiento.MonthCalendar.DisplayMonth = new System.DateTime(2019, 2, 1, 0, 0, 0, 0);
            this.dtFechaNacimiento.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtFechaNacimiento.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFechaNacimiento.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtFechaNacimiento.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaNacimiento.MonthCalendar.TodayButtonVisible = true;
            this.dtFechaNacimiento.Name = "dtFechaNacimiento";
            this.dtFechaNacimiento.Size = new System.Drawing.Size(336, 20);
            this.dtFechaNacimiento.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtFechaNacimiento.TabIndex = 2;
            // 
            // textApellidos
            // 
            this.textApellidos.BackColor = System.Drawing.Color.White;
            this.textApellidos.Border.Class = "TextBoxBorder";
            this.textApellidos.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textApellidos.DisabledBackColor = System.Drawing.Color.White;
            this.textApellidos.ForeColor = System.Drawing.Color.Black;
            this.textApellidos.Location = new System.Drawing.Point(129, 62);
            this.textApellidos.Margin = new System.Windows.Forms.Padding(0);
            this.textApellidos.Name = "textApellidos";
            this.textApellidos.PreventEnterBeep = true;
            this.textApellidos.Size = new System.Drawing.Size(336, 20);
            this.textApellidos.TabIndex = 1;
            // 
            // textNombres
            // 
            this.textNombres.BackColor = System.Drawing.Color.White;
            this.textNombres.Border.Class = "TextBoxBorder";
            this.textNombres.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textNombres.DisabledBackColor = System.Drawing.Color.White;
            this.textNombres.ForeColor = System.Drawing.Color.Black;
            this.textNombres.Location = new System.Drawing.Point(129, 34);
            this.textNombres.Margin = new System.Windows.Forms.Padding(0);
            this.textNombres.Name = "textNombres";
            this.textNombres.PreventEnterBeep = true;
            this.textNombres.Size = new System.Drawing.Size(336, 20);
            this.textNombres.TabIndex = 0;
            // 
            // textAcudienteP
            // 
            this.textAcudienteP.BackColor = System.Drawing.Color.White;
            this.textAcudienteP.Border.Class = "TextBoxBorder";
            this.textAcudienteP.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textAcudienteP.DisabledBackColor = System.Drawing.Color.White;
            this.textAcudienteP.ForeColor = System.Drawing.Color.Black;
            this.textAcudienteP.Location = new System.Drawing.Point(557, 90);
            this.textAcudienteP.Margin = new System.Windows.Forms.Padding(0);
            this.textAcudienteP.Name = "textAcudienteP";
            this.textAcudienteP.PreventEnterBeep = true;
            this.textAcudienteP.Size = new System.Drawing.Size(385, 20);
            this.textAcudienteP.TabIndex = 16;
            // 
            // textAcudienteT
            // 
            this.textAcudienteT.BackColor = System.Drawing.Color.White;
            this.textAcudienteT.Border.Class = "TextBoxBorder";
            this.textAcudienteT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textAcudienteT.DisabledBackColor = System.Drawing.Color.White;
            this.textAcudienteT.ForeColor = System.Drawing.Color.Black;
            this.textAcudienteT.Location = new System.Drawing.Point(557, 62);
            this.textAcudienteT.Margin = new System.Windows.Forms.Padding(0);
            this.textAcudienteT.Name = "textAcudienteT";
            this.textAcudienteT.PreventEnterBeep = true;
            this.textAcudienteT.Size = new System.Drawing.Size(385, 20);
            this.textAcudienteT.TabIndex = 15;
            // 
            // textAcudienteN
            // 
            this.textAcudienteN.BackColor = System.Drawing.Color.White;
            this.textAcudienteN.Border.Class = "TextBoxBorder";
            this.textAcudienteN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textAcudienteN.DisabledBackColor = System.Drawing.Color.White;
            this.textAcudienteN.ForeColor = System.Drawing.Color.Black;
            this.textAcudienteN.Location = new System.Drawing.Point(557, 34);
            this.textAcudienteN.Margin = new System.Windows.Forms.Padding(0);
            this.textAcudienteN.Name = "textAcudienteN";
            this.textAcudienteN.PreventEnterBeep = true;
            this.textAcudienteN.Size = new System.Drawing.Size(385, 20);
            this.textAcudienteN.TabIndex = 14;
            // 
            // textMedico
            // 
            this.textMedico.BackColor = System.Drawing.Color.White;
            this.textMedico.Border.Class = "TextBoxBorder";
            this.textMedico.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textMedico.DisabledBackColor = System.Drawing.Color.White;
            this.textMedico.ForeColor = System.Drawing.Color.Black;
            this.textMedico.Location = new System.Drawing.Point(556, 182);
            this.textMedico.Margin = new System.Windows.Forms.Padding(0);
            this.textMedico.Name = "textMedico";
            this.textMedico.PreventEnterBeep = true;
            this.textMedico.Size = new System.Drawing.Size(386, 20);
            this.textMedico.TabIndex = 20;
            // 
            // textActividad
            // 
            this.textActividad.BackColor = System.Drawing.Color.White;
            this.textActividad.Border.Class = "TextBoxBorder";
            this.textActividad.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textActividad.DisabledBackColor = System.Drawing.Color.White;
            this.textActividad.ForeColor = System.Drawing.Color.Black;
            this.textActividad.Location = new System.Drawing.Point(129, 118);
            this.textActividad.Margin = new System.Windows.Forms.Padding(0);
            this.textActividad.Name = "textActividad";
            this.textActividad.PreventEnterBeep = true;
            this.textActividad.Size = new System.Drawing.Size(336, 20);
            this.textActividad.TabIndex = 3;
            // 
            // textIPS
            // 
            this.textIPS.BackColor = System.Drawing.Color.White;
            this.textIPS.Border.Class = "TextBoxBorder";
            this.textIPS.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textIPS.DisabledBackColor = System.Drawing.Color.White;
            this.textIPS.ForeColor = System.Drawing.Color.Black;
            this.textIPS.Location = new System.Drawing.Point(786, 154);
            this.textIPS.Margin = new System.Windows.Forms.Padding(0);
            this.textIPS.Name = "textIPS";
            this.textIPS.PreventEnterBeep = true;
            this.textIPS.Size = new System.Drawing.Size(156, 20);
            this.textIPS.TabIndex = 19;
            // 
            // textContactoC
            // 
            this.textContactoC.BackColor = System.Drawing.Color.White;
            this.textContactoC.Border.Class = "TextBoxBorder";
            this.textContactoC.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textContactoC.DisabledBackColor = System.Drawing.Color.White;
            this.textContactoC.ForeColor = System.Drawing.Color.Black;
            this.textContactoC.Location = new System.Drawing.Point(74, 261);
            this.textContactoC.Margin = new System.Windows.Forms.Padding(0);
            this.textContactoC.Name = "textContactoC";
            this.textContactoC.PreventEnterBeep = true;
            this.textContactoC.Size = new System.Drawing.Size(387, 20);
            this.textContactoC.TabIndex = 8;
            // 
            // textContactoT
            // 
            this.textContactoT.BackColor = System.Drawing.Color.White;
            this.textContactoT.Border.Class = "TextBoxBorder";
            this.textContactoT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textContactoT.DisabledBackColor = System.Drawing.Color.White;
            this.textContactoT.ForeColor = System.Drawing.Color.Black;
            this.textContactoT.Location = new System.Drawing.Point(74, 289);
            this.textContactoT.Margin = new System.Windows.Forms.Padding(0);
            this.textContactoT.Name = "textContactoT";
            this.textContactoT.PreventEnterBeep = true;
            this.textContactoT.Size = new System.Drawing.Size(387, 20);
            this.textContactoT.TabIndex = 9;
            // 
            // textContactoD
            // 
            this.textContactoD.BackColor = System.Drawing.Color.White;
            this.textContactoD.Border.Class = "TextBoxBorder";
            this.textContactoD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textContactoD.DisabledBackColor = System.Drawing.Color.White;
            this.textContactoD.ForeColor = System.Drawing.Color.Black;
            this.textContactoD.Location = new System.Drawing.Point(74, 317);
            this.textContactoD.Margin = new System.Windows.Forms.Padding(0);
            this.textContactoD.Name = "textContactoD";
            this.textContactoD.PreventEnterBeep = true;
            this.textContactoD.Size = new System.Drawing.Size(387, 20);
            this.textContactoD.TabIndex = 10;
            // 
            // textEPS
            // 
            this.textEPS.BackColor = System.Drawing.Color.White;
            this.textEPS.Border.Class = "TextBoxBorder";
            this.textEPS.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textEPS.DisabledBackColor = System.Drawing.Color.White;
            this.textEPS.ForeColor = System.Drawing.Color.Black;
            this.textEPS.Location = new System.Drawing.Point(556, 154);
            this.textEPS.Margin = new System.Windows.Forms.Padding(0);
            this.textEPS.Name = "textEPS";
            this.textEPS.PreventEnterBeep = true;
            this.textEPS.Size = new System.Drawing.Size(155, 20);
            this.textEPS.TabIndex = 18;
            // 
            // comboDocTipo
            // 
            this.comboDocTipo.DisplayMember = "Text";
            this.comboDocTipo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDocTipo.ForeColor = System.Drawing.Color.Black;
            this.comboDocTipo.FormattingEnabled = true;
            this.comboDocTipo.ItemHeight = 14;
            this.comboDocTipo.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7});
            this.comboDocTipo.Location = new System.Drawing.Point(67, 201);
            this.comboDocTipo.Margin = new System.Windows.Forms.Padding(0);
            this.comboDocTipo.Name = "comboDocTipo";
            this.comboDocTipo.Size = new System.Drawing.Size(167, 20);
            this.comboDocTipo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboDocTipo.TabIndex = 5;
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Indefindo";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Cédula";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Tarjeta";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Otro";
            // 
            // textDocNumero
            // 
            this.textDocNumero.BackColor = System.Drawing.Color.White;
            this.textDocNumero.Border.Class = "TextBoxBorder";
            this.textDocNumero.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textDocNumero.DisabledBackColor = System.Drawing.Color.White;
            this.textDocNumero.ForeColor = System.Drawing.Color.Black;
            this.textDocNumero.Location = new System.Drawing.Point(293, 201);
            this.textDocNumero.Margin = new System.Windows.Forms.Padding(0);
            this.textDocNumero.Name = "textDocNumero";
            this.textDocNumero.PreventEnterBeep = true;
            this.textDocNumero.Size = new System.Drawing.Size(168, 20);
            this.textDocNumero.TabIndex = 6;
            // 
            // layoutGroup6
            // 
            this.layoutGroup6.Height = 360;
            this.layoutGroup6.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup4});
            this.layoutGroup6.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup6.Name = "layoutGroup6";
            this.layoutGroup6.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup6.Width = 50;
            this.layoutGroup6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup4
            // 
            this.layoutGroup4.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.FlatOutlook;
            this.layoutGroup4.CaptionHeight = 22;
            this.layoutGroup4.Height = 172;
            this.layoutGroup4.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem2,
            this.layoutControlItem17,
            this.layoutGroup2,
            this.layoutGroup5});
            this.layoutGroup4.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup4.Name = "layoutGroup4";
            this.layoutGroup4.Text = "Datos personales";
            this.layoutGroup4.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Far;
            this.layoutGroup4.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup4.Width = 50;
            this.layoutGroup4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textNombres;
            this.layoutControlItem7.Height = 28;
            this.layoutControlItem7.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Nombres:";
            this.layoutControlItem7.Width = 100;
            this.layoutControlItem7.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textApellidos;
            this.layoutControlItem8.Height = 28;
            this.layoutControlItem8.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Apellidos:";
            this.layoutControlItem8.Width = 100;
            this.layoutControlItem8.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dtFechaNacimiento;
            this.layoutControlItem9.Height = 28;
            this.layoutControlItem9.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Fecha Nacimiento:";
            this.layoutControlItem9.Width = 208;
            this.layoutControlItem9.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textActividad;
            this.layoutControlItem2.Height = 28;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Actividad / ocupación:";
            this.layoutControlItem2.Width = 100;
            this.layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.comboGenero;
            this.layoutControlItem17.Height = 29;
            this.layoutControlItem17.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Text = "Sexo:";
            this.layoutControlItem17.Width = 129;
            this.layoutControlItem17.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.FlatOutlook;
            this.layoutGroup2.CaptionHeight = 22;
            this.layoutGroup2.Height = 60;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem18,
            this.layoutControlItem19});
            this.layoutGroup2.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.Text = "Documento";
            this.layoutGroup2.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Far;
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup2.Width = 50;
            this.layoutGroup2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.comboDocTipo;
            this.layoutControlItem18.Height = 28;
            this.layoutControlItem18.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Text = "Tipo:";
            this.layoutControlItem18.Width = 50;
            this.layoutControlItem18.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textDocNumero;
            this.layoutControlItem19.Height = 28;
            this.layoutControlItem19.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Text = "Número:";
            this.layoutControlItem19.Width = 50;
            this.layoutControlItem19.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup5
            // 
            this.layoutGroup5.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.FlatOutlook;
            this.layoutGroup5.CaptionHeight = 22;
            this.layoutGroup5.Height = 120;
            this.layoutGroup5.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.layoutGroup5.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup5.Name = "layoutGroup5";
            this.layoutGroup5.Text = "Contacto";
            this.layoutGroup5.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Far;
            this.layoutGroup5.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup5.Width = 50;
            this.layoutGroup5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textContactoC;
            this.layoutControlItem13.Height = 28;
            this.layoutControlItem13.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Correo:";
            this.layoutControlItem13.Width = 100;
            this.layoutControlItem13.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textContactoT;
            this.layoutControlItem14.Height = 28;
            this.layoutControlItem14.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "Teléfono:";
            this.layoutControlItem14.Width = 100;
            this.layoutControlItem14.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textContactoD;
            this.layoutControlItem15.Height = 28;
            this.layoutControlItem15.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Text = "Dirección:";
            this.layoutControlItem15.Width = 100;
            this.layoutControlItem15.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup7
            // 
            this.layoutGroup7.Height = 250;
            this.layoutGroup7.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup3,
            this.layoutGroup1});
            this.layoutGroup7.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup7.Name = "layoutGroup7";
            this.layoutGroup7.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup7.Width = 50;
            this.layoutGroup7.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup3
            // 
            this.layoutGroup3.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.FlatOutlook;
            this.layoutGroup3.CaptionHeight = 22;
            this.layoutGroup3.Height = 120;
            this.layoutGroup3.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutGroup3.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup3.Name = "layoutGroup3";
            this.layoutGroup3.Text = "Acudiente";
            this.layoutGroup3.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Far;
            this.layoutGroup3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup3.Width = 100;
            this.layoutGroup3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textAcudienteN;
            this.layoutControlItem4.Height = 28;
            this.layoutControlItem4.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Nombre:";
            this.layoutControlItem4.Width = 100;
            this.layoutControlItem4.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textAcudienteT;
            this.layoutControlItem5.Height = 28;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Teléfono:";
            this.layoutControlItem5.Width = 100;
            this.layoutControlItem5.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textAcudienteP;
            this.layoutControlItem6.Height = 28;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Parentezco:";
            this.layoutControlItem6.Width = 100;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.FlatOutlook;
            this.layoutGroup1.CaptionHeight = 22;
            this.layoutGroup1.Height = 90;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem16,
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutGroup1.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.Text = "Entidad";
            this.layoutGroup1.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Far;
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup1.Width = 100;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEPS;
            this.layoutControlItem16.Height = 28;
            this.layoutControlItem16.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Text = "EPS:";
            this.layoutControlItem16.Width = 50;
            this.layoutControlItem16.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textIPS;
            this.layoutControlItem1.Height = 28;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "IPS:";
            this.layoutControlItem1.Width = 50;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textMedico;
            this.layoutControlItem3.Height = 28;
            this.layoutControlItem3.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Profesional:";
            this.layoutControlItem3.Width = 100;
            this.layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Height = 31;
            this.layoutControlItem10.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "Label:";
            this.layoutControlItem10.Width = 108;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Height = 31;
            this.layoutControlItem11.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "Label:";
            this.layoutControlItem11.Width = 108;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Height = 31;
            this.layoutControlItem12.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Label:";
            this.layoutControlItem12.Width = 108;
            // 
            // PersonaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Name = "PersonaControl";
            this.Size = new System.Drawing.Size(954, 689);
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaNacimiento)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
