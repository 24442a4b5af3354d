// Stand-in for DevComponents DotNetBar (PanelDockContainer), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Panel shown by a dock container item.</summary>
    public class PanelDockContainer : PanelEx
    {
        public DockContainerItem DockContainerItem { get; set; }
    }
}
