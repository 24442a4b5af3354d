// Stand-in for DevComponents DotNetBar (SuperTabControl), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Tab control: a tab strip and the panels of its tabs, the selected tab's panel filling
    /// the rest of the control.</summary>
    public class SuperTabControl : ContainerControl, System.ComponentModel.ISupportInitialize
    {
        private readonly SuperTabStrip _strip = new SuperTabStrip();

        public SuperTabControl()
        {
            Controls.Add(_strip);
            _strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
            _strip.TabItemClose += (s, e) => TabItemClose?.Invoke(this, e);
            TabAlignment = eTabStripAlignment.Top;
            ItemPadding.Changed += (s, e) => _strip.TabPadding = ItemPadding.ToPadding();
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        public event EventHandler<SuperTabStripTabItemCloseEventArgs> TabItemClose;

        /// <summary>The tab strip of the control.</summary>
        public SuperTabStrip TabStrip { get { return _strip; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Tabs { get { return _strip.Tabs; } }

        public SuperTabControlBox ControlBox { get { return _strip.ControlBox; } }

        public SuperTabItem SelectedTab
        {
            get { return _strip.SelectedTab as SuperTabItem; }
            set { _strip.SelectedTab = value; }
        }

        public int SelectedTabIndex
        {
            get { return _strip.SelectedTabIndex; }
            set { _strip.SelectedTabIndex = value; }
        }

        /// <summary>Padding of the tabs.</summary>
        public ElementPadding ItemPadding { get; } = new ElementPadding();

        public bool TabsVisible { get { return _strip.Visible; } set { _strip.Visible = value; } }
        public bool AutoCloseTabs { get { return _strip.AutoCloseTabs; } set { _strip.AutoCloseTabs = value; } }
        public bool CloseButtonOnTabsVisible { get { return _strip.CloseButtonOnTabsVisible; } set { _strip.CloseButtonOnTabsVisible = value; _strip.InvalidateItems(); } }
        public bool CloseButtonOnTabsAlwaysDisplayed { get { return _strip.CloseButtonOnTabsAlwaysDisplayed; } set { _strip.CloseButtonOnTabsAlwaysDisplayed = value; } }
        public bool ReorderTabsEnabled { get { return _strip.ReorderTabsEnabled; } set { _strip.ReorderTabsEnabled = value; } }
        public eSuperTabStyle TabStyle { get { return _strip.TabStyle; } set { _strip.TabStyle = value; } }
        public eSuperTabLayoutType TabLayoutType { get { return _strip.TabLayoutType; } set { _strip.TabLayoutType = value; } }
        public eItemAlignment TextAlignment { get { return _strip.TextAlignment; } set { _strip.TextAlignment = value; } }
        public int TabHorizontalSpacing { get { return _strip.TabHorizontalSpacing; } set { _strip.TabHorizontalSpacing = value; } }
        public int TabVerticalSpacing { get { return _strip.TabVerticalSpacing; } set { _strip.TabVerticalSpacing = value; } }
        public Font TabFont { get { return _strip.TabFont; } set { _strip.TabFont = value; } }
        public Font SelectedTabFont { get { return _strip.SelectedTabFont; } set { _strip.SelectedTabFont = value; } }

        /// <summary>Side of the tabs.</summary>
        public eTabStripAlignment TabAlignment
        {
            get { return _strip.TabAlignment; }
            set
            {
                _strip.TabAlignment = value;
                switch (value)
                {
                    // The strip gets a fixed width of 120, or a fixed height of 26, whatever its
                    // tabs hold. DotNetBar sizes the strip from its tabs and fonts instead.
                    case eTabStripAlignment.Left: _strip.Dock = DockStyle.Left; _strip.Width = 120; break;
                    case eTabStripAlignment.Right: _strip.Dock = DockStyle.Right; _strip.Width = 120; break;
                    case eTabStripAlignment.Bottom: _strip.Dock = DockStyle.Bottom; _strip.Height = 26; break;
                    default: _strip.Dock = DockStyle.Top; _strip.Height = 26; break;
                }
            }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; _strip.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; _strip.ForeColor = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _strip) return;
            // Panels fill the area beside the strip, which docks first.
            e.Control.Dock = DockStyle.Fill;
            _strip.SendToBack();
            _strip.ShowAttachedControls();
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
