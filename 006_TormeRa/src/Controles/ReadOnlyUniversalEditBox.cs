using Infralution.Controls;

namespace TormeRa.Controles
{
    /// <summary>
    /// Editor de celda que muestra el valor sin permitir cambiarlo: las celdas de solo lectura
    /// se pueden seleccionar y copiar, pero no editar.
    /// </summary>
    public class ReadOnlyUniversalEditBox : UniversalEditBox
    {
        public ReadOnlyUniversalEditBox()
        {
            ReadOnly = true;
        }
    }
}
