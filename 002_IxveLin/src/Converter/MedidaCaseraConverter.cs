using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.Converter
{
    /// <summary>
    /// Muestra una medida casera por su nombre; la medida se elige con su editor.
    /// </summary>
    public class MedidaCaseraConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value?.ToString() ?? "";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
