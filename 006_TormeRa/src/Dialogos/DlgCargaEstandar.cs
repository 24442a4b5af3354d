using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa
{
    /// <summary>
    /// Ventana de progreso que se muestra mientras se cargan los alimentos personalizados o los
    /// precios; el título dice qué se carga y pbAlimentos avanza por alimento.
    /// </summary>
    public class DlgCargaEstandar : MetroForm
    {
        public ProgressBar pbAlimentos;

        public DlgCargaEstandar()
        {
            pbAlimentos = new ProgressBar { Location = new Point(12, 12), Size = new Size(376, 23), Minimum = 0 };
            Controls.Add(pbAlimentos);
            ClientSize = new Size(400, 47);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
        }
    }
}
