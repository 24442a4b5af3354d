namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Fila de una tabla de conclusiones de la ingesta usual: el rango (ValorRefMin, ValorRefMax]
    /// del puntaje, el criterio, la conclusión y sus probabilidades.
    /// </summary>
    public class ConclusionIngestaUsual
    {
        public decimal ValorRefMin { get; set; }
        public decimal ValorRefMax { get; set; }
        public string Criterio { get; set; }
        public string Conclusion { get; set; }
        public decimal ProbabilidadConclusionCorrecta { get; set; }
        public decimal? ProbabilidadIngestaSegura { get; set; }

        public ConclusionIngestaUsual(decimal valorRefMin, decimal valorRefMax, string criterio, string conclusion, decimal probConclusion, decimal? probIngesta)
        {
            ValorRefMin = valorRefMin;
            ValorRefMax = valorRefMax;
            Criterio = criterio;
            Conclusion = conclusion;
            ProbabilidadConclusionCorrecta = probConclusion;
            ProbabilidadIngestaSegura = probIngesta;
        }
    }
}
