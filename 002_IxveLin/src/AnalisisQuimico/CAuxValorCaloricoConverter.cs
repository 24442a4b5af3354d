/*
 * Renders a CAuxValorCalorico as an empty string when text is requested; every other value or
 * destination type goes through ExpandableObjectConverter, which also supplies the expandable
 * sub-properties.
 */
using IxveLin.Vistas;
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    // Converters, PropertyDescriptors and Collections for Auxiliar.
    internal class CAuxValorCaloricoConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is CAuxValorCalorico)
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
