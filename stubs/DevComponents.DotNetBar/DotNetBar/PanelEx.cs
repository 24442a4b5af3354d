// Stand-in for DevComponents DotNetBar (PanelEx), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Panel painted with its style (colours, border) and showing its text.</summary>
    public class PanelEx : Panel
    {
        private bool _over;
        private bool _down;

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Style.Changed += (s, e) => Invalidate();
        }

        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        /// <summary>
        /// In this stub CanvasColor, ColorSchemeStyle and ShowFocusRectangle are only stored, and
        /// OnPaint reads none of them. In DotNetBar these properties affect how the panel is
        /// painted.
        /// </summary>
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; } = Color.Empty;
        public bool ShowFocusRectangle { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        private ItemStyle Effective(ItemStyle state)
        {
            return state.BackColor1.Color.IsEmpty && state.ForeColor.Color.IsEmpty && state.BorderColor.Color.IsEmpty ? Style : state;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var style = _down ? Effective(StyleMouseDown) : _over ? Effective(StyleMouseOver) : Style;
            Color back = !Enabled && !DisabledBackColor.IsEmpty ? DisabledBackColor : BackColor;
            if (!Enabled && !DisabledBackColor.IsEmpty)
                using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            else
                style.Paint(e.Graphics, ClientRectangle, back);
            if (!string.IsNullOrEmpty(Text))
            {
                Color fore = Enabled ? style.ForeColor.Resolve(Style.ForeColor.Resolve(ForeColor)) : SystemColors.GrayText;
                var r = new Rectangle(Padding.Left + 2, Padding.Top, ClientSize.Width - Padding.Horizontal - 4, ClientSize.Height - Padding.Vertical);
                using (var sf = new StringFormat { Alignment = Style.Alignment, LineAlignment = Style.LineAlignment, Trimming = StringTrimming.EllipsisCharacter })
                using (var b = new SolidBrush(fore))
                    e.Graphics.DrawString(Text, Style.Font ?? Font, b, r, sf);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e) { _over = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _over = false; _down = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { _down = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { _down = false; Invalidate(); base.OnMouseUp(e); }
    }
}
