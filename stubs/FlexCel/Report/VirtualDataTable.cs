// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Globalization;

namespace FlexCel.Report
{
    /// <summary>
    /// A table the report reads through a state object; the report asks CreateState for a cursor each
    /// time a band over this table is filled.
    /// </summary>
    public abstract class VirtualDataTable : IDisposable
    {
        protected VirtualDataTable(string tableName, VirtualDataTable createdBy)
        {
            TableName = tableName;
            CreatedBy = createdBy;
        }

        public string TableName { get; }
        public VirtualDataTable CreatedBy { get; }

        public abstract int ColumnCount { get; }
        public abstract int GetColumn(string columnName);
        public abstract string GetColumnName(int columnIndex);
        public abstract string GetColumnCaption(int columnIndex);
        public abstract CultureInfo Locale { get; }
        public abstract VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink);

        /// <summary>
        /// A table without filter support can only hand back itself for an empty filter; a real filter
        /// needs an override.
        /// </summary>
        public virtual VirtualDataTable FilterData(string newDataName, string rowFilter)
        {
            if (string.IsNullOrEmpty(rowFilter)) return this;
            throw new InvalidOperationException($"La tabla \"{TableName}\" no admite el filtro \"{rowFilter}\".");
        }

        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
