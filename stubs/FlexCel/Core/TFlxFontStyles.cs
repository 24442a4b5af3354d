// Stand-in for the FlexCel library, written from this program's callers.
using System;

namespace FlexCel.Core
{
    [Flags]
    public enum TFlxFontStyles { None = 0, Bold = 1, Italic = 2, StrikeOut = 4 }
}
