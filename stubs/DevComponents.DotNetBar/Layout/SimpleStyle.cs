// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Layout.SimpleStyle), written from this program's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>Font (and colour) of a caption.</summary>
    public class SimpleStyle
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
    }
}
