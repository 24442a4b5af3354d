// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.eMetroTileColor), written from this program's callers.
namespace DevComponents.DotNetBar.Metro
{
    public enum eMetroTileColor { Default, Blue, Orange, Teal, Green, Yellow, Magenta, Maroon, Olive, DarkBlue, DarkGreen, DarkOlive, Plum, Gray, Azure, Coral, RedOrange, RedViolet, Blueish, DarkOrange }
}
