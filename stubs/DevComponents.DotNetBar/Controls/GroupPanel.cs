// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.GroupPanel), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Panel with a caption, shown as a group box.</summary>
    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            Style.StyleChanged += (s, e) =>
            {
                if (!Style.BackColor.IsEmpty) BackColor = Style.BackColor;
                if (!Style.TextColor.IsEmpty) ForeColor = Style.TextColor;
            };
        }

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; } = Color.Empty;
    }
}
