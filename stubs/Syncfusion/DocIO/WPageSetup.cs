// Stand-in for the Syncfusion library, written from this program's callers.
using System.Drawing;

namespace Syncfusion.DocIO.DLS
{
    /// <summary>Page size (points), orientation and margins of a section; landscape swaps width and height.</summary>
    public class WPageSetup
    {
        private PageOrientation _orientacion;

        public SizeF PageSize { get; set; } = new SizeF(612, 792);
        public MarginsF Margins { get; } = new MarginsF();

        public PageOrientation Orientation
        {
            get => _orientacion;
            set
            {
                if (value != _orientacion)
                    PageSize = new SizeF(PageSize.Height, PageSize.Width);
                _orientacion = value;
            }
        }
    }

    /// <summary>Margins in points; All sets the four.</summary>
    public class MarginsF
    {
        public float Left { get; set; } = 72;
        public float Right { get; set; } = 72;
        public float Top { get; set; } = 72;
        public float Bottom { get; set; } = 72;

        public float All
        {
            get => Left;
            set { Left = Right = Top = Bottom = value; }
        }
    }
}
