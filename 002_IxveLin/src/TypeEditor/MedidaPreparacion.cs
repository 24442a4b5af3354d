/*
 * Pairs a MedidaCasera with the name of the portion it came from.
 */
using IxveLin.Modelos;

namespace IxveLin.TypeEditor
{
    public class MedidaPreparacion
    {
        public string Preparacion { get; set; }

        public string Descripcion => Medida?.Nombre;
        /// <summary>
        /// Nombre and Peso read and write through Medida, so unlike Descripcion they need a
        /// non-null Medida.
        /// </summary>
        public string Nombre { get => Medida.Medida; set => Medida.Medida = value; }
        public decimal Peso { get => Medida.Peso; set => Medida.Peso = value; }

        public MedidaCasera Medida { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1}", Medida, Preparacion);
        }
    }
}
