using DevComponents.DotNetBar.Metro;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLia.Clases {
    /// <summary>
    /// Ventana para DotNetBar con metro
    /// </summary>
    public class TitleMetroForm : MetroForm {
        private bool moving;
        private Point offset;
        private Point original;
        private Control panelTitulo;

        #region eventos del panel titulo para mover el formulario

        /// <summary>
        /// Pulsar el ratón
        /// </summary>
        private void barTitulo_MouseDown(object sender, MouseEventArgs e) {
            moving = true;
            // Capture keeps MouseMove and MouseUp arriving at the panel even when a fast drag
            // leaves it.
            panelTitulo.Capture = true;
            // Screen coordinates are used, so the form moving under the cursor does not shift the
            // reference point.
            offset = Control.MousePosition;
            original = Location;
        }

        /// <summary>
        /// Suelta el ratón
        /// </summary>
        private void barTitulo_MouseUp(object sender, MouseEventArgs e) {
            moving = false;
            panelTitulo.Capture = false;
        }

        /// <summary>
        /// Mover el formulario
        /// </summary>
        private void barTitulo_MouseMove(object sender, MouseEventArgs e) {
            if (!moving) {
                return;
            }

            // New position is the start location plus the cursor's screen travel. A form at 100
            // with the cursor moved from 300 to 340 goes to 140.
            var newX = original.X + Control.MousePosition.X - offset.X;
            var newY = original.Y + Control.MousePosition.Y - offset.Y;
            Location = new Point(newX, newY);
        }

        #endregion

        /// <summary>
        /// Enlazar el panel que se usará para mover el form
        /// </summary>
        /// <param name="panel">Panel de la barra de título</param>
        /// <example>
        /// this.EnlazarPanelTitulo(barTitle);
        /// </example>
        protected void EnlazarPanelTitulo(Control panel) {
            // Handlers are added on each call. Linking a panel twice attaches them twice, and
            // panelTitulo keeps only the last panel.
            panelTitulo = panel;
            panel.MouseDown += barTitulo_MouseDown;
            panel.MouseUp += barTitulo_MouseUp;
            panel.MouseMove += barTitulo_MouseMove;
        }
    }
}
