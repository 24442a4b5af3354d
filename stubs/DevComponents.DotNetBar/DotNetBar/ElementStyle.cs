// Stand-in for DevComponents DotNetBar (ElementStyle), written from this program's callers.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Visual style of an element. Values are kept as set; the owner control reads the colours and
    /// font when it paints and is told of each change through <see cref="StyleChanged"/>.
    /// </summary>
    public class ElementStyle
    {
        private Color _BackColor = Color.Empty;
        private Color _TextColor = Color.Empty;
        private Font _Font;

        /// <summary>
        /// In this stub only the BackColor, TextColor and Font setters and Reset raise
        /// StyleChanged, while the library's ElementStyle also reports changes to its other
        /// properties, such as borders and padding.
        /// </summary>
        public event EventHandler StyleChanged;

        protected void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; }
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; } = eCornerType.Inherit;
        public int CornerDiameter { get; set; }

        public Color BackColor { get { return _BackColor; } set { _BackColor = value; OnStyleChanged(); } }
        public Color BackColor2 { get; set; } = Color.Empty;
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }

        public Color TextColor { get { return _TextColor; } set { _TextColor = value; OnStyleChanged(); } }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
        public bool UseMnemonic { get; set; } = true;
        public Font Font { get { return _Font; } set { _Font = value; OnStyleChanged(); } }

        public eStyleBorderType Border
        {
            get { return BorderTop; }
            set { BorderTop = BorderBottom = BorderLeft = BorderRight = value; }
        }
        public Color BorderColor
        {
            get { return BorderTopColor; }
            set { BorderTopColor = BorderBottomColor = BorderLeftColor = BorderRightColor = value; }
        }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BorderWidth
        {
            get { return BorderTopWidth; }
            set { BorderTopWidth = BorderBottomWidth = BorderLeftWidth = BorderRightWidth = value; }
        }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public Color BorderTopColor { get; set; } = Color.Empty;
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public Color BorderLeftColor { get; set; } = Color.Empty;
        public Color BorderRightColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }

        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }

        /// <summary>Returns every value to its default.</summary>
        public void Reset()
        {
            Class = "";
            CornerType = eCornerType.Inherit;
            CornerDiameter = 0;
            _BackColor = Color.Empty;
            BackColor2 = Color.Empty;
            BackColorGradientAngle = 0;
            BackColorSchemePart = BackColor2SchemePart = eColorSchemePart.None;
            _TextColor = Color.Empty;
            TextColorSchemePart = eColorSchemePart.None;
            TextAlignment = TextLineAlignment = eStyleTextAlignment.Near;
            WordWrap = false;
            UseMnemonic = true;
            _Font = null;
            Border = eStyleBorderType.None;
            BorderColor = Color.Empty;
            BorderColorSchemePart = BorderTopColorSchemePart = BorderBottomColorSchemePart = eColorSchemePart.None;
            BorderWidth = 0;
            PaddingLeft = PaddingRight = PaddingTop = PaddingBottom = 0;
            OnStyleChanged();
        }
    }
}
