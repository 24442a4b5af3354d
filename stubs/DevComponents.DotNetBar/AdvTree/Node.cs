// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.Node), written from this program's callers.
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
    /// <summary>A row of the tree; DataKey holds the item it shows.</summary>
    public class Node : ListViewItem
    {
        public object DataKey { get; set; }
    }
}
