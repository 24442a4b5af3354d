/*
 * Edits a fraction stored as a double through percent text, parsing and formatting in the given
 * culture or the current one.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.Converter
{
    /// <summary>
    /// Fracción (double) mostrada como porcentaje: 0.25 se muestra "25 %". Un texto con "%" se
    /// divide entre 100; sin "%" se toma como fracción.
    /// </summary>
    public class PorcentajeConverter : DoubleConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                texto = texto.Trim();
                // The trailing "%" is checked after trimming, so "25 %" gives 25 / 100 = 0.25
                // while "25" stays 25; a "%" in front is not removed and fails to parse.
                bool porcentaje = texto.EndsWith("%");
                double valor = double.Parse(texto.TrimEnd('%').Trim(), NumberStyles.Float | NumberStyles.AllowThousands, culture ?? CultureInfo.CurrentCulture);
                return porcentaje ? valor / 100d : valor;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null)
            {
                double valor = Convert.ToDouble(value, culture ?? CultureInfo.CurrentCulture);
                // The value is scaled by 100 and shown with at most two decimals: 0.125 shows as
                // "12.5 %" and 1 as "100 %".
                return (valor * 100d).ToString("0.##", culture ?? CultureInfo.CurrentCulture) + " %";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
