/*
 * Describes one slot of an IList as a property-grid entry, so a list can be shown as expandable
 * child rows whose values are read from and written to the list at a fixed index.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace IxveLin.Clases
{
    /// <summary>
    /// One element of a list as an expandable grid property named "[index]", labelled with the
    /// element's text.
    /// </summary>
    public class ExpandableCollectionPropertyDescriptor : PropertyDescriptor
    {
        private readonly IList _collection;
        private readonly int _index;

        /// <summary>
        /// The name is the index in brackets, for example "[2]", and every entry is made expandable
        /// through ExpandableObjectConverter.
        /// </summary>
        public ExpandableCollectionPropertyDescriptor(IList coll, int idx) :
            base("[" + idx + "]", new Attribute[] { new TypeConverterAttribute(typeof(ExpandableObjectConverter)) })
        {
            _collection = coll;
            _index = idx;
        }

        /// <summary>
        /// Falls back to the bracketed name when the element is null.
        /// </summary>
        public override string DisplayName => _collection[_index]?.ToString() ?? Name;

        public override Type ComponentType => _collection.GetType();

        public override bool IsReadOnly => _collection.IsReadOnly;

        /// <summary>
        /// A null element reports object as its type.
        /// </summary>
        public override Type PropertyType => _collection[_index]?.GetType() ?? typeof(object);

        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component) => _collection[_index];

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value) => _collection[_index] = value;

        public override bool ShouldSerializeValue(object component) => true;
    }
}
