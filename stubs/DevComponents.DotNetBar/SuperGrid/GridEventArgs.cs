// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.SuperGrid.GridEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>Event data of a grid event.</summary>
    public class GridEventArgs : EventArgs
    {
    }
}
