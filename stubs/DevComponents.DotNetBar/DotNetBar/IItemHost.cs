// Stand-in for DevComponents DotNetBar (IItemHost), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Control that lays out items; told when an item's structure changes.</summary>
    internal interface IItemHost
    {
        void InvalidateItems();
    }
}
