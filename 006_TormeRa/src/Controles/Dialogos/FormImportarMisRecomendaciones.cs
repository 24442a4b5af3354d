/*
 * Reads the user's saved recommendation sets from a local XML file when the form loads, and lets
 * the user choose one, a target group and whether to add or replace. Accept requires a set and a
 * group. The caller then reads Recomendaciones, GrupoEtario and EsAgregar; the form itself applies
 * nothing to any group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using IxveLin.Clases;
using IxveLin.Extensiones;

namespace TormeRa.Controles
{
    /// <summary>
    /// Importa a un grupo de personas unas recomendaciones guardadas por el usuario
    /// (Recomendaciones.xml), agregándolas o reemplazando las del grupo.
    /// </summary>
    public class FormImportarMisRecomendaciones : MetroForm
    {
        private readonly ListBox lbGuardadas;
        private readonly ComboBox cboGrupo;
        private readonly RadioButton rbAgregar;
        private List<ConfigRecomendaciones> _guardadas = new List<ConfigRecomendaciones>();

        public List<string> Grupos { get; set; } = new List<string>();

        public int GrupoEtario => cboGrupo.SelectedIndex;

        /// <summary>
        /// Reemplazar starts checked, so EsAgregar stays false unless the user picks Agregar.
        /// </summary>
        public bool EsAgregar => rbAgregar.Checked;

        /// <summary>
        /// Recomendaciones elegidas, por id de nutriente; null si no se eligió ninguna.
        /// </summary>
        public Dictionary<int, Objetivo> Recomendaciones =>
            (lbGuardadas.SelectedItem as ConfigRecomendaciones)?.Recomendaciones
                .GroupBy(r => r.Key).ToDictionary(g => g.Key, g => g.First().Value);

        public FormImportarMisRecomendaciones()
        {
            TitleText = "Importar mis recomendaciones";
            var lblGuardadas = new Label { Text = "Recomendaciones guardadas:", Location = new Point(12, 12), AutoSize = true };
            lbGuardadas = new ListBox { Location = new Point(12, 32), Size = new Size(356, 160) };
            var lblGrupo = new Label { Text = "Al grupo:", Location = new Point(12, 205), AutoSize = true };
            cboGrupo = new ComboBox { Location = new Point(90, 202), Size = new Size(278, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            var rbReemplazar = new RadioButton { Text = "Reemplazar", Location = new Point(90, 232), AutoSize = true, Checked = true };
            rbAgregar = new RadioButton { Text = "Agregar", Location = new Point(200, 232), AutoSize = true };
            this.ComoDialogo(380, 264, "Importar", BtnAceptar_Click, "Cancelar",
                lblGuardadas, lbGuardadas, lblGrupo, cboGrupo, rbReemplazar, rbAgregar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var archivo = MPUtil.ArchivoLocalUser("Recomendaciones.xml");
            // When deserialization yields null, the list starts empty and the form still opens.
            _guardadas = MPUtil.DeSerializeObject<List<ConfigRecomendaciones>>(archivo) ?? new List<ConfigRecomendaciones>();
            // The set objects themselves are added, so the list box shows each one through its
            // ToString.
            lbGuardadas.Items.AddRange(_guardadas.Cast<object>().ToArray());
            // The first set and the first group are preselected, so when both sources have
            // entries, Accept passes without further choices.
            if (lbGuardadas.Items.Count > 0) lbGuardadas.SelectedIndex = 0;
            cboGrupo.Items.AddRange(Grupos.ToArray());
            if (cboGrupo.Items.Count > 0) cboGrupo.SelectedIndex = 0;
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            if (lbGuardadas.SelectedItem == null || GrupoEtario < 0)
            {
                FormUtil.MensajeAlerta("Seleccione las recomendaciones y el grupo.", TitleText);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
