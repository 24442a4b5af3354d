// Stand-in for System.Windows.Forms.DataVisualization (ChartArea, ChartArea3DStyle, Axis, LabelStyle, Grid), written from this program's callers.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// These settings are only stored: Chart never reads ChartAreas, whereas the real Chart draws
    /// the area, axes, grid and 3D view from them.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public int Perspective { get; set; }
        public int PointGapDepth { get; set; } = 100;
        public int Rotation { get; set; } = 30;
        public int WallWidth { get; set; } = 7;
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }
}
