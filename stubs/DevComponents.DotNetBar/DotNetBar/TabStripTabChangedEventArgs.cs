// Stand-in for DevComponents DotNetBar (TabStripTabChangedEventArgs), written from this program's callers.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a change of the selected tab.</summary>
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source)
        {
            OldTab = oldTab;
            NewTab = newTab;
            EventSource = source;
        }

        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }
}
