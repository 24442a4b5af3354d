// Stand-in for DevComponents DotNetBar (BaseItem), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Base of every item. An item is a component shown by its container as a Windows Forms
    /// ToolStripItem (its "view"); state changes are pushed to the views, and a click on a view
    /// raises <see cref="Click"/> and executes the bound <see cref="Command"/>.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component, ICommandSource
    {
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
        private string _Text = "";
        private bool _Visible = true;
        private bool _Enabled = true;
        private string _Tooltip = "";
        private Command _Command;
        private SubItemsCollection _SubItems;
        private ShortcutsCollection _Shortcuts;

        public BaseItem()
        {
        }

        public BaseItem(string name) : this() { Name = name; }

        public BaseItem(string name, string text) : this(name) { _Text = text ?? ""; }

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event EventHandler VisibleChanged;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public bool Stretch { get; set; }
        public bool AutoCollapseOnClick { get; set; } = true;
        public eMenuVisibility MenuVisibility { get; set; }
        public bool GlobalItem { get; set; }
        public string KeyTips { get; set; } = "";

        /// <summary>Item holding this one in its SubItems.</summary>
        [Browsable(false)]
        public BaseItem Parent { get; internal set; }

        /// <summary>Control that displays this item (its container control).</summary>
        [Browsable(false)]
        public object ContainerControl
        {
            get
            {
                var host = FindHost() as Control;
                if (host != null) return host;
                foreach (var v in LiveViews)
                {
                    var owner = v.Owner ?? (v.OwnerItem?.Owner);
                    if (owner != null) return owner;
                }
                return null;
            }
        }

        public virtual string Text
        {
            get { return _Text; }
            set
            {
                if (value == null) value = "";
                if (_Text == value) return;
                _Text = value;
                UpdateViews();
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                UpdateViews();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (_Enabled == value) return;
                _Enabled = value;
                UpdateViews();
            }
        }

        public string Tooltip
        {
            get { return _Tooltip; }
            set { _Tooltip = value ?? ""; UpdateViews(); }
        }

        /// <summary>Command run when the item is clicked; the item follows the command's state.</summary>
        public Command Command
        {
            get { return _Command; }
            set
            {
                if (_Command == value) return;
                _Command?.Unbind(this);
                _Command = value;
                _Command?.Bind(this);
            }
        }

        public SubItemsCollection SubItems
        {
            get { return _SubItems ?? (_SubItems = new SubItemsCollection(this)); }
        }

        internal bool HasSubItems { get { return _SubItems != null && _SubItems.Count > 0; } }

        /// <summary>Keyboard shortcuts that click the item while its form is active.</summary>
        public ShortcutsCollection Shortcuts
        {
            get { return _Shortcuts ?? (_Shortcuts = new ShortcutsCollection(this)); }
        }

        internal bool HasShortcuts { get { return _Shortcuts != null && _Shortcuts.Count > 0; } }

        /// <summary>Bounds of the item's view in its container.</summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                var v = LiveViews.FirstOrDefault(x => x.Owner != null);
                return v != null ? v.Bounds : Rectangle.Empty;
            }
        }

        [Browsable(false)]
        public Rectangle DisplayRectangle { get { return Bounds; } }

        [Browsable(false)]
        public int HeightInternal { get { return Bounds.Height; } }

        /// <summary>Raises Click and runs the bound command, as a click on the item does.</summary>
        public void RaiseClick()
        {
            if (!_Enabled) return;
            OnClick();
        }

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            _Command?.Execute(this);
        }

        /// <summary>Shows the item's tooltip beside it.</summary>
        public void ShowToolTip()
        {
            var v = LiveViews.FirstOrDefault(x => x.Owner != null && x.Owner.Visible);
            if (v == null || string.IsNullOrEmpty(_Tooltip)) return;
            var tip = new ToolTip();
            tip.Show(_Tooltip, v.Owner, v.Bounds.Left, v.Bounds.Bottom + 2, 4000);
            v.Owner.Disposed += (s, e) => tip.Dispose();
        }

        /// <summary>Refreshes the item's views.</summary>
        public virtual void Refresh() { UpdateViews(); }

        #region views

        internal IEnumerable<ToolStripItem> LiveViews
        {
            get
            {
                _views.RemoveAll(v => v.IsDisposed);
                return _views.ToArray();
            }
        }

        /// <summary>Creates the ToolStripItem that shows this item in a toolbar or, when
        /// <paramref name="inMenu"/> is set, in a drop-down menu.</summary>
        internal ToolStripItem GetView(bool inMenu)
        {
            var v = CreateView(inMenu);
            v.Tag = this;
            _views.Add(v);
            ApplyToView(v);
            return v;
        }

        protected virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v;
            if (inMenu || HasSubItems)
            {
                var mi = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                FillDropDown(mi);
                v = mi;
            }
            else
            {
                v = new ToolStripButton();
            }
            v.Click += (s, e) => { if (!(v is ToolStripDropDownButton)) RaiseClick(); };
            return v;
        }

        /// <summary>Puts the views of the sub items into the drop-down of <paramref name="item"/>.</summary>
        internal void FillDropDown(ToolStripDropDownItem item)
        {
            item.DropDownItems.Clear();
            if (_SubItems == null) return;
            ItemHost.AddViews(item.DropDownItems, _SubItems, true, null);
        }

        /// <summary>Pushes the item's state to a view.</summary>
        protected virtual void ApplyToView(ToolStripItem v)
        {
            v.Name = Name;
            if (!(v is ToolStripControlHost)) v.Text = TextMarkup.ToPlain(Text);
            v.Visible = InlineVisible;
            v.Enabled = _Enabled;
            v.ToolTipText = _Tooltip;
            if (ItemAlignment == eItemAlignment.Far && !(v.Owner is ToolStripDropDown)) v.Alignment = ToolStripItemAlignment.Right;
        }

        /// <summary>Hidden by a search filter of the control showing it, apart from Visible.</summary>
        internal bool FilteredOut { get; set; }

        /// <summary>Visible, and not inside a hidden item container laid out inline.</summary>
        internal bool InlineVisible
        {
            get
            {
                if (!_Visible || FilteredOut) return false;
                for (var p = Parent as ItemContainer; p != null; p = p.Parent as ItemContainer)
                    if (!p.Visible) return false;
                return true;
            }
        }

        /// <summary>Pushes the item's state to every view.</summary>
        protected void UpdateViews()
        {
            foreach (var v in LiveViews) ApplyToView(v);
        }

        /// <summary>Control laying out this item, set when it builds the item's view.</summary>
        internal IItemHost Host { get; set; }

        internal IItemHost FindHost()
        {
            for (var i = this; i != null; i = i.Parent)
                if (i.Host != null) return i.Host;
            return null;
        }

        /// <summary>Called when the item's structure (sub items, hosted control...) changes: the
        /// control showing it lays its items out again.</summary>
        internal virtual void OnSubItemsChanged()
        {
            var host = FindHost();
            if (host != null) host.InvalidateItems();
            else foreach (var v in LiveViews.OfType<ToolStripDropDownItem>()) FillDropDown(v);
        }

        #endregion

        #region command

        void ICommandSource.OnCommandTextChanged(string text) { if (!string.IsNullOrEmpty(text)) Text = text; }
        void ICommandSource.OnCommandEnabledChanged(bool enabled) { Enabled = enabled; }
        void ICommandSource.OnCommandCheckedChanged(bool isChecked) { OnCommandChecked(isChecked); }
        void ICommandSource.OnCommandImageChanged(Image image) { OnCommandImage(image); }

        internal virtual void OnCommandChecked(bool isChecked) { }
        internal virtual void OnCommandImage(Image image) { }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Command?.Unbind(this);
                ShortcutRouter.Unregister(this);
                foreach (var v in LiveViews) v.Dispose();
            }
            base.Dispose(disposing);
        }

        public override string ToString() { return string.IsNullOrEmpty(Text) ? (Name ?? GetType().Name) : Text; }
    }
}
