/*
 * Report row naming a preparation, tied to a TComidaID and ComponenteID.
 */
namespace MenusPlus.Reportes.Menus.CicloMinutas.Tipos
{
    public class Preparacion2
    {
        public string PreparacionID { get; set; }
        public int TComidaID { get; set; }
        public int ComponenteID { get; set; }
        public string Nombre { get; set; }
    }
}
