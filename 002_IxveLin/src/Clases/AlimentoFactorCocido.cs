using System.Collections.Generic;

namespace IxveLin.Clases
{
    /// <summary>
    /// Alimento (por nombre) con sus factores de cocción, uno por método.
    /// </summary>
    public class AlimentoFactorCocido
    {
        public string Nombre { get; set; }

        public List<MetodoCoccion> Factores { get; } = new List<MetodoCoccion>();

        public override string ToString() => Nombre;
    }
}
