// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.RemovingTokenEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Data of a token being removed; Cancel keeps it.</summary>
    public class RemovingTokenEventArgs : EventArgs
    {
        public RemovingTokenEventArgs(EditToken token, eEventSource source)
        {
            Token = token;
            EventSource = source;
        }

        public EditToken Token { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }
}
