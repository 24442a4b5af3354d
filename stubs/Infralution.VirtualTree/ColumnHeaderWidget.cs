// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infralution.Controls.VirtualTree {
    /// <summary>The header of one column: caption and sort mark.</summary>
    public class ColumnHeaderWidget : Widget {
        public ColumnHeaderWidget(Widget parentWidget, Column column) : base(parentWidget.Control, parentWidget) {
            Column = column;
        }

        public Column Column { get; }
        /// <summary>The tree the column is in; null once the column was removed.</summary>
        public VirtualTree Tree => Column.Tree;
        internal bool Hot { get; set; }

        protected virtual void PaintBackground(Graphics graphics, Style style, bool printing) {
            style.DrawBackground(graphics, Bounds);
            if (Hot && !printing)
                using (var b = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
                    graphics.FillRectangle(b, Bounds);
        }

        protected virtual void PaintForeground(Graphics graphics, Style style, bool printing) {
            var r = Rectangle.Inflate(Bounds, -3, 0);
            if (Tree?.SortColumn == Column) {
                int x = r.Right - 8, y = r.Top + r.Height / 2;
                var up = Column.SortDirection == ListSortDirection.Ascending;
                var p = up ? new[] { new Point(x, y + 2), new Point(x + 6, y + 2), new Point(x + 3, y - 2) }
                           : new[] { new Point(x, y - 2), new Point(x + 6, y - 2), new Point(x + 3, y + 2) };
                graphics.FillPolygon(SystemBrushes.ControlDark, p);
                r.Width -= 10;
            }
            style.DrawString(graphics, Column.Caption, r);
        }

        /// <summary>The column's header style, with the tree's font where it sets none.</summary>
        private Style Estilo => Tree == null ? Column.HeaderStyle : Column.HeaderStyle.Sobre(Tree.RowStyle);

        public override void OnPaint(Graphics graphics) {
            PaintBackground(graphics, Estilo, false);
            PaintForeground(graphics, Estilo, false);
        }

        /// <summary>Paints the header onto a printed page.</summary>
        internal void Print(Graphics graphics) {
            PaintBackground(graphics, Estilo, true);
            PaintForeground(graphics, Estilo, true);
        }

        public override void OnMouseLeave(EventArgs e) {
            Hot = false;
            Tree?.Invalidate(Bounds);
        }
    }
}
