// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace FlexCel.Report
{
    /// <summary>A list of objects as a table: one row per item, one column per public property.</summary>
    internal class ListaVirtualDataTable : VirtualDataTable
    {
        private readonly PropertyInfo[] _propiedades;

        public ListaVirtualDataTable(string tableName, IEnumerable datos, Type tipo) : base(tableName, null)
        {
            Filas = datos?.Cast<object>().ToList() ?? new List<object>();
            if (tipo == null || tipo == typeof(object))
                tipo = Filas.FirstOrDefault(f => f != null)?.GetType() ?? typeof(object);
            _propiedades = tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
        }

        public List<object> Filas { get; }

        public static Type TipoElemento(Type tipoLista)
        {
            var ie = tipoLista.IsGenericType && tipoLista.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? tipoLista
                : tipoLista.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return ie?.GetGenericArguments()[0] ?? typeof(object);
        }

        public override int ColumnCount => _propiedades.Length;

        public override int GetColumn(string columnName)
        {
            columnName = columnName?.Trim();
            return Array.FindIndex(_propiedades, p => string.Equals(p.Name, columnName, StringComparison.OrdinalIgnoreCase));
        }

        public override string GetColumnName(int columnIndex) => _propiedades[columnIndex].Name;

        public override string GetColumnCaption(int columnIndex) => _propiedades[columnIndex].Name;

        public override CultureInfo Locale => CultureInfo.CurrentCulture;

        public object Valor(object fila, int columna) => fila == null ? null : _propiedades[columna].GetValue(fila, null);

        /// <summary>Keeps only the rows whose linked field equals the parent's current value.</summary>
        public override VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink)
        {
            // The sort and splitLink arguments are ignored. Rows keep the list's order and are not
            // split into blocks, whereas FlexCel's report engine sorts and splits the data through
            // them.
            IEnumerable<object> filas = Filas;
            foreach (var link in masterDetailLinks ?? new TMasterDetailLink[0])
            {
                var valorPadre = Texto(link.ParentDataSource.GetValue(link.ParentField));
                var l = link;
                filas = filas.Where(f => Texto(Valor(f, l.ChildField)) == valorPadre).ToList();
            }
            return new ListaVirtualDataTableState(this, filas.ToList());
        }

        private static string Texto(object valor) => Convert.ToString(valor, CultureInfo.InvariantCulture);
    }

    internal class ListaVirtualDataTableState : VirtualDataTableState
    {
        public ListaVirtualDataTableState(ListaVirtualDataTable tabla, List<object> filas) : base(tabla)
        {
            Filas = filas;
        }

        public List<object> Filas { get; }

        public object FilaActual => Position >= 0 && Position < Filas.Count ? Filas[Position] : null;

        public override int RowCount => Filas.Count;

        public override object GetValue(int column) => ((ListaVirtualDataTable)TableData).Valor(FilaActual, column);

        public override object GetValue(int row, int column) => ((ListaVirtualDataTable)TableData).Valor(Filas[row], column);
    }
}
