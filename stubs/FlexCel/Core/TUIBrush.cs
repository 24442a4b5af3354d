// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Drawing;

namespace FlexCel.Core
{
    /// <summary>A brush used when drawing on exported pages.</summary>
    public sealed class TUIBrush : IDisposable
    {
        public TUIBrush(Brush brush) { Handle = brush; }
        public Brush Handle { get; }
        public static explicit operator TUIBrush(Brush brush) => new TUIBrush(brush);
        public void Dispose() => Handle.Dispose();
    }
}
