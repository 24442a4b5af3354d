/*
 * Row and format index of a template cell, and an added column's property name, header title and
 * width.
 */
namespace MenusPlus.Reportes.Menus
{
    public class CellTemp
    {
        public int Fila { get; set; }
        public int IdTemplate { get; set; }
    }

    public class DataCol
    {
        public string NombrePropiedad { get; set; }
        public string TituloColumna { get; set; }
        public double AnchoColumna { get; set; }
    }
}
