using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using VelvaTix;

namespace IxveLin.Converter
{
    /// <summary>
    /// Muestra cada valor de la enumeración con el texto de su atributo Description y lee ese
    /// texto (o el nombre del valor) de vuelta.
    /// </summary>
    public class EnumConverter2 : EnumConverter
    {
        public EnumConverter2(Type type) : base(type)
        {
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string texto)
            {
                foreach (Enum e in Enum.GetValues(EnumType))
                {
                    if (string.Equals(EnumUtil.GetEnumDescription(e), texto, StringComparison.CurrentCultureIgnoreCase))
                        return e;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum e)
                return EnumUtil.GetEnumDescription(e);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
