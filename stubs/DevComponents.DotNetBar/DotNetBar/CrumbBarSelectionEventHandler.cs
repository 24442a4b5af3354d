// Stand-in for DevComponents DotNetBar (CrumbBarSelectionEventHandler), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void CrumbBarSelectionEventHandler(object sender, CrumbBarSelectionEventArgs e);
}
