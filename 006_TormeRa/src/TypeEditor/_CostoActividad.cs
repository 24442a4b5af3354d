using System.ComponentModel;
using System.Drawing.Design;

namespace TormeRa.TypeEditor
{
    /// <summary>
    /// Una actividad del día para el cálculo del gasto energético por el método factorial: se
    /// elige la categoría (CategoriaEditor) y luego la actividad de esa categoría y del género de
    /// la persona (ActividadEditor), que deja su costo promedio (PAR).
    /// </summary>
    public class _CostoActividad
    {
        /// <summary>
        /// Categoría elegida; 0 son todas las categorías.
        /// </summary>
        [Browsable(false)]
        public long IdCategoria { get; set; }

        [DisplayName("Categoría")]
        [Editor(typeof(CategoriaEditor), typeof(UITypeEditor))]
        public string Categoria { get; set; }

        [Editor(typeof(ActividadEditor), typeof(UITypeEditor))]
        public string Actividad { get; set; }

        /// <summary>
        /// Género de la persona, con los valores de IxveLin.Antro.Genero.
        /// </summary>
        [Browsable(false)]
        public int Genero { get; set; }

        [DisplayName("Promedio PAR")]
        [ReadOnly(true)]
        public decimal PromedioPAR { get; set; }
    }
}
