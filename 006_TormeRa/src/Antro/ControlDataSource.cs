/*
 * Shows a list of ControlPersona objects to FlexCel reports as a virtual table whose columns are
 * the public properties of ControlPersona, read by reflection. Column i is the i-th entry of
 * Tipo.GetProperties(). The state object reads a cell by turning that index into a property name
 * and reading that property from the object at the row. The state reads the table's Controles on
 * each call, so replacing the list changes what later reads see.
 */
using System;
using System.Collections.Generic;
using FlexCel.Report;
using IxveLin.Antro;
using System.Reflection;
using System.Globalization;

namespace TormeRa.Antro
{
    public class ControlDataSource : VirtualDataTable
    {
        private List<ControlPersona> _Controles;

        private Type _Tipo;
        protected Type Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        public List<ControlPersona> Controles
        {
            get
            {
                return _Controles;
            }
            set
            {
                _Controles = value;
            }
        }
        public ControlDataSource(List<ControlPersona> controles, string tableName)
            : base(tableName, null)
        {
            _Controles = controles;
            // Columns come from ControlPersona itself and not from the runtime types of the
            // objects in the list.
            _Tipo = new ControlPersona().GetType();
        }

        public override int ColumnCount
        {
            get { return Tipo.GetProperties().Length; }
        }

        public override int GetColumn(string columnName)
        {
            // The trimmed name is matched case-sensitively, and -1 means no property has that
            // name.
            columnName = columnName.Trim();
            PropertyInfo[] propiedades = Tipo.GetProperties();
            for (int i = 0, i_ = propiedades.Length; i < i_; i++)
                if (propiedades[i].Name.Equals(columnName))
                    return i;
            return -1;
        }

        public override string GetColumnCaption(int columnIndex)
        {
            return GetColumnName(columnIndex);
        }

        public override string GetColumnName(int columnIndex)
        {
            // An index outside 0 to ColumnCount-1 throws.
            return Tipo.GetProperties()[columnIndex].Name;
        }

        public override CultureInfo Locale
        {
            get { return System.Globalization.CultureInfo.CurrentCulture; }
        }

        public override VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink)
        {
            // Sort and master-detail links are ignored, so rows keep the list's order.
            return new ControlDataSourceState(this);
        }
    }
    class ControlDataSourceState : VirtualDataTableState
    {
        public ControlDataSourceState(ControlDataSource tableData)
            : base(tableData)
        { }
        protected List<ControlPersona> Controles
        {
            get { return ((ControlDataSource)this.TableData).Controles; }
        }
        public override int RowCount
        {
            get { return Controles.Count; }
        }
        public override object GetValue(int column)
        {
            string nombre = TableData.GetColumnName(column);
            ControlPersona control = Controles[Position];
            // The name is looked up on the object's runtime type, and a missing property gives
            // null.
            PropertyInfo info = control.GetType().GetProperty(nombre);
            if (info == null)
                return null;

            return info.GetValue(control, null);
        }
        public override object GetValue(int row, int column)
        {
            string nombre = TableData.GetColumnName(column);
            // The row is used directly as a list index, apart from Position.
            ControlPersona control = Controles[row];
            PropertyInfo info = control.GetType().GetProperty(nombre);
            if (info == null)
                return null;

            return info.GetValue(control, null);
        }

        public override void MoveNext()
        {
        }
    }
}
