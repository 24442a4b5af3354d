// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls enumerations), written from this program's callers.
namespace DevComponents.DotNetBar.Controls
{
    public enum eFlyoutCloseMode { ClickOutside, ParentFormDeactivate, TargetControlLostFocus, Manual }
    public enum eFlyoutDisplayMode { MouseClick, MouseHover, MouseOver, Manual }
    public enum ePointerSide { Top, Bottom, Left, Right }
    public enum eSlideSide { Left, Right, Top, Bottom }
    public enum eWarningBoxColorScheme { Default, Yellow, Green, Red }
}
