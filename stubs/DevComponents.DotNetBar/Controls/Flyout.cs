// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.Flyout), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Shows its content control in a popup next to its parent when Show is called.
    /// </summary>
    public class Flyout : Component
    {
        private readonly ToolStripDropDown _popup = new ToolStripDropDown { Padding = Padding.Empty };

        public Flyout() { }

        public Flyout(IContainer container) : this() { container?.Add(this); }

        /// <summary>Raised before the content is shown, so that it can be filled.</summary>
        public event EventHandler PrepareContent;

        public Control Content { get; set; }
        public Control Parent { get; set; }
        public bool DropShadow { get; set; }
        public ePointerSide PointerSide { get; set; } = ePointerSide.Top;
        public eFlyoutCloseMode CloseMode { get; set; } = eFlyoutCloseMode.ClickOutside;

        public eFlyoutDisplayMode DisplayMode { get; set; } = eFlyoutDisplayMode.MouseClick;

        /// <summary>Shows the content beside the parent.</summary>
        public void Show()
        {
            PrepareContent?.Invoke(this, EventArgs.Empty);
            if (Content == null) return;
            Control anchor = Parent;
            if (anchor == null) return;
            _popup.AutoClose = CloseMode == eFlyoutCloseMode.ClickOutside;
            _popup.DropShadowEnabled = DropShadow;
            _popup.Items.Clear();
            _popup.Items.Add(new ToolStripControlHost(Content) { AutoSize = false, Size = Content.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            Point p;
            switch (PointerSide)
            {
                case ePointerSide.Bottom: p = new Point(0, -Content.Height); break;
                case ePointerSide.Left: p = new Point(anchor.Width, 0); break;
                case ePointerSide.Right: p = new Point(-Content.Width, 0); break;
                default: p = new Point(0, anchor.Height); break;
            }
            _popup.Show(anchor, p);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _popup.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
