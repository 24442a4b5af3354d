// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroAppForm), written from this program's callers.
namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Main application form holding a MetroShell.</summary>
    public class MetroAppForm : MetroForm
    {
    }
}
