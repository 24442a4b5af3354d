// Stand-in for DevComponents DotNetBar (ColorEx), written from this program's callers.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        private Color _Color = Color.Empty;
        private eColorSchemePart _ColorSchemePart;

        internal event EventHandler Changed;

        public Color Color { get { return _Color; } set { _Color = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public eColorSchemePart ColorSchemePart { get { return _ColorSchemePart; } set { _ColorSchemePart = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>The colour to paint with: the direct colour, else the scheme part's system colour.</summary>
        internal Color Resolve(Color fallback)
        {
            if (!_Color.IsEmpty) return _Color;
            switch (_ColorSchemePart)
            {
                case eColorSchemePart.BarBackground:
                case eColorSchemePart.BarBackground2:
                case eColorSchemePart.PanelBackground:
                case eColorSchemePart.PanelBackground2:
                    return SystemColors.Control;
                case eColorSchemePart.ItemPressedBackground:
                    return SystemColors.ControlDark;
                case eColorSchemePart.PanelText:
                case eColorSchemePart.ItemText:
                case eColorSchemePart.ItemPressedText:
                    return SystemColors.ControlText;
                case eColorSchemePart.BarCaptionInactiveText:
                    return SystemColors.InactiveCaptionText;
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.ItemBorder:
                case eColorSchemePart.ItemPressedBorder:
                case eColorSchemePart.BarDockedBorder:
                    return SystemColors.ControlDark;
            }
            return fallback;
        }
    }
}
