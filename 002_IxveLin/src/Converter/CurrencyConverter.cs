/*
 * Converts between currency text and decimals for component-model type conversion. Only string
 * input is accepted and parsed as a decimal, and conversion to string renders the value as
 * currency with two decimals.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.Converter
{
    public class CurrencyConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Currency style accepts a symbol, group separators and parentheses for negatives,
                // so under en-US "(1,234.50)" gives -1234.50; unparseable text throws a
                // FormatException.
                return decimal.Parse((string)value, NumberStyles.Currency, culture);
            }
            return base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return string.Format("{0:C2}", value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
