/*
 * Modal picker built around the tree that ManArbolMenusBase.CrearTreeView creates, exposed as
 * Arbol. A double-click on the tree or the Aceptar button ends the dialog with OK; Cancelar or Esc
 * ends it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Metro;

namespace TormeRa
{
    /// <summary>
    /// Ventana de selección: un árbol (ManArbolMenusBase.CrearTreeView) con los elementos dados y
    /// los botones Aceptar y Cancelar; doble clic en el árbol acepta.
    /// </summary>
    public class PruebaControlesForm : MetroForm
    {
        public AdvTree Arbol { get; }

        public PruebaControlesForm()
        {
            Arbol = ManArbolMenusBase.CrearTreeView();
            Arbol.Dock = DockStyle.Fill;
            Arbol.DoubleClick += (s, e) =>
            {
                // DialogResult is set before Close, so ShowDialog returns OK exactly as it does
                // when Aceptar is pressed.
                DialogResult = DialogResult.OK;
                Close();
            };
            // The right-to-left flow puts the first control added, Cancelar, at the right edge,
            // with Aceptar to its left.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            var aceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
            panel.Controls.Add(cancelar);
            panel.Controls.Add(aceptar);
            Controls.Add(Arbol);
            Controls.Add(panel);
            AcceptButton = aceptar;
            CancelButton = cancelar;
            ClientSize = new Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
