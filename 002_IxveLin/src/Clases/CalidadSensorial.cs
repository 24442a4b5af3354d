/*
 * Holds five sensory scores for a preparation and shows them as an expandable grid property whose
 * text is the rounded average. It copies, loads and saves the scores by property name through
 * CAttribParser.
 */
using System.ComponentModel;
using VelvaTix;

namespace IxveLin.Clases
{
    /// <summary>
    /// Evaluación de la calidad sensorial de una preparación: una calificación por aspecto y su
    /// promedio.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CalidadSensorial
    {
        [Description("Calificación de la apariencia")]
        public decimal Apariencia { get; set; }

        [Description("Calificación del color")]
        public decimal Color { get; set; }

        [Description("Calificación del olor")]
        public decimal Olor { get; set; }

        [Description("Calificación del sabor")]
        public decimal Sabor { get; set; }

        [Description("Calificación de la textura")]
        public decimal Textura { get; set; }

        [Description("Promedio de las calificaciones")]
        public decimal Promedio => (Apariencia + Color + Olor + Sabor + Textura) / 5M;

        public void Copiar(CalidadSensorial origen)
        {
            // A null source leaves the current scores unchanged.
            if (origen == null)
                return;
            Apariencia = origen.Apariencia;
            Color = origen.Color;
            Olor = origen.Olor;
            Sabor = origen.Sabor;
            Textura = origen.Textura;
        }

        public void Cargar(CAttribParser datos)
        {
            // Each score is read under its own property name, with 0 when it is absent, so Guardar
            // must keep the same keys for a saved evaluation to load back.
            Apariencia = datos.ReadDouble(nameof(Apariencia), 0M);
            Color = datos.ReadDouble(nameof(Color), 0M);
            Olor = datos.ReadDouble(nameof(Olor), 0M);
            Sabor = datos.ReadDouble(nameof(Sabor), 0M);
            Textura = datos.ReadDouble(nameof(Textura), 0M);
        }

        public void Guardar(CAttribParser datos)
        {
            datos.SetValue(nameof(Apariencia), Apariencia, 0M);
            datos.SetValue(nameof(Color), Color, 0M);
            datos.SetValue(nameof(Olor), Olor, 0M);
            datos.SetValue(nameof(Sabor), Sabor, 0M);
            datos.SetValue(nameof(Textura), Textura, 0M);
        }

        /// <summary>
        /// The grid shows the average, passed through MathUtil.RedondearDecimal.
        /// </summary>
        public override string ToString() => MathUtil.RedondearDecimal(Promedio).ToString();
    }
}
