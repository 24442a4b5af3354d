// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Asks whether a context sensitive column applies to the current selection; columns out of
    /// context are hidden.
    /// </summary>
    public class GetColumnInContextEventArgs : EventArgs {
        public GetColumnInContextEventArgs(Column column) { Column = column; InContext = true; }
        public Column Column { get; }
        public bool InContext { get; set; }
    }

    public delegate void GetColumnInContextHandler(object sender, GetColumnInContextEventArgs e);
}
