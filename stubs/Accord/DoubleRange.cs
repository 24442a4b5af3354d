// Stand-in for the Accord.NET library, written from this program's callers (computed by MathNet.Numerics).
namespace Accord
{
    /// <summary>A closed range of real numbers.</summary>
    public struct DoubleRange
    {
        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; }

        public double Max { get; }
    }
}
