/*
 * Rows are compared only on the cell at the column index given to the constructor, through one
 * shared case-insensitive comparer.
 */
using System.Collections.Generic;
using System.Collections;

namespace VirtualDatasets {
    /// <summary>
    /// Class to sort tables by a given column
    /// </summary>
    public class ArrayComparer: IComparer<object[]> {
        private static CaseInsensitiveComparer Comparer = new CaseInsensitiveComparer();
        private int Column;

        public ArrayComparer (int aColumn) {
            Column = aColumn;
        }

        #region IComparer<object[]> Members

        /// <summary>
        /// Explicit implementation, so it is reachable only through IComparer&lt;object[]&gt;; both
        /// rows must have at least Column + 1 cells.
        /// </summary>
        int IComparer<object[]>.Compare(object[] x, object[] y) {
            return Comparer.Compare(x[Column], y[Column]);
        }

        #endregion //IComparer<object[]> Members
    }
}
