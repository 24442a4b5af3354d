// Stand-in for DevComponents DotNetBar (SuperTabControlBoxItem), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Button of the control box.</summary>
    public class SuperTabControlBoxItem : BaseItem
    {
        public bool ShowImages { get; set; } = true;
        public bool AutoHide { get; set; }

        internal void PerformClick() { RaiseClick(); }
    }
}
