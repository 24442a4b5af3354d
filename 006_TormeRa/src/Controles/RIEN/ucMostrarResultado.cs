/*
 * Shows the result of a RIEN calculation in two read-only grids: a summary per age group and the
 * list of recommendations. Load gives both grids fixed columns bound by property name and sets
 * their DataSource to null, so CargarResultado must run after Load or its data is cleared.
 * CargarResultado keeps its arguments, builds one summary row per group with the wording from
 * ObtenerMetodo, and binds the recommendation list as given.
 */
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TormeRa.Controles.RIEN
{
    public partial class ucMostrarResultado : UserControl
    {
        List<RecomendacionRIEN> Recomendaciones { get; set; }

        GrupoRecomendaciones _GrupoRecomendaciones { get; set; }

        /// <summary>
        /// When true, ObtenerMetodo returns the averaging text for every group that has weight.
        /// </summary>
        bool Promedio { get; set; }

        public ucMostrarResultado()
        {
            InitializeComponent();
        }

        private void ucMostrarResultado_Load(object sender, EventArgs e)
        {
            ConfigurarGrilla();
            ConfigurarGrillaR();
        }

        public void CargarResultado(List<RecomendacionRIEN> recomendaciones, GrupoRecomendaciones grupoRecomendaciones, bool promedio)
        {
            Recomendaciones = recomendaciones;
            _GrupoRecomendaciones = grupoRecomendaciones;
            Promedio = promedio;

            // The summary is rebuilt from the groups on each call, while the recommendation list
            // is bound directly, so the grid reads the caller's list.
            dgvRepConfig.DataSource = ObtenerDatosRepConfig();
            dgvRecomendaciones.DataSource = Recomendaciones;
        }
        /// <summary>
        /// With AutoGenerateColumns off, only the five columns added here appear, each bound to the
        /// DataPaso1 property of the same name.
        /// </summary>
        void ConfigurarGrilla()
        {
            var dgvRepConfig= this.dgvRepConfig;

            dgvRepConfig.DataSource = null;
            dgvRepConfig.AutoGenerateColumns = false;
            dgvRepConfig.Columns.Clear();
            dgvRepConfig.AllowUserToAddRows = false;
            dgvRepConfig.AllowUserToDeleteRows = false;
            dgvRepConfig.MultiSelect = false;
            dgvRepConfig.ReadOnly = true;
            dgvRepConfig.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GridUtil.AddColumnGrid(dgvRepConfig, "Grupo", "Grupo", 90);
            GridUtil.AddColumnGrid(dgvRepConfig, "PorcentajeGrupo", "% Grupo ", 70);
            GridUtil.AddColumnGrid(dgvRepConfig, "Hombres", "Hombres", 60);
            GridUtil.AddColumnGrid(dgvRepConfig, "Mujeres", "Mujeres", 60);

            GridUtil.AddColumnGrid(dgvRepConfig, "Metodo", "Método", 200);
            // Column 4 is Metodo; wrapping plus AutoSizeRowsMode.AllCells lets its long text grow
            // the row height.
            dgvRepConfig.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dgvRepConfig.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

        /// <summary>
        /// Hombres and Mujeres become text with a percent sign after MathUtil.Round_nDec with 2
        /// decimals; PorcentajeGrupo is passed as is.
        /// </summary>
        List<DataPaso1> ObtenerDatosRepConfig()
        {
            var rc = new List<DataPaso1>();

            _GrupoRecomendaciones.GruposRIEN.ForEach(i =>
            {
                rc.Add(new DataPaso1()
                {
                    EdadMin = i.EdadMinima,
                    EdadMax = i.EdadMaxima,
                    TipoEdad = i.TipoEdad,
                    PorcentajeGrupo = i.PesoGrupo,
                    Hombres = $"{MathUtil.Round_nDec(i.PesoHombres, 2)}%",
                    Mujeres = $"{MathUtil.Round_nDec(i.PesoMujeres, 2)}%",
                    Metodo = ObtenerMetodo(Promedio, i)
                });
            });
            return rc;
        }

        /// <summary>
        /// Returns empty text for a group whose PesoGrupo is 0; otherwise, with _promedio set, the
        /// fixed averaging text. Without it, the text names the representative age of each sex
        /// whose weight is above 0, read in years when TipoEdad is "a" and in months otherwise.
        /// Example: men at 30 and women at 28, both weighted, give "(30 para hombres y 28 para
        /// mujeres)"; if both sex weights are 0 the text stays empty.
        /// </summary>
        internal static string ObtenerMetodo(bool _promedio, GrupoRIEN _grupo)
        {
            if (_grupo.PesoGrupo == 0)
            {
                return "";
            }
            if (_promedio)
            {
                return "Promedio de los valores definidos para el rango de edad";
            }

            bool bAños = _grupo.TipoEdad == "a";
            int edadFem = bAños ? _grupo.Mujeres.Edad.Años : _grupo.Mujeres.Edad.Meses;
            int edadMasc = bAños ? _grupo.Hombres.Edad.Años : _grupo.Hombres.Edad.Meses;

            var stringMasc = $"{edadMasc} para hombres";
            var stringFem = $"{edadFem} para mujeres";
            string msg = "";
            if (_grupo.PesoMujeres > 0 && _grupo.PesoHombres > 0)
            {
                msg = $"Valores definidos para la edad representativa del grupo ({stringMasc} y {stringFem})";
            }
            else if (_grupo.PesoMujeres > 0)
            {
                msg = $"Valores definidos para la edad representativa del grupo ({stringFem})";
            }
            else if (_grupo.PesoHombres > 0)
            {
                msg = $"Valores definidos para la edad representativa del grupo ({stringMasc})";
            }

            return msg;
        }

        /// <summary>
        /// Shows only Nombre, ValorMinimo and ValorMaximo of each bound recommendation.
        /// </summary>
        void ConfigurarGrillaR()
        {
            var d = dgvRecomendaciones;

            d.DataSource = null;
            d.AutoGenerateColumns = false;
            d.Columns.Clear();
            d.AllowUserToAddRows = false;
            d.AllowUserToDeleteRows = false;
            d.MultiSelect = false;
            d.ReadOnly = true;
            d.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GridUtil.AddColumnGrid(dgvRecomendaciones, "Nombre", "Nombre", 150);
            GridUtil.AddColumnGrid(dgvRecomendaciones, "ValorMinimo", "Valor Mínimo", 80);
            GridUtil.AddColumnGrid(dgvRecomendaciones, "ValorMaximo", "Valor Máximo", 90);
        }
    }

}
