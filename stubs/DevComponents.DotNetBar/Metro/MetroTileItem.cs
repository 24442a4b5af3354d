// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroTileItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Tile: a large coloured button with its text (and image) inside.</summary>
    public class MetroTileItem : ButtonItem
    {
        private eMetroTileColor _TileColor;
        private Size _TileSize = new Size(150, 74);

        public MetroTileItem() { ButtonStyle = eButtonStyle.ImageAndText; ImagePosition = eImagePosition.Top; }

        public ElementStyle TileStyle { get; } = new ElementStyle();
        /// <summary>
        /// TitleText and TitleTextAlignment are stored but never read when the tile is drawn in
        /// this stub, whereas DotNetBar shows the title text on the tile at that alignment.
        /// </summary>
        public string TitleText { get; set; } = "";
        public ContentAlignment ImageTextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public ContentAlignment TitleTextAlignment { get; set; } = ContentAlignment.BottomLeft;

        public eMetroTileColor TileColor { get { return _TileColor; } set { _TileColor = value; Refresh(); } }
        public Size TileSize { get { return _TileSize; } set { _TileSize = value; Refresh(); } }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            v.AutoSize = false;
            v.Size = _TileSize;
            v.Margin = new Padding(3);
            v.TextAlign = ImageTextAlignment;
            v.BackColor = TileBack(_TileColor);
            v.ForeColor = _TileColor == eMetroTileColor.Default || _TileColor == eMetroTileColor.Yellow ? Color.Black : Color.White;
            if (!TileStyle.BackColor.IsEmpty) v.BackColor = TileStyle.BackColor;
            if (!TileStyle.TextColor.IsEmpty) v.ForeColor = TileStyle.TextColor;
        }

        private static Color TileBack(eMetroTileColor c)
        {
            switch (c)
            {
                case eMetroTileColor.Blue: return Color.FromArgb(43, 87, 151);
                case eMetroTileColor.Orange: return Color.FromArgb(227, 162, 26);
                case eMetroTileColor.Teal: return Color.FromArgb(0, 171, 169);
                case eMetroTileColor.Green: return Color.FromArgb(0, 163, 0);
                case eMetroTileColor.Yellow: return Color.FromArgb(255, 196, 13);
                case eMetroTileColor.Magenta: return Color.FromArgb(255, 0, 151);
                case eMetroTileColor.Maroon: return Color.FromArgb(128, 0, 0);
                case eMetroTileColor.Olive: return Color.FromArgb(128, 128, 0);
                case eMetroTileColor.DarkBlue: return Color.FromArgb(43, 87, 151);
                case eMetroTileColor.DarkGreen: return Color.FromArgb(30, 113, 69);
                case eMetroTileColor.DarkOlive: return Color.FromArgb(85, 107, 47);
                case eMetroTileColor.Plum: return Color.FromArgb(142, 69, 133);
                case eMetroTileColor.Gray: return Color.FromArgb(125, 125, 125);
                case eMetroTileColor.Azure: return Color.FromArgb(0, 127, 255);
                case eMetroTileColor.Coral: return Color.FromArgb(255, 127, 80);
                case eMetroTileColor.RedOrange: return Color.FromArgb(218, 83, 44);
                case eMetroTileColor.RedViolet: return Color.FromArgb(199, 21, 133);
                case eMetroTileColor.Blueish: return Color.FromArgb(45, 137, 239);
                case eMetroTileColor.DarkOrange: return Color.FromArgb(185, 29, 71);
            }
            return SystemColors.ControlLight;
        }
    }
}
