using System.Windows.Forms;

namespace IxveLin
{
    public static class WinFormUtil
    {
        /// <summary>
        /// Marca la tecla como atendida para que el control no emita el sonido de aviso.
        /// </summary>
        public static void QuitarDing(this KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }
}
