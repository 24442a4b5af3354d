// Stand-in for DevComponents DotNetBar (SuperTabControlBox), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Buttons at the end of a tab strip: a menu listing the tabs and a box closing the
    /// selected tab.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBox()
        {
            CloseBox.Visible = false;
        }

        public SuperTabControlBoxItem CloseBox { get; } = new SuperTabControlBoxItem();
        public SuperTabControlBoxItem MenuBox { get; } = new SuperTabControlBoxItem();
    }
}
