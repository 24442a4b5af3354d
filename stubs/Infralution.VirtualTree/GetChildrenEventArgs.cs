// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Asks the handler for the child items of a row.</summary>
    public class GetChildrenEventArgs : EventArgs {
        public GetChildrenEventArgs(Row row) { Row = row; }
        public Row Row { get; }
        /// <summary>The child items; null means the row has none.</summary>
        public IList Children { get; set; }
    }

    public delegate void GetChildrenHandler(object sender, GetChildrenEventArgs e);
}
