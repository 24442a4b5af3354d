// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroTilePanel), written from this program's callers.
namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Panel laying tiles out over several lines.</summary>
    public class MetroTilePanel : ItemPanel
    {
        public MetroTilePanel()
        {
            MultiLine = true;
        }
    }
}
