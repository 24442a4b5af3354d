// Stand-in for System.Windows.Forms.DataVisualization (DataPointCollection), written from this program's callers.
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Agrega un punto. Una X de texto queda como etiqueta del eje (y del punto en la leyenda);
        /// una X numérica, como su valor.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var punto = new DataPoint();
            if (xValue is string texto)
            {
                punto.AxisLabel = texto;
                punto.XValue = Count + 1;
            }
            else if (xValue != null)
                punto.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);

            punto.YValues = new double[Math.Max(1, yValue?.Length ?? 0)];
            for (var i = 0; i < (yValue?.Length ?? 0); i++)
                punto.YValues[i] = Convert.ToDouble(yValue[i], CultureInfo.InvariantCulture);
            Add(punto);
            return Count - 1;
        }
    }
}
