// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Drawing;

namespace FlexCel.Core
{
    /// <summary>A font used when drawing on exported pages.</summary>
    public sealed class TUIFont : IDisposable
    {
        private TUIFont(Font font) { Handle = font; }
        public Font Handle { get; }
        public static TUIFont Create(string familyName, float emSize) => new TUIFont(new Font(familyName, emSize));
        public void Dispose() => Handle.Dispose();
    }
}
