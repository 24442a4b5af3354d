// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree {
    public partial class VirtualTree {
        private CellWidget _editWidget;
        private CellEditor _editor;
        private readonly HashSet<Control> _controlesIniciados = new HashSet<Control>();

        /// <summary>Start editing when a cell is reached with the keyboard.</summary>
        public bool EditOnKeyboardFocus { get; set; }
        /// <summary>Start editing when a character is typed on a cell.</summary>
        public bool EditOnKeyPress { get; set; }
        public bool EditOnDoubleClick { get; set; } = true;
        /// <summary>A click edits a cell only when its row was already selected.</summary>
        public bool SelectBeforeEdit { get; set; } = true;

        /// <summary>The cell being edited, or null.</summary>
        public CellWidget EditWidget => _editWidget;

        /// <summary>Edits the selected (else the main) column of the focus row.</summary>
        public void EditCurrentCellInFocusRow() {
            var row = SelectedRow;
            var column = SelectedColumn ?? MainColumn;
            if (row != null && column != null) EditarCelda(row, column);
        }

        /// <summary>Shows the cell's editor over the cell with its value; false when the cell has no editor.</summary>
        public bool EditarCelda(Row row, Column column) {
            if (!CompleteEdit()) return false;
            var cellData = GetCellDataFor(row, column);
            var editor = cellData.Editor;
            var control = editor?.Control;
            if (control == null || editor.DisplayMode == CellEditorDisplayMode.Always) return false;
            MostrarFila(row);
            MostrarColumna(column);
            _editWidget = new CellWidget(this, row, column, cellData) { Bounds = LimitesCelda(row, column) };
            _editor = editor;
            bool nuevo = _controlesIniciados.Add(control);
            if (nuevo) control.Leave += (s, e) => { if (_editor?.Control == s) CompleteEdit(); };
            if (control.Parent != this) Controls.Add(control);
            editor.OnInitializeControl(control, _editWidget, nuevo);
            editor.OnSetControlValue(control, cellData.Value);
            control.Bounds = LimitesEditor(editor, control, _editWidget.Bounds);
            control.Visible = true;
            control.BringToFront();
            control.Focus();
            return true;
        }

        private static Rectangle LimitesEditor(CellEditor editor, Control control, Rectangle celda) {
            var r = celda;
            if (!editor.UseCellWidth) r.Width = editor.UsePreferredWidth ? control.PreferredSize.Width : control.Width;
            if (!editor.UseCellHeight) r.Height = editor.UsePreferredHeight ? control.PreferredSize.Height : control.Height;
            return r;
        }

        /// <summary>
        /// Takes the value out of the editor and hands it on; false, with the editor left open,
        /// when the change was cancelled.
        /// </summary>
        public bool CompleteEdit() {
            if (_editWidget == null) return true;
            var w = _editWidget;
            var control = _editor.Control;
            var nuevo = _editor.OnGetControlValue(control, w.CellData.Value);
            if (!Equals(nuevo, w.CellData.Value) && !OnSetCellValue(w.Row, w.Column, w.CellData.Value, nuevo))
                return false;
            CerrarEditor();
            return true;
        }

        /// <summary>Closes the editor without keeping its value.</summary>
        public void AbandonEdit() {
            if (_editWidget != null) CerrarEditor();
        }

        private void CerrarEditor() {
            var control = _editor.Control;
            _editWidget = null;
            _editor = null;
            bool teniaFoco = control.ContainsFocus;
            control.Visible = false;
            if (teniaFoco) Focus();
            Invalidate();
        }

        /// <summary>Lays the controls of the Always editors over their displayed cells, reusing them.</summary>
        private void ColocarEditoresSiempre(List<(Row row, Column column, Rectangle bounds, CellData data)> celdas) {
            var usados = new Dictionary<CellEditor, int>();
            foreach (var (row, column, bounds, data) in celdas) {
                var editor = data.Editor;
                if (editor?.Control == null || editor.DisplayMode != CellEditorDisplayMode.Always) continue;
                usados.TryGetValue(editor, out int n);
                usados[editor] = n + 1;
                var lista = ControlesSiempre(editor);
                bool nuevo = n >= lista.Count;
                if (nuevo) {
                    var c = n == 0 && editor.Control.Parent == null ? editor.Control : CopiarControl(editor.Control);
                    lista.Add(c);
                    Controls.Add(c);
                }
                var control = lista[n];
                editor.OnInitializeControl(control, new CellWidget(this, row, column, data) { Bounds = bounds }, nuevo);
                editor.OnSetControlValue(control, data.Value);
                control.Bounds = LimitesEditor(editor, control, bounds);
                control.Visible = true;
            }
            foreach (var par in _siempre)
                for (int i = usados.TryGetValue(par.Key, out int n) ? n : 0; i < par.Value.Count; i++)
                    par.Value[i].Visible = false;
        }

        private readonly Dictionary<CellEditor, List<Control>> _siempre = new Dictionary<CellEditor, List<Control>>();

        private List<Control> ControlesSiempre(CellEditor editor) {
            if (!_siempre.TryGetValue(editor, out var lista)) _siempre[editor] = lista = new List<Control>();
            return lista;
        }

        /// <summary>A new control of the same type with the look of the editor's control.</summary>
        private static Control CopiarControl(Control modelo) {
            var c = (Control)Activator.CreateInstance(modelo.GetType());
            c.Text = modelo.Text;
            c.Font = modelo.Font;
            c.BackColor = modelo.BackColor;
            c.ForeColor = modelo.ForeColor;
            c.Size = modelo.Size;
            return c;
        }

        #region Teclado

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            var key = keyData & Keys.KeyCode;
            var mods = keyData & Keys.Modifiers;
            if (_editWidget != null) {
                switch (key) {
                    case Keys.Enter:
                        if (ProcessEditEnterCmdKey(mods)) return true;
                        break;
                    case Keys.Tab:
                        if (ProcessEditTabCmdKey(mods)) return true;
                        break;
                    case Keys.Escape:
                        AbandonEdit();
                        return true;
                    case Keys.Up:
                    case Keys.Down:
                        if (!_editor.UsesUpDownKeys && CompleteEdit()) {
                            MoverFila(key == Keys.Up ? -1 : 1);
                            return true;
                        }
                        break;
                    case Keys.Left:
                    case Keys.Right:
                        if (!_editor.UsesLeftRightKeys && CompleteEdit()) {
                            MoverCelda(key == Keys.Left ? -1 : 1);
                            return true;
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (!Focused) return base.ProcessCmdKey(ref msg, keyData);
            var row = SelectedRow;
            switch (key) {
                case Keys.Apps:
                    if (ProcessAppsCmdKey(mods)) return true;
                    break;
                case Keys.Up: MoverFila(-1); return true;
                case Keys.Down: MoverFila(1); return true;
                case Keys.PageUp: MoverFila(-Math.Max(1, FilasQueCaben() - 1)); return true;
                case Keys.PageDown: MoverFila(Math.Max(1, FilasQueCaben() - 1)); return true;
                case Keys.Home: if (Filas.Count > 0) SeleccionarSolo(Filas[0]); return true;
                case Keys.End: if (Filas.Count > 0) SeleccionarSolo(Filas[Filas.Count - 1]); return true;
                case Keys.Left:
                    if (row == null) return true;
                    if (row.Expanded) row.Collapse();
                    else if (row.ParentRow != null && row.ParentRow.RowIndex >= 0) SeleccionarSolo(row.ParentRow);
                    return true;
                case Keys.Right:
                    if (row != null && !row.Expanded && row.HasChildren) row.Expand();
                    return true;
                case Keys.F2:
                    EditCurrentCellInFocusRow();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Enter while editing: keeps the value; true when the edit was completed.</summary>
        protected virtual bool ProcessEditEnterCmdKey(Keys modifiers) => CompleteEdit();

        /// <summary>Tab while editing: keeps the value and moves to the next cell (Shift: the prior one).</summary>
        protected virtual bool ProcessEditTabCmdKey(Keys modifiers) {
            if (!CompleteEdit()) return true;
            MoverCelda((modifiers & Keys.Shift) != 0 ? -1 : 1);
            return true;
        }

        /// <summary>The menu key: shows the focus row's context menu; true when one was shown.</summary>
        protected virtual bool ProcessAppsCmdKey(Keys modifiers) {
            var row = SelectedRow;
            int i = row == null ? -1 : IndiceFila(row);
            var y = i < 0 ? AreaFilas().Top : LimitesFila(i).Bottom;
            return MostrarMenuContextual(row, new Point(AreaFilas().Left + 10, y));
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
            if (e.Handled || !EditOnKeyPress || char.IsControl(e.KeyChar) || _editWidget != null) return;
            EditCurrentCellInFocusRow();
            if (_editor?.Control is TextBoxBase tb) {
                tb.Text = e.KeyChar.ToString();
                tb.SelectionStart = tb.Text.Length;
                e.Handled = true;
            }
        }

        #endregion
    }
}
