/*
 * Makes a list property expandable in a property grid by showing each element as its own child
 * property through ExpandableCollectionPropertyDescriptor.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace IxveLin.Clases
{
    public class ListConverter : CollectionConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
            object value, Attribute[] attributes)
        {
            // A value that is not an IList, or a list with no elements, gets the base
            // CollectionConverter behaviour instead.
            if (!(value is IList list) || list.Count == 0)
                return base.GetProperties(context, value, attributes);
            PropertyDescriptorCollection collection = new PropertyDescriptorCollection(null);

            for (int i = 0, max = list.Count; i < max; i++)
            {
                collection.Add(new ExpandableCollectionPropertyDescriptor(list, i));
            }

            return collection;
        }
    }
}
