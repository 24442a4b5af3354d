// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.ColumnWidth), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>Width of a column: fixed, or sized to its contents.</summary>
    public class ColumnWidth
    {
        public int Absolute { get; set; } = 100;
        public bool AutoSize { get; set; }
        public bool AutoSizeMinHeader { get; set; }
    }
}
