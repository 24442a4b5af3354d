// Stand-in for DevComponents DotNetBar (SuperTooltipInfo), written from this program's callers.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Content of a super tooltip: header, body and footer.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
            bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color)
        {
            HeaderVisible = headerVisible;
            FooterVisible = footerVisible;
            CustomSize = customSize;
        }

        public string HeaderText { get; set; } = "";
        public string BodyText { get; set; } = "";
        public string FooterText { get; set; } = "";
        /// <summary>
        /// The SuperTooltip here builds plain text from only the texts and the visibility flags.
        /// DotNetBar also draws the images, Color and CustomSize.
        /// </summary>
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; } = true;
        public bool FooterVisible { get; set; } = true;
        public Size CustomSize { get; set; }
    }
}
