// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ValidateTokenEventHandler), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.Controls
{
    public delegate void ValidateTokenEventHandler(object sender, ValidateTokenEventArgs ea);
}
