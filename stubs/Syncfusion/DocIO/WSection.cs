// Stand-in for the Syncfusion library, written from this program's callers.
using System.Collections.Generic;

namespace Syncfusion.DocIO.DLS
{
    public class WSection
    {
        public WPageSetup PageSetup { get; } = new WPageSetup();
        public List<WParagraph> Paragraphs { get; } = new List<WParagraph>();

        public WParagraph AddParagraph()
        {
            var p = new WParagraph();
            Paragraphs.Add(p);
            return p;
        }
    }

    public class WParagraph
    {
        public List<WPicture> Pictures { get; } = new List<WPicture>();

        public WPicture AppendPicture(byte[] imageBytes)
        {
            var p = new WPicture(imageBytes);
            Pictures.Add(p);
            return p;
        }
    }

    /// <summary>An image in a paragraph; Width and Height in points.</summary>
    public class WPicture
    {
        public WPicture(byte[] imageBytes)
        {
            ImageBytes = imageBytes;
            using (var ms = new System.IO.MemoryStream(imageBytes))
            using (var img = System.Drawing.Image.FromStream(ms))
            {
                Width = img.Width * 72f / img.HorizontalResolution;
                Height = img.Height * 72f / img.VerticalResolution;
            }
        }

        public byte[] ImageBytes { get; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
