// Stand-in for the Accord.NET library, written from this program's callers (computed by MathNet.Numerics).
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Accord.Statistics.Visualizations
{
    /// <summary>
    /// The histogram of a set of values, with the number of bins chosen by Sturges' rule
    /// (1 + log2 n); empty data gives no bins, equal values a single one.
    /// </summary>
    public class Histogram
    {
        public Histogram(double[] values)
        {
            var bins = new HistogramBin[0];
            if (values != null && values.Length > 0 && values.Min() == values.Max())
            {
                // All values alike: a single bin holds them.
                bins = new[] { new HistogramBin(new DoubleRange(values[0], values[0]), values.Length) };
            }
            else if (values != null && values.Length > 0)
            {
                int n = (int)Math.Ceiling(Math.Log(values.Length, 2)) + 1;
                var h = new MathNet.Numerics.Statistics.Histogram(values, n);
                bins = Enumerable.Range(0, h.BucketCount)
                    .Select(i => h[i])
                    .Select(b => new HistogramBin(new DoubleRange(b.LowerBound, b.UpperBound), (int)b.Count))
                    .ToArray();
            }
            Bins = new ReadOnlyCollection<HistogramBin>(bins);
        }

        public ReadOnlyCollection<HistogramBin> Bins { get; }
    }
}
