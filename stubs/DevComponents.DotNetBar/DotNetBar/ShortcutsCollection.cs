// Stand-in for DevComponents DotNetBar (ShortcutsCollection), written from this program's callers.
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>Shortcuts of an item; adding one registers the item for that key.</summary>
    public class ShortcutsCollection : Collection<eShortcut>
    {
        private readonly BaseItem _owner;

        internal ShortcutsCollection(BaseItem owner) { _owner = owner; }

        protected override void InsertItem(int index, eShortcut item)
        {
            base.InsertItem(index, item);
            ShortcutRouter.Register(_owner);
        }
    }
}
