// Stand-in for DevComponents DotNetBar (ItemPanel), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Panel listing items in a row or, with a vertical layout, one under the other.</summary>
    public class ItemPanel : ItemControl
    {
    }
}
