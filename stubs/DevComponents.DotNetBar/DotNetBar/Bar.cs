// Stand-in for DevComponents DotNetBar (Bar), written from this program's callers.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Toolbar of items. When it holds dock container items, they are shown as tabs and the
    /// selected one's control fills the rest of the bar.
    /// </summary>
    public class Bar : ItemControl, ISupportInitialize
    {
        private DockContainerItem _SelectedDockContainerItem;

        public Bar()
        {
            Dock = DockStyle.Top;
            Height = 26;
        }

        public bool AutoHide { get; set; }
        public eDockSide DockSide { get; set; }
        public bool IsMaximized { get; set; }
        public bool Stretch { get; set; }

        /// <summary>Manager docking the bar; bars placed on a form directly have none.</summary>
        public object Owner { get; internal set; }

        /// <summary>Dock item whose control is shown.</summary>
        public DockContainerItem SelectedDockContainerItem
        {
            get { return _SelectedDockContainerItem; }
            set
            {
                _SelectedDockContainerItem = value;
                ShowSelectedDockControl();
                foreach (var d in Items.OfType<DockContainerItem>()) d.Refresh();
            }
        }

        internal void ShowSelectedDockControl()
        {
            foreach (var d in Items.OfType<DockContainerItem>())
            {
                var c = d.Control;
                if (c == null) continue;
                if (c.Parent != this) Controls.Add(c);
                c.Dock = DockStyle.Fill;
                c.Visible = d == _SelectedDockContainerItem && d.Visible;
                if (c.Visible) c.BringToFront();
            }
        }

        protected override void OnItemsChanged()
        {
            if (_SelectedDockContainerItem == null || !Items.Contains(_SelectedDockContainerItem))
                _SelectedDockContainerItem = Items.OfType<DockContainerItem>().FirstOrDefault(d => d.Visible);
            ShowSelectedDockControl();
            base.OnItemsChanged();
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }

        void ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
