/*
 * Loads units of measure from a TDataSet into a list and finds them by id. The base class reads
 * NOMBRE and VALOR for every unit, and each subclass only names the id column: ID_M_PESO for
 * weight units and ID_M_VOL for volume units.
 */
using System.Collections.Generic;
using IxveLin.BD;

namespace IxveLin
{
    /// <summary>
    /// Unidad de medida de la base de datos: nombre y su valor en gramos o centímetros cúbicos.
    /// </summary>
    public class CUnidadMedida
    {
        public int Id { get; set; }

        public string Nombre { get; set; } = "";

        public decimal Valor { get; set; }

        public override string ToString() => Nombre;
    }

    public abstract class LUnidadesMedida : List<CUnidadMedida>
    {
        /// <summary>
        /// Name of the column read into Id; it is the only thing the weight and volume lists
        /// change.
        /// </summary>
        protected abstract string CampoId { get; }

        /// <summary>
        /// Null when no unit has that id.
        /// </summary>
        public CUnidadMedida BuscarPorId(int id) => Find(u => u.Id == id);

        public void CargarDesdeBD(TDataSet tabla)
        {
            // Clearing first means a reload replaces the list rather than adding to it.
            Clear();
            tabla.First();
            while (tabla.Eof)
            {
                Add(new CUnidadMedida
                {
                    Id = tabla.FieldByName(CampoId).AsInteger,
                    Nombre = tabla.FieldByName("NOMBRE").AsString,
                    Valor = tabla.FieldByName("VALOR").AsDecimal
                });
                tabla.Next();
            }
        }
    }

    public class LUnidadesMedidaPeso : LUnidadesMedida
    {
        protected override string CampoId => "ID_M_PESO";
    }

    public class LUnidadesMedidaVolumen : LUnidadesMedida
    {
        protected override string CampoId => "ID_M_VOL";
    }
}
