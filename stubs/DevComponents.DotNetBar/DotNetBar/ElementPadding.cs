// Stand-in for DevComponents DotNetBar (padding of items), written from this program's callers.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>Padding whose sides are set one by one; the owner is told of each change.</summary>
    public class ElementPadding
    {
        private int _Left, _Right, _Top, _Bottom;

        internal event EventHandler Changed;

        public int Left { get { return _Left; } set { _Left = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Right { get { return _Right; } set { _Right = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Top { get { return _Top; } set { _Top = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Bottom { get { return _Bottom; } set { _Bottom = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal System.Windows.Forms.Padding ToPadding() { return new System.Windows.Forms.Padding(_Left, _Top, _Right, _Bottom); }
    }
}
