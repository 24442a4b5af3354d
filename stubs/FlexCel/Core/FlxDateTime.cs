// Stand-in for the FlexCel library, written from this program's callers.
using System;

namespace FlexCel.Core
{
    public static class FlxDateTime
    {
        /// <summary>Turns a spreadsheet serial date into a DateTime; with the 1904 system day 0 is 1904-01-01.</summary>
        public static DateTime FromOADate(double value, bool dates1904)
        {
            return dates1904 ? new DateTime(1904, 1, 1).AddDays(value) : DateTime.FromOADate(value);
        }
    }
}
