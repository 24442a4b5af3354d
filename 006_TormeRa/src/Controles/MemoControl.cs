/*
 * Panel for editing a long text, stacking a bold title, a gray path line, a borderless rich text
 * box and Save/Cancel buttons at the bottom. All parts are public fields, so the host fills the
 * labels and text and wires the buttons. The control stores nothing itself.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TormeRa.Controles
{
    /// <summary>
    /// Panel para editar un texto largo (descripción o diagnóstico) del elemento seleccionado;
    /// quien lo muestra asigna el comando de saveButton y atiende cancelButton.
    /// </summary>
    public class MemoControl : UserControl
    {
        public Label lblTitulo;
        public Label lbRuta;
        public RichTextBox richTextBox;
        public ButtonX saveButton;
        public ButtonX cancelButton;

        public MemoControl()
        {
            lblTitulo = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), Padding = new Padding(6, 6, 0, 0) };
            lbRuta = new Label { Dock = DockStyle.Top, Height = 22, ForeColor = Color.Gray, Padding = new Padding(6, 2, 0, 0) };
            richTextBox = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            saveButton = new ButtonX { Text = "Guardar", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cancelButton = new ButtonX { Text = "Cancelar", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var botones = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            botones.Controls.Add(saveButton);
            botones.Controls.Add(cancelButton);
            // The buttons are positioned by hand whenever the bottom panel resizes. Cancel sits 8
            // pixels from the right edge and Save 8 pixels to its left. At width 500, Cancel is at
            // x 412 and Save at x 324.
            botones.Resize += (s, e) =>
            {
                cancelButton.Location = new Point(botones.Width - 88, 5);
                saveButton.Location = new Point(botones.Width - 176, 5);
            };
            // The Fill box is added first so it is docked last, taking only the space the title,
            // path and button bars leave.
            Controls.Add(richTextBox);
            Controls.Add(botones);
            Controls.Add(lbRuta);
            Controls.Add(lblTitulo);
            Size = new Size(500, 400);
        }
    }
}
