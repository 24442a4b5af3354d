// Stand-in for DevComponents DotNetBar (RoundRectangleShapeDescriptor), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Rounded rectangle shape with the given corner size.</summary>
    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }

        public RoundRectangleShapeDescriptor(int cornerSize)
        {
            TopLeft = TopRight = BottomLeft = BottomRight = cornerSize;
        }

        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomLeft { get; set; }
        public int BottomRight { get; set; }
    }
}
