using System;
using System.ComponentModel;
using System.Globalization;
using IxveLin.Clases;

namespace IxveLin.Converter
{
    /// <summary>
    /// Muestra el método de cocción de un alimento por su nombre; se cambia con su editor.
    /// </summary>
    public class MetodoCoccionCoverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return (value as MetodoCoccion)?.Metodo ?? "";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
