// Stand-in for DevComponents DotNetBar (ICommandSource), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>An item or control that follows the state of the command bound to it.</summary>
    internal interface ICommandSource
    {
        void OnCommandTextChanged(string text);
        void OnCommandEnabledChanged(bool enabled);
        void OnCommandCheckedChanged(bool isChecked);
        void OnCommandImageChanged(Image image);
    }
}
