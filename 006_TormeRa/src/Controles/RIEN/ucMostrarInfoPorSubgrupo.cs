/*
 * Shows the RIEN groups of a GrupoRecomendaciones in a read-only grid listing each group's Grupo
 * value. The selected group's Hombres and Mujeres objects are displayed in two property grids. The
 * grid is set up on Load and filled by SetDatos, while ConfigurarControl only toggles the
 * usual-intake panel and stores a flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxveLin.Clases.RIEN;
using EvleLia;
using IxveLin.Antro;

namespace TormeRa.Controles.RIEN
{
    public partial class ucMostrarInfoPorSubgrupo : UserControl
    {
        /// <summary>
        /// Set by SetDatos; CargarGrupos reads its GruposRIEN, so it must be non-null by then.
        /// </summary>
        public GrupoRecomendaciones _GrupoRecomendaciones { get; set; }

        private bool MostrarIngesta { set { this.gbIngestaUsual.Visible = value; } }

        private bool IngresarInfoAntro { get; set; }

        public ucMostrarInfoPorSubgrupo()
        {
            InitializeComponent();
        }

        #region EVENTOS

        /// <summary>
        /// This clears the grid's data source, so data passed to SetDatos before the control loads
        /// stays off the grid until SetDatos is called again.
        /// </summary>
        private void ucMostrarInfoPorSubgrupo_Load(object sender, EventArgs e)
        {
            ConfigurarGrillaSubgrupos();
        }

        #endregion

        #region GENERALES

        public void SetDatos(GrupoRecomendaciones grupoRecomendaciones)
        {
            this._GrupoRecomendaciones = grupoRecomendaciones;
            CargarGrupos();
        }

        public void ConfigurarControl(bool mostrarIngesta, bool ingresarInfoAntro)
        {
            this.MostrarIngesta = mostrarIngesta;
            this.IngresarInfoAntro = ingresarInfoAntro;
        }

        public KeyValuePair<bool, string> Validar()
        {
            return new KeyValuePair<bool, string>(true, "");
        }

        #endregion GENERALES

        #region SUBGRUPOS

        private void ConfigurarGrillaSubgrupos()
        {
            var dgv = this.dgvSubgrupos;
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            GridUtil.AddColumnGrid(dgv, "Grupo", "Grupo", 110, true, true);
        }

        private void CargarGrupos()
        {
            CargarDatos(this.bsSubgrupos, this.dgvSubgrupos, _GrupoRecomendaciones.GruposRIEN);
        }

        private void CargarDatos(BindingSource bs, DataGridView dgv, object data)
        {
            // Going through null forces a fresh bind, including when the same list object is
            // passed again.
            bs.DataSource = null;
            bs.DataSource = data;
            dgv.DataSource = bs;
        }

        private void ConfigurarGrillaIngesta()
        {
            var dgv = this.dgvIngestaUsual;
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Runs whenever the selection moves; when the current item is not a GrupoRIEN, the
        /// property grids keep showing the previous group.
        /// </summary>
        private void dgvSubgrupos_SelectionChanged(object sender, EventArgs e)
        {
            var g = this.bsSubgrupos.Current as GrupoRIEN;
            if (g == null) return;

            this.pgHombres.SelectedObject = g.Hombres;
            this.pgMujeres.SelectedObject = g.Mujeres;
        }

        #endregion


    }
}
