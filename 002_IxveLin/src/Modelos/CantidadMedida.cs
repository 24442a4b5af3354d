using System.ComponentModel;
using IxveLin.AnalisisQuimico;

namespace IxveLin.Modelos
{
    /// <summary>
    /// ExpandableObjectConverter lets property grids expand Cantidad and Medida as child rows.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] public struct CantidadMedida
    {
        public CantidadMedida(decimal cantidad)
        {
            // A struct constructor must assign every property before returning, so Medida gets a
            // fresh default instance.
            this.Medida  = new MedidaCasera();
            this.Cantidad = cantidad;
        }

        /// <summary>
        /// Gets or sets the value of the 'Cantidad' dietetica.
        /// </summary>
        public decimal Cantidad { get; set; }

        /// <summary>
        /// Gets or sets the value of the 'Medida' dietetica.
        /// </summary>
        public MedidaCasera Medida { get; set; }
    }
}
