// Stand-in for DevComponents DotNetBar (MarkupLinkClickEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }

        public string Name { get; }
        public string HRef { get; }
    }
}
