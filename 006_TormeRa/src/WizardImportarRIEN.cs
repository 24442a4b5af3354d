/*
 * Runs a three-step dialog that turns a population split by age group into minimum and maximum
 * nutrient targets. In step 1 the user edits rows in dgvPaso1: an age range, the group's share in
 * '% Grupo', and the men and women entries, each either a count or a percentage. Those rows are
 * validated and merged into _GrupoRecomendaciones.GruposRIEN. In step 2 the men's and women's body
 * data for each group are edited in two property grids. Moving on runs RecomendacionFinal over
 * those groups, fills Recomendaciones keyed by nutrient id, and shows a summary of each group's
 * weights and method. CargarTabs must run before any call to ActivarPaso, and the dialog closes
 * with DialogResult.OK only from step 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EvleLia;
using DevComponents.DotNetBar;
using System.Text;
using IxveLin.Clases.RIEN;
using IxveLin.Antro;

namespace TormeRa
{
    /// <summary>
    /// Wizard para Importar las recomendaciones definidas por el RIEN
    /// </summary>
    public partial class WizardImportarRIEN : Form
    {
        #region Properties

        /// <summary>
        /// Recomendaciones de Grupo para realizar las recomendaciones.
        /// Este valor se define internamente, no se asigna
        /// </summary>
        public IxveLin.Clases.RIEN.GrupoRecomendaciones GrupoRecomendaciones
        {
            get
            {
                return _GrupoRecomendaciones;
            }
            set
            {
                // The stored object is a new instance built by ClonarGrupoRec, so the wizard
                // starts from the three preset adult groups that method creates.
                _GrupoRecomendaciones = ClonarGrupoRec(value);
            }
        }

        /// <summary>
        /// Backing object for every step. Load replaces a null value with an empty
        /// GrupoRecomendaciones. Step 1 rewrites its GruposRIEN list, and step 2 processes it.
        /// </summary>
        public IxveLin.Clases.RIEN.GrupoRecomendaciones _GrupoRecomendaciones { get; set; }

        public List<string> Grupos { get; set; }

        /// <summary>
        /// Grupos RIEN base
        /// </summary>
        List<RangoGrupo> GruposRIEN { get; set; }

        /// <summary>
        /// Maps each enumPaso value, cast to int, to its tab page. CargarTabs fills it, and
        /// ActivarPaso indexes it, so looking up a step before CargarTabs has run throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<int, DevComponents.DotNetBar.TabItem> lstTabs = new Dictionary<int, TabItem>();
        /// <summary>
        /// The numeric values are the keys used in lstTabs.
        /// </summary>
        private enum enumPaso { Paso1 = 0, Paso2 = 1, Paso3 = 2 }

        /// <summary>
        /// Recomendacion generada para importar
        /// </summary>
        public Dictionary<int, IxveLin.Clases.Objetivo> Recomendaciones { get { return _Recomendaciones; } }
        /// <summary>
        /// Filled when leaving step 2, with one entry per nutrient keyed by IdNutriente. It is
        /// cleared each time, so going back and forward rebuilds it instead of adding to it.
        /// </summary>
        Dictionary<int, IxveLin.Clases.Objetivo> _Recomendaciones = new Dictionary<int, IxveLin.Clases.Objetivo>();

        #endregion

        /// <summary>
        /// Builds three adult groups: 18–29, 30–59 and 60–100 years. Each has a preset
        /// representative age, weight, height and light physical activity for men and for women.
        /// </summary>
        IxveLin.Clases.RIEN.GrupoRecomendaciones ClonarGrupoRec(IxveLin.Clases.RIEN.GrupoRecomendaciones obj)
        {

            var lst = new List<GrupoRIEN>() {
                new GrupoRIEN() {
                    EdadMinima = 18,
                    EdadMaxima = 29,
                    TipoEdad = "a",
                    Hombres = new AntroGrupoRIEN()
                    {
                        Genero = IxveLin.Antro.Genero.Hombre,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 24
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 65,
                        Talla = 1.688M
                    },
                    Mujeres = new AntroGrupoRIEN_Mujer()
                    {
                        Genero = IxveLin.Antro.Genero.Mujer,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 24
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 55,
                        Talla = 1.559M
                    }
                },
                new GrupoRIEN() {
                    EdadMinima = 30,
                    EdadMaxima = 59,
                    TipoEdad = "a",
                    Hombres = new AntroGrupoRIEN()
                    {
                        Genero = IxveLin.Antro.Genero.Hombre,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 44
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 62,
                        Talla = 1.666M
                    },
                    Mujeres = new AntroGrupoRIEN_Mujer()
                    {
                        Genero = IxveLin.Antro.Genero.Mujer,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 44
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 52,
                        Talla = 1.538M
                    }
                },
                new GrupoRIEN() {
                    EdadMinima = 60,
                    EdadMaxima = 100,
                    TipoEdad = "a",
                    Hombres = new AntroGrupoRIEN()
                    {
                        Genero = IxveLin.Antro.Genero.Hombre,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 80
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 60,
                        Talla = 1.641M
                    },
                    Mujeres = new AntroGrupoRIEN_Mujer()
                    {
                        Genero = IxveLin.Antro.Genero.Mujer,
                        Edad = new IxveLin.Antro.Edad()
                        {
                            Años = 80
                        },
                        ActividadFisica = ActividadFisica.Ligera_1_4,
                        Peso = 50,
                        Talla = 1.513M
                    }
                }
            };
            // Wraps the preset groups in a new GrupoRecomendaciones with its overall age limits
            // set.
            return new GrupoRecomendaciones() { EdadMinima = 18, EdadMaxima = 91, GruposRIEN = lst };

        }

        public WizardImportarRIEN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CargarTabs runs first so _PasoActual and the buttons start at step 1. The grids are then
        /// configured before data is bound to them.
        /// </summary>
        private void WizardImportarRIEN_Load(object sender, EventArgs e)
        {
            CargarTabs();
            ConfigurarCamposGrilla();
            ConfigurarCamposGrillaR();
            ConfigGridPaso1();
            ConfigGridRepConfig();

            // Reference age ranges. The first two are in months ("m") and the rest in years ("a").
            // Only ObtenerGruposRien reads this list.
            GruposRIEN = new List<RangoGrupo>() {
                new RangoGrupo { EdadMinima =0, EdadMaxima=6, TipoEdad="m" },
                new RangoGrupo { EdadMinima =7, EdadMaxima=11, TipoEdad="m" },
                new RangoGrupo { EdadMinima =1, EdadMaxima=3, TipoEdad="a" },
                new RangoGrupo { EdadMinima =4, EdadMaxima=8, TipoEdad="a" },
                new RangoGrupo { EdadMinima =9, EdadMaxima=13, TipoEdad="a" },
                new RangoGrupo { EdadMinima =14, EdadMaxima=18, TipoEdad="a" },
                new RangoGrupo { EdadMinima =19, EdadMaxima=30, TipoEdad="a" },
                new RangoGrupo { EdadMinima =31, EdadMaxima=50, TipoEdad="a" },
                new RangoGrupo { EdadMinima =51, EdadMaxima=70, TipoEdad="a" },
                new RangoGrupo { EdadMinima =71, EdadMaxima=120, TipoEdad="a" }
            };

            if (_GrupoRecomendaciones == null)
                _GrupoRecomendaciones = new GrupoRecomendaciones();

            // Replaces the empty list that ConfigGridPaso1 bound with three starting rows.
            setDefaultData();



        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            PasoSiguiente();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            PasoAnterior();
        }

        #region Grilla Grupo

        /// <summary>
        /// Configurar grilla
        /// </summary>
        /// <param name="dgv">Grilla que se desea configurar</param>
        private void ConfigGrid(DataGridView dgv)
        {
            // Unbinding before clearing the columns leaves the grid empty. Callers then add their
            // own columns, and the grid stays read-only with single full-row selection.
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void ConfigurarCamposGrillaR()
        {
            ConfigGrid(dgvRecomendaciones);

            // These columns bind by property name to the RecomendacionRIEN items passed to
            // CargarDatosR.
            GridUtil.AddColumnGrid(dgvRecomendaciones, "IdNutriente", "ID Nutriente", 80, true, true);
            GridUtil.AddColumnGrid(dgvRecomendaciones, "Nombre", "Nombre", 150, true, true);
            GridUtil.AddColumnGrid(dgvRecomendaciones, "ValorMinimo", "Valor Mínimo", 80, true, true);
            GridUtil.AddColumnGrid(dgvRecomendaciones, "ValorMaximo", "Valor Máximo", 90, true, true);

        }

        private void CargarDatosR(object data)
        {
            bsRecomendaciones.DataSource = data;
            dgvRecomendaciones.DataSource = bsRecomendaciones;
        }


        /// <summary>
        /// Cambio cuando se pasa de un Grupo a otro en la Grilla: se cargan los datos en los PropertyGrids
        /// </summary>        
        private void dgvGrupos_SelectionChanged(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows, in which case the property grids keep
            // whatever they last showed.
            var d = bsGrupos.Current as GrupoRIEN;
            if (d == null)
                return;

            // The property grids edit the same Hombres and Mujeres objects held in
            // _GrupoRecomendaciones.GruposRIEN. Their changes reach step 2 processing without any
            // copy-back.
            pgHombre.SelectedObject = d.Hombres;
            pgMujer.SelectedObject = d.Mujeres;
        }

        private void ConfigurarCamposGrilla()
        {
            ConfigGrid(dgvGrupos);

            GridUtil.AddColumnGrid(dgvGrupos, "Grupo", "Grupo", 110, true, true);

        }

        private void CargarDatosG(object data)
        {
            // Clearing the source first makes the BindingSource rebind even when it is given the
            // same list instance again after that list was modified.
            bsGrupos.DataSource = null;
            bsGrupos.DataSource = data;
            dgvGrupos.DataSource = bsGrupos;
        }

        #endregion

        #region Manejo de Pasos y Tabs

        /// <summary>
        /// Carga el control de pestañas con todas las pestañas del wizard.
        /// Debe estar en el mismo orden de la enumeración.
        /// </summary>
        private void CargarTabs()
        {
            // Clearing first lets this run more than once without Add throwing on duplicate keys.
            lstTabs.Clear();
            lstTabs.Add((int)enumPaso.Paso1, kpPaso1);
            lstTabs.Add((int)enumPaso.Paso2, kpPaso2);
            lstTabs.Add((int)enumPaso.Paso3, kpPaso3);

            ActivarPaso(enumPaso.Paso1);
        }

        private void ActivarPaso(enumPaso paso)
        {
            _PasoActual = paso;

            // Step 1 does not reset the Siguiente text. It is only reached again from step 2,
            // which has already set that text back.
            switch (paso)
            {
                case enumPaso.Paso1:
                    btnAnterior.Enabled = false;
                    break;
                case enumPaso.Paso2:
                    btnAnterior.Enabled = true;
                    btnSiguiente.Text = "Siguiente >";
                    break;
                case enumPaso.Paso3:
                    btnSiguiente.Text = "Aceptar";
                    break;
            }
            // Switches the visible tab. The tab strip is hidden, so these buttons are the only way
            // to navigate.
            navWizard.SelectedTab = lstTabs[(int)paso];
        }

        private enumPaso _PasoActual;

        private void PasoSiguiente()
        {

            // Each Siguiente click does the work of the current step and then moves forward only
            // if that work succeeds.
            switch (_PasoActual)
            {
                case enumPaso.Paso1:
                    // On failure, every row's error lines are shown together, and the wizard stays
                    // on step 1.
                    var validacion = ValidarPaso1();
                    if (!validacion.Key)
                    {
                        FormUtil.MensajeError(validacion.Value, "Importar recomendaciones");
                        return;
                    }

                    // Merges the validated rows into GruposRIEN before step 2 shows them in
                    // dgvGrupos.
                    ObtenerGruposRien_V2();

                    ActivarPaso(enumPaso.Paso2);
                    break;
                case enumPaso.Paso2:

                    var R = new RecomendacionFinal();
                    // If the group data is rejected, the wizard stays on step 2. Any message comes
                    // from RecomendacionFinal itself.
                    if (!R.ValidarDatos(_GrupoRecomendaciones.GruposRIEN))
                        return;

                    // chkPromedio chooses between averaging the values over the age range and
                    // using each group's representative age. The same flag also sets the method
                    // text shown in step 3.
                    List<RecomendacionRIEN> lstR = R.Procesar(_GrupoRecomendaciones.GruposRIEN, chkPromedio.Checked);
                    _Recomendaciones.Clear();
                    lstR.ForEach(i =>
                    {
                        // A nutrient whose minimum plus maximum is 0 is left out of
                        // Recomendaciones. It still appears in the grid, because CargarDatosR
                        // receives the whole lstR.
                        if ((i.ValorMinimo + i.ValorMaximo) == 0)
                            return;

                        // Dictionary.Add throws if Procesar returns the same IdNutriente twice.
                        _Recomendaciones.Add(i.IdNutriente, new IxveLin.Clases.Objetivo() { Minimo = i.ValorMinimo, Maximo = i.ValorMaximo });
                    });

                    CargarDatosR(lstR);

                    CargarDatosRepConfig();

                    ActivarPaso(enumPaso.Paso3);
                    break;
                case enumPaso.Paso3:
                    // Setting DialogResult to OK tells the caller it may read Recomendaciones.
                    // Cancelar returns Cancel through the designer's DialogResult setting.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    break;
            }
        }

        private KeyValuePair<bool, string> ValidarPaso1()
        {
            // The cast relies on bsPaso1 holding a List<DataPaso1>, which both ConfigGridPaso1 and
            // setDefaultData guarantee.
            var lst = (List<DataPaso1>)this.bsPaso1.DataSource;

            // An empty list is rejected at once, before any row checks run.
            if (lst.Count == 0)
                return new KeyValuePair<bool, string>(false, "Debe definir por lo menos un subgrupo.");

            StringBuilder msg = new StringBuilder();

            // fila is 1-based and goes up once per row on both exits of the lambda, so messages
            // match the row positions seen in the grid.
            int fila = 1;
            lst.ForEach(i =>
            {
                // A row with both ages at 0 is treated as not filled in.
                if ((i.EdadMin + i.EdadMax) == 0)
                    AgregarMensaje(msg, fila, "Debe ingresar la edad mínima y máxima.");

                if ((i.EdadMin + i.EdadMax) == 0)
                    AgregarMensaje(msg, fila, "");

                if (i.EdadMin > i.EdadMax)
                    AgregarMensaje(msg, fila, "La edad mínima no puede ser superior a la edad máxima.");

                // Rows with a 0 group share skip the men and women checks but still count toward
                // the total below.
                if (i.PorcentajeGrupo == 0)
                {
                    fila++;
                    return;
                }

                // Percent signs must be on both entries or on neither. Mixing "40%" with "60" is
                // reported.
                if (i.Hombres.Contains("%") != i.Mujeres.Contains("%"))
                    AgregarMensaje(msg, fila, "Se debe ingresar el símbolo '%' tanto en hombres como en mujeres. En caso contrario no se debe ingresar en ninguno de los dos campos.");

                if (i.Hombres.Contains("%") && i.Mujeres.Contains("%"))
                {
                    // When both entries are percentages, their Total must fall between 99.9 and
                    // 100 inclusive, which leaves room for rounding, such as 33.3 + 66.7 entered
                    // as shares.
                    if (!(i.Total >= 99.9M && i.Total <= 100))
                        AgregarMensaje(msg, fila, "La sumatoría del porcentaje de hombres y mujeres debe sumar 100");
                }

                // When counts are used, at least one of the two entries must be non-zero.
                if (!(i.Hombres.Contains("%") && i.Mujeres.Contains("%")))
                {
                    if (i.ObtenerValor(i.Hombres) == 0 && i.ObtenerValor(i.Mujeres) == 0)
                        AgregarMensaje(msg, fila, "Se debe ingresar el número o porcentaje de Hombres y/o Mujeres");
                }
                fila++;
            });

            // With the default rows, 12.6 + 52.7 + 34.7 = 100.0, which passes the 99.9–100 check.
            decimal sumTotal = lst.Sum(s => s.PorcentajeGrupo);

            if (!(sumTotal >= 99.9M && sumTotal <= 100))
                msg.AppendLine($"La suma de '% Grupo' de los grupos deber sumar 100");

            string r = msg.ToString();

            // The result is valid only when no message was added, and the message text is returned
            // either way.
            return new KeyValuePair<bool, string>(r.Length == 0, r);
        }

        internal static void AgregarMensaje(StringBuilder sb, int fila, string mensaje)
        {
            // Builds lines such as "(Fila 2) - La edad mínima no puede ser superior a la edad
            // máxima.".
            sb.AppendLine(string.Format("(Fila {0}) - {1}", fila, mensaje));
        }

        private void PasoAnterior()
        {
            // Step 1 has no case here. btnAnterior is disabled there, so the method has nothing to
            // do.
            switch (_PasoActual)
            {
                case enumPaso.Paso2:
                    ActivarPaso(enumPaso.Paso1);
                    break;
                case enumPaso.Paso3:
                    ActivarPaso(enumPaso.Paso2);
                    break;
            }
        }

        #endregion

        #region Paginas

        /// <summary>
        /// Syncs GruposRIEN with the reference ranges in GruposRIEN (the RangoGrupo table) that
        /// overlap the requested ages in the same unit. It adds missing groups, with their age set
        /// to the range minimum, and drops groups outside the range.
        /// </summary>
        private void ObtenerGruposRien(int edadMinima, int edadMaxima, string tipoEdad = "a")
        {
            _GrupoRecomendaciones.EdadMinima = edadMinima;
            _GrupoRecomendaciones.EdadMaxima = edadMaxima;

            // For edadMinima 20 and edadMaxima 40 in years, 19–30 and 31–50 match, while 14–18
            // fails the first test and 51–70 fails the second.
            var datos = GruposRIEN.Where(i =>
                (edadMinima <= i.EdadMinima || edadMinima <= i.EdadMaxima) &&
                (edadMaxima >= i.EdadMinima || edadMaxima >= i.EdadMaxima) &&
                tipoEdad == i.TipoEdad
            ).ToList();


            var lstG = _GrupoRecomendaciones.GruposRIEN;
            datos.ForEach(i =>
            {
                // Groups are matched by their Grupo value, so an existing group keeps the body
                // data already entered for it.
                var j = lstG.FirstOrDefault(g => g.Grupo == i.Grupo);
                if (j == null)
                {
                    lstG.Add(new GrupoRIEN()
                    {
                        EdadMinima = i.EdadMinima,
                        EdadMaxima = i.EdadMaxima,
                        TipoEdad = i.TipoEdad,
                        Hombres = new AntroGrupoRIEN()
                        {
                            Genero = IxveLin.Antro.Genero.Hombre,
                            Edad = new IxveLin.Antro.Edad()
                            {
                                Meses = i.TipoEdad == "m" ? i.EdadMinima : 0,
                                Años = i.TipoEdad == "a" ? i.EdadMinima : 0
                            }
                        },
                        Mujeres = new AntroGrupoRIEN_Mujer()
                        {
                            Genero = IxveLin.Antro.Genero.Mujer,
                            Edad = new IxveLin.Antro.Edad()
                            {
                                Meses = i.TipoEdad == "m" ? i.EdadMinima : 0,
                                Años = i.TipoEdad == "a" ? i.EdadMinima : 0
                            }
                        }
                    });
                }
            });

            // Removals are gathered first and done afterwards, because the list cannot be changed
            // inside its own ForEach.
            var lstDelete = new List<GrupoRIEN>();
            _GrupoRecomendaciones.GruposRIEN.ForEach(i =>
            {
                var j = datos.FirstOrDefault(g => g.Grupo == i.Grupo);
                if (j == null)
                {
                    lstDelete.Add(i);
                }
            });

            lstDelete.ForEach(i =>
            {
                _GrupoRecomendaciones.GruposRIEN.Remove(i);
            });

            CargarDatosG(_GrupoRecomendaciones.GruposRIEN);
        }

        #endregion

        #region EVENT

        private void nudPorcentajeGrupo_ValueChanged(object sender, EventArgs e)
        {
            var ctl = ((NumericUpDown)sender);

            var gr = bsGrupos.Current as GrupoRIEN;
            if (gr == null) return;

            // One handler serves three controls and tells them apart by Name. Only the group share
            // changes what dgvGrupos shows, so only that case repaints the grid.
            switch (ctl.Name)
            {
                case "nudPorcentajeGrupo":
                    gr.PesoGrupo = ctl.Value;
                    dgvGrupos.Refresh();
                    break;
                case "nudPorcentajeH":
                    gr.PesoHombres = ctl.Value;
                    break;
                case "nudPorcentajeM":
                    gr.PesoMujeres = ctl.Value;
                    break;
            }


        }

        #endregion

        #region GRID PASO 1

        private void ConfigGridPaso1()
        {
            var dgv = this.dgvPaso1;

            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // Unlike the shared ConfigGrid, this grid is editable, lets rows be added and deleted,
            // and selects single cells.
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = true;
            dgv.MultiSelect = false;
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            GridUtil.AddColumnGrid(dgv, "EdadMin", "Edad Mínima", 80, true, false);
            GridUtil.AddColumnGrid(dgv, "EdadMax", "Edad Máxima", 80, true, false);
            GridUtil.AddColumnGrid(dgv, "PorcentajeGrupo", "% Grupo", 70, true, false);
            GridUtil.AddColumnGrid(dgv, "Hombres", "Hombres", 60, true, false);
            GridUtil.AddColumnGrid(dgv, "Mujeres", "Mujeres", 60, true, false);
            GridUtil.AddColumnGrid(dgv, "Total", "Total Hombres y Mujeres", 130, true, true);

            // The bound list starts empty so the grid has a typed source; Load later replaces it
            // through setDefaultData.
            bsPaso1.DataSource = new List<DataPaso1>();
            dgv.DataSource = bsPaso1;
        }

        private void ObtenerGruposRien_V2()
        {
            // Same merge as ObtenerGruposRien, except the source is the user's step 1 rows rather
            // than the reference table.
            var datos = (List<DataPaso1>)bsPaso1.DataSource;

            var lstG = _GrupoRecomendaciones.GruposRIEN;
            datos.ForEach(i =>
            {
                // A row matches an existing group through the Grupo value both types expose, so
                // re-entering step 2 with unchanged rows keeps earlier property-grid edits.
                var j = lstG.FirstOrDefault(g => g.Grupo == i.Grupo);
                if (j == null)
                {
                    lstG.Add(new GrupoRIEN()
                    {
                        EdadMinima = i.EdadMin,
                        EdadMaxima = i.EdadMax,
                        TipoEdad = i.TipoEdad,
                        PesoGrupo = i.PorcentajeGrupo,
                        PesoHombres = i.ObtenerPorcentaje(false),
                        PesoMujeres = i.ObtenerPorcentaje(true),
                        Hombres = new AntroGrupoRIEN()
                        {
                            Genero = IxveLin.Antro.Genero.Hombre,
                            Edad = GetEdad(i.TipoEdad, i.EdadMin, i.EdadMax)
                        },
                        Mujeres = new AntroGrupoRIEN_Mujer()
                        {
                            Genero = IxveLin.Antro.Genero.Mujer,
                            Edad = GetEdad(i.TipoEdad, i.EdadMin, i.EdadMax)
                        }
                    });
                }
                else
                {
                    // For an existing group, only the unit and the weights are refreshed. Its
                    // Hombres and Mujeres objects, and any values edited in the property grids,
                    // are kept.
                    j.TipoEdad = i.TipoEdad;
                    j.PesoGrupo = i.PorcentajeGrupo;
                    j.PesoHombres = i.ObtenerPorcentaje(false);
                    j.PesoMujeres = i.ObtenerPorcentaje(true);
                }
            });

            // Groups whose Grupo no longer matches any step 1 row are removed, so deleting a row
            // in step 1 also drops its group.
            var lstDelete = new List<GrupoRIEN>();
            _GrupoRecomendaciones.GruposRIEN.ForEach(i =>
            {
                var j = datos.FirstOrDefault(d => d.Grupo == i.Grupo);
                if (j == null)
                {
                    lstDelete.Add(i);
                }
            });

            lstDelete.ForEach(i =>
            {
                _GrupoRecomendaciones.GruposRIEN.Remove(i);
            });

            // Rebinds the group grid, which also triggers SelectionChanged and fills the property
            // grids.
            CargarDatosG(_GrupoRecomendaciones.GruposRIEN);
        }

        internal static IxveLin.Antro.Edad GetEdad(string _tipoEdad, int _edadMin, int _edadMax)
        {
            // The representative age is the midpoint with integer division. For 18 and 29, 47 / 2
            // gives 23.
            var edad = Convert.ToInt32((_edadMin + _edadMax) / 2);

            // The age goes into Meses for "m" and into Años for "a". Any other unit leaves both at
            // 0.
            var edadMeses = _tipoEdad == "m" ? edad : 0;
            var edadAños = _tipoEdad == "a" ? edad : 0;

            return new IxveLin.Antro.Edad() { Meses = edadMeses, Años = edadAños };
        }

        #endregion

        #region GRID PASO 3

        private void ConfigGridRepConfig()
        {
            var dgv = this.dgvRepConfig;

            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            GridUtil.AddColumnGrid(dgv, "Grupo", "Grupo", 90, true, true);
            GridUtil.AddColumnGrid(dgv, "PorcentajeGrupo", "% Grupo ", 70, true, true);
            GridUtil.AddColumnGrid(dgv, "Hombres", "Hombres", 60, true, true);
            GridUtil.AddColumnGrid(dgv, "Mujeres", "Mujeres", 60, true, true);
            GridUtil.AddColumnGrid(dgv, "Metodo", "Método", 200, true, true);

            #region SET WRAP TEXT

            // Index 4 is the fifth column added, Metodo. Wrapping that column and auto-sizing rows
            // lets the long method text show in full, but the index must follow the order of the
            // columns above.
            dgv.Columns[4].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            #endregion
        }

        private void CargarDatosRepConfig()
        {
            // Builds the step 3 summary from the current groups and the checkbox state, then binds
            // it.
            CargarDatosRepConfig(ObtenerDatosRepConfig());
        }

        private void CargarDatosRepConfig(Object data)
        {
            bsRepConfig.DataSource = null;
            bsRepConfig.DataSource = data;
            dgvRepConfig.DataSource = bsRepConfig;
        }

        private void setDefaultData()
        {
            // Men and women are given as counts, without '%'. The group shares sum to 100.0, so
            // these rows pass ValidarPaso1 unchanged.
            var lst = new List<DataPaso1>() {
                new DataPaso1() { EdadMin=18, EdadMax =29, PorcentajeGrupo=12.6M, TipoEdad="a", Hombres="11", Mujeres="18"},
                new DataPaso1() { EdadMin=30, EdadMax =59, PorcentajeGrupo=52.7M, TipoEdad="a", Hombres="56", Mujeres="65" },
                new DataPaso1() { EdadMin=60, EdadMax =100, PorcentajeGrupo=34.7M, TipoEdad="a", Hombres="45", Mujeres="35" }};

            bsPaso1.DataSource = lst;

            dgvPaso1.DataSource = bsPaso1;
        }

        private List<DataPaso1> ObtenerDatosRepConfig()
        {
            // DataPaso1 is reused as a display row. Weights are shown as text passed through
            // MathUtil.Round_nDec with 2, followed by '%'.
            var rc = new List<DataPaso1>();
            _GrupoRecomendaciones.GruposRIEN.ForEach(i =>
            {
                rc.Add(new DataPaso1()
                {
                    EdadMin = i.EdadMinima,
                    EdadMax = i.EdadMaxima,
                    TipoEdad = i.TipoEdad,
                    PorcentajeGrupo = i.PesoGrupo,
                    Hombres = (global::MathUtil.Round_nDec(i.PesoHombres, 2) + "%"),
                    Mujeres = (global::MathUtil.Round_nDec(i.PesoMujeres, 2) + "%"),
                    Metodo = GetLabel(chkPromedio.Checked, i)
                });
            });

            return rc;
        }

        internal static string GetLabel(bool _promedio, IxveLin.Clases.RIEN.GrupoRIEN _grupo)
        {
            // A group with a 0 share gets no method text.
            if (_grupo.PesoGrupo == 0)
                return "";

            // The averaging text matches the label of chkPromedio.
            if (_promedio)
                return "Promedio de los valores definidos para el rango de edad";

            // The age shown comes from Años for groups in years and from Meses otherwise. It
            // reflects any edits made in the property grids.
            var edadM = _grupo.TipoEdad == "a" ? _grupo.Mujeres.Edad.Años : _grupo.Mujeres.Edad.Meses;
            var edadH = _grupo.TipoEdad == "a" ? _grupo.Hombres.Edad.Años : _grupo.Hombres.Edad.Meses;

            var meH = $"{edadH} para hombres";
            var meM = $"{edadM} para mujeres";

            var r = "";
            // Both sexes are named only when both weights are positive. Otherwise only the
            // positive one is named, and if neither is positive the text is empty. For a 18–29
            // group with default midpoints, the text ends in "(23 para hombres y 23 para
            // mujeres)".
            if (_grupo.PesoMujeres > 0 && _grupo.PesoHombres > 0)
            {
                r = "Valores definidos para la edad representativa del grupo (" + meH + " y " + meM + ")";
            }
            else
            {
                if (_grupo.PesoMujeres > 0) r = "Valores definidos para la edad representativa del grupo (" + meM + ")";
                if (_grupo.PesoHombres > 0) r = "Valores definidos para la edad representativa del grupo (" + meH + ")";
            }

            return r;
        }

        #endregion

        private void dgvPaso1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        private void dgvPaso1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {

        }

        private void bsPaso1_AddingNew(object sender, AddingNewEventArgs e)
        {

        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // Nothing happens when there is no current row, for example when the list is empty.
            if (!(bsPaso1.Current is DataPaso1)) return;

            // The row is removed only after the user confirms. GruposRIEN is not touched until the
            // next merge.
            if (FormUtil.MensajePreguntaSiNo("¿Desea borrar el elemento seleccionado?", "Recomendaciones RIEN") == DialogResult.Yes)
                bsPaso1.RemoveCurrent();

        }
    }
}
