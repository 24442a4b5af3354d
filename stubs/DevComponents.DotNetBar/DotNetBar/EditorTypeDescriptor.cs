// Stand-in for DevComponents DotNetBar (EditorTypeDescriptor), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Describes an object to the grid, giving the properties marked with a
    /// PropertyValueEditor the editor that shows the attribute's control.</summary>
    internal sealed class EditorTypeDescriptor : CustomTypeDescriptor
    {
        private readonly object _target;
        private readonly string[] _ignored;

        public EditorTypeDescriptor(object target, string[] ignored = null) : base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target))
        {
            _target = target;
            _ignored = ignored ?? new string[0];
        }

        public override PropertyDescriptorCollection GetProperties() { return Wrap(base.GetProperties()); }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return Wrap(base.GetProperties(attributes)); }

        public override object GetPropertyOwner(PropertyDescriptor pd) { return _target; }

        private PropertyDescriptorCollection Wrap(PropertyDescriptorCollection props)
        {
            var list = props.Cast<PropertyDescriptor>()
                .Where(p => !_ignored.Contains(p.Name))
                .Select(p => p.Attributes.OfType<PropertyValueEditor>().Any()
                    ? TypeDescriptor.CreateProperty(p.ComponentType, p, new EditorAttribute(typeof(PropertyValueEditorBridge), typeof(System.Drawing.Design.UITypeEditor)))
                    : p)
                .ToArray();
            return new PropertyDescriptorCollection(list, true);
        }
    }
}
