/*
 * Turns text typed for a weight into a decimal, parsing in the given culture or the current one,
 * and rejects any value below zero; other inputs go to DecimalConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Peso en decimal que no acepta valores negativos.
    /// </summary>
    public class ValidarPesoConverter : DecimalConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                decimal peso = decimal.Parse(texto.Trim(), NumberStyles.Number, culture ?? CultureInfo.CurrentCulture);
                // "-0" parses to 0 and passes, "-2" throws ArgumentException, and text that is not
                // a number throws FormatException from decimal.Parse.
                if (peso < 0)
                    throw new ArgumentException("El peso no puede ser negativo.");
                return peso;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
