// Stand-in for the Accord.NET library, written from this program's callers (computed by MathNet.Numerics).
using MathNet.Numerics.Distributions;

namespace Accord.Statistics.Distributions.Univariate
{
    /// <summary>The normal (Gaussian) distribution; the standard one by default.</summary>
    public class NormalDistribution
    {
        private readonly Normal normal;

        public NormalDistribution() : this(0, 1)
        {
        }

        public NormalDistribution(double mean, double stdDev)
        {
            normal = new Normal(mean, stdDev);
        }

        /// <summary>P(X &lt;= x).</summary>
        public double DistributionFunction(double x)
        {
            return normal.CumulativeDistribution(x);
        }

        /// <summary>P(X &gt; x), taken from the mirrored point so that small tails keep their precision.</summary>
        public double ComplementaryDistributionFunction(double x)
        {
            return normal.CumulativeDistribution(2 * normal.Mean - x);
        }
    }
}
