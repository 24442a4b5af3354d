// Stand-in for DevComponents DotNetBar (ListBoxAdv), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// List of entries with optional check boxes. Items may be ListBoxItem entries or data items;
    /// each data item gets a ListBoxItem visual whose text comes from DisplayMember or the
    /// "Text" binding, and DataItemVisualCreated lets the program adjust it.
    /// </summary>
    public class ListBoxAdv : ListBox
    {
        private object _DataSource;
        private bool _CheckBoxesVisible;
        private int _update;

        public ListBoxAdv()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = Math.Max(18, Font.Height + 4);
            IntegralHeight = false;
            Items = new ListBoxAdvItems(this);
        }

        public event DataItemVisualEventHandler DataItemVisualCreated;
        public event ListBoxAdvItemCheckEventHandler ItemCheck;
        public event EventHandler ItemClick;

        /// <summary>Entries or data items of the list.</summary>
        public new ListBoxAdvItems Items { get; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public List<BindingDef> ItemTemplateBindings { get; } = new List<BindingDef>();
        public string LicenseKey { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public bool AutoScroll { get; set; }
        public string CheckStateMember { get; set; }
        public bool IsUpdateSuspended { get { return _update > 0; } }

        public bool CheckBoxesVisible
        {
            get { return _CheckBoxesVisible; }
            set { _CheckBoxesVisible = value; Invalidate(); }
        }

        /// <summary>List whose items are shown; setting it replaces the items.</summary>
        public new object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                var list = value is IListSource ? ((IListSource)value).GetList() : value as IEnumerable;
                Items.Reset(list == null ? new object[0] : list.Cast<object>().ToArray());
            }
        }

        public new object SelectedItem
        {
            get
            {
                var v = SelectedItemVisual;
                return v == null ? null : v.DataItem ?? v;
            }
            set
            {
                int i = Items.IndexOf(value);
                SelectedIndex = i;
            }
        }

        internal ListBoxItem SelectedItemVisual
        {
            get { return base.SelectedIndex >= 0 && base.SelectedIndex < base.Items.Count ? base.Items[base.SelectedIndex] as ListBoxItem : null; }
        }

        /// <summary>Entries whose check box is checked.</summary>
        public IEnumerable<ListBoxItem> CheckedItems
        {
            get { return Visuals.Where(v => v.CheckState == CheckState.Checked).ToList(); }
        }

        internal IEnumerable<ListBoxItem> Visuals { get { return base.Items.Cast<ListBoxItem>(); } }

        public new void BeginUpdate() { _update++; base.BeginUpdate(); }

        public new void EndUpdate()
        {
            if (_update > 0) _update--;
            base.EndUpdate();
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            var v = base.Items[index] as ListBoxItem;
            if (v != null) ChangeCheck(v, state);
        }

        private void ChangeCheck(ListBoxItem v, CheckState state)
        {
            if (v.CheckState == state) return;
            var e = new ListBoxAdvItemCheckEventArgs(v, state);
            ItemCheck?.Invoke(this, e);
            if (e.Cancel) return;
            v.CheckState = state;
        }

        /// <summary>Creates the visual of an item.</summary>
        internal ListBoxItem CreateVisual(object item)
        {
            var v = item as ListBoxItem;
            if (v == null)
            {
                v = new ListBoxItem { DataItem = item, Text = TextOf(item) };
                if (!string.IsNullOrEmpty(CheckStateMember))
                {
                    var p = TypeDescriptor.GetProperties(item).Find(CheckStateMember, true);
                    object value = p?.GetValue(item);
                    if (value is bool) v.CheckState = (bool)value ? CheckState.Checked : CheckState.Unchecked;
                    else if (value is CheckState) v.CheckState = (CheckState)value;
                }
            }
            v.Owner = this;
            if (v.DataItem != null) DataItemVisualCreated?.Invoke(this, new DataItemVisualEventArgs(v, v.DataItem));
            return v;
        }

        private string TextOf(object item)
        {
            string member = ItemTemplateBindings.LastOrDefault(b => b.PropertyName == "Text")?.DataMember;
            if (string.IsNullOrEmpty(member)) member = DisplayMember;
            if (!string.IsNullOrEmpty(member))
            {
                var p = TypeDescriptor.GetProperties(item).Find(member, true);
                if (p != null) return Convert.ToString(p.GetValue(item));
            }
            return Convert.ToString(item);
        }

        internal ObjectCollection BaseItems { get { return base.Items; } }

        private Rectangle CheckBounds(Rectangle itemBounds)
        {
            return new Rectangle(itemBounds.Left + 2, itemBounds.Top + (itemBounds.Height - 13) / 2, 13, 13);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            var v = base.Items[e.Index] as ListBoxItem;
            int x = e.Bounds.Left + 2;
            if (_CheckBoxesVisible && v != null)
            {
                var r = CheckBounds(e.Bounds);
                var state = v.CheckState == CheckState.Checked ? CheckBoxState.CheckedNormal
                    : v.CheckState == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
                CheckBoxRenderer.DrawCheckBox(e.Graphics, r.Location, state);
                x = r.Right + 4;
            }
            if (v?.Image != null)
            {
                e.Graphics.DrawImage(v.Image, x, e.Bounds.Top + (e.Bounds.Height - v.Image.Height) / 2);
                x += v.Image.Width + 2;
            }
            Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            var tr = new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, v != null ? v.Text : Convert.ToString(base.Items[e.Index]), Font, tr, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = IndexFromPoint(e.Location);
            if (i < 0 || i >= base.Items.Count) return;
            var v = base.Items[i] as ListBoxItem;
            if (_CheckBoxesVisible && v != null && e.X <= CheckBounds(GetItemRectangle(i)).Right + 2)
                ChangeCheck(v, v.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            ItemClick?.Invoke(v, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Space || !_CheckBoxesVisible) return;
            var v = SelectedItemVisual;
            if (v == null) return;
            ChangeCheck(v, v.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            ItemClick?.Invoke(v, EventArgs.Empty);
            e.Handled = true;
        }
    }
}
