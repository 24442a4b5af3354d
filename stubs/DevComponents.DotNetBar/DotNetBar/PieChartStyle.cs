// Stand-in for DevComponents DotNetBar (PieChartStyle), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Colours of the slices of a pie chart.</summary>
    public class PieChartStyle
    {
        public Color[] SliceColors { get; } =
        {
            Color.FromArgb(74, 126, 187), Color.FromArgb(190, 75, 72), Color.FromArgb(152, 185, 84), Color.FromArgb(125, 96, 160),
            Color.FromArgb(70, 170, 197), Color.FromArgb(246, 146, 64), Color.FromArgb(128, 128, 128),
        };
    }
}
