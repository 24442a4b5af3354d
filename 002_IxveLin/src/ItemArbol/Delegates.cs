/*
 * Declares callbacks that move a tree item, optionally to a given index.
 */
namespace IxveLin.ItemArbol
{
    public delegate void MoveToDelegate(CIAItemArbol tElTreeItem);

    public delegate void MoveToInsDelegate(CIAItemArbol tElTreeItem, int index);
}
