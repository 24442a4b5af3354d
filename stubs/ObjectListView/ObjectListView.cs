// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A ListView that shows a list of model objects, one row each, with the columns' aspect
    /// getters giving the cells. Rows are rebuilt from the models whenever the objects change or
    /// the list is refreshed.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>
        /// This stub's enum holds only None, whereas ObjectListView's ColumnSelectBehaviour also
        /// offers InlineMenu, Submenu and ModelDialog for choosing columns from a right-click on
        /// the header.
        /// </summary>
        public enum ColumnSelectBehaviour
        {
            None
        }

        /// <summary>The model objects given to the list (the roots of a TreeListView).</summary>
        protected List<object> objetos = new List<object>();

        private IDragSource dragSource;
        private IDropSink dropSink;

        public ObjectListView()
        {
            View = View.Details;
        }

        public event EventHandler<ModelDropEventArgs> ModelCanDrop;

        public event EventHandler<ModelDropEventArgs> ModelDropped;

        /// <summary>Every column the list knows of, shown or not.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable Objects
        {
            get => objetos;
            set
            {
                objetos = value == null ? new List<object>() : value.Cast<object>().ToList();
                ConstruirLista(true);
            }
        }

        public bool UseAlternatingBackColors { get; set; }

        public Color AlternateRowBackColor { get; set; } = Color.LemonChiffon;

        /// <summary>
        /// This stub stores the unfocused selection colours but never paints with them, unlike
        /// ObjectListView, which uses them for selected rows while the list does not have focus.
        /// </summary>
        public Color UnfocusedSelectedBackColor { get; set; } = SystemColors.Control;

        public Color UnfocusedSelectedForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>Cell editing is not offered by this list, so the flag only records the choice.</summary>
        public bool CellEditUseWholeCell { get; set; }

        /// <summary>The list shows no column-choosing menu; the setting is recorded.</summary>
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        /// <summary>The list keeps its rows as real items, so the virtual-mode flag is only recorded.</summary>
        public new bool VirtualMode { get; set; }

        /// <summary>Drawing is chosen by the list itself; the designer's flag is only recorded.</summary>
        public new bool OwnerDraw { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDragSource DragSource
        {
            get => dragSource;
            set => dragSource = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDropSink DropSink
        {
            get => dropSink;
            set
            {
                if (dropSink == value)
                {
                    return;
                }
                if (dropSink != null)
                {
                    dropSink.ListView = null;
                }
                dropSink = value;
                if (dropSink != null)
                {
                    dropSink.ListView = this;
                }
                AllowDrop = dropSink != null;
            }
        }

        public bool IsSimpleDragSource
        {
            get => DragSource is SimpleDragSource;
            set => DragSource = value ? new SimpleDragSource() : null;
        }

        public bool IsSimpleDropSink
        {
            get => DropSink is SimpleDropSink;
            set => DropSink = value ? new SimpleDropSink() : null;
        }

        /// <summary>The selected model when exactly one row is selected, otherwise null.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get => SelectedIndices.Count == 1 ? GetModelObject(SelectedIndices[0]) : null;
            set => SelectedObjects = value == null ? new ArrayList() : new ArrayList { value };
        }

        /// <summary>A new list of the selected models, in row order.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SelectedObjects
        {
            get
            {
                var lista = new ArrayList();
                foreach (int i in SelectedIndices)
                {
                    lista.Add(GetModelObject(i));
                }
                return lista;
            }
            set
            {
                BeginUpdate();
                try
                {
                    SelectedIndices.Clear();
                    if (value == null)
                    {
                        return;
                    }
                    OLVListItem primero = null;
                    foreach (object modelo in value)
                    {
                        OLVListItem item = ModelToItem(modelo);
                        if (item == null)
                        {
                            continue;
                        }
                        item.Selected = true;
                        primero = primero ?? item;
                    }
                    if (primero != null)
                    {
                        primero.Focused = true;
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>The index of the selected row when exactly one is selected, otherwise -1.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get => SelectedIndices.Count == 1 ? SelectedIndices[0] : -1;
            set
            {
                SelectedIndices.Clear();
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                    Items[value].Focused = true;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FocusedObject
        {
            get => (FocusedItem as OLVListItem)?.RowObject;
            set
            {
                OLVListItem item = ModelToItem(value);
                if (item != null)
                {
                    item.Focused = true;
                }
            }
        }

        /// <summary>The designer sets the properties between BeginInit and EndInit; drawing waits.</summary>
        public void BeginInit()
        {
            BeginUpdate();
        }

        /// <summary>Columns the designer added to Columns become the list's AllColumns when none were given.</summary>
        public void EndInit()
        {
            if (AllColumns.Count == 0)
            {
                AllColumns.AddRange(Columns.OfType<OLVColumn>());
            }
            EndUpdate();
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        public OLVListItem GetItem(int index)
        {
            if (index < 0 || index >= Items.Count)
            {
                return null;
            }
            return (OLVListItem)Items[index];
        }

        public object GetModelObject(int index)
        {
            return GetItem(index)?.RowObject;
        }

        /// <summary>The row index of the model, or -1 when it has no row.</summary>
        public int IndexOf(object modelObject)
        {
            return ModelToItem(modelObject)?.Index ?? -1;
        }

        public OLVListItem ModelToItem(object modelObject)
        {
            if (modelObject == null)
            {
                return null;
            }
            foreach (OLVListItem item in Items)
            {
                if (Equals(item.RowObject, modelObject))
                {
                    return item;
                }
            }
            return null;
        }

        public void EnsureModelVisible(object modelObject)
        {
            int index = IndexOf(modelObject);
            if (index >= 0)
            {
                EnsureVisible(index);
            }
        }

        public void SelectAll()
        {
            BeginUpdate();
            try
            {
                foreach (ListViewItem item in Items)
                {
                    item.Selected = true;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public virtual void ClearObjects()
        {
            Objects = null;
        }

        /// <summary>Shows again the cells of the model's row, read afresh from the model.</summary>
        public virtual void RefreshObject(object modelObject)
        {
            OLVListItem item = ModelToItem(modelObject);
            if (item != null)
            {
                LlenarItem(item);
            }
        }

        public virtual void RefreshObjects(IList modelObjects)
        {
            if (modelObjects == null)
            {
                return;
            }
            foreach (object modelo in modelObjects)
            {
                RefreshObject(modelo);
            }
        }

        /// <summary>Re-reads every cell from its model, then repaints.</summary>
        public override void Refresh()
        {
            BeginUpdate();
            try
            {
                foreach (OLVListItem item in Items)
                {
                    LlenarItem(item);
                }
            }
            finally
            {
                EndUpdate();
            }
            base.Refresh();
        }

        /// <summary>Makes Columns hold the visible columns of AllColumns, in their order.</summary>
        public void RebuildColumns()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (OLVColumn columna in AllColumns.Where(c => c.IsVisible))
                {
                    Columns.Add(columna);
                }
                ConstruirLista(true);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Sizes each column to the wider of its header and its cells, within MaximumWidth.</summary>
        public void AutoSizeColumns()
        {
            foreach (ColumnHeader columna in Columns)
            {
                columna.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                int contenido = columna.Width;
                columna.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                int ancho = Math.Max(contenido, columna.Width);
                if (columna is OLVColumn olv && olv.MaximumWidth > 0)
                {
                    ancho = Math.Min(ancho, olv.MaximumWidth);
                }
                columna.Width = ancho;
            }
            AjustarColumnasLibres();
        }

        protected internal virtual void OnModelCanDrop(ModelDropEventArgs e)
        {
            ModelCanDrop?.Invoke(this, e);
        }

        protected internal virtual void OnModelDropped(ModelDropEventArgs e)
        {
            ModelDropped?.Invoke(this, e);
        }

        /// <summary>The models to show as rows, in order, each with its depth.</summary>
        protected virtual IEnumerable<KeyValuePair<object, int>> ModelosVisibles()
        {
            return objetos.Select(o => new KeyValuePair<object, int>(o, 0));
        }

        /// <summary>
        /// Builds the rows again from the models. With preservarEstado the selected models stay
        /// selected and the first visible row stays in view.
        /// </summary>
        protected void ConstruirLista(bool preservarEstado)
        {
            IList seleccion = preservarEstado ? SelectedObjects : null;
            object arriba = preservarEstado && Items.Count > 0 && IsHandleCreated && View == View.Details
                ? (TopItem as OLVListItem)?.RowObject
                : null;
            BeginUpdate();
            try
            {
                Items.Clear();
                var items = new List<ListViewItem>();
                foreach (var par in ModelosVisibles())
                {
                    var item = new OLVListItem(par.Key) { Nivel = par.Value };
                    items.Add(item);
                }
                Items.AddRange(items.ToArray());
                foreach (OLVListItem item in Items)
                {
                    LlenarItem(item);
                }
                if (seleccion != null && seleccion.Count > 0)
                {
                    SelectedObjects = seleccion;
                }
                OLVListItem tope = ModelToItem(arriba);
                if (tope != null)
                {
                    TopItem = tope;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Writes into the row the text of each column and the image of the first one.</summary>
        protected virtual void LlenarItem(OLVListItem item)
        {
            object modelo = item.RowObject;
            int n = Math.Max(Columns.Count, 1);
            var textos = new string[n];
            for (int i = 0; i < Columns.Count; i++)
            {
                textos[i] = (Columns[i] as OLVColumn)?.GetStringValue(modelo) ?? "";
            }
            textos[0] = textos[0] ?? "";
            item.Text = textos[0];
            while (item.SubItems.Count > n)
            {
                item.SubItems.RemoveAt(item.SubItems.Count - 1);
            }
            for (int i = 1; i < n; i++)
            {
                if (i < item.SubItems.Count)
                {
                    item.SubItems[i].Text = textos[i];
                }
                else
                {
                    item.SubItems.Add(textos[i]);
                }
            }
            object imagen = Columns.Count > 0 ? (Columns[0] as OLVColumn)?.GetImage(modelo) : null;
            // Only an int index or a string key reaches the row here and any other result of the
            // image getter is dropped, unlike ObjectListView, which can also draw an Image that
            // the getter returns.
            if (imagen is int indice)
            {
                item.ImageIndex = indice;
            }
            else if (imagen is string clave)
            {
                item.ImageKey = clave;
            }
            if (UseAlternatingBackColors && item.Index >= 0)
            {
                item.BackColor = item.Index % 2 == 1 ? AlternateRowBackColor : BackColor;
            }
        }

        /// <summary>Gives the columns marked FillsFreeSpace the width the others leave free.</summary>
        protected void AjustarColumnasLibres()
        {
            var libres = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (libres.Count == 0 || View != View.Details)
            {
                return;
            }
            int ocupado = 0;
            foreach (ColumnHeader c in Columns)
            {
                if (!libres.Contains(c))
                {
                    ocupado += c.Width;
                }
            }
            int resto = ClientSize.Width - ocupado;
            int ancho = Math.Max(20, resto / libres.Count);
            foreach (OLVColumn c in libres)
            {
                c.Width = c.MaximumWidth > 0 ? Math.Min(ancho, c.MaximumWidth) : ancho;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            AjustarColumnasLibres();
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (DragSource == null)
            {
                return;
            }
            object datos = DragSource.StartDrag(this, e.Button, e.Item as OLVListItem);
            if (datos != null)
            {
                DoDragDrop(datos, DragSource.GetAllowedEffects(datos));
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            DropSink?.Enter(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            DropSink?.Over(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            DropSink?.Drop(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            DropSink?.Leave();
        }

        /// <summary>Position of the model among the list's objects (the roots of a tree), or -1.</summary>
        internal int IndexOfObjeto(object modelObject)
        {
            return modelObject == null ? -1 : objetos.IndexOf(modelObject);
        }

        /// <summary>Moves the models to the given position among the objects (used by rearranging drops).</summary>
        internal void MoveObjects(int index, IList modelObjects)
        {
            var mover = modelObjects.Cast<object>().ToList();
            int antes = mover.Count(m => { int i = objetos.IndexOf(m); return i >= 0 && i < index; });
            objetos.RemoveAll(m => mover.Contains(m));
            index = Math.Max(0, Math.Min(objetos.Count, index - antes));
            objetos.InsertRange(index, mover);
            ConstruirLista(false);
            SelectedObjects = mover;
        }

        internal void AddObjects(IList modelObjects)
        {
            objetos.AddRange(modelObjects.Cast<object>().Where(m => !objetos.Contains(m)));
            ConstruirLista(true);
        }

        internal void RemoveObjects(IList modelObjects)
        {
            var quitar = modelObjects.Cast<object>().ToList();
            objetos.RemoveAll(m => quitar.Contains(m));
            ConstruirLista(true);
        }
    }
}
