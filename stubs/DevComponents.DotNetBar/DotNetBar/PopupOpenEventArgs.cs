// Stand-in for DevComponents DotNetBar (PopupOpenEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
