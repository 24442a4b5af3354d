// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    public partial class VirtualTree {
        private Point _inicioArrastre;
        private Row _filaPulsada;
        private Column _redimensionando;
        private int _anchoInicial;
        private ColumnHeaderWidget _headerActivo;
        private Column _columnaMenu;

        /// <summary>The menu of the column headers: sort, fit, pin, show or hide columns.</summary>
        public ContextMenuStrip HeaderContextMenu { get; }

        public void BeginInit() { }

        public void EndInit() => OnRowsChanged();

        /// <summary>The displayed row and the column at a point of the client area.</summary>
        private (Row row, int index, Column column, Rectangle celda) Prueba(Point p) {
            var area = AreaFilas();
            Column column = null;
            var celda = Rectangle.Empty;
            int x = -_hScroll.Value;
            foreach (var c in ColumnasVisibles()) {
                if (p.X >= x && p.X < x + c.Width) { column = c; celda = new Rectangle(x, 0, c.Width, 0); break; }
                x += c.Width;
            }
            if (!area.Contains(p)) return (null, -1, column, celda);
            int y = area.Top;
            for (int i = _vScroll.Value; i < Filas.Count && y < area.Bottom; i++) {
                int alto = AltoFila(Filas[i]);
                if (p.Y < y + alto) return (Filas[i], i, column, new Rectangle(celda.X, y, celda.Width, alto));
                y += alto;
            }
            return (null, -1, column, celda);
        }

        private Column BordeColumna(Point p) {
            if (!ShowColumnHeaders || p.Y >= HeaderHeight) return null;
            int x = -_hScroll.Value;
            foreach (var c in ColumnasVisibles()) {
                x += c.Width;
                if (Math.Abs(p.X - x) <= 3) return c.Resizable ? c : null;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (!ContainsFocus) Focus();
            _inicioArrastre = e.Location;
            _filaPulsada = null;
            if (e.Button == MouseButtons.Left && (_redimensionando = BordeColumna(e.Location)) != null) {
                _anchoInicial = _redimensionando.Width;
                return;
            }
            if (ShowColumnHeaders && e.Y < HeaderHeight) {
                var h = VisibleColumnHeaders().FirstOrDefault(w => w.Bounds.Contains(e.Location));
                if (h == null) return;
                if (e.Button == MouseButtons.Left && h.Column.Sortable) {
                    h.Column.SortDirection = SortColumn == h.Column && h.Column.SortDirection == ListSortDirection.Ascending
                        ? ListSortDirection.Descending : ListSortDirection.Ascending;
                    SortColumn = h.Column;
                } else if (e.Button == MouseButtons.Right) {
                    _columnaMenu = h.Column;
                    HeaderContextMenu.Show(this, e.Location);
                }
                return;
            }
            var (row, index, column, celda) = Prueba(e.Location);
            if (row == null) return;
            if (column != null && column == MainColumn && row.HasChildren) {
                int marca = celda.X + 2 + Sangria(row);
                if (e.X >= marca && e.X < marca + 12) {
                    row.Expanded = !row.Expanded;
                    return;
                }
            }
            bool yaSeleccionada = _seleccion.Contains(row);
            if (e.Button == MouseButtons.Left && Multiple && (ModifierKeys & Keys.Control) != 0) {
                SeleccionarFila(row, !yaSeleccionada);
            } else if (e.Button == MouseButtons.Left && Multiple && (ModifierKeys & Keys.Shift) != 0 && _foco != null) {
                int a = IndiceFila(_foco), b = index;
                _seleccion.Clear();
                _seleccion.AddRange(Filas.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1));
                OnSelectionChanged();
            } else if (!yaSeleccionada || _seleccion.Count > 1 && e.Button == MouseButtons.Left) {
                SeleccionarSolo(row);
            }
            if (column != null && column.Selectable) SelectedColumn = column;
            _filaPulsada = row;
            if (e.Button != MouseButtons.Left || column == null) return;
            var cellData = GetCellDataFor(row, column);
            CellClick?.Invoke(new CellWidget(this, row, column, cellData) { Bounds = celda }, EventArgs.Empty);
            if (cellData.Editor != null && (!SelectBeforeEdit || yaSeleccionada) && e.Clicks == 1)
                EditarCelda(row, column);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            base.OnMouseDoubleClick(e);
            var (row, _, column, celda) = Prueba(e.Location);
            if (row == null || column == null || e.Button != MouseButtons.Left) return;
            var cellData = GetCellDataFor(row, column);
            CellDoubleClick?.Invoke(new CellWidget(this, row, column, cellData) { Bounds = celda }, EventArgs.Empty);
            if (EditOnDoubleClick && cellData.Editor != null) EditarCelda(row, column);
            else if (row.HasChildren) row.Expanded = !row.Expanded;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (_redimensionando != null) {
                _redimensionando.Width = Math.Max(_redimensionando.MinWidth, _anchoInicial + e.X - _inicioArrastre.X);
                return;
            }
            Cursor = BordeColumna(e.Location) != null ? Cursors.VSplit : Cursors.Default;
            var h = ShowColumnHeaders && e.Y < HeaderHeight ? VisibleColumnHeaders().FirstOrDefault(w => w.Bounds.Contains(e.Location)) : null;
            if (h != _headerActivo) {
                _headerActivo?.OnMouseLeave(EventArgs.Empty);
                _headerActivo = h;
                if (h != null) { h.Hot = true; Invalidate(h.Bounds); }
            }
            if (e.Button == MouseButtons.Left && _filaPulsada != null
                && (Math.Abs(e.X - _inicioArrastre.X) > DragSensitivity || Math.Abs(e.Y - _inicioArrastre.Y) > DragSensitivity)) {
                var filas = _seleccion.ToArray();
                _filaPulsada = null;
                if (filas.Length > 0 && filas.All(r => GetRowBinding(r)?.GetAllowDrag(r) ?? false))
                    DoDragDrop(new DataObject(typeof(Row[]).FullName, filas), DragDropEffects.Move | DragDropEffects.Copy);
                return;
            }
            string texto = null;
            if (h != null) texto = h.Column.ToolTip;
            else {
                var (row, _, column, _) = Prueba(e.Location);
                if (row != null && column != null) {
                    var cd = GetCellDataFor(row, column);
                    texto = cd.Error ?? cd.ToolTip;
                }
            }
            if (texto != _toolTipTexto) {
                _toolTipTexto = texto;
                if (string.IsNullOrEmpty(texto)) _toolTip.Hide(this);
                else _toolTip.Show(texto, this, e.X + 12, e.Y + 16);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            _redimensionando = null;
            _filaPulsada = null;
            if (e.Button == MouseButtons.Right && !(ShowColumnHeaders && e.Y < HeaderHeight))
                MostrarMenuContextual(Prueba(e.Location).row, e.Location);
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            _headerActivo?.OnMouseLeave(e);
            _headerActivo = null;
            HideToolTip();
        }

        public void HideToolTip() {
            _toolTipTexto = null;
            _toolTip.Hide(this);
        }

        /// <summary>Shows the menu GetContextMenuStrip gives for the row (the tree's own by default); false when none.</summary>
        private bool MostrarMenuContextual(Row row, Point p) {
            var e = new GetContextMenuStripEventArgs(row, ContextMenuStrip);
            GetContextMenuStrip?.Invoke(this, e);
            if (e.ContextMenuStrip == null) return false;
            e.ContextMenuStrip.Show(this, p);
            return true;
        }

        protected override void WndProc(ref Message m) {
            const int WM_CONTEXTMENU = 0x007B;
            if (m.Msg == WM_CONTEXTMENU) return; // shown by OnMouseUp and the Apps key
            base.WndProc(ref m);
        }

        #region Arrastrar

        private RowDropLocation Ubicacion(DragEventArgs e, out Row row) {
            var p = PointToClient(new Point(e.X, e.Y));
            var prueba = Prueba(p);
            row = prueba.row;
            if (row == null) return RowDropLocation.None;
            var permitidas = GetRowBinding(row)?.GetAllowedDropLocations(row, e.Data) ?? RowDropLocation.None;
            var r = LimitesFila(prueba.index);
            var deseada = p.Y < r.Top + r.Height / 4 ? RowDropLocation.Above
                        : p.Y > r.Bottom - r.Height / 4 ? RowDropLocation.Below : RowDropLocation.OnRow;
            if ((permitidas & deseada) != 0) return deseada;
            foreach (var u in new[] { RowDropLocation.OnRow, RowDropLocation.Above, RowDropLocation.Below })
                if ((permitidas & u) != 0) return u;
            return RowDropLocation.None;
        }

        protected override void OnDragOver(DragEventArgs e) {
            base.OnDragOver(e);
            var u = Ubicacion(e, out _);
            e.Effect = u == RowDropLocation.None ? DragDropEffects.None
                     : (e.KeyState & 8) != 0 && (e.AllowedEffect & DragDropEffects.Copy) != 0 ? DragDropEffects.Copy
                     : (e.AllowedEffect & DragDropEffects.Move) != 0 ? DragDropEffects.Move : e.AllowedEffect;
        }

        protected override void OnDragDrop(DragEventArgs e) {
            base.OnDragDrop(e);
            var u = Ubicacion(e, out var row);
            if (u != RowDropLocation.None) GetRowBinding(row).OnDrop(row, u, e.Data, e.Effect);
        }

        #endregion

        #region Menu del encabezado

        private ContextMenuStrip CrearMenuEncabezado() {
            var menu = new ContextMenuStrip();
            var mostrar = new ToolStripMenuItem("Show/Hide Columns");
            menu.Items.Add("Sort Ascending", null, (s, e) => Ordenar(ListSortDirection.Ascending));
            menu.Items.Add("Sort Descending", null, (s, e) => Ordenar(ListSortDirection.Descending));
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Best Fit", null, (s, e) => MejorAjuste(_columnaMenu));
            menu.Items.Add("Best Fit (All Columns)", null, (s, e) => { foreach (var c in ColumnasVisibles().ToList()) MejorAjuste(c); });
            menu.Items.Add("Auto Fit", null, (s, e) => { AutoFitColumns = !AutoFitColumns; OnColumnsChanged(); });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Pinned", null, (s, e) => { if (_columnaMenu != null) { _columnaMenu.Pinned = !_columnaMenu.Pinned; Invalidate(); } });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(mostrar);
            menu.Items.Add("Column Chooser", null, (s, e) => SelectorColumnas());
            menu.Opening += delegate {
                bool hay = _columnaMenu != null;
                menu.Items[0].Enabled = menu.Items[1].Enabled = hay && _columnaMenu.Sortable;
                menu.Items[3].Enabled = hay;
                ((ToolStripMenuItem)menu.Items[5]).Checked = AutoFitColumns;
                menu.Items[7].Enabled = hay && AllowUserPinnedColumns;
                ((ToolStripMenuItem)menu.Items[7]).Checked = hay && _columnaMenu.Pinned;
                mostrar.Enabled = menu.Items[10].Enabled = AllowUserShowHideColumns;
                mostrar.DropDownItems.Clear();
                foreach (var c in Columns.Where(c => c.Hidable)) {
                    var col = c;
                    var item = new ToolStripMenuItem(c.Caption ?? c.Name) { Checked = c.Active };
                    item.Click += delegate { col.Active = !col.Active; };
                    mostrar.DropDownItems.Add(item);
                }
            };
            return menu;
        }

        private void Ordenar(ListSortDirection direccion) {
            if (_columnaMenu == null) return;
            _columnaMenu.SortDirection = direccion;
            SortColumn = _columnaMenu;
        }

        private void MejorAjuste(Column c) {
            if (c == null) return;
            using (var g = CreateGraphics()) c.Width = AnchoContenido(g, c);
        }

        /// <summary>A dialog listing the hidable columns with a check for the shown ones.</summary>
        private void SelectorColumnas() {
            using (var form = new Form { Text = HeaderContextMenu.Items[10].Text, FormBorderStyle = FormBorderStyle.SizableToolWindow, Size = new Size(220, 300), StartPosition = FormStartPosition.CenterParent })
            using (var lista = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true }) {
                var cols = Columns.Where(c => c.Hidable).ToList();
                foreach (var c in cols) lista.Items.Add(c.Caption ?? c.Name, c.Active);
                lista.ItemCheck += (s, e) => cols[e.Index].Active = e.NewValue == CheckState.Checked;
                form.Controls.Add(lista);
                form.ShowDialog(FindForm());
            }
        }

        #endregion
    }
}
