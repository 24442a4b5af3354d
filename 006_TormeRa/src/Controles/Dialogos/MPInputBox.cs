using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Pide un texto (un nombre o una contraseña). Show devuelve null si se cancela.
    /// </summary>
    public class MPInputBox : MetroForm
    {
        private readonly TextBox textValor;
        private readonly Func<string, bool> _validar;

        private MPInputBox(string titulo, string etiqueta, string valor, Func<string, bool> validar, bool esPassword)
        {
            _validar = validar;
            Text = titulo;
            var label = new Label { Text = etiqueta, Location = new Point(12, 12), AutoSize = true };
            textValor = new TextBox { Text = valor ?? "", Location = new Point(12, 34), Size = new Size(356, 23), UseSystemPasswordChar = esPassword };
            var btnAceptar = new Button { Text = "Aceptar", Location = new Point(212, 68), Size = new Size(75, 25) };
            var btnCancelar = new Button { Text = "Cancelar", Location = new Point(293, 68), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnAceptar.Click += BtnAceptar_Click;
            Controls.AddRange(new Control[] { label, textValor, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(380, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            // Un texto que no pasa la validación deja la ventana abierta.
            if (_validar != null && !_validar(textValor.Text)) return;
            DialogResult = DialogResult.OK;
        }

        public static string Show(string titulo, string etiqueta, string valor = "", Func<string, bool> validar = null, bool esPassword = false, IWin32Window owner = null)
        {
            using (var dlg = new MPInputBox(titulo, etiqueta, valor, validar, esPassword))
            {
                return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.textValor.Text : null;
            }
        }
    }
}
