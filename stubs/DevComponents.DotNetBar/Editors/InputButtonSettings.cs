// Stand-in for DevComponents DotNetBar (DevComponents.Editors.InputButtonSettings), written from this program's callers.
using System;
using System.Drawing;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Settings of a button shown inside an input control.</summary>
    public class InputButtonSettings
    {
        private bool _Visible;

        internal event EventHandler Changed;

        public InputButtonSettings(string glyph) { Glyph = glyph; }

        /// <summary>Text drawn on the button when it has no text, image or symbol.</summary>
        internal string Glyph { get; }

        public bool Visible { get { return _Visible; } set { _Visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get; set; } = true;
        public string Text { get; set; } = "";
        public string Tooltip { get; set; } = "";
        public Image Image { get; set; }
        public string Symbol { get; set; } = "";
        public eSymbolSet SymbolSet { get; set; }
        public eShortcut Shortcut { get; set; }
        public int DisplayPosition { get; set; }

        internal string Caption
        {
            get { return !string.IsNullOrEmpty(Text) ? Text : Glyph; }
        }
    }
}
