/*
 * Adds column-header sorting to a BindingList. ApplySortCore reorders the wrapped items by the
 * clicked property's value and records that property and direction, which the Core overrides
 * report back to the grid. A single Reset notification then makes bound views redraw.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TormeRa
{
    /// <summary>
    /// Lista enlazable que se ordena al hacer clic en el encabezado de una columna de la grilla.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _ordenada;
        private ListSortDirection _direccion;
        private PropertyDescriptor _propiedad;

        public SortableBindingList(IList<T> lista) : base(lista)
        {
        }

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => _ordenada;

        protected override ListSortDirection SortDirectionCore => _direccion;

        protected override PropertyDescriptor SortPropertyCore => _propiedad;

        /// <summary>
        /// The default comparer is used on the boxed property values, so equal values keep their
        /// relative order. Values that cannot be compared with each other throw here.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var elementos = Items.ToList();
            var ordenados = direction == ListSortDirection.Ascending
                ? elementos.OrderBy(i => prop.GetValue(i)).ToList()
                : elementos.OrderByDescending(i => prop.GetValue(i)).ToList();
            // Refilling Items directly raises no per-item events, which is why one Reset is sent
            // at the end.
            Items.Clear();
            foreach (var elemento in ordenados)
                Items.Add(elemento);
            _propiedad = prop;
            _direccion = direction;
            _ordenada = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Removing the sort only forgets the sort state; the items keep their sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            _ordenada = false;
            _propiedad = null;
        }
    }
}
