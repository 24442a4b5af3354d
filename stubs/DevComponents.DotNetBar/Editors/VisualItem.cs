// Stand-in for DevComponents DotNetBar (DevComponents.Editors.VisualItem), written from this program's callers.
using System;

namespace DevComponents.Editors
{
    /// <summary>Part of an input control that keeps its own state and text; the control draws it
    /// and hands keyboard and focus to it.</summary>
    public abstract class VisualItem
    {
        /// <summary>Raised when the item needs to be measured and drawn again.</summary>
        public event EventHandler ArrangeInvalid;

        /// <summary>Whether the control showing the item has the input focus.</summary>
        public bool IsFocused { get; internal set; }

        public bool Visible { get; set; } = true;

        protected void InvalidateArrange() { ArrangeInvalid?.Invoke(this, EventArgs.Empty); }

        internal void ProcessLostFocus() { IsFocused = false; OnLostFocus(); }

        internal void ProcessGotFocus() { IsFocused = true; OnGotFocus(); }

        protected virtual void OnLostFocus() { InvalidateArrange(); }

        protected virtual void OnGotFocus() { InvalidateArrange(); }
    }
}
