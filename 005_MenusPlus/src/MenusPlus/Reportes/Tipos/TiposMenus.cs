/*
 * Data carriers that tie an element, or a group with menu and food keys, to a Celda location.
 */
namespace MenusPlus.Reportes.Tipos
{
    using IxveLin;

    public class RefElemento<T>
    {
        public T Elemento { get; set; }
        public Celda Ubicacion { get; set; }
    }

    public class DataBase
    {
        public string Grupo { get; set; }
        public string MenuKey { get; set; }
        public string AlimentoKey { get; set; }
        public Celda Celda { get; set; }
    }
}
