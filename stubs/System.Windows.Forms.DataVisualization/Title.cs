// Stand-in for System.Windows.Forms.DataVisualization (Title), written from this program's callers.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Setters only store; the library's invalidate the chart.
    /// </summary>
    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Color ForeColor { get; set; } = Color.Black;
        public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);
        public int ShadowOffset { get; set; }
    }
}
