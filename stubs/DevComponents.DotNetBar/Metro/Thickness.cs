// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.Thickness), written from this program's callers.
namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Widths of the four borders.</summary>
    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }

        /// <summary>Left plus right.</summary>
        public double Horizontal { get { return Left + Right; } }

        /// <summary>Top plus bottom.</summary>
        public double Vertical { get { return Top + Bottom; } }
    }
}
