/*
 * Copies a plan's name, portion and description into text boxes when Plan is assigned. The edited
 * values are exposed through trimmed read-only properties. Accept refuses an empty name and
 * otherwise returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using IxveLin.AnalisisQuimico;

namespace TormeRa
{
    /// <summary>
    /// Edita el nombre, la porción y la descripción de un menú. El plan no se toca aquí: quien
    /// escucha el cierre copia los valores si el resultado es OK.
    /// </summary>
    public class DlgModificarMenu : MetroForm
    {
        private readonly TextBox textNombre;
        private readonly TextBox textPorcion;
        private readonly TextBox textDescripcion;
        private CIAPlanAlimentacion _plan;

        public CIAPlanAlimentacion Plan
        {
            get => _plan;
            set
            {
                _plan = value;
                // A null plan clears all three boxes instead of throwing.
                textNombre.Text = value?.Nombre;
                textPorcion.Text = value?.Porcion;
                textDescripcion.Text = value?.Descripcion;
            }
        }

        /// <summary>
        /// Trimmed, so a name made only of spaces is treated as empty by Accept.
        /// </summary>
        public string Nombre => textNombre.Text.Trim();

        public string Porcion => textPorcion.Text.Trim();

        public string Descripcion => textDescripcion.Text.Trim();

        public DlgModificarMenu()
        {
            TitleText = "Modificar menú";
            // Places each label 3 pixels below the top of its box, so its text lines up with the
            // box content.
            Label Etiqueta(string texto, int y) => new Label { Text = texto, Location = new Point(12, y + 3), AutoSize = true };
            textNombre = new TextBox { Location = new Point(100, 12), Size = new Size(268, 23) };
            textPorcion = new TextBox { Location = new Point(100, 44), Size = new Size(268, 23) };
            textDescripcion = new TextBox { Location = new Point(100, 76), Size = new Size(268, 60), Multiline = true };
            this.ComoDialogo(380, 148, "Aceptar", BtnAceptar_Click, "Cancelar",
                Etiqueta("Nombre:", 12), textNombre, Etiqueta("Porción:", 44), textPorcion, Etiqueta("Descripción:", 76), textDescripcion);
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            if (Nombre.Length == 0)
            {
                FormUtil.MensajeAlerta("Debe ingresar el nombre del menú.", TitleText);
                return;
            }
            DialogResult = DialogResult.OK;
            // Close also ends a modeless display; when shown modally, setting DialogResult alone
            // would already close the form.
            Close();
        }
    }
}
