using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar.Layout;

namespace TormeRa.Antro
{
    partial class VisitaControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
            this.dtFechaVisita = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.textMotivoConsulta = new System.Windows.Forms.TextBox();
            this.layoutGroup9 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup10 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.comboGestacionTrimestre = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboDistribucionAdicion = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.comboEstadoNutricional = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboPeriodoLactancia = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.layoutControlItem5 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem7 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup3 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.comboFormaAlimentacion = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.layoutControlItem8 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutSpacerItem1 = new DevComponents.DotNetBar.Layout.LayoutSpacerItem();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaVisita)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.dtFechaVisita);
            this.layoutControl1.Controls.Add(this.textMotivoConsulta);
            this.layoutControl1.Controls.Add(this.comboGestacionTrimestre);
            this.layoutControl1.Controls.Add(this.comboDistribucionAdicion);
            this.layoutControl1.Controls.Add(this.comboEstadoNutricional);
            this.layoutControl1.Controls.Add(this.comboPeriodoLactancia);
            this.layoutControl1.Controls.Add(this.comboFormaAlimentacion);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            // 
            // 
            // 
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup9,
            this.layoutGroup10,
            this.layoutGroup3,
            this.layoutSpacerItem1});
            this.layoutControl1.Size = new System.Drawing.Size(826, 992);
            this.layoutControl1.TabIndex = 41;
            // 
            // dtFechaVisita
            // 
            // 
            // 
            // 
            this.dtFechaVisita.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtFechaVisita.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtFechaVisita.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtFechaVisita.ButtonDropDown.Visible = true;
            this.dtFechaVisita.IsPopupCalendarOpen = false;
            this.dtFechaVisita.Location = new System.Drawing.Point(113, 8);
            this.dtFechaVisita.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            // 
            // 
            // 
            this.dtFechaVisita.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaVisita.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtFechaVisita.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtFechaVisita.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaVisita.MonthCalendar.DisplayMonth = new System.DateTime(2019, 2, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dtFechaVisita.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtFechaVisita.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtFechaVisita.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtFechaVisita.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtFechaVisita.MonthCalendar.TodayButtonVisible = true;
            this.dtFechaVisita.Name = "dtFechaVisita";
            this.dtFechaVisita.Size = new System.Drawing.Size(292, 20);
            this.dtFechaVisita.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.dtFechaVisita.TabIndex = 0;
            // 
            // textMotivoConsulta
            // 
            this.textMotivoConsulta.Location = new System.Drawing.Point(8, 53);
            this.textMotivoConsulta.Margin = new System.Windows.Forms.Padding(0);
            this.textMotivoConsulta.Multiline = true;
            this.textMotivoConsulta.Name = "textMotivoConsulta";
            this.textMotivoConsulta.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textMotivoConsulta.Size = new System.Drawing.Size(397, 105);
            this.textMotivoConsulta.TabIndex = 1;
            // 
            // layoutGroup9
            // 
            this.layoutGroup9.Height = 190;
            this.layoutGroup9.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem1,
            this.layoutControlItem6});
            this.layoutGroup9.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup9.Name = "layoutGroup9";
            this.layoutGroup9.Width = 50;
            this.layoutGroup9.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dtFechaVisita;
            this.layoutControlItem1.Height = 28;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Fecha:";
            this.layoutControlItem1.Width = 50;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textMotivoConsulta;
            this.layoutControlItem6.Height = 130;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Motivo de consulta:";
            this.layoutControlItem6.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutControlItem6.Width = 100;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup10
            // 
            this.layoutGroup10.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Flow;
            this.layoutGroup10.CaptionHeight = 18;
            this.layoutGroup10.Height = 200;
            this.layoutGroup10.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup1,
            this.layoutGroup2});
            this.layoutGroup10.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup10.Name = "layoutGroup10";
            this.layoutGroup10.Text = "Mujer";
            this.layoutGroup10.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Top;
            this.layoutGroup10.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.layoutGroup10.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup10.Width = 50;
            this.layoutGroup10.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Height = 100;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.layoutGroup1.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.Text = "Gestación";
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup1.Width = 200;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // comboGestacionTrimestre
            // 
            this.comboGestacionTrimestre.DisplayMember = "Text";
            this.comboGestacionTrimestre.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboGestacionTrimestre.ForeColor = System.Drawing.Color.Black;
            this.comboGestacionTrimestre.FormattingEnabled = true;
            this.comboGestacionTrimestre.ItemHeight = 14;
            this.comboGestacionTrimestre.Location = new System.Drawing.Point(529, 44);
            this.comboGestacionTrimestre.Margin = new System.Windows.Forms.Padding(0);
            this.comboGestacionTrimestre.Name = "comboGestacionTrimestre";
            this.comboGestacionTrimestre.Size = new System.Drawing.Size(181, 20);
            this.comboGestacionTrimestre.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboGestacionTrimestre.TabIndex = 3;
            // 
            // comboDistribucionAdicion
            // 
            this.comboDistribucionAdicion.DisplayMember = "Text";
            this.comboDistribucionAdicion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDistribucionAdicion.ForeColor = System.Drawing.Color.Black;
            this.comboDistribucionAdicion.FormattingEnabled = true;
            this.comboDistribucionAdicion.ItemHeight = 14;
            this.comboDistribucionAdicion.Location = new System.Drawing.Point(529, 72);
            this.comboDistribucionAdicion.Margin = new System.Windows.Forms.Padding(0);
            this.comboDistribucionAdicion.Name = "comboDistribucionAdicion";
            this.comboDistribucionAdicion.Size = new System.Drawing.Size(181, 20);
            this.comboDistribucionAdicion.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboDistribucionAdicion.TabIndex = 4;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboGestacionTrimestre;
            this.layoutControlItem2.Height = 28;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Trimestre:";
            this.layoutControlItem2.Width = 293;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboDistribucionAdicion;
            this.layoutControlItem4.Height = 28;
            this.layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Adición de energía:";
            this.layoutControlItem4.Width = 293;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Height = 100;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.layoutGroup2.MinSize = new System.Drawing.Size(120, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.Text = "Lactancia";
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup2.Width = 200;
            // 
            // comboEstadoNutricional
            // 
            this.comboEstadoNutricional.DisplayMember = "Text";
            this.comboEstadoNutricional.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboEstadoNutricional.ForeColor = System.Drawing.Color.Black;
            this.comboEstadoNutricional.FormattingEnabled = true;
            this.comboEstadoNutricional.ItemHeight = 14;
            this.comboEstadoNutricional.Location = new System.Drawing.Point(525, 144);
            this.comboEstadoNutricional.Margin = new System.Windows.Forms.Padding(0);
            this.comboEstadoNutricional.Name = "comboEstadoNutricional";
            this.comboEstadoNutricional.Size = new System.Drawing.Size(187, 20);
            this.comboEstadoNutricional.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboEstadoNutricional.TabIndex = 6;
            // 
            // comboPeriodoLactancia
            // 
            this.comboPeriodoLactancia.DisplayMember = "Text";
            this.comboPeriodoLactancia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboPeriodoLactancia.ForeColor = System.Drawing.Color.Black;
            this.comboPeriodoLactancia.FormattingEnabled = true;
            this.comboPeriodoLactancia.ItemHeight = 14;
            this.comboPeriodoLactancia.Location = new System.Drawing.Point(525, 172);
            this.comboPeriodoLactancia.Margin = new System.Windows.Forms.Padding(0);
            this.comboPeriodoLactancia.Name = "comboPeriodoLactancia";
            this.comboPeriodoLactancia.Size = new System.Drawing.Size(187, 20);
            this.comboPeriodoLactancia.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboPeriodoLactancia.TabIndex = 7;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboEstadoNutricional;
            this.layoutControlItem5.Height = 28;
            this.layoutControlItem5.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Estado nutricional:";
            this.layoutControlItem5.Width = 295;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboPeriodoLactancia;
            this.layoutControlItem7.Height = 28;
            this.layoutControlItem7.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Periodo:";
            this.layoutControlItem7.Width = 295;
            // 
            // layoutGroup3
            // 
            this.layoutGroup3.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.Flow;
            this.layoutGroup3.CaptionHeight = 18;
            this.layoutGroup3.Height = 50;
            this.layoutGroup3.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem8});
            this.layoutGroup3.MinSize = new System.Drawing.Size(350, 32);
            this.layoutGroup3.Name = "layoutGroup3";
            this.layoutGroup3.Text = "Niño pequeño";
            this.layoutGroup3.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Top;
            this.layoutGroup3.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
            this.layoutGroup3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
            this.layoutGroup3.Width = 50;
            this.layoutGroup3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // comboFormaAlimentacion
            // 
            this.comboFormaAlimentacion.DisplayMember = "Text";
            this.comboFormaAlimentacion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboFormaAlimentacion.ForeColor = System.Drawing.Color.Black;
            this.comboFormaAlimentacion.FormattingEnabled = true;
            this.comboFormaAlimentacion.ItemHeight = 14;
            this.comboFormaAlimentacion.Location = new System.Drawing.Point(67, 226);
            this.comboFormaAlimentacion.Margin = new System.Windows.Forms.Padding(0);
            this.comboFormaAlimentacion.Name = "comboFormaAlimentacion";
            this.comboFormaAlimentacion.Size = new System.Drawing.Size(251, 20);
            this.comboFormaAlimentacion.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.comboFormaAlimentacion.TabIndex = 10;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboFormaAlimentacion;
            this.layoutControlItem8.Height = 28;
            this.layoutControlItem8.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Lactancia:";
            this.layoutControlItem8.Width = 318;
            // 
            // layoutSpacerItem1
            // 
            this.layoutSpacerItem1.Height = 32;
            this.layoutSpacerItem1.Name = "layoutSpacerItem1";
            this.layoutSpacerItem1.Width = 50;
            this.layoutSpacerItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // VisitaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Name = "VisitaControl";
            this.Size = new System.Drawing.Size(826, 1326);
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaVisita)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private LayoutControlItem layoutControlItem3;
        private LayoutControl layoutControl1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtFechaVisita;
        private LayoutGroup layoutGroup9;
        private LayoutControlItem layoutControlItem1;
        private LayoutGroup layoutGroup10;
        private TextBox textMotivoConsulta;
        private LayoutControlItem layoutControlItem6;
        private LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboGestacionTrimestre;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboDistribucionAdicion;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboEstadoNutricional;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboPeriodoLactancia;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem7;
        private LayoutGroup layoutGroup3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboFormaAlimentacion;
        private LayoutControlItem layoutControlItem8;
        private LayoutSpacerItem layoutSpacerItem1;
    }
}
