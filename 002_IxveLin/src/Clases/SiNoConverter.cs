/*
 * Lets a boolean grid property be typed and shown in Spanish: "Sí", "Si" or "No" become true or
 * false, and true or false display as "Sí" or "No".
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.Clases
{
    /// <summary>
    /// Muestra un valor lógico como "Sí" o "No" y ofrece esos dos valores en la grilla.
    /// </summary>
    public class SiNoConverter : BooleanConverter
    {
        public const string Si = "Sí", No = "No";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                texto = texto.Trim();
                // Trimmed and case-insensitive, so " sí " and "SI" both give true; any other text,
                // such as "True", is left to BooleanConverter.
                if (string.Equals(texto, Si, StringComparison.CurrentCultureIgnoreCase) || string.Equals(texto, "Si", StringComparison.CurrentCultureIgnoreCase))
                    return true;
                if (string.Equals(texto, No, StringComparison.CurrentCultureIgnoreCase))
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The standard values true and false offered by BooleanConverter are shown through
            // this method, which is how the drop-down list shows Sí and No.
            if (destinationType == typeof(string) && value is bool b)
                return b ? Si : No;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
