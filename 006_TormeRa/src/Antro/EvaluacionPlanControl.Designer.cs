namespace TormeRa.Antro
{
    partial class EvaluacionPlanControl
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
            this.memoMotivacion = new EvleLia.ucMemo();
            this.memoAlimentosNoRegistrados = new EvleLia.ucMemo();
            this.memoProgresos = new EvleLia.ucMemo();
            this.memoDificultades = new EvleLia.ucMemo();
            this.layoutGroup1 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem6 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutGroup2 = new DevComponents.DotNetBar.Layout.LayoutGroup();
            this.layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
            this.metroToolbar5 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.memoMotivacion);
            this.layoutControl1.Controls.Add(this.memoAlimentosNoRegistrados);
            this.layoutControl1.Controls.Add(this.memoProgresos);
            this.layoutControl1.Controls.Add(this.memoDificultades);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Location = new System.Drawing.Point(0, 28);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutGroup1,
            this.layoutGroup2});
            this.layoutControl1.Size = new System.Drawing.Size(1111, 1051);
            this.layoutControl1.TabIndex = 77;
            // 
            // memoMotivacion
            // 
            this.memoMotivacion.Location = new System.Drawing.Point(8, 125);
            this.memoMotivacion.Margin = new System.Windows.Forms.Padding(0);
            this.memoMotivacion.Name = "memoMotivacion";
            this.memoMotivacion.Objeto = null;
            this.memoMotivacion.Propiedad = null;
            this.memoMotivacion.Size = new System.Drawing.Size(539, 75);
            this.memoMotivacion.TabIndex = 1;
            // 
            // memoAlimentosNoRegistrados
            // 
            this.memoAlimentosNoRegistrados.Location = new System.Drawing.Point(563, 25);
            this.memoAlimentosNoRegistrados.Margin = new System.Windows.Forms.Padding(0);
            this.memoAlimentosNoRegistrados.Name = "memoAlimentosNoRegistrados";
            this.memoAlimentosNoRegistrados.Objeto = null;
            this.memoAlimentosNoRegistrados.Propiedad = null;
            this.memoAlimentosNoRegistrados.Size = new System.Drawing.Size(540, 75);
            this.memoAlimentosNoRegistrados.TabIndex = 3;
            // 
            // memoProgresos
            // 
            this.memoProgresos.Location = new System.Drawing.Point(563, 125);
            this.memoProgresos.Margin = new System.Windows.Forms.Padding(0);
            this.memoProgresos.Name = "memoProgresos";
            this.memoProgresos.Objeto = null;
            this.memoProgresos.Propiedad = null;
            this.memoProgresos.Size = new System.Drawing.Size(540, 75);
            this.memoProgresos.TabIndex = 4;
            // 
            // memoDificultades
            // 
            this.memoDificultades.Location = new System.Drawing.Point(8, 25);
            this.memoDificultades.Margin = new System.Windows.Forms.Padding(0);
            this.memoDificultades.Name = "memoDificultades";
            this.memoDificultades.Objeto = null;
            this.memoDificultades.Propiedad = null;
            this.memoDificultades.Size = new System.Drawing.Size(539, 75);
            this.memoDificultades.TabIndex = 0;
            // 
            // layoutGroup1
            // 
            this.layoutGroup1.Height = 210;
            this.layoutGroup1.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.layoutGroup1.MinSize = new System.Drawing.Size(300, 32);
            this.layoutGroup1.Name = "layoutGroup1";
            this.layoutGroup1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup1.Width = 50;
            this.layoutGroup1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoDificultades;
            this.layoutControlItem6.Height = 100;
            this.layoutControlItem6.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Dificultades en la díeta:";
            this.layoutControlItem6.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem6.Width = 145;
            this.layoutControlItem6.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoMotivacion;
            this.layoutControlItem1.Height = 100;
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Motivación / Actitud / Compresión de la dieta";
            this.layoutControlItem1.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem1.Width = 200;
            this.layoutControlItem1.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutGroup2
            // 
            this.layoutGroup2.Height = 210;
            this.layoutGroup2.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutGroup2.MinSize = new System.Drawing.Size(300, 32);
            this.layoutGroup2.Name = "layoutGroup2";
            this.layoutGroup2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutGroup2.Width = 50;
            this.layoutGroup2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoAlimentosNoRegistrados;
            this.layoutControlItem2.Height = 100;
            this.layoutControlItem2.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Alimentos no considerados o con dificultades";
            this.layoutControlItem2.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem2.Width = 145;
            this.layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoProgresos;
            this.layoutControlItem3.Height = 100;
            this.layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Progresos";
            this.layoutControlItem3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Top;
            this.layoutControlItem3.Width = 145;
            this.layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // metroToolbar5
            // 
            this.metroToolbar5.BackColor = System.Drawing.Color.White;
            this.metroToolbar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar5.ContainerControlProcessDialogKey = true;
            this.metroToolbar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar5.DragDropSupport = true;
            this.metroToolbar5.ExpandButtonVisible = false;
            this.metroToolbar5.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar5.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar5.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.metroToolbar5.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar5.Name = "metroToolbar5";
            this.metroToolbar5.Size = new System.Drawing.Size(1111, 28);
            this.metroToolbar5.TabIndex = 76;
            this.metroToolbar5.Text = "metroToolbar5";
            // 
            // EvaluacionPlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.metroToolbar5);
            this.Name = "EvaluacionPlanControl";
            this.Size = new System.Drawing.Size(1111, 1079);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;
        internal EvleLia.ucMemo memoMotivacion;
        internal EvleLia.ucMemo memoAlimentosNoRegistrados;
        internal EvleLia.ucMemo memoProgresos;
        internal EvleLia.ucMemo memoDificultades;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup1;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem6;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;
        private DevComponents.DotNetBar.Layout.LayoutGroup layoutGroup2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;
        private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar5;
    }
}
