using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FlexCel.Report;

namespace VirtualDatasets
{
    /// <summary>
    /// A report table over an array of rows; each row holds one value per column name. A sort names
    /// the column the rows are ordered by, and a master-detail link keeps the rows whose linked
    /// column equals the master's current value.
    /// </summary>
    public class SimpleVirtualArrayDataSource : VirtualDataTable
    {
        private readonly string[] FColumnNames;

        public object[][] Data { get; }

        public SimpleVirtualArrayDataSource(VirtualDataTable aCreatedBy, object[][] aData, string[] aColumnNames, string aTableName)
            : base(aTableName, aCreatedBy)
        {
            Data = aData;
            FColumnNames = aColumnNames;
        }

        public override int ColumnCount => FColumnNames.Length;

        public override int GetColumn(string columnName)
        {
            return Array.FindIndex(FColumnNames, c => string.Equals(c, columnName?.Trim(), StringComparison.CurrentCultureIgnoreCase));
        }

        public override string GetColumnName(int columnIndex) => FColumnNames[columnIndex];

        public override string GetColumnCaption(int columnIndex) => FColumnNames[columnIndex];

        public override CultureInfo Locale => CultureInfo.CurrentCulture;

        public override VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink)
        {
            IEnumerable<object[]> filas = Data;
            foreach (var link in masterDetailLinks ?? new TMasterDetailLink[0])
            {
                var valor = link.ParentDataSource.GetValue(link.ParentField);
                var l = link;
                filas = filas.Where(f => Equals(f[l.ChildField]?.ToString(), valor?.ToString())).ToList();
            }
            var datos = filas.ToArray();
            var propios = masterDetailLinks == null || masterDetailLinks.Length == 0;
            if (!string.IsNullOrEmpty(sort))
            {
                var columna = GetColumn(sort);
                if (columna < 0) throw new ArgumentException($"La columna \"{sort}\" no existe en la tabla \"{TableName}\".");
                Array.Sort(datos, new ArrayComparer(columna));
                propios = false;
            }
            // Filtered or sorted rows are handed over as a table of their own.
            return new SimpleVirtualArrayDataSourceState(propios ? this : new SimpleVirtualArrayDataSource(this, datos, FColumnNames, TableName));
        }
    }
}
