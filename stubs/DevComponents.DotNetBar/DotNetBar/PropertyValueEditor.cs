// Stand-in for DevComponents DotNetBar (PropertyValueEditor), written from this program's callers.
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>Creates the control that edits a property's value in the property grid.</summary>
    public abstract class PropertyValueEditor : Attribute
    {
        public abstract IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject);
    }
}
