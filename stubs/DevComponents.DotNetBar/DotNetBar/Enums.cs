// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar enumerations), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Sunken, Raised, RaisedInner, SunkenInner, Etched, Bump }
    public enum eButtonColor { Default, Blue, BlueWithBackground, BlueOrb, Magenta, MagentaWithBackground, Orange, OrangeWithBackground, Office2007WithBackground, Flat }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop, BottomUp = BottomToTop }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarCaptionInactiveText, BarDockedBorder, ItemBorder, ItemPressedBackground,
        ItemPressedBorder, ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal, Rectangular = Square }
    public enum eCrumbBarStyle { Vista, Office2007, Metro, OfficeNav2016 }
    public enum eDesktopAlertColor { Default, Blue, Green, Orange, Red }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, Metro, StyleManagerControlled, OfficeMobile2014, Metro2013 = Metro }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eItemDock { Left, Top, Right, Bottom, Fill }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eMicroChartTextPosition { Left, Right, Top, Bottom }
    public enum eMicroChartType { LineChart, PlotChart, ScatterChart, AreaChart, ColumnChart, BarChart, WinLoseChart, PieChart, HundredPercentBar, Pie = PieChart }
    public enum eNotificationMarkPosition { TopRight, TopLeft, BottomLeft, BottomRight }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePopupSide { Default, Left, Right, Top, Bottom }
    public enum ePropertySort { Categorized, Alphabetical, NoSort }
    /// <summary>Shortcuts carry the key combination they stand for.</summary>
    public enum eShortcut
    {
        None = 0,
        F2 = Keys.F2,
        AltDown = Keys.Alt | Keys.Down,
        Ctrl1 = Keys.Control | Keys.D1,
        Ctrl2 = Keys.Control | Keys.D2,
        Ctrl3 = Keys.Control | Keys.D3,
        Ctrl4 = Keys.Control | Keys.D4,
        CtrlB = Keys.Control | Keys.B,
        CtrlE = Keys.Control | Keys.E,
        CtrlI = Keys.Control | Keys.I,
        CtrlJ = Keys.Control | Keys.J,
        CtrlN = Keys.Control | Keys.N,
        CtrlQ = Keys.Control | Keys.Q,
        CtrlT = Keys.Control | Keys.T,
        CtrlU = Keys.Control | Keys.U,
        CtrlY = Keys.Control | Keys.Y,
        CtrlZ = Keys.Control | Keys.Z,
        CtrlShiftE = Keys.Control | Keys.Shift | Keys.E,
        CtrlShiftR = Keys.Control | Keys.Shift | Keys.R,
    }
    public enum eStyle { Office2007Blue, Office2010Blue, Metro, OfficeMobile2014 }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSuperTabLayoutType { SingleLine, SingleLineFit, MultiLine, MultiLineFit }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2005Dock, VisualStudio2008Dock, Flat, WinMediaPlayer12 }
    public enum eSymbolSet { Awesome, Material }
    public enum eTabItemColor { Default, Blue, Yellow, Green, Orange, Red, Magenta, BlueMist, Purple, Tan, Lemon, Apple, Teal, Silver, Black, Gold, Lime, Pink, Rose }
    public enum eTabLayoutType { FitContainer, MultilineWithNavigationBox, FixedWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, RoundHeader, Office2007Document, VS2005Document, Metro }
    public enum eTaskDialogBackgroundColor { Default, Silver, Tan, DarkBlue, Blue, Red, OliveGreen, Purple, Aqua, Orange }
    [System.Flags]
    public enum eTaskDialogButton { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Close = 16 }
    public enum eTaskDialogIcon { None, Information, Help, Exclamation, Stop, ReplaceOccurrences }
    public enum eTaskDialogResult { None, Ok, Yes, No, Cancel, Close, Custom1, Custom2, Custom3 }
    public enum eTooltipColor { Default, Blue, Yellow, Green, BlueMist, Lemon, Apple, Silver, Gray, GreenMist, Lime, Office2007, Office2013, System, White, Office = Office2007 }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty, HideOnKeyPress }
    public enum eAlertPosition { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eAmbientSettings { None = 0, All = 1 }
}

namespace DevComponents.DotNetBar
{
    /// <summary>Where a change came from.</summary>
    public enum eEventSource { Code, Mouse, Keyboard }
}
