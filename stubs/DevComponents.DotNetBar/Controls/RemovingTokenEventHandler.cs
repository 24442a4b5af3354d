// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.RemovingTokenEventHandler), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.Controls
{
    public delegate void RemovingTokenEventHandler(object sender, RemovingTokenEventArgs ea);
}
