// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    /// <summary>
    /// Tree grid over a hierarchical data source. The rows are asked for through the row bindings
    /// and the GetChildren/GetParent events, the cells through GetCellData; cells are edited in
    /// place with the cell editors and the new values handed to SetCellValue.
    /// </summary>
    public partial class VirtualTree : Control, ISupportInitialize {
        private object _dataSource;
        private Row _rootRow;
        private List<Row> _filas;
        private readonly List<Row> _seleccion = new List<Row>();
        private Row _foco;
        private Column _selectedColumn, _mainColumn, _sortColumn, _prefixColumn;
        private int _suspendData;
        private readonly VScrollBar _vScroll = new VScrollBar { Visible = false };
        private readonly HScrollBar _hScroll = new HScrollBar { Visible = false };
        private readonly PanelWidget _panel;
        private HeaderWidget _header;
        private readonly Dictionary<Column, ColumnHeaderWidget> _headers = new Dictionary<Column, ColumnHeaderWidget>();
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipTexto;

        public VirtualTree() {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Columns = new ColumnList(this);
            RowBindings = new RowBindingList(this);
            Editors = new CellEditorList();
            RowStyle = new Style { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText, BorderColor = SystemColors.ControlLight, Control = this };
            RowEvenStyle = new Style(RowStyle);
            RowOddStyle = new Style(RowStyle);
            RowSelectedStyle = new Style(RowStyle) { BackColor = Color.FromArgb(204, 232, 255), BorderColor = SystemColors.Highlight };
            RowSelectedUnfocusedStyle = new Style(RowStyle) { BackColor = SystemColors.Control };
            HeaderContextMenu = CrearMenuEncabezado();
            BackColor = SystemColors.Window;
            AllowDrop = true;
            _vScroll.Dock = DockStyle.Right;
            _hScroll.Dock = DockStyle.Bottom;
            _vScroll.ValueChanged += delegate { Invalidate(); };
            _hScroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
            _panel = new PanelWidget(this);
        }

        #region Datos

        /// <summary>The root item; when it is a list and no binding or handler gives children, its items are the top rows.</summary>
        public object DataSource {
            get => _dataSource;
            set {
                AbandonEdit();
                _dataSource = value;
                _rootRow = null;
                _seleccion.Clear();
                _foco = null;
                OnRowsChanged();
                OnSelectionChanged();
            }
        }

        public object RootItem => _dataSource;

        public Row RootRow => _rootRow ?? (_dataSource == null ? null : _rootRow = new Row(this, null, _dataSource));

        public ColumnList Columns { get; }
        public RowBindingList RowBindings { get; }
        public CellEditorList Editors { get; }

        public event GetChildrenHandler GetChildren;
        public event GetParentHandler GetParent;
        public event GetRowDataHandler GetRowData;
        public event GetCellDataHandler GetCellData;
        public event SetCellValueHandler SetCellValue;
        public event GetContextMenuStripHandler GetContextMenuStrip;
        public event GetColumnInContextHandler GetColumnInContext;
        public event EventHandler SelectionChanged;
        public event EventHandler SortColumnChanged;
        /// <summary>Raised with the clicked <see cref="CellWidget"/> as sender.</summary>
        public event EventHandler CellClick;
        public event EventHandler CellDoubleClick;

        /// <summary>The first binding that binds to the row's item.</summary>
        public RowBinding GetRowBinding(Row row) => row == null ? null : GetBindingForItem(row.Item);

        public RowBinding GetBindingForRow(Row row) => GetRowBinding(row);

        public RowBinding GetBindingForItem(object item) {
            foreach (var b in RowBindings)
                if (b.BindsTo(item)) return b;
            return null;
        }

        /// <summary>The child items of the row: the binding's, or the root list, as changed by GetChildren.</summary>
        public IList GetChildItems(Row row) {
            var children = GetRowBinding(row)?.GetChildrenForRow(row);
            if (children == null && row.ParentRow == null && !(row.Item is string))
                children = row.Item as IList ?? (row.Item as IEnumerable)?.Cast<object>().ToList();
            if (GetChildren != null) {
                var e = new GetChildrenEventArgs(row) { Children = children };
                GetChildren(this, e);
                children = e.Children;
            }
            return children;
        }

        public object GetParentItem(object item) {
            var parent = GetBindingForItem(item)?.GetParentForItem(item);
            if (GetParent != null) {
                var e = new GetParentEventArgs(item) { Parent = parent };
                GetParent(this, e);
                parent = e.Parent;
            }
            return parent;
        }

        /// <summary>Display data of the row: from its binding, then GetRowData.</summary>
        public RowData GetRowDataFor(Row row) {
            var rowData = new RowData();
            GetRowBinding(row)?.GetRowData(row, rowData);
            GetRowData?.Invoke(this, new GetRowDataEventArgs(row, rowData));
            return rowData;
        }

        /// <summary>Value and display data of the cell: from the column, the binding, then GetCellData.</summary>
        public CellData GetCellDataFor(Row row, Column column) {
            var cellData = new CellData { EvenStyle = column.CellEvenStyle, OddStyle = column.CellOddStyle, Editor = column.CellEditor };
            GetRowBinding(row)?.GetCellData(row, column, cellData);
            GetCellData?.Invoke(this, new GetCellDataEventArgs(row, column, cellData));
            return cellData;
        }

        /// <summary>
        /// Hands an edited value on to SetCellValue, or to the row's binding when nobody handles
        /// the event; false when the change was cancelled.
        /// </summary>
        protected virtual bool OnSetCellValue(Row row, Column column, object oldValue, object newValue) {
            if (SetCellValue != null) {
                var e = new SetCellValueEventArgs(row, column, oldValue, newValue);
                SetCellValue(this, e);
                return !e.Cancel;
            }
            GetRowBinding(row)?.SetCellValue(row, column, oldValue, newValue);
            return true;
        }

        /// <summary>The row of the item, found through the parents of the item or among the rows already shown.</summary>
        public Row FindRow(object item) {
            var root = RootRow;
            if (root == null || item == null) return null;
            if (Equals(root.Item, item)) return root;
            var ruta = new List<object>();
            for (var p = item; p != null && !Equals(p, root.Item) && ruta.Count < 1000; p = GetParentItem(p))
                ruta.Add(p);
            var row = root;
            for (int i = ruta.Count - 1; i >= 0 && row != null; i--)
                row = row.ChildRows.FirstOrDefault(r => Equals(r.Item, ruta[i]));
            return row != null && Equals(row.Item, item) ? row : Buscar(root, item);
        }

        private static Row Buscar(Row row, object item) {
            foreach (var c in row.Cargadas) {
                if (Equals(c.Item, item)) return c;
                var r = Buscar(c, item);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>Asks the data again; with <paramref name="reload"/> collapsed rows are asked at once too.</summary>
        public void UpdateRows(bool reload = false) {
            if (_suspendData > 0) return;
            RootRow?.UpdateChildren(reload, true);
            _seleccion.RemoveAll(r => r.RowIndex < 0);
            if (_foco != null && _foco.RowIndex < 0) _foco = _seleccion.FirstOrDefault();
            // the editor of a row that is gone closes without keeping its value
            if (_editWidget != null && _editWidget.Row.RowIndex < 0) AbandonEdit();
            OnRowsChanged();
        }

        /// <summary>Repaints the cells, which asks their data again.</summary>
        public void UpdateRowData() => Invalidate();

        public void UpdateRowData(Row row) => Invalidate();

        public void UpdateRowData(object item) => Invalidate();

        /// <summary>Stops asking for data until <see cref="ResumeDataUpdate"/>, while the data is being changed.</summary>
        public void SuspendDataUpdate() => _suspendData++;

        public void ResumeDataUpdate() {
            if (_suspendData > 0 && --_suspendData == 0) UpdateRows(true);
        }

        /// <summary>Resumes data updates; the rows are read again, their children too when asked.</summary>
        public void ResumeDataUpdate(bool reloadChildren) {
            if (_suspendData > 0 && --_suspendData == 0) UpdateRows(reloadChildren);
        }

        internal void OnRowsChanged() {
            // while the data is suspended the rows already listed stay shown
            if (_suspendData == 0) _filas = null;
            ActualizarBarras();
            Invalidate();
        }

        internal void OnColumnsChanged() {
            ActualizarBarras();
            Invalidate();
        }

        /// <summary>The displayed rows, in order.</summary>
        internal List<Row> Filas {
            get {
                if (_filas != null) return _filas;
                _filas = new List<Row>();
                var root = RootRow;
                if (root == null) return _filas;
                if (ShowRootRow) Agregar(root);
                else foreach (var c in root.ChildRows) Agregar(c);
                return _filas;
            }
        }

        private void Agregar(Row row) {
            _filas.Add(row);
            if (row.Expanded)
                foreach (var c in row.ChildRows) Agregar(c);
        }

        internal int IndiceFila(Row row) => Filas.IndexOf(row);

        /// <summary>The displayed row at the index, or null.</summary>
        public Row GetRow(int index) => index >= 0 && index < Filas.Count ? Filas[index] : null;

        public int LastRowIndex => Filas.Count - 1;

        #endregion

        #region Apariencia

        public Style RowStyle { get; }
        public Style RowEvenStyle { get; }
        public Style RowOddStyle { get; }
        public Style RowSelectedStyle { get; }
        public Style RowSelectedUnfocusedStyle { get; set; }
        public StyleTemplate StyleTemplate { get; set; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public int RowHeight { get; set; } = 18;
        public int MinRowHeight { get; set; } = 16;
        public int HeaderHeight { get; set; } = 20;
        public int IndentWidth { get; set; } = 16;
        public int IndentOffset { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRootRow { get; set; } = true;
        public bool ShowRowHeaders { get; set; }
        /// <summary>Scale the columns so that they fill the width with no horizontal scrolling.</summary>
        public bool AutoFitColumns { get; set; }
        public bool AllowRowResize { get; set; }
        public bool AllowIndividualRowResize { get; set; }
        public bool AllowUserPinnedColumns { get; set; } = true;
        public bool AllowUserShowHideColumns { get; set; } = true;
        public float ScalingFactor { get { using (var g = CreateGraphics()) return g.DpiX / 96f; } }

        /// <summary>The column that shows the indentation, the expand mark and the row image.</summary>
        public Column MainColumn {
            get => _mainColumn ?? ColumnasVisibles().FirstOrDefault();
            set { _mainColumn = value; Invalidate(); }
        }

        public Column PrefixColumn { get => _prefixColumn; set { _prefixColumn = value; Invalidate(); } }

        public Column SortColumn {
            get => _sortColumn;
            set {
                _sortColumn = value;
                SortColumnChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        /// <summary>
        /// Active columns that are in context: a context sensitive column is while the binding of
        /// the focused row (else the root row) has a cell binding for it, or as GetColumnInContext says.
        /// </summary>
        internal IEnumerable<Column> ColumnasVisibles() {
            var binding = GetRowBinding(SelectedRow ?? RootRow);
            foreach (var c in Columns) {
                if (!c.Active) continue;
                if (c.ContextSensitive) {
                    var e = new GetColumnInContextEventArgs(c) { InContext = binding?.GetCellBinding(c) != null };
                    GetColumnInContext?.Invoke(this, e);
                    if (!e.InContext) continue;
                }
                yield return c;
            }
        }

        protected virtual HeaderWidget CreateHeaderWidget(PanelWidget panelWidget) => new HeaderWidget(panelWidget);

        protected virtual ColumnHeaderWidget CreateColumnHeaderWidget(Widget parentWidget, Column column) => new ColumnHeaderWidget(parentWidget, column);

        /// <summary>The header widgets of the displayed columns, laid out along the header.</summary>
        internal IEnumerable<ColumnHeaderWidget> VisibleColumnHeaders() {
            int x = -_hScroll.Value;
            foreach (var c in ColumnasVisibles()) {
                var w = HeaderDe(c);
                w.Bounds = new Rectangle(x, 0, c.Width, HeaderHeight);
                x += c.Width;
                yield return w;
            }
        }

        /// <summary>The header widget of the column, as the tree paints it.</summary>
        internal ColumnHeaderWidget CreateColumnHeaderWidgetFor(Column c) => HeaderDe(c);

        private ColumnHeaderWidget HeaderDe(Column c) {
            if (!_headers.TryGetValue(c, out var w))
                _headers[c] = w = CreateColumnHeaderWidget(_header ?? (_header = CreateHeaderWidget(_panel)), c);
            return w;
        }

        #endregion

        #region Seleccion

        public bool AllowMultiSelect { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public bool EnableDragSelect { get; set; }
        public int DragSensitivity { get; set; } = 4;

        private bool Multiple => AllowMultiSelect || SelectionMode == SelectionMode.MultiSelect;

        public IList<Row> SelectedRows => _seleccion;

        /// <summary>The focused row.</summary>
        public Row SelectedRow => _foco ?? _seleccion.FirstOrDefault();

        public object SelectedItem {
            get => SelectedRow?.Item;
            set {
                var row = FindRow(value);
                if (row == null) {
                    _seleccion.Clear();
                    _foco = null;
                    OnSelectionChanged();
                } else {
                    SeleccionarSolo(row);
                }
            }
        }

        /// <summary>The items of the selected rows.</summary>
        public IList SelectedItems => _seleccion.Select(r => r.Item).ToList();

        public Column SelectedColumn {
            get => _selectedColumn;
            set { _selectedColumn = value; Invalidate(); }
        }

        internal void SeleccionarFila(Row row, bool seleccionar) {
            if (seleccionar) {
                if (!Multiple) _seleccion.Clear();
                if (!_seleccion.Contains(row)) _seleccion.Add(row);
                _foco = row;
            } else {
                _seleccion.Remove(row);
                if (_foco == row) _foco = _seleccion.FirstOrDefault();
            }
            OnSelectionChanged();
        }

        /// <summary>Selects only this row, shows it and makes it the focus row.</summary>
        private void SeleccionarSolo(Row row) {
            _seleccion.Clear();
            _seleccion.Add(row);
            _foco = row;
            MostrarFila(row);
            OnSelectionChanged();
        }

        protected virtual void OnSelectionChanged() {
            // the columns in context follow the focused row
            ActualizarBarras();
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SelectAllRows() {
            _seleccion.Clear();
            _seleccion.AddRange(Multiple ? Filas : Filas.Take(1));
            _foco = _seleccion.FirstOrDefault();
            OnSelectionChanged();
        }

        public void SelectNextRow() => MoverFila(1);

        public void SelectPriorRow() => MoverFila(-1);

        private void MoverFila(int delta) {
            int i = _foco == null ? (delta > 0 ? 0 : Filas.Count - 1) : IndiceFila(_foco) + delta;
            if (i < 0 || i >= Filas.Count) return;
            SeleccionarSolo(Filas[i]);
            if (EditOnKeyboardFocus) EditCurrentCellInFocusRow();
        }

        /// <summary>Moves to the next selectable column, on to the first one of the next row after the last.</summary>
        public void SelectNextCell() => MoverCelda(1);

        public void SelectPriorCell() => MoverCelda(-1);

        private void MoverCelda(int delta) {
            var cols = ColumnasVisibles().Where(c => c.Selectable).ToList();
            if (cols.Count == 0) return;
            int i = _selectedColumn == null ? -1 : cols.IndexOf(_selectedColumn);
            i += delta;
            var row = _foco;
            if (i >= cols.Count || (i < 0 && _selectedColumn != null)) {
                int f = (row == null ? -1 : IndiceFila(row)) + delta;
                if (f < 0 || f >= Filas.Count) return;
                row = Filas[f];
                i = delta > 0 ? 0 : cols.Count - 1;
            }
            if (i < 0) i = 0;
            _selectedColumn = cols[i];
            if (row != null) SeleccionarSolo(row);
            MostrarColumna(_selectedColumn);
            if (EditOnKeyboardFocus) EditCurrentCellInFocusRow();
        }

        /// <summary>Expands the parents of the item's row and scrolls it into view.</summary>
        public void EnsureItemVisible(object item) {
            var row = FindRow(item);
            if (row == null) return;
            for (var p = row.ParentRow; p != null; p = p.ParentRow) p.Expand();
            MostrarFila(row);
        }

        public void EnsureColumnVisible(Column column) => MostrarColumna(column);

        private void MostrarFila(Row row) {
            int i = IndiceFila(row);
            if (i < 0) return;
            if (i < _vScroll.Value) _vScroll.Value = i;
            else if (i >= _vScroll.Value + FilasQueCaben()) _vScroll.Value = Math.Min(Math.Max(0, _vScroll.Maximum - _vScroll.LargeChange + 1), i - FilasQueCaben() + 1);
        }

        private void MostrarColumna(Column column) {
            if (column == null || !_hScroll.Visible) return;
            int x = 0;
            foreach (var c in ColumnasVisibles()) {
                if (c == column) break;
                x += c.Width;
            }
            int ancho = AreaDatos().Width;
            int v = _hScroll.Value;
            if (x < v) v = x;
            else if (x + column.Width > v + ancho) v = x + column.Width - ancho;
            _hScroll.Value = Math.Max(_hScroll.Minimum, Math.Min(v, Math.Max(0, _hScroll.Maximum - _hScroll.LargeChange + 1)));
        }

        #endregion
    }
}
