/*
 * Lets a FlexCel report read rows straight from the jagged array held by a
 * SimpleVirtualArrayDataSource: the row count is the outer array length and each cell is
 * Data[row][column].
 */
using FlexCel.Report;

namespace VirtualDatasets
{
    public class SimpleVirtualArrayDataSourceState : VirtualDataTableState
	{
        public SimpleVirtualArrayDataSourceState(SimpleVirtualArrayDataSource aTableData): base(aTableData) { }
		private object[][] Data	{ get {return ((SimpleVirtualArrayDataSource)TableData).Data;} }

        public override int RowCount { get	{return Data.Length;}}
		public override object GetValue(int column)	{	return Data[Position][column]; }
		public override object GetValue(int row, int column) {	return Data[row][column];	}
        /// <summary>
        /// The moves do nothing here because GetValue(column) reads the row at Position, which the
        /// base state holds.
        /// </summary>
        public override void MoveFirst() { }
        public override void MoveNext() { }
	}
}
