using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using IxveLin;
using TormeRa.Controles;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Diálogo con la lista de nutrientes por categorías; cada nutriente elegido se informa por
    /// controlNutrientes.AgregarNutriente. Los nutrientes ya usados no se ofrecen.
    /// </summary>
    public class AgregarNutrientesDlg : MetroForm
    {
        public NutrientesControl controlNutrientes;
        private readonly Button btnCerrar;
        private List<CNutriente> _nutrientesUsados = new List<CNutriente>();

        public AgregarNutrientesDlg()
        {
            Text = "Agregar nutrientes";
            controlNutrientes = new NutrientesControl { Dock = DockStyle.Fill };
            btnCerrar = new Button { Text = "Cerrar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(controlNutrientes);
            Controls.Add(btnCerrar);
            AcceptButton = btnCerrar;
            CancelButton = btnCerrar;
            ClientSize = new Size(600, 500);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Nutrientes que ya están en uso: se ocultan de la lista.
        /// </summary>
        public List<CNutriente> NutrientesUsados
        {
            get => _nutrientesUsados;
            set
            {
                _nutrientesUsados = value ?? new List<CNutriente>();
                controlNutrientes.Desactivar(_nutrientesUsados);
            }
        }
    }
}
