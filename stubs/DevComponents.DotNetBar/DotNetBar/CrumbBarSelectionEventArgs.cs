// Stand-in for DevComponents DotNetBar (CrumbBarSelectionEventArgs), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a change of the crumb bar's selected item; Cancel (when changing) keeps the old one.</summary>
    public class CrumbBarSelectionEventArgs : EventArgs
    {
        public CrumbBarSelectionEventArgs(CrumbBarItem newSelectedItem) { NewSelectedItem = newSelectedItem; }

        public CrumbBarItem NewSelectedItem { get; }
        public bool Cancel { get; set; }
    }
}
