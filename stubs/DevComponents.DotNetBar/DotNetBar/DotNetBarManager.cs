// Stand-in for DevComponents DotNetBar (DotNetBarManager), written from this program's callers.
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>Manager of a form's docked bars.</summary>
    public partial class DotNetBarManager : Component
    {
        public DotNetBarManager() { }

        public DotNetBarManager(IContainer container) { container?.Add(this); }

        /// <summary>Whether the relayout of the managed bars is deferred.</summary>
        public bool SuspendLayout { get; set; }
    }
}
