// Stand-in for DevComponents DotNetBar (MarkupLinkClickEventHandler), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);
}
