/*
 * Abstract portion given as a quantity of a household measure. Subclasses store both values, and
 * the grid shows the portion as expandable, with text from the measure's FormatearCantidad, or
 * empty when there is no measure.
 */
using System.ComponentModel;
using IxveLin.Modelos;

namespace IxveLin.Clases.Porciones
{
    /// <summary>
    /// Porción expresada como una cantidad de una medida casera.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class Porcion
    {
        [DisplayName("Cantidad")]
        [Description("Cantidad de la medida casera")]
        public abstract decimal Cantidad { get; set; }

        [DisplayName("Medida")]
        [Description("Medida casera de la porción")]
        public abstract MedidaCasera Medida { get; set; }

        public override string ToString() => Medida?.FormatearCantidad(Cantidad) ?? "";
    }
}
