// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Collections.ObjectModel;

namespace Infralution.Controls.VirtualTree {
    public class CellBindingList : Collection<CellBinding> { }
}
