using IxveLin.Basicas;
using IxveLin.Clases;

namespace IxveLin.Modelos
{
    /// <summary>
    /// Porciones is read-only; PorcionGrupo picks the group used for the portion calculation.
    /// </summary>
    public interface IPorciones
    {
        /// <summary>
        /// Campo de la información complementaria de las porciones
        /// </summary>
        PorcionPorGrupos Porciones { get; }

        /// <summary>
        /// Campo del nombre del grupo al que pertenece est clase para el cálculo de porciones
        /// </summary>
        string PorcionGrupo { get; set; }
    }
}
