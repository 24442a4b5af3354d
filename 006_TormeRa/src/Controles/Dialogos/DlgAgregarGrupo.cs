/*
 * Asks for one name and lets the caller reject it: on Aceptar the trimmed text goes to the
 * OnValidar callback, a returned message is shown as an alert and the dialog stays open, and
 * otherwise the result becomes OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Pide el nombre de un grupo o perfil; OnValidar devuelve el mensaje de error o null si el
    /// nombre es válido.
    /// </summary>
    public class DlgAgregarGrupo : MetroForm
    {
        private readonly TextBox textNombre;

        public Func<string, string> OnValidar { get; set; }

        public string Nombre
        {
            // The getter trims but the setter stores the value unchanged.
            get => textNombre.Text.Trim();
            set => textNombre.Text = value;
        }

        public DlgAgregarGrupo()
        {
            var label = new Label { Text = "Nombre:", Location = new Point(12, 15), AutoSize = true };
            textNombre = new TextBox { Location = new Point(70, 12), Size = new Size(298, 23) };
            this.ComoDialogo(380, 46, "Aceptar", BtnAceptar_Click, "Cancelar",
                label, textNombre);
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            // With no OnValidar set, error stays null and any name is accepted, even an empty one.
            var error = OnValidar?.Invoke(Nombre);
            if (error != null)
            {
                FormUtil.MensajeAlerta(error, Text);
                return;
            }
            // Setting DialogResult closes a modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
