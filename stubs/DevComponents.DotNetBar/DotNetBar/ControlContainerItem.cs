// Stand-in for DevComponents DotNetBar (ControlContainerItem), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Item that shows any control inside a toolbar or menu.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control _Control;

        public ControlContainerItem() { }

        public ControlContainerItem(string name) : base(name) { }

        public bool AllowItemResize { get; set; } = true;

        public Control Control
        {
            get { return _Control; }
            set
            {
                _Control = value;
                OnSubItemsChanged();
            }
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            if (_Control == null) return new ToolStripLabel();
            return new ToolStripControlHost(_Control) { AutoSize = !AllowItemResize };
        }
    }
}
