/*
 * Shows nutrition-planning data for a list of groups, using linked grids and a chart. SetDatos
 * calls PlaneacionGrupos once per group to compute that group's nutrient rows and energy rows, and
 * stores both in dictionaries keyed by the group objects. Choosing a group rebinds the nutrient
 * and macronutrient grids from those dictionaries. Choosing a nutrient fills the percentile grid,
 * the EAR label and the cumulative plot. Grid columns and the plot view are set up only when the
 * control loads, and ObtenerDatos reads targets from whichever group is currently displayed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxveLin.Clases.RIEN;
using IxveLin.Clases;

namespace TormeRa.Controles.RIEN
{
    public partial class ucPlaneacionGrupos : UserControl
    {
        List<GrupoRIEN> SubGrupos { get; set; }

        /// <summary>
        /// Keyed by the same objects that SetDatos binds to bsSubgrupos, so the selection handler
        /// can look up bsSubgrupos.Current directly.
        /// </summary>
        Dictionary<GrupoRIEN, List<InformacionPG>> Informacion { get; set; }

        Dictionary<GrupoRIEN, List<MacroNut>> InformacionMacro { get; set; }

        /// <summary>
        /// Created with the control but shown only after ConfigurarInicial places it inside
        /// gbGrafico, where it fills the box.
        /// </summary>
        readonly OxyPlot.WindowsForms.PlotView plotGrafico = new OxyPlot.WindowsForms.PlotView { Dock = DockStyle.Fill };

        public ucPlaneacionGrupos()
        {
            InitializeComponent();
        }

        private void ucPlaneacionGrupos_Load(object sender, EventArgs e)
        {
            ConfiguracionInicial();
        }

        public void SetDatos(List<GrupoRIEN> lstData)
        {
            // Cleared before the subgroup grid is rebound, because binding can raise
            // SelectionChanged; the handler returns on null instead of indexing an old dictionary
            // that lacks the new groups.
            Informacion = null;
            this.SubGrupos = lstData;

            //Cargo datos de subgrupos
            bsSubgrupos.DataSource = lstData;
            dgvSubgrupos.DataSource = bsSubgrupos;

            Informacion = new Dictionary<GrupoRIEN, List<InformacionPG>>();
            InformacionMacro = new Dictionary<GrupoRIEN, List<MacroNut>>();

            PlaneacionGrupos pg = new PlaneacionGrupos();
            // Dictionary.Add throws if lstData holds the same group twice.
            lstData.ForEach(i =>
            {
                Informacion.Add(i, pg.ObtenerInformacion(i));
                InformacionMacro.Add(i, pg.GetEnergia(i));
            });

            object firstData = null;
            // An empty list leaves firstData null, so CargarDatosInfo clears the nutrient grid
            // rather than failing.
            if (Informacion.Count > 0)
                firstData = Informacion.First().Value;

            // Filled from the first subgroup here, and subgroup selection rebinds it.
            dgvMacro.DataSource = InformacionMacro.Count == 0 ? null : InformacionMacro.First().Value;

            CargarDatosInfo(firstData);
        }

        public KeyValuePair<bool, string> Validar()
        {
            // Always reports success with an empty message; no input is checked.
            return new KeyValuePair<bool, string>(true, "");
        }

        public Dictionary<int, Objetivo> ObtenerDatos()
        {
            // Built only from the nutrient list bound for the displayed group. ValorObjetivo
            // becomes the minimum and UL the maximum. A repeated IdNutriente makes Add throw.
            Dictionary<int, Objetivo> res = new Dictionary<int, Objetivo>();
            ((List<InformacionPG>)bsInformacion.DataSource).ForEach(i =>
            {
                res.Add(i.IdNutriente, new Objetivo { Minimo = i.ValorObjetivo, Maximo = i.UL });
            });
            return res;
        }

        #region Configuracion Inicial

        /// <summary>
        /// Realiza la configuración inicial del control
        /// </summary>
        private void ConfiguracionInicial()
        {
            // Runs from Load. Each grid gets explicit columns, and AutoGenerateColumns is turned
            // off, so only those bound properties appear.
            ConfigGridSubGrupos();
            ConfigGridInformacion();
            ConfigGridMacro();
            ConfigGridPercentiles();
            gbGrafico.Controls.Add(plotGrafico);
        }

        /// <summary>
        /// Configuración básica de las grillas
        /// </summary>
        /// <param name="dgv"></param>
        private void ConfigurarGrilla(DataGridView dgv)
        {
            // Base settings shared by all four grids: read-only, single full-row selection. The
            // nutrient and macronutrient grids then override ReadOnly and SelectionMode.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void dgvSubgrupos_SelectionChanged(object sender, EventArgs e)
        {
            GrupoRIEN oSel = bsSubgrupos.Current as GrupoRIEN;
            // Binding can fire this while no row is current, or before SetDatos has filled
            // Informacion; both cases are skipped.
            if (oSel == null)
                return;

            if (Informacion == null)
                return;

            CargarDatosInfo(Informacion[oSel]);
            dgvMacro.DataSource = InformacionMacro[oSel];
        }


        /// <summary>
        /// Configuración de la grilla de Subgrupos
        /// </summary>
        private void ConfigGridSubGrupos()
        {
            DataGridView dgv = dgvSubgrupos;
            ConfigurarGrilla(dgv);

            GridUtil.AddColumnGrid(dgv, "Grupo", "Grupo", 110, true, true);
        }

        private void dgvInformacion_SelectionChanged(object sender, EventArgs e)
        {
            var oSel = bsInformacion.Current as InformacionPG;
            if (oSel == null)
                return;

            // The percentile grid, the EAR label and the plot all follow the nutrient row under
            // the cursor.
            CargarDatosPer(oSel.InfoPercentiles);
            this.lbEAR.Text = string.Format("EAR: {0}", oSel.EAR);
            Graficar(oSel, plotGrafico);
        }

        /// <summary>
        /// Cumulative distribution of the current intake over the percentiles, and of the target
        /// intake once an inadequacy was chosen, with the EAR marked on the intake axis.
        /// </summary>
        internal static void Graficar(InformacionPG info, OxyPlot.WindowsForms.PlotView plotGrafico)
        {
            var grafico = new GraficoBase(info.Nutriente);
            var actual = info.InfoPercentiles.Select(p => (double)p.IngestaActual).ToArray();
            var objetivo = info.InfoPercentiles.Select(p => (double)p.IngestaObjetivo).ToArray();
            // The largest value across both curves, or 0 when there are no percentiles. The axis
            // reaches 10% past that or the EAR, whichever is larger. For example, actual max 80,
            // target max 95 and EAR 100 give max(95, 100) × 1.1 = 110.
            var maximo = actual.Concat(objetivo).DefaultIfEmpty(0).Max();
            grafico.AddAxies(Math.Max(maximo, (double)info.EAR) * 1.1, "Proporción de individuos");
            grafico.AddCDF(actual, "Ingesta actual");
            // An all-zero target series is not drawn, so the chart shows only the current intake
            // until targets exist.
            if (objetivo.Any(i => i > 0))
                grafico.AddCDF(objetivo, "Ingesta objetivo");
            // The EAR is plotted as a single point at height 0 on the intake axis.
            grafico.AddData(new List<KeyValuePair<double, double>> { new KeyValuePair<double, double>((double)info.EAR, 0) });
            plotGrafico.Model = grafico.PlotModel;
        }

        private void bsInformacion_CurrentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cuando termino de editar alguna celda se actualiza todos los datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInformacion_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var oSel = bsInformacion.Current as InformacionPG;
            if (oSel == null)
                return;

            // Passes the edited inadequacy percentage back to the row's own
            // SetInadecuacionAceptable, then redraws the plot from the updated row.
            oSel.SetInadecuacionAceptable(oSel.PorcentajeInadecuacion);
            Graficar(oSel, plotGrafico);
        }

        /// <summary>
        /// Cargar la grilla de información
        /// </summary>
        /// <param name="data"></param>
        void CargarDatosInfo(Object data)
        {
            // Takes object so both a nutrient list and null can be bound. Rebinding moves the
            // current row and refreshes the dependent views through SelectionChanged.
            bsInformacion.DataSource = data;
            dgvInformacion.DataSource = bsInformacion;
        }

        #endregion

        #region Grilla de información

        /// <summary>
        /// Configuración de la grilla de información nutricional (grilla principal)
        /// </summary>
        private void ConfigGridInformacion()
        {
            DataGridView dgv = dgvInformacion;
            ConfigurarGrilla(dgv);
            // Unlike the other grids, this one is editable with cell selection; the inadecuación
            // column is the only one given false as its last flag.
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(dgv, "Nutriente", "Nutriente", 110, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 80, true, true);
            GridUtil.AddColumnGrid(dgv, "PorcentajeInadecuacion", "% Inadecuación", 90, true, false);
            GridUtil.AddColumnGrid(dgv, "ValorObjetivo", "Valor Objetivo", 80, true, true);
        }
        #endregion

        #region Grilla de Macronutrientes

        /// <summary>
        /// Configura la grilla de macronutrientes
        /// </summary>
        private void ConfigGridMacro()
        {
            DataGridView dgv = dgvMacro;
            ConfigurarGrilla(dgv);
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(dgv, "Nutriente", "Nutriente", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 85, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR", "AMDR", 70, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR_Min", "AMDR limite inferior", 110, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR_Max", "AMDR limite superior", 115, true, true);
        }



        #endregion

        #region Grilla de Percentiles

        private void ConfigGridPercentiles()
        {
            DataGridView dgv = dgvPercentiles;
            ConfigurarGrilla(dgv);

            GridUtil.AddColumnGrid(dgv, "Percentil", "Percentil", 70, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaObjetivo", "Ingesta Objetivo", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "CambioF", "Cambio", 70, true, true);
        }

        void CargarDatosPer(Object data)
        {
            // Bound straight to the percentile list, with no BindingSource, since nothing reacts
            // to selection in this grid.
            this.dgvPercentiles.DataSource = data;
        }

        #endregion


    }
}
