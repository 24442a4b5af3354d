// Stand-in for DevComponents DotNetBar (StyleManager), written from this program's callers.
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    /// <summary>Holds the application's visual style settings.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }

        public StyleManager(IContainer container) : this() { container?.Add(this); }

        public eStyle ManagerStyle { get; set; }
        public Color ManagerColorTint { get; set; } = Color.Empty;
        public MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}
