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
    }
}
