/*
 * Delegates: value lookup by table and index; current tree item.
 */
using IxveLin.ItemArbol;

namespace MenusPlus.Reportes.Tablas
{
    public delegate object GetValueEvent(object sender, string tabla, string indice);
    public delegate CIAItemArbol ValorActualDelegate();
}
