/*
 * Converts in both directions between an optional decimal fraction and percentage text, and
 * round-trips: ConvertTo writes a trailing " %", which ConvertFrom recognises and divides back
 * out.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.Converter
{
    /// <summary>
    /// Fracción decimal opcional mostrada como porcentaje: 0.5 se muestra "50 %". Un texto con
    /// "%" se divide entre 100; sin "%" se toma como fracción (así se guarda en los archivos). El
    /// texto vacío da null.
    /// </summary>
    public class PorcentajeDecimalConverter : TypeConverter
    {
        /// <summary>
        /// Accepting strings lets typed text in the editor reach ConvertFrom.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                texto = texto.Trim();
                if (texto.Length == 0)
                    return null;
                // For "50 %", the "%" and the spaces are trimmed to "50", which parses to 50 and
                // returns 0.5; text that is not a number makes decimal.Parse throw.
                bool porcentaje = texto.EndsWith("%");
                decimal valor = decimal.Parse(texto.TrimEnd('%').Trim(), NumberStyles.Number, culture ?? CultureInfo.CurrentCulture);
                return porcentaje ? valor / 100M : valor;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return "";
                // 0.123456 becomes 12.3456, and "0.##" rounds it to "12.35 %", using the culture's
                // decimal separator.
                decimal valor = Convert.ToDecimal(value, culture ?? CultureInfo.CurrentCulture);
                return (valor * 100M).ToString("0.##", culture ?? CultureInfo.CurrentCulture) + " %";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
