// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Template of the properties of a type that a property grid shows: properties removed from
    /// it are hidden from every component wrapped with <see cref="FromComponent"/>.
    /// </summary>
    public class DynamicTypeDescriptor : CustomTypeDescriptor {
        private readonly List<PropertyDescriptor> _propiedades;
        private readonly object _componente;

        public DynamicTypeDescriptor(Type type) : base(TypeDescriptor.GetProvider(type).GetTypeDescriptor(type)) {
            _propiedades = TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>().ToList();
        }

        private DynamicTypeDescriptor(DynamicTypeDescriptor plantilla, object componente) : base(TypeDescriptor.GetProvider(componente).GetTypeDescriptor(componente)) {
            _propiedades = plantilla._propiedades;
            _componente = componente;
        }

        public void RemoveProperty(string name) => _propiedades.RemoveAll(p => p.Name == name);

        /// <summary>The component seen through this template; null for null.</summary>
        public DynamicTypeDescriptor FromComponent(object component) => component == null ? null : new DynamicTypeDescriptor(this, component);

        public override PropertyDescriptorCollection GetProperties() => new PropertyDescriptorCollection(_propiedades.ToArray());

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
            new PropertyDescriptorCollection(_propiedades.Where(p => attributes == null || p.Attributes.Contains(attributes)).ToArray());

        public override object GetPropertyOwner(PropertyDescriptor pd) => _componente ?? this;
    }
}
