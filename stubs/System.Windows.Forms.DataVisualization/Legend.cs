// Stand-in for System.Windows.Forms.DataVisualization (Legend), written from this program's callers.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend : ChartNamedElement
    {
        /// <summary>
        /// Alignment and IsTextAutoFit are ignored here, unlike in the real Legend.
        /// </summary>
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public Color BackColor { get; set; } = Color.Empty;
        public Docking Docking { get; set; } = Docking.Right;
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public bool IsTextAutoFit { get; set; } = true;
    }
}
