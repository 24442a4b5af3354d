// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Asks the handler for the context menu to show over a row.</summary>
    public class GetContextMenuStripEventArgs : EventArgs {
        public GetContextMenuStripEventArgs(Row row, ContextMenuStrip contextMenuStrip) { Row = row; ContextMenuStrip = contextMenuStrip; }
        public Row Row { get; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
    }

    public delegate void GetContextMenuStripHandler(object sender, GetContextMenuStripEventArgs e);
}
