namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Rango de edad de un grupo RIEN; TipoEdad es "a" (años) o "m" (meses).
    /// </summary>
    public class RangoGrupo
    {
        public int EdadMinima { get; set; }
        public int EdadMaxima { get; set; }
        public string TipoEdad { get; set; }

        /// <summary>
        /// Nombre del rango, por ejemplo "19-30 (años)" o "0-6 (meses)".
        /// </summary>
        public string Grupo => $"{EdadMinima}-{EdadMaxima} ({(TipoEdad == "m" ? "meses" : "años")})";
    }
}
