// Stand-in for DevComponents DotNetBar (DevComponents.Editors.ComboItem), written from this program's callers.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.Editors
{
    /// <summary>Item of a combo box, shown by its text.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboItem : Component
    {
        public ComboItem() { }

        public ComboItem(string text) { Text = text; }

        public string Text { get; set; } = "";
        public object Value { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Font FontStyle { get; set; }

        public override string ToString() { return Text; }
    }
}
