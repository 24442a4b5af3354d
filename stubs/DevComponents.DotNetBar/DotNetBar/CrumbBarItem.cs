// Stand-in for DevComponents DotNetBar (CrumbBarItem), written from this program's callers.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Node of a crumb bar's path; its sub items are the next level.</summary>
    public class CrumbBarItem : ButtonItem
    {
        public CrumbBarItem() { }

        public CrumbBarItem(string name, string text) : base(name, text) { }

        public bool FontUnderline { get; set; }
        public bool HotFontBold { get; set; }
        public bool HotFontUnderline { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}
