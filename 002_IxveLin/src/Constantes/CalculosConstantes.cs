using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Clases;
using IxveLin.Modelos;

namespace IxveLin.Constantes
{
    /// <summary>
    /// Clase como referencia de las contantes del proceso de los cálculos de la evaluacion
    /// </summary>
    public class CalculosConstantes
    {
        /// <summary>
        /// The constructor holds no state; the class has no members, so any instance carries
        /// nothing.
        /// </summary>
        public CalculosConstantes()
        {
        }
    }
}
