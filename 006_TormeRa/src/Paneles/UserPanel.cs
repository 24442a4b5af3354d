using System.Windows.Forms;

namespace TormeRa.Paneles
{
    /// <summary>
    /// Panel que la ventana principal muestra deslizado sobre el área de trabajo (ShowModalPanel)
    /// y que se cierra con CerrarPanel.
    /// </summary>
    public class UserPanel : UserControl
    {
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        internal virtual void CerrarPanel()
        {
            Mp.CloseModalPanel(this);
        }
    }
}
