/*
 * Builds the nutrient recommendation form for either a group query or an individual's history
 * record, computing macronutrient and micronutrient recommendations from anthropometric data. On
 * load it copies the group data, builds the recommendation tree manager, and then runs either the
 * group setup or the history setup. Both paths end in ConfiguracionGeneralPaso3, which copies
 * Antropometria into a macro individual and a micro individual and imports current intake. It then
 * fills the micronutrient grid and triggers the target-BMI handler, which computes macronutrients,
 * pushes the minimum and maximum values into the current group's objectives and rebuilds the tree.
 * EventosMacroActivos gates the combo-driven recalculation so that it does not run while the form
 * is still being set up or while the combo is being synced from code.
 */
using System.ComponentModel;
using System.Data;
using System.Globalization;

using DevComponents.DotNetBar;
using Infralution.Controls.VirtualTree;
using IxveLin;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar.Layout;
using TormeRa.Controles.RIEN;
using MPBll.RIEN;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa.ModuloMenuActual.RIEN
{
    public partial class FormRIEN4 : OfficeForm
    {
        #region Variables

        // Admin de eventos del arbol de recomendación
        private ManArbolRecGrupo ManArbol;

        /// <summary>
        /// Intake per nutrient id, stored by ConfigurarControl and read by AddIngesta, where key 1
        /// is taken as energy.
        /// </summary>
        private Dictionary<int, decimal> IngestaActual { get; set; }

        /// <summary>
        /// Datos de ingesta para llenar los valores iniciales de macro y micronutrientes
        /// </summary>
        public PlaneacionAntro Planeacion { get; set; }

        /// <summary>
        /// Working copies of the group data. The tree reads and writes objectives here through
        /// IndiceGrupo, and Recomendaciones exposes them.
        /// </summary>
        public DatosGrupo[] DatosGrupos;

        /// <summary>
        /// False until the end of Load and briefly false inside AsignarValores. While false,
        /// ObtenerValoresMacro and CalcularPesoIMC return at once, so combo selection changes made
        /// from code do not trigger recalculation.
        /// </summary>
        private bool EventosMacroActivos { get; set; }

        /// <summary>
        /// True only in group mode, where ConfigColumnsGridMacro and ConfigColumnsGridMicro leave
        /// out the current-intake columns. It must be set before those methods run.
        /// </summary>
        private bool ModoConsulta;
        /// <summary>
        /// Only read by PasoSiguiente, where the value 0 closes the form.
        /// </summary>
        private int _PasoActual;
        /// <summary>
        /// 0 means not yet decided, 1 means the macro individual's age type is "m", and 2 means any
        /// other age type. It selects the macro grid columns and the data source, and it is reset
        /// to 0 on every property change so the next calculation decides it again.
        /// </summary>
        private int _esBebe;
        #endregion

        #region Propiedades

        /// <summary>
        /// Always false, and it is passed as the last argument to every macronutrient and
        /// micronutrient calculation.
        /// </summary>
        private bool esPonderado
        {
            get { return false; }
        }

        /// <summary>
        /// Anthropometric source that ConfiguracionGeneralPaso3 copies into both working
        /// individuals. In group mode GetAntro overwrites selected fields of it.
        /// </summary>
        public ValoracionAntro Antropometria { get; set; }

        /// <summary>
        /// Chosen by the caller before the form is shown. It selects the group path or the history
        /// path in Load and in the property-change handler.
        /// </summary>
        public bool EsGrupos { get; set; }

        /// <summary>
        /// Indica si es recomendaciones de individuos o de un grupo
        /// </summary>
        private bool EsConsultaGrupos { get; set; }

        /// <summary>
        /// Working copy built with FactorEstres 1 in ConfiguracionGeneralPaso3. It holds the
        /// macronutrient results and the selected target BMI.
        /// </summary>
        private Antropometria2 IndividuoMacro { get; set; }

        public bool ImportarDatos { get; set; }

        /// <summary>
        /// Evaluación de ingesta para obtener los datos cuando es importado
        /// </summary>
        public EvaluacionIngesta EvaluacionIngesta { get; set; }

        /// <summary>
        /// Objectives of the group that IndiceGrupo currently selects.
        /// </summary>
        public Dictionary<int, Objetivo> Recomendaciones
        {
            get { return this.DatosGrupos[IndiceGrupo].Objetivos; }
        }

        /// <summary>
        /// Converts the combo's selected key, which is an EnumIMCObjetivo, not the displayed BMI
        /// text.
        /// </summary>
        private decimal IMC
        {
            get { return Convert.ToDecimal(cboIMCObjetivo.SelectedValue); }
        }

        /// <summary>
        /// Working copy whose micronutrient list is set up by RIENUtil.DefinirNutrientes before
        /// calculation.
        /// </summary>
        private Antropometria2 IndividuoMicro { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The designer setup must run first, because every other method works on the controls it
        /// creates.
        /// </summary>
        public FormRIEN4()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Eventos del Control

        /// <summary>
        /// Order matters here. The grids and combo are configured while EventosMacroActivos is
        /// still false, so setting the combo's initial index does not calculate. The group data is
        /// copied before the tree manager is built, and the events are turned on just before the
        /// mode-specific setup runs its first calculation.
        /// </summary>
        private void FormRIEN2_Load(object sender, EventArgs e)
        {
            this.ConfigGridMacro();
            this.ConfigGridMicronutrientes();

            // Configurar combobox IMC
            this.ConfigurarIMCObjetivo();

            // The form title depends on the mode.
            this.Text = EsGrupos ? "Consultar RIEN" : "Planeación de ingesta RIEN - Individuos";

            if (EsGrupos)
            {
                // Inicializar la base de datos de recomendaciones
                if (this.DatosGruposAnt != null)
                {
                    // Loads the query settings of the current group. The null-conditional passes
                    // null when that group entry is null.
                    this.InfoConsulta.Copiar(this.DatosGruposAnt[IndiceGrupo]?.ConsultaRIEN);
                    // Each source group is copied into a new DatosGrupo. When DatosGruposAnt is
                    // null, DatosGrupos keeps whatever the caller assigned.
                    int cantidad = this.DatosGruposAnt.Count();
                    this.DatosGrupos = new DatosGrupo[cantidad];
                    for (int i = 0; i < cantidad; i++)
                    {
                        var grupo = new DatosGrupo();
                        grupo.Copiar(this.DatosGruposAnt[i]);
                        this.DatosGrupos[i] = grupo;
                    }
                }
            }
            else
            {
                // Inicializar la base de datos de recomendaciones
                int cantidad = this.Planeacion.Recomendaciones.DatosGrupos.Count();
                // Outside group mode, the copies come from the planning's own recommendations
                // instead.
                this.DatosGrupos = new DatosGrupo[cantidad];
                for (int i = 0; i < cantidad; i++)
                {
                    var grupo = new DatosGrupo();
                    grupo.Copiar(this.Planeacion.Recomendaciones.DatosGrupos[i]);
                    this.DatosGrupos[i] = grupo;
                }         
            }

            // Configurar el control que maneja las recomendaciones de los nutrientes
            this.ConfigurarArbolConsolidadoRec();

            // Los nutrientes que están en planeación
            this.ManArbol.Nutrientes.AddRange(IxveLin.AnalisisQuimico.Configuracion.Proyecto.Nutrientes);
            // ManArbol only exists after ConfigurarArbolConsolidadoRec. The project nutrients are
            // added before the columns are reloaded, so the columns reflect them.
            this.ManArbol.RecargarColumnas();

            // From here on, combo changes recalculate macros, which the mode-specific setup below
            // needs.
            this.EventosMacroActivos = true;

            if (this.EsGrupos)
                this.ConfigRIENGrupos();
            else
                this.ConfigRIENHistoria();
        }

        /// <summary>
        /// Configurar cuando la evaluación se hace desde el historial de controls
        /// </summary>
        private void ConfigRIENHistoria()
        {
            // History mode hides the group toolbar and group tab, turns on intake import, and
            // shows a read-only evaluation plus the history anthropometry grid.
            this.tabAntroGrupo.Visible = false;
            this.metroTbRecomendaciones.Visible = false;

            this.ImportarDatos = true;
        
            // ModoConsulta is still false, so both grids get their current-intake columns.
            this.ConfigColumnsGridMacro();
            this.ConfigColumnsGridMicro();

            this.ucEvaluacionIndividuo1.ReadOnly = true;
            this.ucEvaluacionIndividuo1.EvaluacionIngesta = this.EvaluacionIngesta;

            // los datos antropométricos
            this.ConfigGrillaPropiedades(this.grillaPropiedadesHistoria);

            // CalcularPesoIMC reads Talla back from this object in history mode.
            var objPropiedadesHistoria = new InfoAntroRIENHistoria(this.Antropometria);
            this.grillaPropiedadesHistoria.SelectedObject = objPropiedadesHistoria;
            // Runs the full calculation after the grid's object is set.
            this.ObtenerDatos();
        }

        /// <summary>
        /// Configuración de la evaluación del RIEN, cuando se realiza
        /// desde el formulario de grupos
        /// </summary>
        private void ConfigRIENGrupos()
        {
            // Group mode shows the consultation toolbar and the editable InfoConsulta grid, and
            // hides the history and evaluation tabs.
            this.expandablePanel2.TitleText = "Tipo de consulta";
            this.tabAntroHistoria.Visible = false;
            this.tabResEvaluacion.Visible = false;

            this.metroTbRecomendaciones.Visible = true;

            // Set before the column setup below, so the intake columns are left out.
            this.ModoConsulta = true;
            this.ImportarDatos = false;

            // Los datos antropométricos
            this.ConfigGrillaPropiedades(this.GrillaPropiedades);
            this.GrillaPropiedades.SelectedObject = this.InfoConsulta;

            // GetAntro casts Contenedor to ControlPersona, so both the valuation and its container
            // are created when missing.
            this.Antropometria = this.Antropometria ?? new ValoracionAntro();
            this.Antropometria.Contenedor = this.Antropometria.Contenedor ?? new ControlPersona();

            this.ConfigColumnsGridMacro();
            this.ConfigColumnsGridMicro();
            // Loads the individual-or-group choice from the stored query before the first
            // calculation, which passes it to the micronutrient calculation.
            this.EsConsultaGrupos = this.InfoConsulta.EsConsultaGrupos;
            // Calls the change handler directly to copy the grid values into Antropometria and run
            // the first calculation. The sender is needed because the handler refreshes it.
            this.GrillaPropiedades_PropertyValueChanged(this.GrillaPropiedades, null);

            // Checking a radio item does not raise Click, so EsConsultaGrupos is set from
            // InfoConsulta above.
            if (this.InfoConsulta.EsConsultaGrupos)
            {
                this.cboxRecGrupos.Checked = true;
            }
            else
            {
                this.cboxRecIndividuos.Checked = true;
            }
        }

        /// <summary>
        /// Styles a property grid: top padding on the default, read-only and category node styles,
        /// bold read-only values, and a second background color on categories.
        /// </summary>
        private void ConfigGrillaPropiedades(AdvPropertyGrid grilla)
        {
            var defaultStyle = grilla.PropertyTree.Styles["DefaultNodeStyle"];
            defaultStyle.PaddingTop = 5;
            defaultStyle.PaddingTop = 5;

            var readOnlyStyle = grilla.PropertyTree.Styles["ReadOnlyStyle"];
            readOnlyStyle.PaddingTop = 5;
            readOnlyStyle.PaddingTop = 5;
            readOnlyStyle.Font = new Font(grilla.Font, FontStyle.Bold);

            var categoryStyle = grilla.PropertyTree.Styles["CategoryStyle"];
            categoryStyle.PaddingTop = 5;
            categoryStyle.PaddingTop = 5;
            categoryStyle.BackColor2 = Color.FromArgb(183, 71, 42);
        }

        /// <summary>
        /// Cuando cambia cualquier valor antropométrico
        /// </summary>
        private void GrillaPropiedades_PropertyValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forces ObtenerValores25 to decide again between the two macro layouts, since a
            // change to age can switch it.
            _esBebe = 0;
            if (EsGrupos)
            {
                // In group mode the edited values are copied into Antropometria. In history mode
                // the evaluation control is only rebound.
                this.GetAntro();
            }
            else
            {
                this.ucEvaluacionIndividuo1.EvaluacionIngesta = this.EvaluacionIngesta;
            }
            // Rebuilds both working individuals and all results from the updated data.
            this.ConfiguracionGeneralPaso3();
            ((AdvPropertyGrid)sender).RefreshPropertyValues();
        }

        /// <summary>
        /// Multiplies the selected target BMI by height squared. For example, with "21,0" selected
        /// and a Talla of 1.70, the weight is 21.0 × 2.89, about 60.69, shown as "(Kg)".
        /// </summary>
        private void CalcularPesoIMC()
        {
            if (!this.EventosMacroActivos)
                return;

            decimal peso = 0;
            // Takes the displayed BMI text from the selected pair, not its enum key.
            var val = ((KeyValuePair<EnumIMCObjetivo, string>)cboIMCObjetivo.SelectedItem).Value;
            decimal indice;
            val = val ?? "";
            // The strings use a comma as the decimal separator, so they are parsed with a
            // matching format rather than the current culture.
            if (!decimal.TryParse(val, NumberStyles.Number, new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }, out indice))
            {
                // When the text cannot be parsed, the label shows 0 (Kg).
                lbPesoIMC.Text = $"{0} (Kg)";
                return;
            }
            if (EsGrupos)
            {
                // Group mode reads height from the InfoConsulta grid object, and history mode
                // reads it from the history grid object.
                var grilla25 = GrillaPropiedades.SelectedObject as InfoAntroRIEN;
                peso = indice * (grilla25.Talla * grilla25.Talla);
            }
            else
            {
                var grilla25 = grillaPropiedadesHistoria.SelectedObject as InfoAntroRIENHistoria;
                peso = indice * (grilla25.Talla * grilla25.Talla);
            }
            
            this.lbPesoIMC.Text = $"{peso} (Kg)";
        }

        /// <summary>
        /// Obtiene los datos de la antropometría
        /// </summary>
        private void GetAntro()
        {
            // Returns without changes when the group grid's object is not an InfoAntroRIEN.
            var val25 = GrillaPropiedades.SelectedObject as InfoAntroRIEN;
            if (val25 == null) return;

            // Obtener solo la información que necesitamos
            // No copiar toda la información antropométrica 
            // ya que puede venir datos que causan confusión en la generación de las recomendaciones
            ((ControlPersona)Antropometria.Contenedor).Edad = val25.Edad;
            // Copies the sex, physical activity, pregnancy, lactation and infant-feeding fields
            // along with weight and height.
            Antropometria.Peso = val25.Peso;
            Antropometria.Talla = val25.Talla;
            Antropometria.ActividadFisica = val25.ActividadFisica;
            Antropometria.Genero = val25.Genero;
            Antropometria.Gestacion = val25.Gestacion;
            Antropometria.PeriodoLactancia = val25.PeriodoLactancia;
            Antropometria.EstadoNutricionalLactancia = val25.EstadoNutricionalLactancia;
            Antropometria.AdicionEnergiaGestante = val25.AdicionEnergiaGestante;
            Antropometria.AlimentacionBebe = val25.AlimentacionBebe;
        }
        #endregion

        #region Obtener información macro y micronutrientes

        /// <summary>
        /// Obtener datos macronutrientes y micronutrientes
        /// </summary>
        private void ObtenerDatos()
        {
            // Recalculation is shared with the property-change handler and the consultation-type
            // toggle.
            this.ConfiguracionGeneralPaso3();
        }
        #endregion

        #region Cargar Grillas (datagridview)

        /// <summary>
        /// Base grid setup: manual columns, no added or deleted rows, single selection, read-only
        /// and full-row select. Callers change the parts they need.
        /// </summary>
        private DataGridView ConfigurarGrilla(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            return dgv;
        }

        /// <summary>
        /// Configura ciertos aspectos en la grilla de micronutrientes
        /// </summary>
        private void ConfigGridMicronutrientes()
        {
            var dgv = this.ConfigurarGrilla(this.dgvMicronutrientes);
            // The micronutrient grid uses cell selection instead of full-row selection.
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Rebuilds the micronutrient columns. The intake column is added only outside consultation
        /// mode.
        /// </summary>
        private void ConfigColumnsGridMicro()
        {
            var dg = this.dgvMicronutrientes;
            dg.Columns.Clear();
            dg.RowHeadersVisible = false;

            // AddColumnGrid's second argument is the bound property of RecomendacionRIEN, and the
            // third is the header text.
            GridUtil.AddColumnGrid(dg, "Nombre", "Nutriente", 140, true, true);

            if (!this.ModoConsulta)
            {
                GridUtil.AddColumnGrid(dg, "IngestaActual", "Ingesta Actual", 110, true, true);
            }

            GridUtil.AddColumnGrid(dg, "ValorMinimoText", "Valor Mínimo", 90, true, true);
            GridUtil.AddColumnGrid(dg, "ValorMaximoText", "Valor Máximo", 80, true, true);
        }

        /// <summary>
        /// Configura ciertos aspectos en la grilla de macronutrientes
        /// </summary>
        private void ConfigGridMacro()
        {
            // The macro grid is writable, unlike the micronutrient grid.
            var dgv = this.ConfigurarGrilla(this.dgvMacro);
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Rebuilds the macro columns for the current _esBebe value. It is called again from
        /// ObtenerValores25 once the age type is known.
        /// </summary>
        private void ConfigColumnsGridMacro()
        {
            var dg = this.dgvMacro;
            dg.Columns.Clear();
            dg.RowHeadersVisible = false;

            // When _esBebe is 1, the grid shows the three-row list from ObtenerDatosTablaMacro
            // with text-valued intake and ranges.
            if (_esBebe == 1)
            {              
                // The intake column here binds IngestaActualText, which ObtenerDatosTablaMacro
                // copies over from the macro recommendations.
                GridUtil.AddColumnGrid(dg, "Nombre", "Nutriente", 140, true, true);

                if (!this.ModoConsulta)
                {
                    GridUtil.AddColumnGrid(dg, "IngestaActualText", "Ingesta Actual", 110, true, true);
                }

                GridUtil.AddColumnGrid(dg, "ValorMinimoText", "Valor Mínimo", 90, true, true);
                GridUtil.AddColumnGrid(dg, "ValorMaximoText", "Valor Máximo", 80, true, true);
            }
            else
            {
                // Any other value, including 0 before the age type is decided, shows AMDR and its
                // lower and upper gram limits.
                GridUtil.AddColumnGrid(dg, "Nombre", "Nombre", 80, true, true);
                GridUtil.AddColumnGrid(dg, "AMDR", "AMDR", 50, true, true);

                if (!this.ModoConsulta)
                {
                    // dgvMacro_CellFormatting replaces this column's value with the formatted
                    // intake and percentage.
                    GridUtil.AddColumnGrid(dg, "IngestaActual", "Ingesta \nActual (g)", 100, true, true);
                }

                GridUtil.AddColumnGrid(dg, "ValorMinimo", "AMDR Límite \nInferior (g)", 65, true, true);
                GridUtil.AddColumnGrid(dg, "ValorMaximo", "AMDR Límite \nSuperior (g)", 65, true, true);
            }
        }
        #endregion

        #region Configuraciones Iniciales
        /// <summary>
        /// Binds three target-BMI options, keyed by enum and shown as comma-decimal text, and
        /// selects 21,0 by default. The selection change fired by this binding does nothing,
        /// because EventosMacroActivos is false during Load.
        /// </summary>
        private void ConfigurarIMCObjetivo()
        {
            var list = new List<KeyValuePair<EnumIMCObjetivo, string>>();

            // CalcularPesoIMC parses these texts with a comma decimal separator, so any new entry
            // must use the same format.
            list.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_18_5, "18,5"));
            list.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_21, "21,0"));
            list.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_24_9, "24,9"));

            this.cboIMCObjetivo.ValueMember = "Key";
            this.cboIMCObjetivo.DisplayMember = "Value";
            this.cboIMCObjetivo.DataSource = list;
            this.cboIMCObjetivo.SelectedIndex = 1;
        }

        /// <summary>
        /// Also called directly with null arguments from ConfiguracionGeneralPaso3 to run the macro
        /// calculation and then the weight label.
        /// </summary>
        private void cboIMCObjetivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ObtenerValoresMacro();
            this.CalcularPesoIMC();
        }

        /// <summary>
        /// Obtener los valores del macro y llenar la lista correspondiente
        /// </summary>
        private void ObtenerValoresMacro()
        {
            // Skips the work while the events are suspended, or before a working individual
            // exists.
            if (!this.EventosMacroActivos)
                return;

            var ind = this.IndividuoMacro;
            if (ind == null) return;

            // Stores the selected target BMI in the individual before the macro calculation reads
            // it.
            ind.IMCObjetivo = (EnumIMCObjetivo)cboIMCObjetivo.SelectedValue;
            ObtenerValores25();
        }

        /// <summary>
        /// Dependiendo de la edad y el género se realizaran los cálculos
        /// </summary>
        private void ObtenerValores25()
        {
            // Decides the age layout once after each reset and rebuilds the columns to match.
            var ant25 = IndividuoMacro;
            if (_esBebe == 0)
            {
                _esBebe = RIENUtil.GetTipoEdad(ant25.Edad) == "m" ? 1 : 2;
                ConfigColumnsGridMacro();
            }
   
            // Fills ant25.InfoMacro for the current target BMI.
            MacroNutrientesBll3.GetMacroNutrientes(ant25, true, true, esPonderado);

            List<RecomendacionRIEN> vlist;
            if (_esBebe == 1)
            {
                // In the "m" age case, the grid rows come from the three-entry micronutrient table
                // built below, not from the macro recommendations.
                this.ObtenerDatosTablaMacro(ant25);             
                vlist = ant25.InfoMicro.Recomendaciones.Values.ToList();
            }
            else
            {
                vlist = ant25.InfoMacro.Recomendaciones.Values.ToList();
            }          
            // Fills the grid and labels, then pushes the new values into the group objectives and
            // the tree.
            this.SetDatosMacro(ant25.InfoMacro, vlist);
            this.ActualizarNutrientes();
        }

        /// <summary>
        /// Replaces the individual's micronutrient list with protein (2), fat (5) and carbohydrate
        /// (10), and computes them with the micronutrient rules. It then copies current intake from
        /// the macro recommendations under the same ids, which must therefore exist in
        /// InfoMacro.Recomendaciones.
        /// </summary>
        private void ObtenerDatosTablaMacro(Antropometria2 ant25)
        {
            ant25.InfoMicro.Recomendaciones.Clear();
            var dic = ant25.InfoMicro.Recomendaciones;
            dic.Add(2, new RecomendacionRIEN() { IdNutriente = 2, Nombre = "Proteínas"});
            dic.Add(5, new RecomendacionRIEN() { IdNutriente = 5, Nombre = "Grasas"});
            dic.Add(10, new RecomendacionRIEN() { IdNutriente = 10, Nombre = "Carbohidratos"});


            // The current consultation type is passed, with the third and fourth flags false.
            MicroNutrientesBll3.GetMicronutrientes(ant25, this.EsConsultaGrupos, false, false);

            dic.Values.ToList().ForEach(i =>
            {
                var val = ant25.InfoMacro.Recomendaciones[i.IdNutriente];
                i.IngestaActual = val.IngestaActual;
                i.IngestaActualText = val.IngestaActualText;
            });
        }


        /// <summary>
        /// Asignar los cálculos a la grilla de macronutrientes
        /// </summary>
        private void SetDatosMacro(InfoMacro infoMacro, List<RecomendacionRIEN> recomendaciones)
        {
            // Zero energy is treated as no result: the grid is cleared, both labels show "--" and
            // the Tag is set to 0.
            if (infoMacro.Energia != 0)
            {
                dgvMacro.DataSource = recomendaciones;
                lbCalorias.Text = $"{infoMacro.Energia}";
                // The Tag keeps the numeric energy next to the display text.
                lbCalorias.Tag = infoMacro.Energia;
                this.lbKcal.Text = infoMacro.KCalKgDia.ToString();            
                // Both branches resync the combo with the individual's target BMI.
                this.AsignarValores(infoMacro);
            }
            else
            {
                dgvMacro.DataSource = null;
                lbCalorias.Text = "--";
                lbCalorias.Tag = 0;
                this.lbKcal.Text = "--";
                this.AsignarValores(infoMacro);
            }     
        }

        /// <summary>
        /// Sets the combo to match infoMacro.IMCObjetivo with the events suspended. Without this,
        /// the selection change would start the macro calculation again from inside itself. The
        /// finally block turns the events back on even when the assignment throws.
        /// </summary>
        private void AsignarValores(InfoMacro obj)
        {
            try
            {
                this.EventosMacroActivos = false;
                this.cboIMCObjetivo.SelectedValue = IxveLin.Clases.RIEN.GrupoUtil.GetEnumIMCObjetivo(obj.IMCObjetivo);
            }
            finally
            {
                this.EventosMacroActivos = true;
            }
        }


        #endregion

        #region Paso 3

        /// <summary>
        /// Configura las recomendaciones (macro y micronutrientes).
        /// Toma como base toda la Configuración de los use cases descritos en el RIEN
        /// </summary>
        private void ConfiguracionGeneralPaso3()
        {
            // Both individuals are fresh copies of Antropometria on every call, so the values left
            // from an earlier calculation are discarded.
            var ant25 = new Antropometria2(null, true) { FactorEstres = 1 };
            ant25.Copiar(this.Antropometria);
            this.IndividuoMacro = ant25;

            var ant2 = new Antropometria2(null, false) { };
            ant2.Copiar(this.Antropometria);
            // The micro individual gets its nutrient list defined before its recommendations are
            // calculated.
            RIENUtil.DefinirNutrientes(ant2.InfoMicro, false);
            this.IndividuoMicro = ant2;

            // Must follow the creation of both individuals, because it writes imported intake into
            // each of them.
            ImportarDatos_PI();

            var ant = this.IndividuoMicro;

            // Micronutrients are computed and shown first. The macro step then follows through the
            // combo handler.
            MicroNutrientesBll3.GetMicronutrientes(ant, this.EsConsultaGrupos, true, esPonderado);
            _SetDatosMicro(ant.InfoMicro);

            // Cálculo del AMDR
            this.cboIMCObjetivo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// When importing, the list is shown even if the result is not valid. Otherwise only a
        /// valid result is shown.
        /// </summary>
        private void _SetDatosMicro(InfoMicro micro)
        {            
            this.dgvMicronutrientes.DataSource = null;

            if (this.ImportarDatos)
            {
                this.dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
            else if (micro.EsValido)
            {
                this.dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
            else
            {
                this.dgvMicronutrientes.DataSource = null;
            }
        }
        /// <summary>
        /// Información adicional que no es usada siempre
        /// </summary>
        public InfoAntroRIEN InfoConsulta { get; set; } = new InfoAntroRIEN();
        /// <summary>
        /// Selects which entry of DatosGrupos the tree, the objectives and Recomendaciones work on.
        /// </summary>
        public int IndiceGrupoActual { get; set; }
        public ListaGrupoEtario GruposEtarios { get; set; }
        /// <summary>
        /// Almacenar la información general del consulta de RIEN por grupos
        /// </summary>
        public IxveLin.Clases.DatosGrupo[] DatosGruposAnt { get; set; }

        /// <summary>
        /// Every get and set of objectives and AMDR in this form goes through this index.
        /// </summary>
        int IndiceGrupo
        {
            get { return this.IndiceGrupoActual; }
        }
        #endregion

        #region botones Eventos


        /// <summary>
        /// Verificar que todo esté bien para cerrar el formulario
        /// </summary>
        private bool ValidacionFinal()
        {
            // Always passes, so saving only depends on _PasoActual.
            return true;
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            // Save closes the form with OK through PasoSiguiente.
            this.PasoSiguiente();
        }

        private void PasoSiguiente()
        {
            // When _PasoActual is 0 and validation passes, the result is set to OK before Close,
            // so the caller can tell a save from the Cancel-bound close button.
            if (_PasoActual == 0)
            {
                if (ValidacionFinal())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                return;
            }
        }
        #endregion

        #region Configur arbol de recomendaciones de nutrientes

        /// <summary>
        /// The tree manager is wired to delegates that read and write objectives and AMDR
        /// proportions of the current group. Drag and drop is turned off.
        /// </summary>
        private void ConfigurarArbolConsolidadoRec()
        {
            this.ManArbol = new ManArbolRecGrupo
            {
                HabilitarDragAndDrop = false,
                GetObjetivo = this.GetObjetivoFunc,
                Arbol = this.arbolRecomendaciones,
                SetObjetivo = SetObjetivoFunc,
                OnActualizarItemArbol = this.OnActualizarItemArbol,
                GetAmdr = GetAdecuacionAmdr,
                SetAmdr = SetAdecuacionAmdr
            };
        }

        /// <summary>
        /// Reads the objective for a nutrient of the current group.
        /// </summary>
        private Objetivo GetObjetivoFunc(int indice)
        {
            return this.DatosGrupos[IndiceGrupo].Objetivo(indice);
        }

        private void SetObjetivoFunc(int nut, Objetivo objetivo)
        {
            this.DatosGrupos[IndiceGrupo].Objetivos[nut] = objetivo;
        }

        /// <summary>
        /// These four helpers bind the min and max getters and setters to IndiceGrupo.
        /// </summary>
        private decimal GetRecomendacionMaxFunc(int indice)
        {
            return this.CantNutrienteMax(this.IndiceGrupo, indice);
        }

        private decimal GetRecomendacionMinFunc(int indice)
        {
            return this.CantNutriente(this.IndiceGrupo, indice);
        }

        private void SetRecomendacionMaxAction(int indice, decimal valor)
        {
            this.SetCantidadNutrienteMax(IndiceGrupo, indice, valor);
        }

        private void SetRecomendacionMinAction(int indice, decimal valor)
        {
            this.SetCantidadNutriente(IndiceGrupo, indice, valor);
        }

        /// <summary>
        /// Reads the current objective, sets only Minimo and stores it back through the indexer, so
        /// the other fields are kept.
        /// </summary>
        public void SetCantidadNutriente(int grupo, int index, decimal valor)
        {
            Objetivo val;
            this.DatosGrupos[grupo].Objetivos.TryGetValue(index, out val);
            val.Minimo = valor;

            this.DatosGrupos[grupo].Objetivos[index] = val;
        }

        /// <summary>
        /// Same as SetCantidadNutriente, but for Maximo.
        /// </summary>
        public void SetCantidadNutrienteMax(int grupo, int index, decimal valor)
        {
            Objetivo val;
            this.DatosGrupos[grupo].Objetivos.TryGetValue(index, out val);
            val.Maximo = valor;

            this.DatosGrupos[grupo].Objetivos[index] = val;
        }

        /// <summary>
        /// Returns 0 when the group has no objective for that nutrient.
        /// </summary>
        public decimal CantNutriente(int grupo, int index)
        {
            Objetivo val;
            if (this.DatosGrupos[grupo].Objetivos.TryGetValue(index, out val))
            {
                return val.Minimo;
            }
            return 0;
        }

        public decimal CantNutrienteMax(int grupo, int index)
        {
            Objetivo val;
            if (this.DatosGrupos[grupo].Objetivos.TryGetValue(index, out val))
            {
                return val.Maximo;
            }
            return 0;
        }

        private void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            // Any item change in the tree rebuilds the whole tree.
            this.ManArbol?.RebuildAll(true);
        }
        /// <summary>
        /// Obtener el proporción fija AMDR almacenado
        /// </summary>
        /// <param name="nut"></param>
        /// <param name="pos">0 -> AMDR mínimo, 1 -> AMDR Máximo</param>
        /// <returns></returns>
        private decimal? GetAdecuacionAmdr(int nut, int pos)
        {
            return this.DatosGrupos[IndiceGrupo].GetAmdr(nut, pos);
        }
        /// <summary>
        /// Almacenar la proporción fija (AMDR)
        /// Se guarda ya en los mínimos
        /// </summary>
        /// <param name="nut"></param>
        /// <param name="pos">0 -> AMDR mínimo, 1 -> AMDR Máximo</param>
        /// <param name="valor"></param>
        private void SetAdecuacionAmdr(int nut, int pos, decimal? valor)
        {
            this.DatosGrupos[IndiceGrupo].SetAmdr(nut, pos, valor);
        }

        /// <summary>
        /// Actualizar valor mínimo y máximo cuando se cambia el IMC objetivo 
        /// </summary>
        private void ActualizarNutrientes()
        {
            // Macro entries with an AMDR range store minimum, maximum and both proportions.
            // Entries without one, such as the calorie row added by GetRecMacro, store only the
            // minimum.
            this.GetRecomendaciones(true).ForEach(i =>
            {
                if (string.IsNullOrWhiteSpace(i.AMDR))
                {
                    this.SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                }
                else
                {
                    this.SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                    this.SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);
                    // AMDR is read as "low-high" percent. For example, "10-35" stores 0.10 at
                    // position 0 and 0.35 at position 1. Convert.ToDecimal parses with the current
                    // culture.
                    var vals = i.AMDR.Split('-');
                    this.SetAdecuacionAmdr(i.IdNutriente, 0, Convert.ToDecimal(vals[0]) / 100M);
                    this.SetAdecuacionAmdr(i.IdNutriente, 1, Convert.ToDecimal(vals[1]) / 100M);
                }
            });

            // Every micronutrient stores both the minimum (ValorObjetivo) and the maximum.
            this.GetRecomendaciones(false).ForEach(i =>
            {
                this.SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                this.SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);
            });

            // Rebuilds the tree so it shows the new objectives.
            this.ManArbol.RebuildAll(true);
        }
        #endregion

        #region Recomendación Macronutriente y Micronutrientes

        /// <summary>
        /// Obtener el diccionario con todas las recomendaciones de 
        /// macronutrientes y micronutrientes
        /// </summary>
        /// <returns></returns>
        public List<RecomendacionRIEN> GetRecomendaciones(bool esMacro)
        {
            // Flattens a recommendation dictionary into a list of its values.
            List<RecomendacionRIEN> GetD(Dictionary<int, RecomendacionRIEN> _d)
            {
                return _d.ToList().Select(s => s.Value).ToList();
            }

            // Micronutriente
            if(!esMacro)
                return GetD(this.IndividuoMicro.InfoMicro.Recomendaciones);
            else
            // Macronutriente
                return GetD(this.GetRecMacro(this.IndividuoMacro.InfoMacro));
        }

        /// <summary>
        /// Adds a calorie entry under id 1, holding the energy as its minimum, ahead of the macro
        /// recommendations. Add throws if the macro dictionary also uses key 1.
        /// </summary>
        private Dictionary<int, RecomendacionRIEN> GetRecMacro(InfoMacro im)
        {
            var res = new Dictionary<int, RecomendacionRIEN>();
            int index = 1;
            res.Add(index, new RecomendacionRIEN() { IdNutriente = index, Nombre = enumMacroNutriente.Calorias.ToString(), ValorMinimo = im.Energia });
            im.Recomendaciones.ToList().ForEach(i =>
            {
                res.Add(i.Key, i.Value);
            });
            return res;
        }
        #endregion

        #region Formatos


        /// <summary>
        /// In the adult layout, the intake cell is blank when intake is 0. Otherwise it shows, for
        /// example, "IA: 50.50 (22.10%)" after two line breaks, with the percentage taken from the
        /// macro info.
        /// </summary>
        private void dgvMacro_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (_esBebe != 1 && this.dgvMacro.Columns[e.ColumnIndex].Name.Equals("IngestaActual"))
            {
                var rec = this.dgvMacro.Rows[e.RowIndex].DataBoundItem as RecomendacionRIEN;
                var va = this.IndividuoMacro;

                string _val = rec.IngestaActual == 0
                    ? ""
                    : $"\n\nIA: {rec.IngestaActual:0.00} ({IxveLin.Clases.RIEN.GrupoUtil.GetPorcentajeIngesta(va.InfoMacro, rec.IdNutriente):0.00}%)";
                  
                e.Value = _val;
            }
        }
        #endregion

        /// <summary>
        /// Both radio items share this handler, and the sender's name decides the consultation
        /// type. The choice is stored back into InfoConsulta and everything is recalculated.
        /// </summary>
        private void cboxRecIndividuos_Click(object sender, EventArgs e)
        {
            if (((CheckBoxItem)sender).Name == this.cboxRecIndividuos.Name)
            {
                this.EsConsultaGrupos = false;
            }
            else
            {
                this.EsConsultaGrupos = true;
            }
            InfoConsulta.EsConsultaGrupos = this.EsConsultaGrupos;
            this.ObtenerDatos();
        }

        #region Configuraciones Iniciales
        /// <summary>
        /// Importar la ingesta actual desde los recordatorios de 24 horas
        /// </summary>
        /// <returns></returns>
        private bool ImportarDatos_PI()
        {
            // Importing is skipped in group mode or when it is turned off, and the method reports
            // success.
            if (this.EsGrupos || !this.ImportarDatos)
                return true;

            // Returns false when the evaluation has no food-plan nodes, which leaves intake
            // untouched.
            var reco = this.ObtenerRecordatorios();
            if (reco == null || reco.Count == 0)
                return false;

            // Only the first person in the extracted result is used.
            var _data = this.ExtrearDatos(reco).First();

            var macro = this.IndividuoMacro;
            var micro = this.IndividuoMicro;
            var ingesta = _data.Value;

            // Key 1 is energy. Missing keys leave the intake at 0, because TryGetValue gives the
            // default value.
            ingesta.TryGetValue(1, out decimal ing);
            macro.InfoMacro.IngestaEnergia = TruncarIngesta(ing);
            macro.InfoMacro.Recomendaciones.Values.ToList().ForEach(i =>
            {
                ingesta.TryGetValue(i.IdNutriente, out decimal _ing);
                _ing = TruncarIngesta(_ing);
                i.IngestaActual = _ing;
            });

            // Micronutrient intake is filled the same way, truncated, with 0 for absent ids.
            micro.InfoMicro.Recomendaciones.Values.ToList().ForEach(i =>
            {
                ingesta.TryGetValue(i.IdNutriente, out decimal _ing);
                i.IngestaActual = TruncarIngesta(_ing);
            });
            return true;
        }

        /// <summary>
        /// Returns null for a null list. Otherwise it maps each person to intake per nutrient id
        /// and discards the summary list.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, decimal>> ExtrearDatos(List<CIAPlanAlimentacion> p)
        {
            if (p == null)
                return null;

            var importar = new ImportarAntroIngesta();
            var resumen = new List<ResumenImport>();
            return importar.ExtraerDatos(p, resumen);
        }

        /// <summary>
        /// Obtener los cálculos de los recordatorios de 24 horas 
        /// </summary>
        /// <returns></returns>
        private List<CIAPlanAlimentacion> ObtenerRecordatorios()
        {
            // Collects the CIAPlanAlimentacion nodes from the evaluation attached to the
            // anthropometry control.
            var recordatorios = new List<CIAPlanAlimentacion>();
            foreach (var nod in this.Antropometria.Control.EvaluacionIngesta.Nodos.OfType<CIAPlanAlimentacion>())
            {
                recordatorios.Add(nod);
            }

            return recordatorios;
        }
   
        public void ConfigurarControl(bool mostrarIngesta, ControlPersona antro, Dictionary<int, decimal> ingesta)
        {           
            // Only the intake dictionary is kept, for AddIngesta.
            this.IngestaActual = ingesta;
        }
        #endregion

        #region NUtilidades
        /// <summary>
        /// Writes truncated intake into each matching MacroNut and returns the energy intake under
        /// key 1 as text. It returns "--" when there is no data or no intake, or when energy is
        /// absent.
        /// </summary>
        private string AddIngesta(List<MacroNut> data)
        {
            if (data == null || IngestaActual == null || IngestaActual.Count == 0)
                return "--";

            data.ForEach(i =>
            {
                if (IngestaActual.ContainsKey(i.IdNutriente))
                    i.IngestaActual = MathUtil.TruncarDecimal(IngestaActual[i.IdNutriente]);
            });

            int energia = 1;
            if (IngestaActual.ContainsKey(energia))
                return MathUtil.TruncarDecimal(IngestaActual[energia]).ToString();
            return "--";
        }
        #endregion

        /// <summary>
        /// All imported intake values go through this single truncation.
        /// </summary>
        internal static decimal TruncarIngesta(decimal _val)
        {
            return MathUtil.TruncarDecimal(_val);
        }
    }
}
