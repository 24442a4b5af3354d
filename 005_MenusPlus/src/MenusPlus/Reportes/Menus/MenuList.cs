/*
 * Wraps a tree item for list display; ToString shows the item's Tag and throws if Objeto or its
 * Tag is null.
 */
namespace MenusPlus.Reportes.Menus
{
    using IxveLin.ItemArbol;

    public class MenuList
    {
        public CIAItemArbol Objeto { get; set; }

        public MenuList(CIAItemArbol obj)
        {
            Objeto = obj;
        }

        public override string ToString()
        {
            return Objeto.Tag.ToString();
        }
    }
}
