// Stand-in for the FlexCel library, written from this program's callers.
using System.Drawing;

namespace FlexCel.Core
{
    /// <summary>A colour of a cell part; Automatic lets the spreadsheet choose.</summary>
    public struct TExcelColor
    {
        public bool IsAutomatic { get; private set; }
        public Color RGB { get; private set; }
        public static TExcelColor Automatic => new TExcelColor { IsAutomatic = true, RGB = Color.Black };
    }
}
