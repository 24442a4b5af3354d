using IxveLin.Clases;
using VCLClasses;

namespace IxveLin.Modelos
{
    /// <summary>
    /// Representa la clase que posee el campo de notas
    /// </summary>
    public interface INotas
    {
        /// <summary>
        /// Campo de las notas del contenedor que se muestran al principio del archivo de impresión
        /// </summary>
        TStrings Notas { get; }
    }
}
