using IxveLin.TypeEditor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace IxveLin.AnalisisQuimico
{
    // This is the actual collection class
    // the TypeConverterAttribute property forces the
    // AuxNutrienteCollectionConverter type to be used
    [TypeConverterAttribute(typeof(AuxNutrienteCollectionConverter)),
    EditorAttribute(typeof(AuxNutrienteCollectionTypeEditor), typeof
    (UITypeEditor))]
    public class AuxNutrienteCollection : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        // This class implements a CollectionBase that will hold AuxNutriente objects
        public void Add(AuxNutriente nutriente)
        {
            List.Add(nutriente);
        }

        public void Remove(AuxNutriente nutriente)
        {
            List.Remove(nutriente);
        }

        public AuxNutriente this[int index]
        {
            get
            {
                return (AuxNutriente)(List[index]);
            }
        }

        #region ICustomTypeDescriptor interface definitions
        // Most of the members of this interface just
        // call into the default TypeDescriptor for this type...
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        /// <summary>
        /// Returns no editor through the descriptor interface, in spite of the Editor attribute on
        /// the class.
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return null;
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Attribute filters are ignored; every nutrient is always listed.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[]
            attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// Builds one descriptor per list item in list order, so the grid shows each nutrient as
        /// its own row instead of the collection's real properties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            // Iterate the list of nutrients
            for (int i = 0; i < this.List.Count; i++)
            {
                // Create a property descriptor for the nutrient item and add to the property descriptor collection
                AuxNutrienteCollectionPropertyDescriptor pd = new AuxNutrienteCollectionPropertyDescriptor(this, i);
                pds.Add(pd);
            }
            // return the property descriptor collection
            return pds;
        }
        #endregion
    }
}
