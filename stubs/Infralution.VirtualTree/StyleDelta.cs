// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Drawing;

namespace Infralution.Controls {
    /// <summary>The attributes a derived <see cref="Style"/> changes from its parent.</summary>
    public class StyleDelta {
        public Font Font { get; set; }
    }
}
