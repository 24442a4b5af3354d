using System;
using System.Drawing;
using System.Windows.Forms;

namespace TormeRa
{
    /// <summary>
    /// Disposición común de los diálogos pequeños escritos en código: los campos dados, los botones
    /// de aceptar y cancelar abajo a la derecha, y un borde fijo centrado en la ventana dueña.
    /// </summary>
    internal static class DialogoUtil
    {
        public static void ComoDialogo(this Form form, int ancho, int yBotones, string aceptar, EventHandler alAceptar,
            string cancelar, params Control[] campos)
        {
            var btnAceptar = new Button { Text = aceptar, Location = new Point(ancho - 168, yBotones), Size = new Size(75, 25) };
            var btnCancelar = new Button { Text = cancelar, Location = new Point(ancho - 87, yBotones), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnAceptar.Click += alAceptar;
            form.Controls.AddRange(campos);
            form.Controls.AddRange(new Control[] { btnAceptar, btnCancelar });
            form.AcceptButton = btnAceptar;
            form.CancelButton = btnCancelar;
            form.ClientSize = new Size(ancho, yBotones + 37);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
        }
    }
}
