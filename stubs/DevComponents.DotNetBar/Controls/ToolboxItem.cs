// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ToolboxItem), written from this program's callers.
namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Entry of a toolbox group.</summary>
    public class ToolboxItem : ButtonItem
    {
        public ToolboxItem() { ButtonStyle = eButtonStyle.ImageAndText; }

        public ToolboxItem(string name, string text) : base(name, text) { ButtonStyle = eButtonStyle.ImageAndText; }
    }
}
