// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.BorderColors), written from this program's callers.
using System.Drawing;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Colours of the four borders of a form.</summary>
    public class BorderColors
    {
        public BorderColors(Color left, Color top, Color right, Color bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public Color Left { get; }
        public Color Top { get; }
        public Color Right { get; }
        public Color Bottom { get; }
    }
}
