using MenusPlus.App.Tipos;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Entrada del historial de navegación: el elemento (por herencia y ruta) y la ventana donde
    /// se seleccionó.
    /// </summary>
    public class NodoNavegacion
    {
        public TipoFormulario Formulario { get; set; }

        /// <summary>
        /// Herencia del elemento en el árbol (índices separados por comas).
        /// </summary>
        public string Herencia { get; set; }

        /// <summary>
        /// Ruta legible del elemento, p. ej. "Plan> Día 1> Almuerzo".
        /// </summary>
        public string Ruta { get; set; }
    }
}
