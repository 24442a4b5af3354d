/*
 * Hosts a narrow quantity editor docked left beside a filling measure editor, plus a settable
 * Valor.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class TamañoRacionControl : UserControl
    {
        public TamañoRacionControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        public ValorTamaño Valor { get; set; }
    }
}
