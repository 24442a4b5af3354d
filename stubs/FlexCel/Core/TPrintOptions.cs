// Stand-in for the FlexCel library, written from this program's callers.
using System;

namespace FlexCel.Core
{
    /// <summary>Print flags: Orientation set means portrait; NoPls means the printer settings are not used.</summary>
    [Flags]
    public enum TPrintOptions { None = 0, LeftToRight = 1, Orientation = 2, NoPls = 4, NoColor = 8 }
}
