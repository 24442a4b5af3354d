using IxveLin.Antro;

namespace MPBll.RIEN
{
    /// <summary>
    /// Coeficientes de la ecuación de Schofield con peso, TMB = A × peso + B, para un sexo y un
    /// rango de edad [EdadMinima, EdadMaxima).
    /// </summary>
    public class Schofield
    {
        public Genero Genero { get; set; }
        public int EdadMinima { get; set; }
        public int EdadMaxima { get; set; }
        public decimal A { get; set; }
        public decimal B { get; set; }
    }
}
