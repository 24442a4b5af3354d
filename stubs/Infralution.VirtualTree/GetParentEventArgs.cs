// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Asks the handler for the parent item of an item, so the tree can find its row.</summary>
    public class GetParentEventArgs : EventArgs {
        public GetParentEventArgs(object item) { Item = item; }
        public object Item { get; }
        public object Parent { get; set; }
    }

    public delegate void GetParentHandler(object sender, GetParentEventArgs e);
}
