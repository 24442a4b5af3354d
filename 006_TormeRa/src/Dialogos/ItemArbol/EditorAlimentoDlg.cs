namespace TormeRa.Dialogos.ItemArbol
{
    /// <summary>
    /// Modificación de un alimento de un menú: el diálogo de modificar elemento sobre un
    /// CIACustomCliente (la grilla bloquea el nombre y guarda la medida casera).
    /// </summary>
    public class EditorAlimentoDlg : ModificarItemArbolDlg
    {
    }
}
