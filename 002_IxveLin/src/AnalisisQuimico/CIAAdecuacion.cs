using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Adecuación de un cliente (menú, semana o etapa de control) frente a sus recomendaciones:
    /// cada nutriente es el porcentaje del aporte del cliente sobre el valor recomendado.
    /// </summary>
    public class CIAAdecuacion : CIACQuimica
    {
        [Browsable(false)]
        public CIAContenedor Cliente { get; set; }

        [Browsable(false)]
        public CIARecomendaciones Recomendaciones { get; set; }

        public CIAAdecuacion() : base()
        {
            FIndiceImagen = Configuracion.IMG_ADECUACION;
            FNombre = "Adecuación";
        }

        /// <summary>
        /// Aporte × 100 / mínimo recomendado; 0 sin cliente, sin recomendación o con
        /// recomendación 0. Por ejemplo 1500 kcal frente a 2000 kcal dan 75.
        /// </summary>
        protected override decimal GetCantNutriente(int index)
        {
            return Porcentaje(index, Recomendaciones?.CantNutriente(index) ?? 0);
        }

        /// <summary>
        /// Igual que GetCantNutriente, sobre el máximo recomendado.
        /// </summary>
        protected override decimal GetCantNutrienteMax(int index)
        {
            return Porcentaje(index, Recomendaciones?.CantNutrienteMax(index) ?? 0);
        }

        decimal Porcentaje(int index, decimal recomendado)
        {
            if (Cliente == null || recomendado == 0)
                return 0;
            return MathUtil.TruncarDecimal(Cliente.CantNutriente(index) * 100 / recomendado);
        }

        protected override bool GetCS()
        {
            return false;
        }
    }
}
