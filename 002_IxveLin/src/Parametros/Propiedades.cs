/*
 * Holds a shared culture setting and description texts for the Promedio and Opcional properties.
 */
namespace IxveLin.Parametros
{
    public static class Propiedades
    {
        /// <summary>
        /// This is a mutable static field with no initializer, so it stays null until some code
        /// assigns it.
        /// </summary>
        public static System.Globalization.CultureInfo CultureInfo;

        public static class Promedio
        {
            public const string Descripcion = "Calcula el promedio ponderado de los nutrientes de los alimentos o preparaciones";
        }

        public static class Opcional
        {
            public const string Descripcion = "Indica si es un elemento opcional. Los elementos opcionales se promedian en el contenedor";
        }
    }
}
