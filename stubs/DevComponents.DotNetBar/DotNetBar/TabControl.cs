// Stand-in for DevComponents DotNetBar (TabControl), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Tab control: a tab strip and the panels of its tabs.</summary>
    public class TabControl : ContainerControl, System.ComponentModel.ISupportInitialize
    {
        private readonly TabStrip _tabs = new TabStrip { Dock = DockStyle.Top };

        public TabControl()
        {
            Controls.Add(_tabs);
            _tabs.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public SubItemsCollection Tabs { get { return _tabs.Tabs; } }
        /// <summary>
        /// Style, TabLayoutType and CanReorderTabs go to the inner TabStrip, which only stores them
        /// in this stub, whereas DotNetBar's TabControl applies them to the tab look, layout and
        /// dragging.
        /// </summary>
        public eTabStripStyle Style { get { return _tabs.Style; } set { _tabs.Style = value; } }
        public eTabLayoutType TabLayoutType { get { return _tabs.TabLayoutType; } set { _tabs.TabLayoutType = value; } }
        public bool CanReorderTabs { get { return _tabs.CanReorderTabs; } set { _tabs.CanReorderTabs = value; } }
        public bool TabsVisible { get { return _tabs.Visible; } set { _tabs.Visible = value; } }
        public Font SelectedTabFont { get { return _tabs.SelectedTabFont; } set { _tabs.SelectedTabFont = value; } }

        public TabItem SelectedTab
        {
            get { return _tabs.SelectedTab; }
            set { _tabs.SelectedTab = value; }
        }

        public int SelectedTabIndex
        {
            get { return _tabs.SelectedTabIndex; }
            set { _tabs.SelectedTabIndex = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; _tabs.BackColor = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _tabs) return;
            e.Control.Dock = DockStyle.Fill;
            _tabs.SendToBack();
            _tabs.Strip.ShowAttachedControls();
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
