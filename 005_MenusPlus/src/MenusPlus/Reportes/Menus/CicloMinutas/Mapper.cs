/*
 * Declares a class with no members, so its instances carry no state or behavior.
 */
namespace MenusPlus.Reportes.Menus.CicloMinutas
{
    public class Mapper
    {
    }
}
