// Stand-in for DevComponents DotNetBar (ItemContainer), written from this program's callers.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Groups items; its items are laid out inline in the control that shows it.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleMouseOverStyle { get; } = new ElementStyle();
        public string TitleText { get; set; } = "";
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public bool MultiLine { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public bool ResizeItemsToFit { get; set; } = true;
        public bool ReserveLeftSpace { get; set; }
        public System.Drawing.Size FixedSize { get; set; }
        public bool EqualItemSize { get; set; }

        /// <summary>Whether the title is shown as a label before the items.</summary>
        internal virtual bool ShowsTitleInline { get { return true; } }

        public override void Refresh()
        {
            base.Refresh();
            foreach (var i in SubItems) i.Refresh();
        }

        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                foreach (var i in SubItems) i.Refresh();
            }
        }
    }
}
