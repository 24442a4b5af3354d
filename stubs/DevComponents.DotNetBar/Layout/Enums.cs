// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout enumerations), written from this program's callers.
namespace DevComponents.DotNetBar.Layout
{
    public enum eGroupAppearance { None, Panel, GroupPanel, FlatOutlook, Flow, ToolBar }
    /// <summary>Side of an item's text; Default is the left side.</summary>
    public enum eLayoutPosition { Default, Left, Top, Right, Bottom }
    public enum eLayoutSizeType { Absolute, Percent }
    public enum eTextAlignment { Default, Left, Center, Right, Top }
    public enum eTextLineAlignment { Default, Near, Center, Middle, Far }
}
