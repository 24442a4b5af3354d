// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    /// <summary>A cell format: font, borders, number format, alignment and wrapping.</summary>
    public class TFlxFormat
    {
        public TFlxFont Font { get; set; } = new TFlxFont();
        public TFlxBorders Borders { get; set; } = new TFlxBorders();
        public string Format { get; set; } = "";
        public THFlxAlignment HAlignment { get; set; }
        public TVFlxAlignment VAlignment { get; set; } = TVFlxAlignment.bottom;
        public bool WrapText { get; set; }

        /// <summary>
        /// Clone here copies only what this stub's format holds: the font, the borders, the number
        /// format, the two alignments and wrapping. FlexCel's TFlxFormat also has a fill pattern,
        /// rotation, indent and the locked and hidden flags, which this stub does not have.
        /// </summary>
        public TFlxFormat Clone()
        {
            return new TFlxFormat
            {
                Font = new TFlxFont { Name = Font.Name, Size20 = Font.Size20, Style = Font.Style },
                Borders = new TFlxBorders
                {
                    Left = Borders.Left.Clone(), Right = Borders.Right.Clone(),
                    Top = Borders.Top.Clone(), Bottom = Borders.Bottom.Clone()
                },
                Format = Format, HAlignment = HAlignment, VAlignment = VAlignment, WrapText = WrapText
            };
        }

        internal string Key()
        {
            return string.Join("|", Font.Name, Font.Size20, Font.Style, Borders.Left.Key(), Borders.Right.Key(),
                Borders.Top.Key(), Borders.Bottom.Key(), Format, HAlignment, VAlignment, WrapText);
        }
    }

    public class TFlxFont
    {
        public string Name { get; set; } = "Calibri";
        /// <summary>Size in twentieths of a point.</summary>
        public int Size20 { get; set; } = 220;
        public TFlxFontStyles Style { get; set; }
    }

    public class TFlxBorders
    {
        public TFlxOneBorder Left { get; set; } = new TFlxOneBorder();
        public TFlxOneBorder Right { get; set; } = new TFlxOneBorder();
        public TFlxOneBorder Top { get; set; } = new TFlxOneBorder();
        public TFlxOneBorder Bottom { get; set; } = new TFlxOneBorder();
    }

    public class TFlxOneBorder
    {
        public TFlxBorderStyle Style { get; set; }
        public TExcelColor Color { get; set; } = TExcelColor.Automatic;
        public TFlxOneBorder Clone() => new TFlxOneBorder { Style = Style, Color = Color };
        internal string Key() => Style + ":" + (Color.IsAutomatic ? "auto" : Color.RGB.ToArgb().ToString());
    }
}
