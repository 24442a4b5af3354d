/*
 * Declares an empty public class with no state and only a parameterless constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using EvleLia;

namespace TormeRa
{
    [DesignerCategory("")]
    public class Dummy
    {
        public Dummy() { }
    }
}
