// Stand-in for DevComponents DotNetBar (SuperTabStripSelectedTabChangedEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a change of the selected tab.</summary>
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource source)
        {
            OldValue = oldValue;
            NewValue = newValue;
            EventSource = source;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
        public eEventSource EventSource { get; }
    }
}
