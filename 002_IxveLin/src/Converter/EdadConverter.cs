/*
 * Parses an age typed as years-months-days into an Edad, and turns an Edad back into text with its
 * own ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using IxveLin.Antro;

namespace IxveLin.Converter
{
    /// <summary>
    /// Edad escrita como años-meses-días, p. ej. "5-3-0".
    /// </summary>
    public class EdadConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                // Missing or blank parts count as zero: "5-3" gives 5 years, 3 months and 0 days,
                // and "" gives all zeros; more than three parts throw.
                var partes = texto.Split(new[] { '-' }, StringSplitOptions.None);
                if (partes.Length > 3)
                    throw new FormatException("La edad se escribe como años-meses-días.");
                // Parts are parsed with the invariant culture, so non-digit text throws
                // FormatException. A leading minus splits off an empty first part, so "-3" reads
                // as 0 years and 3 months.
                int Parte(int i) => i < partes.Length && partes[i].Trim().Length > 0 ? int.Parse(partes[i].Trim(), CultureInfo.InvariantCulture) : 0;
                return new Edad { Años = Parte(0), Meses = Parte(1), Dias = Parte(2) };
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null value becomes an empty string.
            if (destinationType == typeof(string))
                return value?.ToString() ?? "";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
