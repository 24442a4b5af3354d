// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroTabStrip), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Strip showing the items of a MetroShell.</summary>
    public class MetroTabStrip : ItemControl
    {
        private readonly MetroShell _shell;

        internal MetroTabStrip(MetroShell shell) { _shell = shell; }

        /// <summary>Height of the shell's caption row.</summary>
        public int GetCaptionHeight() { return _shell.CaptionHeight; }

        internal MetroShell Shell { get { return _shell; } }
    }
}
