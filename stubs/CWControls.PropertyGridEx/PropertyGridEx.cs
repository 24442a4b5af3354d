// Stand-in for the CWControls.PropertyGridEx library, written from this program's callers.
using System.Windows.Forms;

namespace CWControls.PropertyGridEx
{
    /// <summary>
    /// The library's property grid. The program only imports the namespace, so the Windows Forms
    /// PropertyGrid serves as it is.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
    }
}
