// Stand-in for DevComponents DotNetBar (DockContainerItem), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Tab of a dock bar; its control is shown while the tab is selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _Control;

        public DockContainerItem() { }

        public DockContainerItem(string name, string text) : base(name, text) { }

        /// <summary>Control shown by the item (usually a PanelDockContainer).</summary>
        public Control Control
        {
            get { return _Control; }
            set
            {
                _Control = value;
                (FindHost() as Bar)?.ShowSelectedDockControl();
            }
        }

        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                (FindHost() as Bar)?.ShowSelectedDockControl();
            }
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            var b = new ToolStripButton();
            b.Click += (s, e) =>
            {
                var bar = FindHost() as Bar;
                if (bar != null) bar.SelectedDockContainerItem = this;
                RaiseClick();
            };
            return b;
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            var b = v as ToolStripButton;
            if (b != null) b.Checked = (FindHost() as Bar)?.SelectedDockContainerItem == this;
        }
    }
}
