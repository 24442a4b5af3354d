using System.Windows.Forms;

namespace EvleLia {
    /// <summary>
    /// Barra de herramientas que atiende el clic que activa la ventana, sin pedir un segundo clic.
    /// </summary>
    public class MyToolstrip : ToolStrip {
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            ClicActivaVentana.Procesar(ref m);
        }
    }
}
