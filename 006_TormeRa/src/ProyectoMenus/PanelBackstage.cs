using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TormeRa.ProyectoMenus
{
    /// <summary>
    /// Contenido de una pestaña del menú Archivo (comenzar un proyecto, recientes): una lista de
    /// botones en panelPlantillas. Cerrar el panel recoge el menú Archivo.
    /// </summary>
    internal class PanelBackstage : UserControl
    {
        private readonly FormMenusPlus _mp;

        internal ItemPanel panelPlantillas;

        public PanelBackstage(FormMenusPlus mp)
        {
            _mp = mp;
            panelPlantillas = new ItemPanel { Dock = DockStyle.Fill, LayoutOrientation = eOrientation.Vertical };
            Controls.Add(panelPlantillas);
        }

        internal void CerrarPanel()
        {
            _mp.metroAppButton.Expanded = false;
        }
    }
}
