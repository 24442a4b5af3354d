// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.NodeConnector), written from this program's callers.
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
    /// <summary>Lines joining the nodes.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; } = SystemColors.ControlText;
    }
}
