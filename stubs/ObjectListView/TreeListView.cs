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
    /// An ObjectListView that shows its roots as a tree: CanExpandGetter tells whether a model has
    /// children, ChildrenGetter gives them, and expanded branches show their children indented
    /// beneath them. A click on the triangle, or the Right and Left keys, expand and collapse.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);

        public delegate IEnumerable ChildrenGetterDelegate(object model);

        private const int AnchoNivel = 16;

        private readonly HashSet<object> expandidos = new HashSet<object>();

        public TreeListView()
        {
            ((ListView)this).OwnerDraw = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable Roots
        {
            get => objetos;
            set => Objects = value;
        }

        public bool CanExpand(object model)
        {
            return model != null && CanExpandGetter != null && CanExpandGetter(model);
        }

        public bool IsExpanded(object model)
        {
            return model != null && expandidos.Contains(model);
        }

        /// <summary>
        /// Unlike ObjectListView's TreeListView, this stub raises no Expanding or Expanded event
        /// here, and Collapse raises no Collapsing or Collapsed, so no handler can cancel or
        /// observe a change of branch.
        /// </summary>
        public void Expand(object model)
        {
            if (model == null || !CanExpand(model) || !expandidos.Add(model))
            {
                return;
            }
            ConstruirLista(true);
        }

        public void Collapse(object model)
        {
            if (model == null || !expandidos.Remove(model))
            {
                return;
            }
            ConstruirLista(true);
        }

        public void ExpandAll()
        {
            var vistos = new HashSet<object>();
            var pendientes = new Stack<object>(objetos);
            while (pendientes.Count > 0)
            {
                object modelo = pendientes.Pop();
                if (modelo == null || !vistos.Add(modelo) || !CanExpand(modelo))
                {
                    continue;
                }
                expandidos.Add(modelo);
                foreach (object hijo in Hijos(modelo))
                {
                    pendientes.Push(hijo);
                }
            }
            ConstruirLista(true);
        }

        public void CollapseAll()
        {
            expandidos.Clear();
            ConstruirLista(true);
        }

        /// <summary>
        /// Builds the rows again, asking the getters for the children afresh. Without
        /// preserveState every branch is collapsed and the selection is dropped.
        /// </summary>
        public void RebuildAll(bool preserveState)
        {
            if (!preserveState)
            {
                expandidos.Clear();
            }
            ConstruirLista(preserveState);
        }

        /// <summary>A model's children may have changed too, so the whole tree is read again.</summary>
        public override void RefreshObject(object modelObject)
        {
            // ObjectListView's TreeListView refreshes only the given models and rebuilds just
            // their branches, where this stub rebuilds every row and asks ChildrenGetter again for
            // each expanded branch.
            ConstruirLista(true);
        }

        public override void RefreshObjects(IList modelObjects)
        {
            ConstruirLista(true);
        }

        protected override IEnumerable<KeyValuePair<object, int>> ModelosVisibles()
        {
            var filas = new List<KeyValuePair<object, int>>();
            var camino = new HashSet<object>();
            foreach (object raiz in objetos)
            {
                Aplanar(raiz, 0, filas, camino);
            }
            return filas;
        }

        private void Aplanar(object modelo, int nivel, List<KeyValuePair<object, int>> filas, HashSet<object> camino)
        {
            filas.Add(new KeyValuePair<object, int>(modelo, nivel));
            if (modelo == null || !expandidos.Contains(modelo) || !CanExpand(modelo) || !camino.Add(modelo))
            {
                return;
            }
            foreach (object hijo in Hijos(modelo))
            {
                Aplanar(hijo, nivel + 1, filas, camino);
            }
            camino.Remove(modelo);
        }

        private IEnumerable<object> Hijos(object modelo)
        {
            IEnumerable hijos = ChildrenGetter?.Invoke(modelo);
            return hijos == null ? Enumerable.Empty<object>() : hijos.Cast<object>().ToList();
        }

        private Rectangle AreaTriangulo(OLVListItem item)
        {
            Rectangle fila = item.Bounds;
            int x = fila.X + item.Nivel * AnchoNivel;
            return new Rectangle(x, fila.Y, AnchoNivel, fila.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && GetItemAt(e.X, e.Y) is OLVListItem item &&
                CanExpand(item.RowObject) && AreaTriangulo(item).Contains(e.Location))
            {
                if (IsExpanded(item.RowObject))
                {
                    Collapse(item.RowObject);
                }
                else
                {
                    Expand(item.RowObject);
                }
                return;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// In ObjectListView's TreeListView, Left on a collapsed row also selects its parent and
        /// Right on an expanded row selects its first child, while this stub only expands and
        /// collapses.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            object modelo = FocusedObject;
            if (modelo != null && e.KeyCode == Keys.Right && CanExpand(modelo) && !IsExpanded(modelo))
            {
                Expand(modelo);
                e.Handled = true;
            }
            else if (modelo != null && e.KeyCode == Keys.Left && IsExpanded(modelo))
            {
                Collapse(modelo);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // In the details view every cell is painted by OnDrawSubItem.
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Paints a cell: the selection colours (the unfocused ones when the list has no focus),
        /// and in the first column the indent, the expand triangle and the row's image.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            var item = e.Item as OLVListItem;
            if (item == null)
            {
                e.DrawDefault = true;
                return;
            }
            Rectangle celda = e.Bounds;
            if (e.ColumnIndex == 0 && Columns.Count > 0)
            {
                celda.Width = Columns[0].Width;
            }
            bool seleccionado = item.Selected && (Focused || !HideSelection);
            Color fondo = !seleccionado ? item.BackColor : Focused ? SystemColors.Highlight : UnfocusedSelectedBackColor;
            Color texto = !seleccionado ? item.ForeColor : Focused ? SystemColors.HighlightText : UnfocusedSelectedForeColor;
            using (var pincel = new SolidBrush(fondo))
            {
                e.Graphics.FillRectangle(pincel, celda);
            }
            Rectangle area = celda;
            if (e.ColumnIndex == 0)
            {
                Rectangle tri = AreaTriangulo(item);
                if (CanExpand(item.RowObject))
                {
                    DibujarTriangulo(e.Graphics, tri, IsExpanded(item.RowObject), texto);
                }
                int x = tri.Right;
                ImageList imagenes = SmallImageList;
                Image imagen = null;
                if (imagenes != null)
                {
                    if (item.ImageIndex >= 0 && item.ImageIndex < imagenes.Images.Count)
                    {
                        imagen = imagenes.Images[item.ImageIndex];
                    }
                    else if (!string.IsNullOrEmpty(item.ImageKey) && imagenes.Images.ContainsKey(item.ImageKey))
                    {
                        imagen = imagenes.Images[item.ImageKey];
                    }
                }
                if (imagen != null)
                {
                    e.Graphics.DrawImage(imagen, x, celda.Y + (celda.Height - imagenes.ImageSize.Height) / 2,
                        imagenes.ImageSize.Width, imagenes.ImageSize.Height);
                    x += imagenes.ImageSize.Width + 2;
                }
                area = Rectangle.FromLTRB(Math.Min(x, celda.Right), celda.Y, celda.Right, celda.Bottom);
            }
            TextFormatFlags alineacion = TextFormatFlags.Left;
            HorizontalAlignment ha = e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex].TextAlign : HorizontalAlignment.Left;
            if (ha == HorizontalAlignment.Right) alineacion = TextFormatFlags.Right;
            else if (ha == HorizontalAlignment.Center) alineacion = TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, e.SubItem?.Text ?? "", item.Font ?? Font, area, texto,
                alineacion | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }

        private static void DibujarTriangulo(Graphics g, Rectangle r, bool expandido, Color color)
        {
            int cx = r.X + r.Width / 2;
            int cy = r.Y + r.Height / 2;
            Point[] puntos = expandido
                ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                : new[] { new Point(cx - 2, cy - 4), new Point(cx + 3, cy), new Point(cx - 2, cy + 4) };
            using (var pincel = new SolidBrush(color))
            {
                g.FillPolygon(pincel, puntos);
            }
        }
    }
}
