// Stand-in for DevComponents DotNetBar (ShapeDescriptor), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Shape of a button.</summary>
    public abstract class ShapeDescriptor
    {
    }
}
