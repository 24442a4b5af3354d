namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Variabilidad intraindividual de la ingesta de un nutriente: desviación estándar (DE) y
    /// coeficiente de variación (CV, en porcentaje).
    /// </summary>
    public class VariabilidadIntraindividual
    {
        public int IdNutriente { get; set; }
        public decimal DE { get; set; }
        public int CV { get; set; }

        public VariabilidadIntraindividual(int idNutriente, decimal de, int cv)
        {
            IdNutriente = idNutriente;
            DE = de;
            CV = cv;
        }
    }
}
