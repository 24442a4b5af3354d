/*
 * Shows a list of DatoLaboratorio records in a grid with add and delete buttons. SetData binds the
 * list through a private BindingSource, so button actions change that same list. Columns are built
 * on Load, and runtime setup is skipped in the designer. Each add or confirmed delete marks the
 * project as modified.
 */
using IxveLin.Antro.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using EvleLia;


namespace TormeRa.Antro
{
    public partial class DatosLaboratorioControl : UserControl
    {
        /// <summary>
        /// Captured once in the constructor; true while a forms designer hosts the control, where
        /// runtime setup must not run.
        /// </summary>
        private bool _designMode;
        public DatosLaboratorioControl()
        {
            this.InitializeComponent();
            this._designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (this._designMode) return;
        }

        /// <summary>
        /// Toggles only the two buttons; the grid cells stay editable because ConfigurarGrilla sets
        /// ReadOnly to false.
        /// </summary>
        internal void Editable(bool edit)
        {
            this.btnAgregar.Enabled = edit;
            this.btnBorrar.Enabled = edit;
        }

        [Browsable(false)]
        private void Modificado()
        {
            Configuracion.Proyecto.Modificado = true;
        }

        [Browsable(false)]
        private System.Windows.Forms.BindingSource bsData { get; set; } = new BindingSource();

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // Adds a new item to the list given to SetData and makes it the current row.
            bsData.AddNew();
            Modificado();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // Nothing to delete when no row is selected or the current item is not a lab record.
            if (!(bsData.Current is DatoLaboratorio))
            {
                return;
            }

            if (FormUtil.MensajePreguntaSiNo($"¿Desea eliminar el registro seleccionado?",
                    "Información Médica") != DialogResult.Yes)
            {
                return;
            }

            bsData.RemoveCurrent();
            Modificado();
        }

        private void ConfigurarGrilla()
        {
            var grid = dgvDatosLab;

            grid.Columns.Clear();
            // Columns are defined by hand below, so auto-generation is off; the Clear above drops
            // any existing columns so they are not duplicated.
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.ReadOnly = false;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(grid, "Parametro", "Examen", 100, true, false);
            GridUtil.AddColumnGrid(grid, "Valor", "Valor", 100, true, false);
            GridUtil.AddColumnGrid(grid, "Interpretacion", "Interpretación", 150, true, false);

        }

        private void DatosLaboratorioControl_Load(object sender, EventArgs e)
        {
            if (this._designMode) return;

            this.ConfigurarGrilla();
        }

        public void SetData(List<DatoLaboratorio> datoLaboratorio)
        {
            // Binding the grid to bsData rather than to the list lets Current and RemoveCurrent
            // follow the grid's selected row.
            this.bsData.DataSource = datoLaboratorio;
            this.dgvDatosLab.DataSource = this.bsData;
        }
    }
}
