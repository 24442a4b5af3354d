// Stand-in for System.Windows.Forms.DataVisualization (DataPoint), written from this program's callers.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint() { YValues = new double[1]; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
