// Stand-in for DevComponents DotNetBar (CheckBoxChangeEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a check box item's change.</summary>
    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(CheckBoxItem item, eEventSource source)
        {
            Item = item;
            EventSource = source;
        }

        public CheckBoxItem Item { get; }
        public eEventSource EventSource { get; }
    }
}
