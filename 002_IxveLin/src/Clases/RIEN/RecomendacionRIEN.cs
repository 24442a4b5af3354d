using System.Globalization;

namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Recomendación RIEN de un nutriente para un grupo de edad: valores de referencia (EAR, RDA,
    /// AI, UL, ingesta aceptable), rango AMDR y los valores mínimo y máximo elegidos.
    /// </summary>
    public class RecomendacionRIEN
    {
        public int IdNutriente { get; set; }
        public string Nombre { get; set; }
        public string GrupoEdad { get; set; }
        public decimal ValorMinimo { get; set; }
        public string ValorReferenciaMinimo { get; set; }
        public decimal ValorMaximo { get; set; }
        public string AMDR { get; set; }
        public decimal EAR { get; set; }
        public decimal RDA { get; set; }
        public decimal AI { get; set; }
        public decimal IngestaAceptable { get; set; }
        public decimal UL { get; set; }
        public string Fuente { get; set; }
        public decimal IngestaActual { get; set; }
        public string IngestaActualText { get; set; }
        public string Interpretacion { get; set; }
        /// <summary>
        /// El objetivo que se guarda es el valor mínimo de la recomendación.
        /// </summary>
        public decimal ValorObjetivo { get => ValorMinimo; set => ValorMinimo = value; }

        /// <summary>
        /// Límites del AMDR en porcentaje: "10-35" da 10 y 35; sin rango, 0.
        /// </summary>
        public decimal AMDRmin => ParteAMDR(0);
        public decimal AMDRmax => ParteAMDR(1);

        /// <summary>
        /// Valor mínimo con su referencia, por ejemplo "18 RDA", y máximo (UL), por ejemplo "45 UL".
        /// </summary>
        public string ValorMinimoText => $"{ValorMinimo} {ValorReferenciaMinimo}".Trim();
        public string ValorMaximoText => $"{ValorMaximo} UL";

        decimal ParteAMDR(int i)
        {
            var partes = (AMDR ?? "").Split('-');
            return partes.Length == 2 && decimal.TryParse(partes[i], NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0;
        }

        /// <summary>
        /// Copia los valores de la recomendación origen.
        /// </summary>
        public virtual void Copiar(RecomendacionRIEN origen)
        {
            Nombre = origen.Nombre;
            GrupoEdad = origen.GrupoEdad;
            ValorMinimo = origen.ValorMinimo;
            ValorReferenciaMinimo = origen.ValorReferenciaMinimo;
            ValorMaximo = origen.ValorMaximo;
            IdNutriente = origen.IdNutriente;
            AMDR = origen.AMDR;
            IngestaActual = origen.IngestaActual;
            IngestaAceptable = origen.IngestaAceptable;
            EAR = origen.EAR;
            RDA = origen.RDA;
            AI = origen.AI;
            UL = origen.UL;
            Fuente = origen.Fuente;
        }
    }
}
