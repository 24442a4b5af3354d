/*
 * Reports the elements whose weight did not take the value entered in a bulk weight change.
 * ActualizacionPesoNeto carries one element's name, path, type and its net and gross weights.
 * dlgPesoNetoAlterado shows a list of these in a read-only grid. The caller assigns Conflictos
 * before showing the form; the single Cerrar button closes it on Enter or Esc.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa
{
    /// <summary>
    /// Elemento seleccionado cuyo peso quedó distinto del valor ingresado al cambiar el peso de
    /// varios elementos a la vez.
    /// </summary>
    public class ActualizacionPesoNeto
    {
        /// <summary>
        /// The grid is bound with automatic columns, so each public property of this class becomes
        /// a column.
        /// </summary>
        public string Nombre { get; set; }
        public string Ruta { get; set; }
        public string Tipo { get; set; }
        public decimal PesoNeto { get; set; }
        public decimal PesoBruto { get; set; }
    }

    /// <summary>
    /// Lista los elementos cuyo peso no tomó el valor ingresado.
    /// </summary>
    public class dlgPesoNetoAlterado : MetroForm
    {
        private readonly DataGridView dgvConflictos;

        public dlgPesoNetoAlterado()
        {
            Text = "Pesos no actualizados";
            var lbMensaje = new Label
            {
                Dock = DockStyle.Top, Height = 36,
                Text = "Los siguientes elementos no quedaron con el peso ingresado:"
            };
            dgvConflictos = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            var btnCerrar = new Button { Text = "Cerrar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(dgvConflictos);
            // The last control added is docked first: Cerrar takes the bottom, then the label the
            // top, and the grid fills the space between them.
            Controls.Add(lbMensaje);
            Controls.Add(btnCerrar);
            AcceptButton = btnCerrar;
            CancelButton = btnCerrar;
            ClientSize = new Size(640, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public List<ActualizacionPesoNeto> Conflictos
        {
            // Returns the list object that was assigned, or null before any assignment.
            get => dgvConflictos.DataSource as List<ActualizacionPesoNeto>;
            set => dgvConflictos.DataSource = value;
        }
    }
}
