// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections.ObjectModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>The cell editors a tree offers, reachable by index from its handlers.</summary>
    public class CellEditorList : Collection<CellEditor> { }
}
