// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;

namespace Infralution.Controls {
    /// <summary>Asks the handler for the text a list shows for an item.</summary>
    public class GetItemTextEventArgs : EventArgs {
        public GetItemTextEventArgs(object item, string text) { Item = item; Text = text; }
        public object Item { get; }
        public string Text { get; set; }
    }

    public delegate void GetItemTextHandler(object sender, GetItemTextEventArgs e);
}
