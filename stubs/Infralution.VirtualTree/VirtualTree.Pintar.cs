// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    public partial class VirtualTree {
        /// <summary>Client area less the scroll bars.</summary>
        internal Rectangle AreaDatos() {
            var r = ClientRectangle;
            if (_vScroll.Visible) r.Width -= _vScroll.Width;
            if (_hScroll.Visible) r.Height -= _hScroll.Height;
            return r;
        }

        private int AltoEncabezado => ShowColumnHeaders ? HeaderHeight : 0;

        private Rectangle AreaFilas() {
            var r = AreaDatos();
            return new Rectangle(r.X, r.Y + AltoEncabezado, r.Width, Math.Max(0, r.Height - AltoEncabezado));
        }

        private int FilasQueCaben() => Math.Max(1, AreaFilas().Height / Math.Max(1, Math.Max(RowHeight, MinRowHeight)));

        private void ActualizarBarras() {
            if (!IsHandleCreated) return;
            int total = Filas.Count, caben = FilasQueCaben();
            _vScroll.Visible = total > caben;
            _vScroll.Maximum = Math.Max(0, total - 1);
            _vScroll.LargeChange = caben;
            if (_vScroll.Value > Math.Max(0, total - caben)) _vScroll.Value = Math.Max(0, total - caben);
            int ancho = AutoFitColumns ? 0 : ColumnasVisibles().Sum(c => c.Width);
            int visible = ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0);
            _hScroll.Visible = ancho > visible;
            _hScroll.Maximum = Math.Max(0, ancho - 1);
            _hScroll.LargeChange = Math.Max(1, visible);
            if (!_hScroll.Visible) _hScroll.Value = 0;
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            ActualizarBarras();
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            ActualizarBarras();
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            if (!_vScroll.Visible) return;
            int v = _vScroll.Value - Math.Sign(e.Delta) * 3;
            _vScroll.Value = Math.Max(0, Math.Min(v, _vScroll.Maximum - _vScroll.LargeChange + 1));
        }

        /// <summary>Bounds of the displayed row at the index, on screen.</summary>
        private Rectangle LimitesFila(int index) {
            var area = AreaFilas();
            int y = area.Top;
            for (int i = _vScroll.Value; i < index && i < Filas.Count; i++) y += AltoFila(Filas[i]);
            return new Rectangle(area.Left, y, area.Width, index < Filas.Count ? AltoFila(Filas[index]) : RowHeight);
        }

        private Rectangle LimitesCelda(Row row, Column column) {
            var fila = LimitesFila(IndiceFila(row));
            int x = -_hScroll.Value;
            foreach (var c in ColumnasVisibles()) {
                if (c == column) return new Rectangle(x, fila.Y, c.Width, fila.Height);
                x += c.Width;
            }
            return Rectangle.Empty;
        }

        /// <summary>Row height; rows that fit their height grow to their wrapped text.</summary>
        private int AltoFila(Row row) {
            int alto = Math.Max(RowHeight, MinRowHeight);
            var rowData = GetRowDataFor(row);
            foreach (var c in ColumnasVisibles()) {
                var cd = GetCellDataFor(row, c);
                if (!rowData.AutoFitHeight && !cd.AutoFitHeight) continue;
                var estilo = cd.EvenStyle ?? c.CellEvenStyle;
                var medida = TextRenderer.MeasureText(cd.Text, estilo.Font, new Size(Math.Max(1, c.Width - 4), int.MaxValue), TextFormatFlags.WordBreak);
                alto = Math.Max(alto, medida.Height + 4);
            }
            return alto;
        }

        /// <summary>Fits the auto-sized columns to the displayed cells and the filling columns to the width.</summary>
        private void AjustarColumnas(Graphics g, int ancho) {
            var cols = ColumnasVisibles().ToList();
            foreach (var c in cols) {
                if (c.AutoSizePolicy == ColumnAutoSizePolicy.AutoSize || c.AutoSizePolicy == ColumnAutoSizePolicy.AutoIncrease) {
                    int w = AnchoContenido(g, c);
                    if (c.AutoSizePolicy == ColumnAutoSizePolicy.AutoSize || w > c.Width) c.FijarAncho(w);
                } else if (c.AutoSizePolicy == ColumnAutoSizePolicy.FitToHeader) {
                    c.FijarAncho((int)g.MeasureString(c.Caption ?? "", c.HeaderStyle.Font).Width + 12);
                }
            }
            var llenar = cols.Where(c => c.AutoSizePolicy == ColumnAutoSizePolicy.FillAvailableWidth || c.AutoSizePolicy == ColumnAutoSizePolicy.Equal).ToList();
            if (llenar.Count > 0) {
                int resto = ancho - cols.Except(llenar).Sum(c => c.Width);
                foreach (var c in llenar) c.FijarAncho(resto / llenar.Count);
            } else if (AutoFitColumns && cols.Count > 0) {
                int total = cols.Sum(c => c.Width);
                if (total > 0)
                    foreach (var c in cols) c.FijarAncho(c.Width * ancho / total);
            }
        }

        /// <summary>Width that shows the caption and the text of the displayed cells of the column.</summary>
        private int AnchoContenido(Graphics g, Column c) {
            float w = g.MeasureString(c.Caption ?? "", c.HeaderStyle.Font).Width + 12;
            foreach (var row in Filas.Skip(_vScroll.Value).Take(FilasQueCaben() + 1)) {
                var cd = GetCellDataFor(row, c);
                float x = g.MeasureString(cd.Text, (cd.EvenStyle ?? c.CellEvenStyle).Font).Width + 8;
                if (cd.ShowPreview) x += cd.PreviewSize.IsEmpty ? 16 : cd.PreviewSize.Width + 2;
                if (c == MainColumn) x += Sangria(row) + 16 + 20;
                w = Math.Max(w, x);
            }
            int ancho = (int)Math.Ceiling(w);
            return c.MaxAutoSizeWidth > 0 ? Math.Min(ancho, c.MaxAutoSizeWidth) : ancho;
        }

        private int Sangria(Row row) => IndentOffset + (row.Level - (ShowRootRow ? 0 : 1)) * IndentWidth;

        protected override void OnPaint(PaintEventArgs e) {
            var g = e.Graphics;
            var area = AreaDatos();
            AjustarColumnas(g, area.Width);
            using (var fondo = new SolidBrush(BackColor)) g.FillRectangle(fondo, area);
            if (ShowColumnHeaders) {
                if (_header == null) _header = CreateHeaderWidget(_panel);
                _header.Bounds = new Rectangle(area.X, area.Y, area.Width, HeaderHeight);
                _header.OnPaint(g);
            }
            var celdas = new List<(Row, Column, Rectangle, CellData)>();
            var filas = AreaFilas();
            g.SetClip(filas);
            int y = filas.Top;
            for (int i = _vScroll.Value; i < Filas.Count && y < filas.Bottom; i++) {
                int alto = AltoFila(Filas[i]);
                PintarFila(g, Filas[i], i, new Rectangle(filas.Left, y, filas.Width, alto), -_hScroll.Value, ColumnasVisibles(), false, celdas);
                y += alto;
            }
            g.ResetClip();
            ColocarEditoresSiempre(celdas);
            if (_editWidget != null && _editor?.Control != null) {
                _editWidget.Bounds = LimitesCelda(_editWidget.Row, _editWidget.Column);
                _editor.Control.Bounds = LimitesEditor(_editor, _editor.Control, _editWidget.Bounds);
            }
            base.OnPaint(e);
        }

        /// <summary>Paints a row and its cells from <paramref name="x"/> on; used on screen and on printed pages.</summary>
        internal void PintarFila(Graphics g, Row row, int index, Rectangle bounds, int x, IEnumerable<Column> columnas, bool imprimiendo,
                                 List<(Row, Column, Rectangle, CellData)> celdas) {
            var rowData = GetRowDataFor(row);
            bool seleccionada = !imprimiendo && _seleccion.Contains(row);
            var estiloFila = seleccionada ? (ContainsFocus ? RowSelectedStyle : RowSelectedUnfocusedStyle ?? RowSelectedStyle)
                                          : index % 2 == 0 ? RowEvenStyle : RowOddStyle;
            if (rowData.Style != null) estiloFila = rowData.Style.Sobre(estiloFila);
            estiloFila.DrawBackground(g, bounds);
            bool primera = true;
            foreach (var column in columnas) {
                var celda = new Rectangle(x, bounds.Y, column.Width, bounds.Height);
                x += column.Width;
                if (celda.Right < bounds.Left || celda.Left > bounds.Right) continue;
                var cellData = GetCellDataFor(row, column);
                celdas?.Add((row, column, celda, cellData));
                var estilo = (index % 2 == 0 ? cellData.EvenStyle : cellData.OddStyle) ?? column.CellStyle;
                estilo = estilo.Sobre(estiloFila);
                if (!seleccionada && estilo.BackColor != estiloFila.BackColor) estilo.DrawBackground(g, celda);
                else if (estilo.BorderStyle != Border3DStyle.Flat) ControlPaint.DrawBorder3D(g, celda, estilo.BorderStyle, estilo.BorderSide);
                var contenido = Rectangle.Inflate(celda, -2, 0);
                if (column == MainColumn) {
                    int sangria = Sangria(row);
                    contenido.X += sangria;
                    contenido.Width -= sangria;
                    if (row.HasChildren) PintarMarca(g, new Rectangle(contenido.X, contenido.Y + (contenido.Height - 9) / 2, 9, 9), row.Expanded);
                    contenido.X += 14;
                    contenido.Width -= 14;
                    var imagen = row.Expanded ? rowData.ExpandedImage ?? rowData.Image : rowData.Image;
                    if (imagen != null) {
                        g.DrawImage(imagen, new Rectangle(contenido.X, contenido.Y + (contenido.Height - 16) / 2, 16, 16));
                        contenido.X += 18;
                        contenido.Width -= 18;
                    }
                }
                var error = cellData.Error ?? (primera ? rowData.Error : null);
                if (!string.IsNullOrEmpty(error))
                    g.FillPolygon(Brushes.Red, new[] { new Point(celda.Left, celda.Top), new Point(celda.Left + 6, celda.Top), new Point(celda.Left, celda.Top + 6) });
                var editor = cellData.Editor;
                if (!imprimiendo && editor?.Control != null && editor.DisplayMode == CellEditorDisplayMode.Always) continue;
                var preview = cellData.ShowPreview ? cellData.PreviewEditor : null;
                if (preview != null && preview.GetPaintValueSupported()) {
                    var r = cellData.PreviewSize.IsEmpty
                        ? Rectangle.Inflate(contenido, 0, -2)
                        : new Rectangle(contenido.X, contenido.Y + (contenido.Height - cellData.PreviewSize.Height) / 2, cellData.PreviewSize.Width, cellData.PreviewSize.Height);
                    if (!cellData.ShowText) r.Width = cellData.PreviewSize.IsEmpty ? contenido.Width : r.Width;
                    preview.PaintValue(new PaintValueEventArgs(null, cellData.Value, g, r));
                    if (cellData.DrawPreviewBorder) g.DrawRectangle(Pens.Gray, r);
                    contenido.X += r.Width + 2;
                    contenido.Width -= r.Width + 2;
                }
                if (cellData.ShowText) estilo.DrawString(g, cellData.Text, contenido);
                primera = false;
            }
        }

        private void PintarMarca(Graphics g, Rectangle r, bool expandida) {
            using (var pen = new Pen(LineColor)) {
                g.FillRectangle(SystemBrushes.Window, r);
                g.DrawRectangle(pen, r);
                g.DrawLine(pen, r.Left + 2, r.Top + r.Height / 2, r.Right - 2, r.Top + r.Height / 2);
                if (!expandida) g.DrawLine(pen, r.Left + r.Width / 2, r.Top + 2, r.Left + r.Width / 2, r.Bottom - 2);
            }
        }
    }
}
