// Stand-in for DevComponents DotNetBar (ItemControl, base of the controls that show items), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Control that lays its items out in a ToolStrip: in a row, in a column (scrolling when they
    /// do not fit) or flowing over several lines.
    /// </summary>
    public class ItemControl : ContainerControl, IItemHost
    {
        private readonly ToolStrip _strip;
        private readonly Panel _scroller;
        private bool _dirty;
        private eOrientation _LayoutOrientation = eOrientation.Horizontal;
        private bool _MultiLine;

        public ItemControl()
        {
            _strip = new ToolStrip
            {
                GripStyle = ToolStripGripStyle.Hidden,
                CanOverflow = true,
                Stretch = true,
                Padding = new Padding(1),
                RenderMode = ToolStripRenderMode.ManagerRenderMode,
            };
            _strip.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
            _scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = false };
            _scroller.Controls.Add(_strip);
            Controls.Add(_scroller);
            Items = new SubItemsCollection(() => OnItemsChanged(), this);
            BackgroundStyle.StyleChanged += (s, e) => ApplyBackground();
            ApplyLayout();
        }

        /// <summary>Items shown by the control.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string LicenseKey { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; } = true;
        /// <summary>Space between items, in pixels.</summary>
        public int ItemSpacing { get; set; }
        public bool ReserveLeftSpace { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public bool ResizeItemsToFit { get; set; }
        public bool FitButtonsToContainerWidth { get; set; }

        /// <summary>ToolStrip showing the items.</summary>
        protected ToolStrip Strip { get { return _strip; } }

        public eOrientation LayoutOrientation
        {
            get { return _LayoutOrientation; }
            set { _LayoutOrientation = value; ApplyLayout(); }
        }

        public bool MultiLine
        {
            get { return _MultiLine; }
            set { _MultiLine = value; ApplyLayout(); }
        }

        public override bool AutoScroll
        {
            get { return _scroller.AutoScroll; }
            set { _scroller.AutoScroll = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; _strip.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; _strip.ForeColor = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; _strip.Font = value; }
        }

        private void ApplyBackground()
        {
            if (!BackgroundStyle.BackColor.IsEmpty) BackColor = BackgroundStyle.BackColor;
        }

        private void ApplyLayout()
        {
            _strip.SuspendLayout();
            // Docking a ToolStrip resets its layout style, so the dock is set first.
            if (_MultiLine)
            {
                _strip.Dock = DockStyle.Top;
                _strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                ((FlowLayoutSettings)_strip.LayoutSettings).FlowDirection = _LayoutOrientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                _strip.AutoSize = true;
                _scroller.AutoScroll = true;
            }
            else if (_LayoutOrientation == eOrientation.Vertical)
            {
                _strip.Dock = DockStyle.Top;
                _strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                _strip.AutoSize = true;
                _strip.CanOverflow = false;
                _scroller.AutoScroll = true;
            }
            else
            {
                _strip.Dock = DockStyle.Fill;
                _strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                _strip.CanOverflow = true;
            }
            _strip.ResumeLayout();
        }

        /// <summary>Called when the Items collection changes.</summary>
        protected virtual void OnItemsChanged() { InvalidateItems(); }

        /// <summary>Lays the items out again (at once when the control exists, else when it is created).</summary>
        public void InvalidateItems()
        {
            _dirty = true;
            if (IsHandleCreated) RebuildItems();
        }

        /// <summary>Lays the items out again.</summary>
        public void RecalcLayout()
        {
            if (_dirty) RebuildItems();
            _strip.PerformLayout();
            PerformLayout();
        }

        /// <summary>Refreshes the items' views and repaints.</summary>
        public void RefreshItems()
        {
            RebuildItems();
            Invalidate(true);
        }

        private void RebuildItems()
        {
            _dirty = false;
            _strip.SuspendLayout();
            try
            {
                ItemHost.ClearViews(_strip.Items);
                BuildViews(_strip.Items);
                if (ItemSpacing > 0)
                    foreach (ToolStripItem v in _strip.Items)
                        v.Margin = _LayoutOrientation == eOrientation.Vertical ? new Padding(0, ItemSpacing / 2, 0, ItemSpacing - ItemSpacing / 2) : new Padding(ItemSpacing / 2, 0, ItemSpacing - ItemSpacing / 2, 0);
            }
            finally
            {
                _strip.ResumeLayout();
            }
            // A column docked at a side is widened to its widest item.
            if (_LayoutOrientation == eOrientation.Vertical && (Dock == DockStyle.Left || Dock == DockStyle.Right))
                Width = Math.Max(Width, _strip.GetPreferredSize(Size.Empty).Width + SystemInformation.VerticalScrollBarWidth);
        }

        /// <summary>Fills the strip with the views of the items.</summary>
        protected virtual void BuildViews(ToolStripItemCollection target)
        {
            ItemHost.AddViews(target, Items, false, this);
            AddExtraViews(target);
        }

        /// <summary>Views added after the items (extra items at the right edge).</summary>
        protected virtual void AddExtraViews(ToolStripItemCollection target) { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty) RebuildItems();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Controls added by the program sit above the items.
            if (e.Control != _scroller) e.Control.BringToFront();
        }
    }
}
