/*
 * Shows an AuxNutrienteCollection as an empty string when text is requested. Other values and
 * target types go to ExpandableObjectConverter, which expands the collection into the per-item
 * properties its GetProperties builds.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    // Converters, PropertyDescriptors and Collections for Auxiliar.
    internal class AuxNutrienteCollectionConverter: ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && value is AuxNutrienteCollection)
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
