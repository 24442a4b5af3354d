/*
 * Report row for one menu, tied to a week by SemanaID, whose summary list is initialized empty.
 */
using System.Collections.Generic;

namespace MenusPlus.Reportes.Menus.CicloMinutas.Tipos
{
    public class Menu2
    {
        public int MenuID { get; set; }
        public string Herencia { get; set; }

        public int SemanaID { get; set; }
        public string Nombre { get; set; }

        public List<ResumenRM> ResumenM { get; set; } = new List<ResumenRM>();
    }
}
