// Stand-in for DevComponents DotNetBar (PopupItem), written from this program's callers.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item whose sub items open in a popup (a ToolStrip drop-down).</summary>
    public class PopupItem : BaseItem
    {
        public PopupItem() { }

        public PopupItem(string name) : base(name) { }

        public PopupItem(string name, string text) : base(name, text) { }

        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupShowing;
        public event EventHandler ExpandChange;

        /// <summary>Raises PopupOpen and PopupShowing; returns false when the opening was cancelled.</summary>
        protected bool OnPopupOpening()
        {
            var args = new PopupOpenEventArgs();
            PopupOpen?.Invoke(this, args);
            if (args.Cancel) return false;
            PopupShowing?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected void OnExpandChange() { ExpandChange?.Invoke(this, EventArgs.Empty); }
        public event MouseEventHandler MouseDown;

        /// <summary>Popup position, in the coordinates of the item's container control.</summary>
        public Point PopupLocation { get; set; } = Point.Empty;
        public ePopupSide PopupSide { get; set; }

        /// <summary>Size of the popup as it is (or would be) shown.</summary>
        public Size PopupSize
        {
            get
            {
                var dd = LiveViews.OfType<ToolStripDropDownItem>().FirstOrDefault();
                if (dd == null) return Size.Empty;
                return dd.DropDown.Visible ? dd.DropDown.Size : dd.DropDown.GetPreferredSize(Size.Empty);
            }
        }

        /// <summary>Whether the popup is open; setting it opens or closes the popup.</summary>
        public virtual bool Expanded
        {
            get { return LiveViews.OfType<ToolStripDropDownItem>().Any(v => v.DropDown.Visible); }
            set
            {
                var dd = LiveViews.OfType<ToolStripDropDownItem>().FirstOrDefault(v => v.Owner != null);
                if (dd == null) return;
                if (value) dd.ShowDropDown(); else dd.HideDropDown();
            }
        }

        public virtual void ClosePopup()
        {
            foreach (var v in LiveViews.OfType<ToolStripDropDownItem>()) v.HideDropDown();
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            var v = base.CreateView(inMenu);
            v.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            var dd = v as ToolStripDropDownItem;
            if (dd != null)
            {
                dd.DropDownOpening += (s, e) =>
                {
                    if (!OnPopupOpening()) dd.DropDown.Close();
                };
                dd.DropDownOpened += (s, e) =>
                {
                    if (PopupLocation != Point.Empty)
                    {
                        var host = ContainerControl as Control;
                        if (host != null) dd.DropDown.Location = host.PointToScreen(PopupLocation);
                    }
                    OnExpandChange();
                };
                dd.DropDownClosed += (s, e) => OnExpandChange();
            }
            return v;
        }
    }
}
