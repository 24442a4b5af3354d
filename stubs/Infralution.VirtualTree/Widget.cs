// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Controls {
    /// <summary>A painted part of a control (a header, a column header, a cell) with its bounds.</summary>
    public abstract class Widget {
        protected Widget(Control control, Widget parentWidget) {
            Control = control;
            ParentWidget = parentWidget;
        }

        public Control Control { get; }
        public Widget ParentWidget { get; }
        public Rectangle Bounds { get; set; }

        public virtual void OnPaint(Graphics graphics) { }

        public virtual void OnMouseLeave(EventArgs e) { }
    }
}
