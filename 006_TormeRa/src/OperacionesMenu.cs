using System;
using EvleLia;
using IxveLin.AnalisisQuimico;

namespace TormeRa
{
    /// <summary>
    /// Operaciones sobre un menú que abren un diálogo.
    /// </summary>
    public static class OperacionesMenu
    {
        /// <summary>
        /// Abre el diálogo de modificar el menú dado; al cerrarse llama a cerrado con el diálogo
        /// como origen, que aplica los cambios si se aceptó.
        /// </summary>
        public static void ModificarMenu(CIAPlanAlimentacion plan, EventHandler cerrado)
        {
            using (var dlg = new DlgModificarMenu { Plan = plan })
            {
                dlg.Closed += cerrado;
                FormUtil.MostrarDialogo(dlg);
            }
        }
    }
}
