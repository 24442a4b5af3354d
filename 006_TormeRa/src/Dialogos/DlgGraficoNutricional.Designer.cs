using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using TormeRa.Clases;
using TormeRa.Controles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TormeRa.Dialogos
{
    public class DlgGraficoNutricional : MetroForm
    {
        IContainer components;

        private TormeRa.FormMenusPlus Mp
        {
            get { return TormeRa.FormMenusPlus.Principal; }
        }

        public DlgGraficoNutricional()
        {
            this.InitializeComponent();

            this.btnGraficoAgregar.Image = Mp.ilSmall.Images[Iconos.Mas];
            this.btnGraficoModificar.Image = Mp.ilSmall.Images[Iconos.Modificar];
            this.btnGraficoBorrar.Image = Mp.ilSmall.Images[Iconos.Borrar];

            this.btnCopiarGrafico.Click += this.btnCopiarGrafico_Click;
            this.btnGraficoBorrar.Click += this.btnGraficoBorrar_Click;
            this.btnGraficoModificar.Click += this.btnGraficoModificar_Click;
            this.btnGraficoAgregar.Click += this.btnGraficoAgregar_Click;
        }

        void DlgGraficoNutricional_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        void btnGraficoAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                this.GraficoNutricional.AgregarGrafico();
            }
            catch (Exception ex)
            {
                EvleLia.FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Agregar Gráfico");
            }
        }
        void btnGraficoModificar_Click(object sender, EventArgs e)
        {
            try
            {
                this.GraficoNutricional.ActualizarGrafico();
            }
            catch (Exception ex)
            {
                EvleLia.FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Modificar Gráfico");
            }
        }
        void btnGraficoBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                this.GraficoNutricional.BorrarGrafico();
            }
            catch (Exception ex)
            {
                EvleLia.FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Borrar Gráfico");
            }
        }
        void btnCopiarGrafico_Click(object sender, EventArgs e)
        {
            this.GraficoNutricional.CopiarPortapapeles();
        }

        void btnMostrarGrafico_Click(object sender, EventArgs e)
        {
            this.ActivarVerGrafico();
        }
        void btnCerrarGrafico_Click(object sender, EventArgs e)
        {
            this.ActivarVerGrafico();
        }
        /// <summary>
        /// Muestra la ventana del gráfico si está oculta, o la oculta si está visible.
        /// </summary>
        public void ActivarVerGrafico()
        {
            if (this.Visible)
            {
                this.Hide();
                return;
            }
            this.Show(Mp);
        }
        private void DlgGraficoNutricional_Shown(object sender, EventArgs e)
        {
            this.GraficoNutricional.ConstruirGraficos();
            this.GraficoNutricional.ItemArbol = Mp.ItemArbol;
        }
        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnGraficoAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnGraficoModificar = new DevComponents.DotNetBar.ButtonItem();
            this.btnGraficoBorrar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCopiarGrafico = new DevComponents.DotNetBar.ButtonItem();
            this.GraficoNutricional = new TormeRa.Controles.ucGraficoNutricional();
            this.SuspendLayout();
            // 
            // metroToolbar4
            // 
            this.metroToolbar4.BackColor = System.Drawing.Color.White;
            this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar4.ContainerControlProcessDialogKey = true;
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar4.DragDropSupport = true;
            this.metroToolbar4.ExtraItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                               this.btnGraficoAgregar,
                                                                                               this.btnGraficoModificar,
                                                                                               this.btnGraficoBorrar});
            this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                          this.btnCopiarGrafico});
            this.metroToolbar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar4.Location = new System.Drawing.Point(0, 231);
            this.metroToolbar4.Name = "metroToolbar4";
            this.metroToolbar4.Size = new System.Drawing.Size(324, 30);
            this.metroToolbar4.TabIndex = 27;
            this.metroToolbar4.Text = "metroToolbar4";
            // 
            // btnGraficoAgregar
            // 
            this.btnGraficoAgregar.Name = "btnGraficoAgregar";
            this.btnGraficoAgregar.Text = "Agregar";
            // 
            // btnGraficoModificar
            // 
            this.btnGraficoModificar.Name = "btnGraficoModificar";
            this.btnGraficoModificar.Text = "Modificar";
            // 
            // btnGraficoBorrar
            // 
            this.btnGraficoBorrar.Name = "btnGraficoBorrar";
            this.btnGraficoBorrar.Text = "Borrar";
            // 
            // btnCopiarGrafico
            // 
            this.btnCopiarGrafico.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCopiarGrafico.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCopiarGrafico.Name = "btnCopiarGrafico";
            this.btnCopiarGrafico.Symbol = "\uF0C5";
            this.btnCopiarGrafico.Text = "Copiar imagen";
            // 
            // GraficoNutricional
            // 
            this.GraficoNutricional.BackColor = System.Drawing.Color.White;
            this.GraficoNutricional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraficoNutricional.ForeColor = System.Drawing.Color.Black;
            this.GraficoNutricional.ItemArbol = null;
            this.GraficoNutricional.Location = new System.Drawing.Point(0, 0);
            this.GraficoNutricional.Name = "GraficoNutricional";
            this.GraficoNutricional.Size = new System.Drawing.Size(324, 231);
            this.GraficoNutricional.TabIndex = 28;
            // 
            // DlgGraficoNutricional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(324, 261);
            this.Controls.Add(this.GraficoNutricional);
            this.Controls.Add(this.metroToolbar4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = Mp?.Icon;
            this.Name = "DlgGraficoNutricional";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Gráfico nutricional";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgGraficoNutricional_FormClosing);
            this.Shown += new System.EventHandler(this.DlgGraficoNutricional_Shown);
            this.ResumeLayout(false);

        }
        private DevComponents.DotNetBar.ButtonItem btnGraficoAgregar;
        private DevComponents.DotNetBar.ButtonItem btnGraficoModificar;
        private DevComponents.DotNetBar.ButtonItem btnGraficoBorrar;
        private DevComponents.DotNetBar.ButtonItem btnCopiarGrafico;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        internal ucGraficoNutricional GraficoNutricional;
    }
}
