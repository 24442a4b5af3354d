// Stand-in for the Accord.NET library, written from this program's callers (computed by MathNet.Numerics).
namespace Accord.Statistics.Visualizations
{
    /// <summary>A bin of a histogram: its range and how many values fell into it.</summary>
    public class HistogramBin
    {
        internal HistogramBin(DoubleRange range, int value)
        {
            Range = range;
            Value = value;
        }

        public DoubleRange Range { get; }

        public int Value { get; }
    }
}
