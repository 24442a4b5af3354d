// Stand-in for DevComponents DotNetBar (DotNetBarManager.PopupOpenEventHandler), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    public partial class DotNetBarManager
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }
}
