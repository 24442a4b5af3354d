/*
 * Converts an AuxNutriente to a string as its Valor alone; any other value, a null one, or any
 * other target type is handled by the ExpandableObjectConverter base.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    internal class AuxNutrienteConverter: ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string))
            {
                AuxNutriente emp = value as AuxNutriente;
                if (emp != null)
                {
                    return emp.Valor;
                }
            }

            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
