/*
 * Lets the user pick a source group and a destination group from Grupos, both filled in OnLoad,
 * and accepts only two distinct valid selections. A GrupoOrigen set before loading is stored and
 * applied once the combos are filled. The destination then starts at the following group, wrapping
 * around.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;

namespace TormeRa
{
    /// <summary>
    /// Elige el grupo de personas de origen y el de destino de una copia; deben ser distintos.
    /// </summary>
    public class DlgCopiarRecomendacionesA : MetroForm
    {
        private readonly ComboBox cboOrigen;
        private readonly ComboBox cboDestino;
        private int _grupoOrigen;

        public List<string> Grupos { get; set; } = new List<string>();

        public int GrupoOrigen
        {
            // Before OnLoad fills the combo, the stored value is returned, so a caller can read
            // back what it set.
            get => cboOrigen.Items.Count == 0 ? _grupoOrigen : cboOrigen.SelectedIndex;
            set
            {
                _grupoOrigen = value;
                // Before loading, the combo is empty and only the field changes. An index past the
                // loaded items is not applied to the combo.
                if (value < cboOrigen.Items.Count) cboOrigen.SelectedIndex = value;
            }
        }

        public int GrupoDestino => cboDestino.SelectedIndex;

        public DlgCopiarRecomendacionesA()
        {
            TitleText = "Copiar recomendaciones a otro grupo";
            var lblOrigen = new Label { Text = "Copiar de:", Location = new Point(12, 15), AutoSize = true };
            cboOrigen = new ComboBox { Location = new Point(90, 12), Size = new Size(278, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            var lblDestino = new Label { Text = "A:", Location = new Point(12, 47), AutoSize = true };
            cboDestino = new ComboBox { Location = new Point(90, 44), Size = new Size(278, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            this.ComoDialogo(380, 80, "Aceptar", BtnAceptar_Click, "Cancelar",
                lblOrigen, cboOrigen, lblDestino, cboDestino);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cboOrigen.Items.AddRange(Grupos.ToArray());
            cboDestino.Items.AddRange(Grupos.ToArray());
            if (Grupos.Count == 0) return;
            // The stored origin is clamped into range: with 3 groups, -1 becomes 0 and 5 becomes
            // 2.
            cboOrigen.SelectedIndex = Math.Min(Math.Max(_grupoOrigen, 0), Grupos.Count - 1);
            // Starting the destination at the next group keeps the two distinct, e.g. origin 2 of
            // 3 gives (2+1)%3 = 0. With a single group both land on 0, and Accept refuses that
            // pair.
            cboDestino.SelectedIndex = (cboOrigen.SelectedIndex + 1) % Grupos.Count;
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            // An invalid pair leaves the dialog open. Setting DialogResult closes it when it is
            // shown modally.
            if (GrupoOrigen < 0 || GrupoDestino < 0 || GrupoOrigen == GrupoDestino)
            {
                FormUtil.MensajeAlerta("Seleccione dos grupos distintos.", TitleText);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
