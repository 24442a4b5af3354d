namespace MenusPlus.Reportes.Menus.Consolidado
{
    /// <summary>
    /// Values for one food group, one per ColComponente column.
    /// </summary>
    public class GramajesTipo
    {
        public decimal PesoCrudo1 { get; set; }
        public decimal PesoCrudo2 { get; set; }
        public decimal PesoCrudo3 { get; set; }
        public decimal Esperado { get; set; }
        public string Cumple { get; set; }
    }
}
