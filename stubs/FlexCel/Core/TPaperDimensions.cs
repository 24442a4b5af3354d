// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    /// <summary>A paper size; width and height in hundredths of an inch.</summary>
    public class TPaperDimensions
    {
        public TPaperDimensions(string paperName, double width, double height)
        {
            PaperName = paperName; Width = width; Height = height;
        }

        public TPaperDimensions(TPaperSize paperSize)
        {
            PaperName = paperSize.ToString();
            switch (paperSize)
            {
                case TPaperSize.A3: Width = 1169.29; Height = 1653.54; break;
                case TPaperSize.A4: Width = 826.77; Height = 1169.29; break;
                default: Width = 850; Height = 1100; break;
            }
        }

        public string PaperName { get; }
        public double Width { get; }
        public double Height { get; }
    }
}
