// Stand-in for the FlexCel library, written from this program's callers.
using System;

namespace FlexCel.Report
{
    /// <summary>
    /// A cursor over a VirtualDataTable. The report sets Position to the row being filled; MoveFirst
    /// and MoveNext tell the state that the band starts and advances.
    /// </summary>
    public abstract class VirtualDataTableState : IDisposable
    {
        protected VirtualDataTableState(VirtualDataTable tableData)
        {
            TableData = tableData;
        }

        public VirtualDataTable TableData { get; }

        public int Position { get; internal set; }

        public abstract int RowCount { get; }
        public abstract object GetValue(int column);
        public abstract object GetValue(int row, int column);

        public virtual void MoveFirst()
        {
            Position = 0;
        }

        public virtual void MoveNext()
        {
            Position++;
        }

        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
