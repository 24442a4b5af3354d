// Stand-in for the FlexCel library, written from this program's callers.
using System.ComponentModel;
using FlexCel.Core;

namespace FlexCel.Render
{
    public enum TSvgExportType { PageByPage, AllPagesInOneFile }

    /// <summary>The SVG export component as the designer sets it up; the program exports nothing through it.</summary>
    public class FlexCelSVGExport : Component
    {
        public ExcelFile Workbook { get; set; }
        public bool AllVisibleSheets { get; set; }
        public TSvgExportType ExportType { get; set; }
        public string IdPrefix { get; set; }
        public bool LinksInNewWindow { get; set; }
        public TPaperDimensions PageSize { get; set; }
        public bool ResetPageNumberOnEachSheet { get; set; }
    }
}
