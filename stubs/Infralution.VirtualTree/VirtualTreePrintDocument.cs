// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Prints the displayed rows of a tree with its column headers, page after page, scaled
    /// down when the columns are wider than the page.
    /// </summary>
    public class VirtualTreePrintDocument : PrintDocument {
        private List<Row> _filas;
        private int _siguiente;

        public VirtualTreePrintDocument(VirtualTree tree) { Tree = tree; }

        public VirtualTree Tree { get; }

        /// <summary>The columns printed: the tree's displayed columns.</summary>
        public IList<Column> Columns => Tree.ColumnasVisibles().ToList();

        protected override void OnBeginPrint(PrintEventArgs e) {
            base.OnBeginPrint(e);
            _filas = new List<Row>(Tree.Filas);
            _siguiente = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e) {
            base.OnPrintPage(e);
            var g = e.Graphics;
            var area = e.MarginBounds;
            var columnas = Columns;
            int ancho = columnas.Sum(c => c.Width);
            float escala = ancho > area.Width ? (float)area.Width / ancho : 1f;
            var estado = g.Save();
            g.TranslateTransform(area.Left, area.Top);
            g.ScaleTransform(escala, escala);
            int alto = (int)(area.Height / escala);
            int y = 0;
            if (Tree.ShowColumnHeaders) {
                int x = 0;
                foreach (var c in columnas) {
                    var w = Tree.CreateColumnHeaderWidgetFor(c);
                    w.Bounds = new Rectangle(x, 0, c.Width, Tree.HeaderHeight);
                    w.Print(g);
                    x += c.Width;
                }
                y = Tree.HeaderHeight;
            }
            while (_siguiente < _filas.Count) {
                var row = _filas[_siguiente];
                int h = Math.Max(Tree.RowHeight, Tree.MinRowHeight);
                if (y + h > alto && y > Tree.HeaderHeight) break;
                Tree.PintarFila(g, row, _siguiente, new Rectangle(0, y, ancho, h), 0, columnas, true, null);
                y += h;
                _siguiente++;
            }
            g.Restore(estado);
            e.HasMorePages = _siguiente < _filas.Count;
        }
    }
}
