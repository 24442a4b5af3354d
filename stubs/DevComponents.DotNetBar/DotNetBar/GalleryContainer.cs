// Stand-in for DevComponents DotNetBar (GalleryContainer), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Container of gallery items, laid out with the items beside it.</summary>
    public class GalleryContainer : ItemContainer
    {
        public bool EnableGalleryPopup { get; set; } = true;
    }
}
