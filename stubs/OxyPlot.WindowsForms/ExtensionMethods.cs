// Stand-in for the OxyPlot.WindowsForms library, written from this program's callers (drawing through OxyPlot.Core).
using System.Drawing;

namespace OxyPlot.WindowsForms
{
    public static class ExtensionMethods
    {
        public static OxyColor ToOxyColor(this Color color)
        {
            return OxyColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
