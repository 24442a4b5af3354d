namespace IxveLin.Clases
{
    /// <summary>
    /// Requerimiento de energía RIEN: kcal por día, kcal por kg por día y la talla de referencia
    /// de la fila usada para el IMC objetivo.
    /// </summary>
    public class EnergiaRIEN
    {
        public decimal Energia { get; set; }
        public decimal KCalKgDia { get; set; }
        public decimal TallaIMC { get; set; }
    }
}
