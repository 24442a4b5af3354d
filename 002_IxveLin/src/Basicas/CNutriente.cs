namespace IxveLin
{
    /// <summary>
    /// Nutriente de la base de datos. El Id es también su índice en las cantidades de nutrientes.
    /// </summary>
    public class CNutriente
    {
        public int Id { get; set; }

        /// <summary>
        /// El nutriente de la enumeración que corresponde al Id.
        /// </summary>
        public Basicas.Nutriente Nut => (Basicas.Nutriente)Id;

        public string Nombre { get; set; } = "";

        /// <summary>
        /// Nombre corto del nutriente, usado como variable en reportes y plantillas.
        /// </summary>
        public string Descripcion { get; set; } = "";

        public string Unidad { get; set; } = "";

        public string DescripcionUnidad { get; set; } = "";

        public int Decimales { get; set; }

        public bool Visible { get; set; } = true;

        public CNutriente()
        {
        }

        public CNutriente(int id, string nombre, string descripcion, string unidad)
        {
            Id = id;
            Nombre = nombre;
            Descripcion = descripcion;
            Unidad = unidad;
        }

        public override string ToString() => Nombre;
    }
}
