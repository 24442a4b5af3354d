// Stand-in for System.Windows.Forms.DataVisualization (Series), written from this program's callers.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : DataPointCustomProperties
    {
        public Series() { }

        public Series(string name) { Name = name; }

        /// <summary>
        /// Ignored here; the real Chart places the series in this area.
        /// </summary>
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
    }
}
