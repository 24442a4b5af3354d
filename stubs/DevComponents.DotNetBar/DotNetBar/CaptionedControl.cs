// Stand-in for DevComponents DotNetBar (caption beside a hosted control of an item), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Panel showing a caption label to the left of an item's control.</summary>
    internal sealed class CaptionedControl : Panel
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Control _inner;

        internal CaptionedControl(Control inner)
        {
            _inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Controls.Add(_caption);
            Height = inner.Height + 2;
            Padding = new Padding(0, 1, 0, 1);
        }

        /// <summary>Size the item's view gives the panel.</summary>
        internal Size DesiredSize { get; private set; }

        /// <summary>The ToolStrip sizes the view from this.</summary>
        public override Size GetPreferredSize(Size proposedSize) { return DesiredSize; }

        /// <summary>Sets the caption (hidden when empty) and the width of the inner control.</summary>
        internal void Layout(string caption, int innerWidth)
        {
            _caption.Text = caption ?? "";
            _caption.Visible = _caption.Text.Length > 0;
            int captionWidth = _caption.Visible ? TextRenderer.MeasureText(_caption.Text, Font).Width + 4 : 0;
            DesiredSize = new Size(captionWidth + innerWidth, _inner.PreferredSize.Height + 2);
            Size = DesiredSize;
        }
    }
}
