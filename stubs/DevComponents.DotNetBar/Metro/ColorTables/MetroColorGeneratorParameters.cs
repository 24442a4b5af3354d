// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters), written from this program's callers.
using System.Drawing;

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>Canvas and base colours of the Metro colour scheme.</summary>
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
