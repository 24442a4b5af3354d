// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.ColumnHeader), written from this program's callers.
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
    /// <summary>Column of the tree.</summary>
    public class ColumnHeader
    {
        public string ColumnName { get; set; } = "";
        public string DataFieldName { get; set; } = "";
        public ColumnWidth Width { get; } = new ColumnWidth();
    }
}
