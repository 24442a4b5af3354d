using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using TormeRa.Paneles;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Ventana con el panel de búsqueda para agregar alimentos o preparaciones al elemento
    /// seleccionado. El panel se crea al abrir la ventana por primera vez.
    /// </summary>
    public class DlgAgregar : MetroForm
    {
        public ucAgregar ControlAgregar { get; private set; }

        public DlgAgregar()
        {
            TitleText = "Agregar";
            ClientSize = new Size(700, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ControlAgregar == null)
            {
                ControlAgregar = new ucAgregar { Dock = DockStyle.Fill };
                Controls.Add(ControlAgregar);
            }
            base.OnLoad(e);
        }
    }
}
