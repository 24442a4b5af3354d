// Stand-in for System.Windows.Forms.DataVisualization (ChartNamedElementCollection), written from this program's callers.
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Elemento con nombre de un gráfico (área, serie, leyenda, título).</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>Colección de elementos que se alcanzan por posición o por nombre.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                var elemento = this.FirstOrDefault(e => e.Name == name);
                if (elemento == null) throw new ArgumentException($"No existe el elemento '{name}'.", nameof(name));
                return elemento;
            }
        }

        public T FindByName(string name) => this.FirstOrDefault(e => e.Name == name);
    }
}
