namespace TormeRa
{
    /// <summary>
    /// Patrones de expresiones regulares comunes.
    /// </summary>
    public static class RegexUtil
    {
        /// <summary>
        /// Nombre de archivo sin ruta: uno o más caracteres, ninguno de los no válidos en Windows.
        /// </summary>
        public const string NombreArchivo = @"^[^\\/:*?""<>|]+$";
    }
}
