// Stand-in for DevComponents DotNetBar (SuperTabStrip), written from this program's callers.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Strip of tabs. Clicking a tab selects it; the selected tab's attached control is shown and
    /// the other tabs' controls are hidden. Tabs may be closed by their close buttons or the
    /// control box.
    /// </summary>
    public class SuperTabStrip : ItemControl, System.ComponentModel.ISupportInitialize
    {
        private BaseItem _SelectedTab;
        private int _pendingIndex = -1;
        private eTabStripAlignment _TabAlignment;

        public SuperTabStrip()
        {
            Dock = DockStyle.Top;
            Height = 26;
            ControlBox.VisibleChanged += (s, e) => InvalidateItems();
            ControlBox.CloseBox.VisibleChanged += (s, e) => InvalidateItems();
            ControlBox.MenuBox.VisibleChanged += (s, e) => InvalidateItems();
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        public event EventHandler<SuperTabStripTabItemCloseEventArgs> TabItemClose;

        /// <summary>Tabs of the strip.</summary>
        public SubItemsCollection Tabs { get { return Items; } }

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool AutoSelectAttachedControl { get; set; } = true;
        public bool AutoCloseTabs { get; set; } = true;
        public bool CloseButtonOnTabsVisible { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; } = true;
        /// <summary>
        /// Tabs cannot be dragged into a new order in this stub, whatever this holds, unlike
        /// DotNetBar, where it turns on reordering by drag.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Image TabCloseButtonHot { get; set; }
        /// <summary>
        /// TabStyle, TabLayoutType, TextAlignment, the two spacings and TabCloseButtonHot are only
        /// stored in this stub and change nothing on screen, unlike DotNetBar, which draws and lays
        /// out the tabs by them.
        /// </summary>
        public eSuperTabStyle TabStyle { get; set; }
        public eSuperTabLayoutType TabLayoutType { get; set; }
        public eItemAlignment TextAlignment { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public Font TabFont { get; set; }

        /// <summary>Padding inside each tab.</summary>
        internal Padding TabPadding { get; set; } = new Padding(4, 2, 4, 2);
        public Font SelectedTabFont { get; set; }

        /// <summary>Side of the tabs: left and right lay them out in a column.</summary>
        public eTabStripAlignment TabAlignment
        {
            get { return _TabAlignment; }
            set
            {
                _TabAlignment = value;
                LayoutOrientation = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right ? eOrientation.Vertical : eOrientation.Horizontal;
            }
        }

        public BaseItem SelectedTab
        {
            get { return _SelectedTab; }
            set { Select(value, eEventSource.Code); }
        }

        public int SelectedTabIndex
        {
            get { return _SelectedTab == null ? -1 : Tabs.IndexOf(_SelectedTab); }
            set
            {
                // An index set before the tabs are added is applied when they are.
                _pendingIndex = value < Tabs.Count ? -1 : value;
                Select(value >= 0 && value < Tabs.Count ? Tabs[value] : null, eEventSource.Code);
            }
        }

        internal void Select(BaseItem tab, eEventSource source)
        {
            if (tab == _SelectedTab) return;
            var old = _SelectedTab;
            var args = new SuperTabStripSelectedTabChangedEventArgs(old, tab, source);
            _SelectedTab = tab;
            old?.Refresh();
            tab?.Refresh();
            ShowAttachedControls();
            SelectedTabChanged?.Invoke(this, args);
        }

        /// <summary>Shows the selected tab's control and hides the others.</summary>
        internal void ShowAttachedControls()
        {
            if (!AutoSelectAttachedControl) return;
            foreach (var tab in Tabs.OfType<SuperTabItem>())
            {
                var c = tab.AttachedControl;
                if (c == null || tab == _SelectedTab) continue;
                c.Visible = false;
            }
            var selected = (_SelectedTab as SuperTabItem)?.AttachedControl;
            if (selected != null)
            {
                selected.Visible = true;
                selected.BringToFront();
            }
        }

        protected override void OnItemsChanged()
        {
            // A removed selected tab gives way to the first visible tab.
            if (_SelectedTab == null || !Tabs.Contains(_SelectedTab))
            {
                _SelectedTab = null;
                BaseItem first = _pendingIndex >= 0 && _pendingIndex < Tabs.Count ? Tabs[_pendingIndex] : null;
                if (first != null) _pendingIndex = -1;
                else first = Tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.Visible);
                if (first != null) Select(first, eEventSource.Code);
            }
            else
                ShowAttachedControls();
            base.OnItemsChanged();
        }

        /// <summary>Closes a tab: raises TabItemClose and, unless cancelled, removes it.</summary>
        internal void CloseTab(BaseItem tab)
        {
            if (tab == null) return;
            var args = new SuperTabStripTabItemCloseEventArgs(tab);
            TabItemClose?.Invoke(this, args);
            if (args.Cancel || !AutoCloseTabs) return;
            var control = (tab as SuperTabItem)?.AttachedControl;
            Tabs.Remove(tab);
            if (control != null) control.Visible = false;
        }

        protected override void AddExtraViews(ToolStripItemCollection target)
        {
            if (CloseButtonOnTabsVisible)
            {
                foreach (var tab in Tabs.OfType<SuperTabItem>().ToArray())
                {
                    if (!tab.CloseButtonVisible) continue;
                    int i = target.IndexOf(tab.LiveViews.FirstOrDefault(v => target.Contains(v)));
                    if (i < 0) continue;
                    var close = new ToolStripButton("×") { Margin = new Padding(0, 1, 2, 0), Padding = Padding.Empty };
                    close.Click += (s, e) => CloseTab(tab);
                    target.Insert(i + 1, close);
                }
            }
            if (!ControlBox.Visible) return;
            if (ControlBox.MenuBox.Visible)
            {
                var menu = new ToolStripDropDownButton("≡") { Alignment = ToolStripItemAlignment.Right, ShowDropDownArrow = false };
                menu.DropDownOpening += (s, e) =>
                {
                    menu.DropDownItems.Clear();
                    foreach (var tab in Tabs.OfType<SuperTabItem>().Where(t => t.Visible))
                    {
                        var t = tab;
                        var mi = new ToolStripMenuItem(t.Text) { Checked = t == _SelectedTab, Image = ControlBox.MenuBox.ShowImages ? t.Image : null };
                        mi.Click += (o, a) => Select(t, eEventSource.Mouse);
                        menu.DropDownItems.Add(mi);
                    }
                };
                target.Add(menu);
            }
            if (ControlBox.CloseBox.Visible)
            {
                var close = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right };
                close.Click += (s, e) =>
                {
                    ControlBox.CloseBox.PerformClick();
                    CloseTab(_SelectedTab);
                };
                target.Add(close);
            }
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
