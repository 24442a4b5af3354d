/*
 * Modal prompt for a single text value, created only through the static Show. Show disposes the
 * form and returns the text on OK or null on cancel. An optional validator keeps the prompt open
 * until it accepts the text, and a flag masks the input for passwords.
 */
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
            // A null initial value becomes an empty string, so the box never starts with null
            // text.
            textValor = new TextBox { Text = valor ?? "", Location = new Point(12, 34), Size = new Size(356, 23), UseSystemPasswordChar = esPassword };
            this.ComoDialogo(380, 68, "Aceptar", BtnAceptar_Click, "Cancelar",
                label, textValor);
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
                // The text is read before the using block disposes the dialog. It is returned
                // untrimmed, exactly as the validator saw it.
                return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.textValor.Text : null;
            }
        }
    }
}
