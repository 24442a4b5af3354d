/*
 * Defines the stages of a nutrition-control workflow and some small anthropometry value types.
 * EtapaControl is the abstract base for diet containers: its constructor creates a recommendations
 * object and an adequacy object that shares it. EvaluacionIngesta and PlaneacionAntro add
 * free-text fields on top of that base. Saving and loading go through CAttribParser:
 * GuardarControl writes keyed entries and CargarControl reads the same keys back, and each
 * subclass calls the base first so the type-named description and group data are handled too.
 * Diametros, IndicadorAntro and ListaPersona are standalone holders for measurements, indicator
 * results and persons.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.RIEN;
using IxveLin.Extensiones;
using IxveLin.Repositorios;
using IxveLin.Modelos;
using IxveLin.Clases;

namespace IxveLin.Antro {
    // EVALUACION .....................................................................

    /// <summary>
    /// Evaluación del estado nutricio. Es de tipo cualitativa(Descripcion).
    /// </summary>
    public class EvaluacionIngesta : EtapaControl
    {
        #region Propiedades

        /// <summary>
        /// Intake answers are hidden from the property grid and persist only through the
        /// "Evaluacion-" keys in GuardarControl and CargarControl.
        /// </summary>
        [Browsable(false)]
        public string Suplementos {get;set;}
        [Browsable(false)]
        public string DietasEspeciales {get;set;}
        [Browsable(false)]
        public string ModificoPreparaciones {get;set;}
        [Browsable(false)]
        public string AdicionoAlimentos {get;set;}
        [Browsable(false)]
        public string SuprimioAlimentos {get;set;}
        [Browsable(false)]
        public string Intolerancias {get;set;}
        [Browsable(false)]
        public string Alergias { get; set; }
        [Browsable(false)]
        public string Rechazados {get;set;}
        [Browsable(false)]
        public string Preferidos {get;set;}
        [Browsable(false)]
        public string Apetito {get;set;}

        #endregion

        /// <summary>
        /// FNombre is what the base Nombre returns, so this sets the stage's displayed name.
        /// </summary>
        public EvaluacionIngesta() : base()
        {
            FNombre = "Menús Ingesta";
        }

        #region Propiedades Publicas

        /// <summary>
        /// Re-declared only to hide it from the property grid; the value is the base one,
        /// unchanged.
        /// </summary>
        [Browsable(false)]
        public override string Nombre
        {
            get
            {
                return base.Nombre;
            }
        }

        /// <summary>
        /// Texto describiendo los datos dados
        /// </summary>
        [Category("General"),DisplayName("Características"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)),Browsable(false)]
        public string Caracteristicas { get; set; }

        /// <summary>
        ///	Texto correspondiente a la conclusion de la evaluación.
        /// </summary>
        [Category("General"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)),Browsable(false)]
        public string Resumen { get; set; }

        /// <summary>
        /// NroDias, Calorias and EnergiaRequerimiento are not written by GuardarControl, so they do
        /// not survive a save and load through the parser.
        /// </summary>
        [Browsable(false)]
        public int NroDias { get; set; }

        [Browsable(false)]
        public decimal Calorias { get; set; }

        [Browsable(false)]
        public decimal EnergiaRequerimiento { get; set; }

        #endregion

        /// <summary>
        /// Neither list is created in the constructor, so both are null until assigned, and neither
        /// is saved by this class.
        /// </summary>
        [Browsable(false)] public List<NutrienteCualitativo> NutrientesCualitativos { get; set; }
        [Browsable(false)] public List<IxveLin.Clases.NutrienteEvaluacionPadre> NutrientesCuantitativos { get; set; }
        #region Guardar y Cargar

        /// <summary>
        /// Unlike PlaneacionAntro, every text field goes to GuardarMultilinea, empty or not, after
        /// the base has written the description and group data.
        /// </summary>
        public override void GuardarControl(CAttribParser parser)
        {
            base.GuardarControl(parser);
            parser.GuardarMultilinea("Evaluacion-Caracteristicas", this.Caracteristicas);
            parser.GuardarMultilinea("Evaluacion-Resumen", this.Resumen);
            parser.GuardarMultilinea("Evaluacion-Apetito", this.Apetito);
            parser.GuardarMultilinea("Evaluacion-Preferidos", this.Preferidos);
            parser.GuardarMultilinea("Evaluacion-Rechazados", this.Rechazados);
            parser.GuardarMultilinea("Evaluacion-Alergias", this.Alergias);
            parser.GuardarMultilinea("Evaluacion-Intolerancias", this.Intolerancias);
            parser.GuardarMultilinea("Evaluacion-SuprimioAlimentos", this.SuprimioAlimentos);
            parser.GuardarMultilinea("Evaluacion-AdicionoAlimentos", this.AdicionoAlimentos);
            parser.GuardarMultilinea("Evaluacion-ModificoPreparaciones", this.ModificoPreparaciones);
            parser.GuardarMultilinea("Evaluacion-DietasEspeciales", this.DietasEspeciales);
            parser.GuardarMultilinea("Evaluacion-Suplementos", this.Suplementos);
        }

        /// <summary>
        /// Reads happen in a different order than the writes, but each one is a lookup by a key
        /// that GuardarControl writes, so the order does not matter.
        /// </summary>
        public override void CargarControl(CAttribParser parser)
        {
            base.CargarControl(parser);
            this.Caracteristicas = parser["Evaluacion-Caracteristicas"].ConEnter();
            this.Resumen = parser["Evaluacion-Resumen"].ConEnter();
            this.Suplementos = parser["Evaluacion-Suplementos"].ConEnter();
            this.DietasEspeciales = parser["Evaluacion-DietasEspeciales"].ConEnter();
            this.ModificoPreparaciones = parser["Evaluacion-ModificoPreparaciones"].ConEnter();
            this.AdicionoAlimentos = parser["Evaluacion-AdicionoAlimentos"].ConEnter();
            this.SuprimioAlimentos = parser["Evaluacion-SuprimioAlimentos"].ConEnter();
            this.Intolerancias = parser["Evaluacion-Intolerancias"].ConEnter();
            this.Alergias = parser["Evaluacion-Alergias"].ConEnter();
            this.Rechazados = parser["Evaluacion-Rechazados"].ConEnter();
            this.Preferidos = parser["Evaluacion-Preferidos"].ConEnter();
            this.Apetito = parser["Evaluacion-Apetito"].ConEnter();
        }

        #endregion
    }

	


	
}

namespace IxveLin.Antro {
    /// <summary>
	///	Metdidas sobre los huesos largos.
	/// </summary>
	public class Diametros : NotifyPropertyChanged
	{
		#region Variables
        
        /// <summary>
        /// Null means the bone was not measured; ToString and Guardar both depend on that
        /// distinction.
        /// </summary>
        private decimal? _humero    = null;
        private decimal? _femur     = null;

		#endregion

		#region Propiedades Publicas

        /// <summary>
        /// Medidas del humero.
        /// </summary>
        [DisplayName("Húmero (cm)")]
        public decimal? Humero
        {
            get { return _humero; }
            // Each setter raises OnPropertyChanged with the property's own name so bound views
            // refresh.
            set { _humero = value; OnPropertyChanged("Humero"); }
        }

        [DisplayName("Fémur (cm)")]
        public decimal? Femur
        {
            get { return _femur; }
            set { _femur = value; OnPropertyChanged("Femur"); }
        }
		#endregion

        #region Metodos
        /// <summary>
        /// Joins the present values with ';', femur first. For example, Femur 8.5 and Humero 6 give
        /// "8.5;6", only Humero 6 gives "6", and neither gives "". The numbers use the current
        /// culture through decimal.ToString().
        /// </summary>
        public override string ToString()
        {
            List<string> strLstr = new List<string>();
            if (Femur != null)
                strLstr.Add(Femur.Value.ToString());

            if (Humero != null)
                strLstr.Add(Humero.Value.ToString());

            if (strLstr.Count == 0)
                return "";

            return string.Join(";", strLstr);
        }

        public void Guardar(CAttribParser parser)
        {
            parser.GuardarProp(this.Humero, "Humero");
            parser.GuardarProp(this.Femur, "Femur");
        }

        /// <summary>
        /// Assigns the backing fields directly, so loading raises no PropertyChanged notifications.
        /// </summary>
        public void Cargar(CAttribParser parser)
        {
            _humero = parser.ReadDecimal("Humero");
            _femur = parser.ReadDecimal("Femur");
        }
        #endregion
	}

	
	/// <summary>
	///	Representa un indicador, contiene el valor calculado el percentil encontrado y una interpretacion del indicador.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class IndicadorAntro	{
        /// <summary>
        /// The class-level ExpandableObjectConverter lets a property grid expand these three values
        /// under the indicator.
        /// </summary>
        public decimal Valor { get; set; }
        public decimal Percentil { get; set; }
        public string Interpretacion { get; set; }

        /// <summary>
        /// Only Valor is shown, first passed through TruncarDecimal and then formatted with the
        /// application's configured culture; Percentil and Interpretacion are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return (Valor.TruncarDecimal()).ToString(Parametros.Propiedades.CultureInfo);
        }
    }

	/// <summary>
	/// Coleccion de datos, una persona. Tiene la capacidad de determinar si la collecion cuadra con una persona dada.
	/// </summary>
	/// <remarks>
	/// Para identificar las personas se utiliza el combre de la persona como identificador, lo cual se hace con propositos de
	/// separacion visual y cierto grado de organizacion.
	/// 
	/// Los datos de persona son normalmente compartidos por todas las pestañas de ixvelin, la sincronizacion se hace
	/// usando esta coleccion por medio de comparacion de los nombres de la personas.
	/// </remarks>
	public class ListaPersona : System.Collections.ObjectModel.ObservableCollection<Persona> 
	{
		/// <summary>
		/// Obtiene el indice de la persona buscada por su nombre.
		/// </summary>
		public int Indice(string nombreCompleto)
		{
			// Matches on exact string equality of NombreCompleto. If two persons share a name, the
			// first is returned.
			var itm = this.FirstOrDefault((g) => g.NombreCompleto == nombreCompleto);
			// -1 signals that no person has that name.
			if (itm == null) return -1;

			return this.IndexOf(itm);
		}

		/// <summary>
		/// Clears first and then adds a clone of each source person, so the two lists share no
		/// Persona instances. Passing this same list as the source would leave it empty. Each Add
		/// raises CollectionChanged.
		/// </summary>
		public void Copiar(ListaPersona personas)
		{
			this.Clear();
			foreach (var pers in personas) this.Add(pers.Clonar());
		}
	}

	/// <summary>
	/// Plan de alimentacion especializado en la planeacion
	/// </summary>
	public class MenuAntropometria : CIAPlanAlimentacion {
	}
    /// <summary>
    /// Base for every workflow stage: it ties a diet container to its recommendations and to an
    /// adequacy object, and implements IAdecuacion by exposing both.
    /// </summary>
    public abstract class EtapaControl : CIAContenedorDieta, IAdecuacion    {

        /// <summary>
        /// Both are created once in the constructor and only exposed through read-only properties
        /// afterwards.
        /// </summary>
        protected CIAAdecuacion FAdecuacion;
        protected CIARecomendaciones FRecomendaciones;

        [Browsable(false)]
        public CIARecomendaciones Recomendaciones {
            get { return FRecomendaciones; }
        }

        #region IAdecuacion Members
        [Browsable(false)]
        public CIAAdecuacion Adecuacion {
            get { return FAdecuacion; }
        }

        /// <summary>
        /// The stage is its own client, which is the same object given to CIAAdecuacion as Cliente.
        /// </summary>
        [Browsable(false)]
        public CIAContenedor Cliente {
            get { return this; }
        }
        #endregion

            /// <summary>
        /// Contenedor donde se encuentran estas recomendaciones.
        /// </summary>
		[Browsable(false)]
        public ControlPersona ControlPersona {
            // Null whenever the container is missing or is not a ControlPersona, because of the
            // 'as' cast.
            get { return this.Contenedor as ControlPersona; }
        }

        public EtapaControl()
            : base()
        {
            this.FIndiceImagen = Configuracion.IMG_SEMANA;
            this.FPromedio = true;
            this.FRecomendaciones = new CIARecomendaciones();
            // The adequacy object gets this stage's recommendations instance, so objectives set
            // through OnSetObjetivo are the ones it sees.
            this.FAdecuacion = new CIAAdecuacion() {Cliente = this, Recomendaciones = this.Recomendaciones};
        }

        /// <summary>
        /// Returns the same constant the constructor stores in FIndiceImagen.
        /// </summary>
        protected override int GetIndiceImagen() {
            return Configuracion.IMG_SEMANA;
        }

        /// <summary>
        /// Guarda las recomendaciones en un parser.
        /// </summary>
        public virtual void GuardarControl(CAttribParser parser) {

            // The key is built from the runtime type name, for example
            // "PlaneacionAntro-Descripcion". Renaming a subclass changes its keys, so data saved
            // under the old name no longer loads. Empty descriptions are not written.
            if (!string.IsNullOrEmpty(this.Descripcion))
                parser[this.GetType().Name + "-Descripcion"] = this.Descripcion.SinEnter();

            // Group data is saved under the same type-name prefix, which keeps different stages
            // apart within one parser.
            this.Recomendaciones.DatosGrupos.Guardar(parser, this.GetType().Name);
        }

        /// <summary>
        /// Carga las recomendaciones desde un parser
        /// </summary>
        public virtual void CargarControl(CAttribParser parser) {

            // Read without a presence check and stored into the field directly rather than through
            // the Descripcion property.
            this.FDescripcion = parser[this.GetType().Name + "-Descripcion"].ConEnter();
            this.Recomendaciones.DatosGrupos.Cargar(parser, this.GetType().Name);
        }

        public string GetInterpretacion(int idNutriente) {
            return this.Recomendaciones.Objetivo(idNutriente).Interpretacion;
        }

        /// <summary>
        /// Read, change, write back: the objective is fetched, its Interpretacion replaced, and the
        /// result passed to SetObjetivo instead of relying on changes to the fetched instance.
        /// </summary>
        public void SetInterpretacion(int idNutriente, string interpretacion) {
            Objetivo fObjetivo = this.Recomendaciones.Objetivo(idNutriente);
            fObjetivo.Interpretacion = interpretacion;
            this.Recomendaciones.SetObjetivo(idNutriente, fObjetivo);
        }

        /// <summary>
        /// Thin pass-through to the recommendations, paired with OnSetObjetivo.
        /// </summary>
        public Objetivo OnGetObjetivo(int idNutriente) {
            return this.Recomendaciones.Objetivo(idNutriente);
        }

        public void OnSetObjetivo(int idNutriente, Objetivo objetivo) {
            this.Recomendaciones.SetObjetivo(idNutriente, objetivo);
        }
    }

    public class PlaneacionAntro : EtapaControl {
        public PlaneacionAntro()
            : base() {
            // Sets the name that the overridden Nombre returns.
            this.FNombre = "Menús de planeación";
        }

        [Category("General"), DisplayName("Características"),Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)), Browsable(false)]
        public string Caracteristicas { get; set; }

        [Category("General"), DisplayName("Tipo de dieta")]
        public string TipoDieta { get; set; }

        [Category("General"), DisplayName("Consistencia")]
        public string Consistencia { get; set; }

        [Category("General"), DisplayName("Número de comidas")]
        public string NumeroComidas { get; set; }

        [Category("General"), DisplayName("Vía de suministro")]
        public string ViaSuministro { get; set; }

        /// <summary>
        /// Nullable so that "not given" can be kept apart from zero through save and load.
        /// </summary>
        [Category("General"), DisplayName("Nivel glicémico")]
        public Decimal? NivelGlicemico { get; set; }

        [Category("General")]
        public string Objetivo { get; set; }

        [Browsable(false)]
        public override string Nombre
        {
            get
            {
                return base.Nombre;
            }
        }

        /// <summary>
        /// Empty or null strings are skipped. Only Objetivo and Caracteristicas go through
        /// SinEnter; the four short fields are stored as typed.
        /// </summary>
        public override void GuardarControl(CAttribParser parser) {
            base.GuardarControl(parser);


            if (!String.IsNullOrEmpty(this.Objetivo))
                parser["Planeacion-Objetivo"] = this.Objetivo.SinEnter();

            if (!String.IsNullOrEmpty(this.Caracteristicas))
                parser["Planeacion-Caracteristicas"] = this.Caracteristicas.SinEnter();
		
            if (!String.IsNullOrEmpty(this.TipoDieta))
                parser["Planeacion-TipoDieta"] = this.TipoDieta;
            if (!String.IsNullOrEmpty(this.Consistencia))
                parser["Planeacion-Consistencia"] = this.Consistencia;
            if (!String.IsNullOrEmpty(this.NumeroComidas))
                parser["Planeacion-NumeroComidas"] = this.NumeroComidas;
            if (!String.IsNullOrEmpty(this.ViaSuministro))
                parser["Planeacion-ViaSuministro"] = this.ViaSuministro;

            // Stored under "NivelGlicemico" with no "Planeacion-" prefix, and written whether or
            // not a value is set.
            parser.GuardarProp(this.NivelGlicemico, "NivelGlicemico");
        }

        /// <summary>
        /// Every text field is read through ConEnter, including those written without SinEnter.
        /// Missing keys depend on how the parser's indexer handles them.
        /// </summary>
        public override void CargarControl(CAttribParser parser)
        {
            base.CargarControl(parser);
            this.Caracteristicas = parser["Planeacion-Caracteristicas"].ConEnter();
            this.Objetivo = parser["Planeacion-Objetivo"].ConEnter();
            this.TipoDieta = parser["Planeacion-TipoDieta"].ConEnter();
            this.NumeroComidas = parser["Planeacion-NumeroComidas"].ConEnter();
            this.Consistencia = parser["Planeacion-Consistencia"].ConEnter();
            this.ViaSuministro = parser["Planeacion-ViaSuministro"].ConEnter();
            // ReadDecimal fills the nullable property, mirroring GuardarProp above.
            this.NivelGlicemico = parser.ReadDecimal("NivelGlicemico");
        }
    }
}
