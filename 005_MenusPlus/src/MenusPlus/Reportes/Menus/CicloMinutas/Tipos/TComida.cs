/*
 * Report row for one TComida entry, keyed by TComidaID and tied to a week and menu through
 * SemanaID and MenuID.
 */
namespace MenusPlus.Reportes.Menus.CicloMinutas.Tipos
{
    public class TComida
    {
        public int TComidaID { get; set; }
        public int SemanaID { get; set; }
        public int MenuID { get; set; }
        public string Herencia { get; set; }
        public string HerenciaMenu { get; set; }
        public string Nombre { get; set; }
        public string NombreComida { get; set; }
        public int TComidaID2 { get; set; }

    }
}
