using TormeRa.Dialogos.ItemArbol;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Modificación de una preparación de un menú: el diálogo de modificar elemento sobre un
    /// CIAContenedorDieta (guarda también la calidad sensorial).
    /// </summary>
    public class ModificarPreparacionDlg : ModificarItemArbolDlg
    {
    }
}
