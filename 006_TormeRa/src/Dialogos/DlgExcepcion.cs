using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;

namespace TormeRa
{
    /// <summary>
    /// Muestra un error no controlado con su detalle. "Continuar" (Ignore) sigue trabajando;
    /// "Cerrar" (Abort) cierra el programa, salvo que el llamador pida decidirlo él mismo.
    /// </summary>
    public class DlgExcepcion : MetroForm
    {
        private DlgExcepcion(string titulo, Exception ex)
        {
            Text = titulo;
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterScreen;
            var lblMensaje = new Label
            {
                Text = "Se produjo un error en el programa:\r\n" + ex.Message,
                Location = new Point(12, 12),
                Size = new Size(536, 48)
            };
            var txtDetalle = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Text = ex.ToString(),
                Location = new Point(12, 64),
                Size = new Size(536, 210)
            };
            var btnContinuar = new Button { Text = "Continuar", DialogResult = DialogResult.Ignore, Location = new Point(392, 284) };
            var btnCerrar = new Button { Text = "Cerrar", DialogResult = DialogResult.Abort, Location = new Point(473, 284) };
            Controls.AddRange(new Control[] { lblMensaje, txtDetalle, btnContinuar, btnCerrar });
            AcceptButton = btnContinuar;
            CancelButton = btnContinuar;
        }

        /// <summary>
        /// With cerrarPrograma the application exits when the user chooses Abort; otherwise the
        /// answer is only returned.
        /// </summary>
        public static DialogResult Mostrar(string titulo, Exception ex, bool cerrarPrograma = true)
        {
            DialogResult resultado;
            try
            {
                using (var dlg = new DlgExcepcion(titulo, ex))
                    resultado = dlg.ShowDialog();
            }
            catch (Exception)
            {
                resultado = FormUtil.MensajeError(ex.AllMessages(), titulo);
            }
            if (resultado == DialogResult.Abort && cerrarPrograma)
                Application.Exit();
            return resultado;
        }
    }
}
