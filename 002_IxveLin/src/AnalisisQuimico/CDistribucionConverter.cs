/*
 * Gives a CDistribucion an empty string as its text form; any other value or target type is passed
 * unchanged to ExpandableObjectConverter, whose expansion supplies the object's sub-properties.
 */
using IxveLin.Vistas;
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    // Converters, PropertyDescriptors and Collections for Auxiliar.
    internal class CDistribucionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is CDistribucion)
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
