// Stand-in for DevComponents DotNetBar (SuperTabStripTabItemCloseEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a tab being closed; Cancel keeps it open.</summary>
    public class SuperTabStripTabItemCloseEventArgs : EventArgs
    {
        public SuperTabStripTabItemCloseEventArgs(BaseItem tab) { Tab = tab; }

        public BaseItem Tab { get; }
        public bool Cancel { get; set; }
    }
}
