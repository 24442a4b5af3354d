// Stand-in for DevComponents DotNetBar (TabStrip), written from this program's callers.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Strip of tabs; selecting a tab shows its attached control.</summary>
    public class TabStrip : ContainerControl
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private readonly SuperTabStrip _strip = new SuperTabStrip { Dock = DockStyle.Fill };

        public TabStrip()
        {
            _strip.ControlBox.Visible = false;
            Controls.Add(_strip);
            Height = 26;
            _strip.SelectedTabChanged += (s, e) =>
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(e.OldValue as TabItem, e.NewValue as TabItem, e.EventSource));
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public SubItemsCollection Tabs { get { return _strip.Tabs; } }
        /// <summary>
        /// Style, CanReorderTabs and TabLayoutType are only stored in this stub and change neither
        /// drawing nor dragging, unlike DotNetBar's TabStrip, which applies them.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool AutoSelectAttachedControl { get { return _strip.AutoSelectAttachedControl; } set { _strip.AutoSelectAttachedControl = value; } }
        public bool CloseButtonVisible { get { return _strip.CloseButtonOnTabsVisible; } set { _strip.CloseButtonOnTabsVisible = value; _strip.InvalidateItems(); } }
        public eTabLayoutType TabLayoutType { get; set; }

        public TabItem SelectedTab
        {
            get { return _strip.SelectedTab as TabItem; }
            set { _strip.SelectedTab = value; }
        }

        public int SelectedTabIndex
        {
            get { return _strip.SelectedTabIndex; }
            set { _strip.SelectedTabIndex = value; }
        }

        public System.Drawing.Font SelectedTabFont { get { return _strip.SelectedTabFont; } set { _strip.SelectedTabFont = value; } }

        internal SuperTabStrip Strip { get { return _strip; } }
    }
}
