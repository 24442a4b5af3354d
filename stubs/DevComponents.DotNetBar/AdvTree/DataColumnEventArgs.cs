// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.DataColumnEventArgs), written from this program's callers.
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
    public class DataColumnEventArgs : EventArgs
    {
        public DataColumnEventArgs(ColumnHeader header) { ColumnHeader = header; }

        public ColumnHeader ColumnHeader { get; }
    }
}
