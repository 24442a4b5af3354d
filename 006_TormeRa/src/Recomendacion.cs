namespace TormeRa
{
    /// <summary>
    /// Fila de una fuente de recomendaciones (tabla ComposicionRec): el grupo etario y su rango
    /// de edad. Los nombres de las propiedades son los DataPropertyName de la grilla de
    /// TFormImportarRecomendaciones.
    /// </summary>
    public class Recomendacion
    {
        public int id_F_Rec { get; set; }

        public string grupo { get; set; }

        /// <summary>
        /// Unidad de las edades: "años" o "meses".
        /// </summary>
        public string anios { get; set; }

        public decimal edadMinima { get; set; }

        public decimal edadMaxima { get; set; }
    }
}
