using System.Drawing;

namespace EvleLia
{
    /// <summary>
    /// Clase que contiene el porcentaje de valor alimenticio recomendado (rda)
    /// </summary>
    public class NutrienteRecomendacion
    {

        /// <summary>
        /// La cantidad en texto de la adecuacion.
        /// </summary>
        public string Cantidad { get; set; }
        
        /// <summary>
        /// Porcentaje de lo recomendado
        /// </summary>
        public decimal Adecuacion { get; set; }

        /// <summary>
        /// Color de la columna para el indicador correspondiente.
        /// </summary>
        public Color Color{get; set;}

        /// <summary>
        /// The grid shows the amount text, not the percentage.
        /// </summary>
        public override string ToString()
        {
            return Cantidad;
        }
    }
}
