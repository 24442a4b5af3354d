/*
 * Defines an annotation tree item that only sets its image index. Its converter limits the
 * property grid to Nombre and Descripcion.
 */
using System;
using IxveLin.ItemArbol;
using IxveLin.Basicas;
using VelvaTix;
using IxveLin.Clases;
using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
    [TypeConverter(typeof(AnotacionConverter))]
    public class CIAAnotacion : CIAItemArbol
    {

        public CIAAnotacion()
            : base()
        {
            this.FIndiceImagen = Configuracion.IMG_ANOTACION;
        }
    }

    public class AnotacionConverter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var pdc = TypeDescriptor.GetProperties(typeof(CIAAnotacion), attributes);
            var properties = new string[]
            {
        "Nombre",
        "Descripcion",
            };

            // Names that are not found are skipped, and the result follows the array's order
            // rather than the original property order.
            var filtered = new PropertyDescriptorCollection(null);
            foreach (var name in properties)
            {
                var pd = pdc.Find(name, false);
                if (pd != null)
                    filtered.Add(pd);
            }

            return filtered;
        }
    }
}
