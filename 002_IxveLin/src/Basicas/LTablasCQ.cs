/*
 * Holds food composition tables as id and name pairs in a list; CargarDesdeBD refills it from the
 * ID_TABLA and NOMBRE fields of a TDataSet, and BuscarPorId searches it by id.
 */
using System.Collections.Generic;
using IxveLin.BD;

namespace IxveLin
{
    /// <summary>
    /// Tabla de composición química de alimentos (fuente de los alimentos).
    /// </summary>
    public class CTablaCQ
    {
        public int Id { get; set; }

        public string Nombre { get; set; } = "";

        public override string ToString() => Nombre;
    }

    public class LTablasCQ : List<CTablaCQ>
    {
        /// <summary>
        /// Returns the first table with that id, or null when none matches.
        /// </summary>
        public CTablaCQ BuscarPorId(int id) => Find(t => t.Id == id);

        public void CargarDesdeBD(TDataSet tabla)
        {
            // Clearing first means a reload replaces the contents instead of appending duplicates.
            Clear();
            tabla.First();
            while (tabla.Eof)
            {
                Add(new CTablaCQ
                {
                    Id = tabla.FieldByName("ID_TABLA").AsInteger,
                    Nombre = tabla.FieldByName("NOMBRE").AsString
                });
                tabla.Next();
            }
        }
    }
}
