/*
 * Asks for the name and the group of persons under which a set of recommendations is saved. The
 * caller supplies the stored sets and Grupos before showing the dialog, and OnLoad selects the
 * first group. Accept checks the name, the group and name uniqueness in turn, and only then
 * returns OK for the caller to read Nombre and GrupoEtario.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;

namespace TormeRa.Controles
{
    /// <summary>
    /// Pide el nombre con que se guardan las recomendaciones de un grupo de personas; el nombre no
    /// puede repetir uno ya guardado.
    /// </summary>
    public class DlgGuardarRecomendacion : MetroForm
    {
        private readonly TextBox textNombre;
        private readonly ComboBox cboGrupo;

        public List<ConfigRecomendaciones> Recomendaciones { get; set; } = new List<ConfigRecomendaciones>();

        public List<string> Grupos { get; set; } = new List<string>();

        /// <summary>
        /// Trimmed, so " Base " and "Base" count as the same name both here and for the caller.
        /// </summary>
        public string Nombre => textNombre.Text.Trim();

        public int GrupoEtario => cboGrupo.SelectedIndex;

        public DlgGuardarRecomendacion()
        {
            TitleText = "Guardar recomendaciones";
            var lblNombre = new Label { Text = "Nombre:", Location = new Point(12, 15), AutoSize = true };
            textNombre = new TextBox { Location = new Point(90, 12), Size = new Size(278, 23) };
            var lblGrupo = new Label { Text = "Grupo:", Location = new Point(12, 47), AutoSize = true };
            cboGrupo = new ComboBox { Location = new Point(90, 44), Size = new Size(278, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            this.ComoDialogo(380, 80, "Guardar", BtnAceptar_Click, "Cancelar",
                lblNombre, textNombre, lblGrupo, cboGrupo);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cboGrupo.Items.AddRange(Grupos.ToArray());
            // Preselecting the first entry keeps GrupoEtario at -1 whenever Grupos is empty.
            if (cboGrupo.Items.Count > 0) cboGrupo.SelectedIndex = 0;
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            string error = null;
            // The checks run in order, and only the first failing one is reported.
            if (Nombre.Length == 0) error = "Debe ingresar un nombre.";
            else if (GrupoEtario < 0) error = "Debe seleccionar un grupo.";
            else if (Recomendaciones.Any(r => string.Equals(r.Nombre, Nombre, StringComparison.CurrentCultureIgnoreCase)))
                error = $"Ya existen recomendaciones guardadas con el nombre '{Nombre}'.";
            if (error != null)
            {
                FormUtil.MensajeAlerta(error, TitleText);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
