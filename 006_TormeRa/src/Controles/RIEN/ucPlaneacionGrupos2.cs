/*
 * Builds nutrient planning data for a list of groups and shows it in linked grids and a chart.
 * SetDatos fills DatosPlaneacionGrupo, and it must be called before selections show anything.
 * Picking a record in the group editor loads the macronutrient and micronutrient grids. Picking a
 * micronutrient row through bsInformacion loads its percentiles, the EAR label and the chart.
 * Editing a cell recalculates that nutrient and redraws the chart. ObtenerDatos turns the first
 * planning entry into min/max targets keyed by nutrient id.
 */
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TormeRa.Controles.RIEN
{
    public partial class ucPlaneacionGrupos2 : UserControl
    {
        /// <summary>
        /// One plot view is created for the control's lifetime. ConfiguracionInicial places it
        /// inside gbGrafico, and every Graficar call redraws into this same instance.
        /// </summary>
        readonly OxyPlot.WindowsForms.PlotView plotGrafico = new OxyPlot.WindowsForms.PlotView { Dock = DockStyle.Fill };

        public ucPlaneacionGrupos2()
        {
            InitializeComponent();
        }

        private void ucPlaneacionGrupos_Load(object sender, System.EventArgs e)
        {
            ConfiguracionInicial();
        }

        /// <summary>
        /// Rebuilds the shared list from scratch. Each group gets two gender entries, and each
        /// entry holds both the micronutrient data and the energy/macro data from one
        /// PlaneacionGrupos instance.
        /// </summary>
        public void SetDatos(List<GrupoRIEN> lstData)
        {
            DatosPlaneacionGrupo.Clear();

            PlaneacionGrupos lineaGrupos = new PlaneacionGrupos();

            lstData.ForEach(i =>
            {
                DatosPlaneacionGrupo.Add(new InfoPlaneacion
                {
                    Grupo = i,
                    Hombres = new InfoPlaneacionGenero
                    {
                        Informacion = lineaGrupos.ObtenerInformacion(i, IxveLin.Antro.Genero.Hombre),
                        InformacionMacro = lineaGrupos.GetEnergia(i, IxveLin.Antro.Genero.Hombre)
                    },
                    Mujeres = new InfoPlaneacionGenero
                    {
                        Informacion = lineaGrupos.ObtenerInformacion(i, IxveLin.Antro.Genero.Mujer),
                        InformacionMacro = lineaGrupos.GetEnergia(i, IxveLin.Antro.Genero.Mujer)
                    }
                });
            });
        }

        /// <summary>
        /// Grupos de personas que muestra el editor; al seleccionar uno se cargan las grillas.
        /// </summary>
        internal void SetGrupos(IxveLin.Antro.ListaGrupoEtario grupos) => ucEditorGrupoEtario1.Grupos = grupos;

        /// <summary>
        /// Always reports success with an empty message, whatever has been loaded.
        /// </summary>
        public KeyValuePair<bool, string> Validar()
        {
            return new KeyValuePair<bool, string>(true, "");
        }

        /// <summary>
        /// Reads only DatosPlaneacionGrupo[0], so it throws if SetDatos has not been called or was
        /// given an empty list. Dictionary.Add throws on a repeated nutrient id, including one
        /// found in both the macro and micro lists.
        /// </summary>
        public Dictionary<int, IxveLin.Clases.Objetivo> ObtenerDatos()
        {
            Dictionary<int, IxveLin.Clases.Objetivo> res = new Dictionary<int, IxveLin.Clases.Objetivo>();

            DatosPlaneacionGrupo[0].InformacionMacroGrupo.ForEach(i =>
            {
                // Macronutrient targets take their bounds from the AMDR range.
                res.Add(i.IdNutriente, new IxveLin.Clases.Objetivo
                {
                    Minimo = i.AMDR_Min,
                    Maximo = i.AMDR_Max
                });
            });

            DatosPlaneacionGrupo[0].GetInformacionGrupo().ForEach(i =>
            {
                // Micronutrient targets run from the objective value up to UL.
                res.Add(i.IdNutriente, new IxveLin.Clases.Objetivo
                {
                    Minimo = i.ValorObjetivo,
                    Maximo = i.UL
                });
            });

            return res;
        }

        private void ConfiguracionInicial()
        {
            // Subscribes to the editor's selection event and defines grid columns. It runs on
            // Load, so events raised before Load are not handled.
            ConfigGridSubGrupos();
            ConfigGridInformacion();
            ConfigGridMacro();
            ConfigGridPercentiles();
            gbGrafico.Controls.Add(plotGrafico);
        }

        /// <summary>
        /// Shared read-only defaults. The callers below that need editing switch ReadOnly and
        /// SelectionMode back afterwards.
        /// </summary>
        private void ConfigurarGrilla(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Runs when a record is selected in the group editor. It exits when no data has been set,
        /// and it always reads the first planning entry.
        /// </summary>
        private void dgvSubgrupos_SelectionChanged(object sender, System.EventArgs e)
        {
            if (DatosPlaneacionGrupo.Count == 0)
            {
                return;
            }

            var grupo = ucEditorGrupoEtario1.GrupoEtario;

            var genero = ucEditorGrupoEtario1.ControlPersonaGenero;

            var info = DatosPlaneacionGrupo[0];

            // A selected group takes precedence and shows group-level totals. Only without a group
            // does the gender decide.
            if (grupo != null)
            {
                dgvMacro.DataSource = info.InformacionMacroGrupo;
                CargarDatosInfo(info.InformacionGrupo);
                return;
            }

            if (genero != null)
            {
                // Any gender other than Hombre shows the women's data.
                var infogrupo = genero.Genero == IxveLin.Antro.Genero.Hombre ? info.Hombres : info.Mujeres;
                dgvMacro.DataSource = infogrupo.InformacionMacro;
                CargarDatosInfo(infogrupo.Informacion);
            }
        }

        private void ConfigGridSubGrupos()
        {
            ucEditorGrupoEtario1.OnRegistroSelecionado += dgvSubgrupos_SelectionChanged;
        }

        private void dgvInformacion_SelectionChanged(object sender, System.EventArgs e)
        {
            // Current is null when the bound list is empty or its item is not an InformacionPG.
            var data = (bsInformacion.Current as InformacionPG);

            if (data == null)
            {
                // Clears the percentile grid and resets the label, but the chart keeps its last
                // drawing.
                CargarDatosPer(null);

                lbEAR.Text = "EAR: "; 

                return;
            }

            CargarDatosPer(data.InfoPercentiles);

            lbEAR.Text = string.Format("EAR: {0}", data.EAR);
            ucPlaneacionGrupos.Graficar(data, plotGrafico);
        }

        private void dgvInformacion_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var data = (bsInformacion.Current as InformacionPG);

            if (data == null)
            {
                return;
            }

            // Feeds the edited percentage back into the nutrient so it recalculates, then redraws.
            // The percentile grid is not reloaded here.
            data.SetInadecuacionAceptable(data.PorcentajeInadecuacion);
            ucPlaneacionGrupos.Graficar(data, plotGrafico);
        }

        private void CargarDatosInfo(object data)
        {
            // Binding through bsInformacion keeps Current on the selected row, which both handlers
            // above depend on.
            bsInformacion.DataSource = data;

            dgvInformacion.DataSource = bsInformacion;
        }

        private void ConfigGridInformacion()
        {
            var dgv = dgvInformacion;

            ConfigurarGrilla(dgv);

            // Undoes the read-only default so cells can be edited. Cell selection lets a single
            // value be edited in place.
            dgv.ReadOnly = false;

            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(dgv, "Nutriente", "Nutriente", 110, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 80, true, true);
            // This is the only column in this grid whose last argument is false, and its value is
            // what CellEndEdit passes back.
            GridUtil.AddColumnGrid(dgv, "PorcentajeInadecuacion", "% Inadecuación", 90, true, false);
            GridUtil.AddColumnGrid(dgv, "ValorObjetivo", "Valor Objetivo", 80, true, true);
        }

        private void ConfigGridMacro()
        {
            var dgv = dgvMacro;

            ConfigurarGrilla(dgv);

            dgv.ReadOnly = false;

            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(dgv, "Nutriente", "Nutriente", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 85, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR", "AMDR", 70, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR_Min", "AMDR limite inferior", 110, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR_Max", "AMDR limite superior", 115, true, true);
        }

        private void ConfigGridPercentiles()
        {
            var dgv = dgvPercentiles;

            ConfigurarGrilla(dgv);

            GridUtil.AddColumnGrid(dgv, "Percentil", "Percentil", 70, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "IngestaObjetivo", "Ingesta Objetivo", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "CambioF", "Cambio", 70, true, true);
        }

        private void CargarDatosPer(object data)
        {
            // Passing null empties the grid.
            dgvPercentiles.DataSource = data;
        }
    }
}
