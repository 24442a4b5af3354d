using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Aviso "trabajando" que se muestra sobre la ventana principal mientras los árboles están
    /// bloqueados.
    /// </summary>
    public class TrabajandoDlg : MetroForm
    {
        private readonly Label lbMensaje;
        private readonly ProgressBar pbTrabajando;

        public TrabajandoDlg()
        {
            lbMensaje = new Label { Text = "Trabajando, por favor espere...", Location = new Point(12, 12), AutoSize = true };
            pbTrabajando = new ProgressBar { Location = new Point(12, 36), Size = new Size(296, 18), Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 0 };
            Controls.Add(lbMensaje);
            Controls.Add(pbTrabajando);
            ClientSize = new Size(320, 66);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // El identificador se crea aquí para poder invocar en el hilo de la ventana antes de mostrarla.
            CreateHandle();
        }

        /// <summary>
        /// Anima la barra mientras está activo.
        /// </summary>
        public bool Activar
        {
            get => pbTrabajando.MarqueeAnimationSpeed > 0;
            set => pbTrabajando.MarqueeAnimationSpeed = value ? 30 : 0;
        }

        /// <summary>
        /// Centra el aviso sobre la ventana dueña o sobre la pantalla.
        /// </summary>
        public void Centrar()
        {
            var area = Owner?.Bounds ?? Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }
    }
}
