using System.Windows.Forms;

namespace EvleLia {
    /// <summary>
    /// Menú que atiende el clic que activa la ventana, sin pedir un segundo clic.
    /// </summary>
    public class MyMenuStrip : MenuStrip {
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            ClicActivaVentana.Procesar(ref m);
        }
    }

    /// <summary>
    /// Respuesta a WM_MOUSEACTIVATE que activa la ventana y deja pasar el clic.
    /// </summary>
    internal static class ClicActivaVentana {
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_ACTIVATEANDEAT = 2;
        private const int MA_ACTIVATE = 1;

        public static void Procesar(ref Message m) {
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (System.IntPtr)MA_ACTIVATEANDEAT) {
                m.Result = (System.IntPtr)MA_ACTIVATE;
            }
        }
    }
}
