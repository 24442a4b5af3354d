// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Drawing;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Display data of a row, filled by its binding and the GetRowData event.</summary>
    public class RowData {
        public Image Image { get; set; }
        /// <summary>Image shown while the row is expanded; the plain image when null.</summary>
        public Image ExpandedImage { get; set; }
        /// <summary>Error text; a row with an error shows it as tooltip and draws an error mark.</summary>
        public string Error { get; set; }
        /// <summary>The row grows to fit its wrapped cell text.</summary>
        public bool AutoFitHeight { get; set; }
        public Style Style { get; set; }
    }
}
