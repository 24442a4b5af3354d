/*
 * Holds two settable string properties, GrupoID and Nombre, which start as null and are never
 * validated.
 */
namespace MenusPlus.Reportes.Menus.CicloMinutas
{
    public class Grupo
    {
        public string GrupoID { get; set; }
        public string Nombre { get; set; }
    }
}
