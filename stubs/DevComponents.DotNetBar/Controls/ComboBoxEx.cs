// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ComboBoxEx), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Combo box; ComboItem entries are shown with their text and image.</summary>
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// WatermarkText is only stored in this stub and never drawn, whereas DotNetBar's
        /// ComboBoxEx shows it while nothing is chosen.
        /// </summary>
        public string WatermarkText { get; set; } = "";
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                var ci = item as ComboItem;
                int x = e.Bounds.Left + 2;
                if (ci?.Image != null)
                {
                    e.Graphics.DrawImage(ci.Image, x, e.Bounds.Top + (e.Bounds.Height - ci.Image.Height) / 2);
                    x += ci.Image.Width + 2;
                }
                Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText
                    : ci != null && !ci.ForeColor.IsEmpty ? ci.ForeColor : ForeColor;
                var r = new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
