/*
 * Shows the individual RIEN planning control in a dialog that works on copies of the given groups.
 * The constructor builds one new DatosGrupo per entry and fills it through Copiar. It hands the
 * copies, the anthropometry and the starting index to the control, so the caller's objects are not
 * touched while the user edits. The caller reads DatosGrupos and IndiceGrupoActual back from the
 * form; Aceptar closes it with OK and Cancelar with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using TormeRa.Controles;

namespace TormeRa.ModuloMenuActual.RIEN
{
    /// <summary>
    /// Plan RIEN de una persona (ucPlaneacionIndividuo) sobre copias de las recomendaciones de su
    /// visita: al cancelar la visita queda como estaba.
    /// </summary>
    public class FormPlaneacionIndividuo : Form
    {
        private readonly ucPlaneacionIndividuo ucPlaneacionIndividuo1;

        /// <summary>
        /// Reads the control's groups, which hold the copies made in the constructor rather than
        /// the array the caller passed in.
        /// </summary>
        public DatosGrupo[] DatosGrupos => ucPlaneacionIndividuo1.DatosGrupos;

        public int IndiceGrupoActual => ucPlaneacionIndividuo1.IndiceGrupoActual;

        public FormPlaneacionIndividuo(ValoracionAntro antropometria, DatosGrupo[] datosGrupos, int indiceGrupoActual)
        {
            // A null datosGrupos throws at Length, and an empty one passes an empty array on to
            // the control.
            var copias = new DatosGrupo[datosGrupos.Length];
            for (var i = 0; i < copias.Length; i++)
            {
                copias[i] = new DatosGrupo();
                copias[i].Copiar(datosGrupos[i]);
            }
            ucPlaneacionIndividuo1 = new ucPlaneacionIndividuo
            {
                Dock = DockStyle.Fill, Antropometria = antropometria,
                DatosGrupos = copias, IndiceGrupoActual = indiceGrupoActual
            };
            var btnAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Size = new Size(90, 27), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Size = new Size(90, 27), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var panelBotones = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            panelBotones.Controls.AddRange(new Control[] { btnAceptar, btnCancelar });
            Text = "Planeación de Ingesta RIEN - Individuos";
            ClientSize = new Size(1100, 640);
            ShowIcon = false;
            Controls.Add(ucPlaneacionIndividuo1);
            // Added after the filled control, so the panel is docked first at the bottom and the
            // control fills what is left above it.
            Controls.Add(panelBotones);
            // Both buttons are 90 px wide: Cancelar starts 100 px from the right edge and ends 10
            // px before it, Aceptar starts 196 px in, leaving a 6 px gap; the Right anchor keeps
            // them there when the form is resized.
            btnCancelar.Location = new Point(panelBotones.Width - 100, 6);
            btnAceptar.Location = new Point(panelBotones.Width - 196, 6);
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
        }
    }
}
