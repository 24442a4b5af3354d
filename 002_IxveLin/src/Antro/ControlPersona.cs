/*
 * ControlPersona holds one dated check-up record for the person or group that contains it. It
 * keeps the record's date, age, gender and free-text notes itself. Most measurements, indicators
 * and clinical sections live in helper objects built in the constructor, and flat properties
 * forward to them so a property grid can edit everything in one list. When CalcularEdad is on, age
 * is recomputed from the date and the containing Persona's birth date. Guardar/Cargar and
 * GuardarNodos/CargarNodos write and read the same keys and section names, so these pairs must be
 * changed together.
 */
using IxveLin.Annotations;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxveLin.Antro.Control;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IxveLin.Clases;
using IxveLin.Converter;
using Microsoft.VisualBasic;

namespace IxveLin.Antro
{
    /// <summary>
    /// The type converter and the Category, DisplayName and Browsable attributes on each member set
    /// how a PropertyGrid groups, labels and hides the properties. Members marked Browsable(false)
    /// stay reachable from code and, where listed in Guardar, are still persisted.
    /// </summary>
    [TypeConverter(typeof(ControlPersonaConverter))]
    public class ControlPersona : BaseAntropometria, IDisposable, INotifyPropertyChanged
    {
        #region Variables
        /// <summary>
        /// This is the backing store for every measurement, perimeter, fold, diameter and indicator
        /// property below. It is created in the constructor with Contenedor pointing back here;
        /// assigning another instance redirects all of those forwarding properties at once.
        /// </summary>
        [Browsable(false)] public ValoracionAntro ValoracionAntro;
        [Browsable(false)] public String Nombres;
        /// <summary>
        /// The instance is created once and never replaced. The Edad setter copies fields into it,
        /// so its ControlPersona back reference stays valid.
        /// </summary>
        private Edad _edad;
        /// <summary>
        /// This value is used only while the container is not a Persona; otherwise Genero reads and
        /// writes the Persona's value.
        /// </summary>
        private Genero _genero = Genero.NoAplica;
        private System.Windows.Forms.Form _formPAL;
        /// <summary>
        /// The default is the construction time. Copiar and Cargar write this field directly, so
        /// the Fecha setter, and with it the age recalculation, does not run at that point.
        /// </summary>
        private DateTime _fecha = DateTime.Now;
        /// <summary>
        /// This starts true, so a new control derives its age from the birth date until someone
        /// enters an age by hand.
        /// </summary>
        private Boolean _calcularEdad = true;
        #endregion

        /// <summary>
        /// These four section objects are get-only and set once in the constructor. They are hidden
        /// from the grid, and their fields are surfaced through the flattened string properties
        /// further down.
        /// </summary>
        [Category("Historia nutricional")]
        [DisplayName("Información médica")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public InformacionMedica InformacionMedica { get; }
        [Category("Historia nutricional")]
        [DisplayName("Datos socioeconómicos")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public DatosSocioeconomicos DatosSocioeconomicos { get; }
        [Category("Historia nutricional")]
        [DisplayName("Evaluación de ingesta")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public EvaluacionIngesta EvaluacionIngesta { get; }
        [Category("Historia nutricional")]
        [DisplayName("Planeación")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public PlaneacionAntro Planeacion { get; }

        /// <summary>
        /// The age object and DatosIndices get their back reference to this control before
        /// CargarIndices runs. EvaluacionIngesta and Planeacion are passed to Asociar, the same
        /// call later used to attach plan nodes to those two sections.
        /// </summary>
        public ControlPersona()
        {
            _edad = new Edad { ControlPersona = this };
            FIndiceImagen = IxveLin.AnalisisQuimico.Configuracion.IMG_CONTROL_ANTROPOMETRIA;
            DatosIndices = new Indices.DatosIndices { ControlPersona = this };
            DatosIndices.CargarIndices();
            InformacionMedica = new InformacionMedica();
            DatosSocioeconomicos = new DatosSocioeconomicos();
            ValoracionAntro = new ValoracionAntro() { Contenedor = this };
            EvaluacionIngesta = new EvaluacionIngesta();
            Planeacion = new PlaneacionAntro();
            Asociar(EvaluacionIngesta);
            Asociar(Planeacion);
        }

        #region Propiedades

        [Browsable(false)]
        public System.Windows.Forms.Form FormPAL
        {
            get => _formPAL;
            // Only the first non-null assignment sticks, and later assignments are silently
            // ignored. Assigning null while nothing is set leaves it unset.
            set
            {
                if (_formPAL == null)
                    _formPAL = value;
            }
        }
        /// <summary>
        /// This is null whenever the container is not a Persona, for example a GrupoEtario. Age
        /// calculation, Genero delegation and navigation all depend on that.
        /// </summary>
        [Browsable(false)]
        public Persona Persona => Contenedor as Persona;
        [Browsable(false)]
        public DateTime Date => Fecha;
        [Browsable(false)]
        public GrupoEtario GrupoEtario => Contenedor as GrupoEtario;
        /// <summary>
        /// This is true when the base Indice is 0, the same condition Anterior uses to detect the
        /// first control.
        /// </summary>
        [Browsable(false)]
        public Boolean EsPrimeraVez => Indice == 0;
        [Category("General")]
        [DisplayName("Fecha")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public DateTime Fecha
        {
            get => _fecha;
            // Changing the date immediately recomputes the age and raises a change notification
            // for "Edad".
            set
            {
                _fecha = value;
                ActualizarEdad();
            }
        }

        [Category("General")]
        [DisplayName("Edad (años-meses-dias)")]
        [Description("Digite la edad por los años-meses-días")]
        [TypeConverter(typeof(EdadConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public Edad Edad
        {
            get => _edad;
            set
            {
                // Assigning null does not clear the age. It switches back to automatic mode, which
                // recalculates it and raises notifications through the CalcularEdad setter.
                if (value == null)
                {
                    CalcularEdad = true;
                    return;
                }
                // The three components are copied into the existing object rather than storing
                // value. Copying does not turn CalcularEdad off, so Copiar and Cargar set the mode
                // first.
                _edad.Años = value.Años;
                _edad.Meses = value.Meses;
                _edad.Dias = value.Dias;
            }
        }
        /// <summary>
        /// This is a plain text note. Guardar and Cargar persist it as a multiline value under the
        /// key "MotivoConsulta".
        /// </summary>
        [Category("General")]
        [DisplayName("Motivo visita")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String MotivoConsulta { get; set; }

        [Category("General")]
        [DisplayName("Calcular edad")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(SiNoConverter))]
        [Browsable(false)]
        public Boolean CalcularEdad
        {
            get => _calcularEdad;
            // ActualizarEdad raises "Edad", then OnPropertyChanged with no argument raises
            // "CalcularEdad" via CallerMemberName, so listeners see both changes.
            set
            {
                _calcularEdad = value;
                ActualizarEdad();
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The age is recalculated only if the container is a Persona, CalcularEdad is true, and a
        /// birth date exists with a year after 1905. For example, a birth year of 1900 leaves the
        /// current age untouched. The "Edad" notification is raised in every case, even when
        /// nothing was recalculated.
        /// </summary>
        internal void ActualizarEdad()
        {
            if (Persona != null && CalcularEdad)
            {
                DateTime? fecNac = Persona.FechaNacimiento;
                if (fecNac != null)
                {
                    if (fecNac.Value.Year > 1905)
                    { 
                        Edad.CalcularEdad(fecNac.Value, Fecha);
                    }
                }
                
            }
            OnPropertyChanged("Edad");
        }
        [Category("General"), DefaultValue(Genero.NoAplica)]
        [Browsable(false)]
        public Genero Genero
        {
            // With a Persona container, gender is read and written there, so all its controls
            // share one value. Without one, the local _genero is used.
            get => Persona?.Genero ?? _genero;
            set
            {
                if (Persona != null)
                {
                    Persona.Genero = value;
                    return;
                }
                _genero = value;
            }
        }
        /// <summary>
        /// This property and those below through ActividadFisica have no local state. Reads and
        /// writes go straight to ValoracionAntro, so any validation or derived recalculation
        /// happens there.
        /// </summary>
        [Category("Niño - lactante")]
        [DisplayName("Forma de alimentación")]
        public Alimentacion AlimentacionBebe
        {
            get => ValoracionAntro.AlimentacionBebe;
            set => ValoracionAntro.AlimentacionBebe = value;
        }


        [Category("Medidas")]
        [DisplayName("Peso (kg)")]
        public decimal Peso
        {
            get => ValoracionAntro.Peso;
            set => ValoracionAntro.Peso = value;
        }
        [Category("Medidas")]
        [DisplayName("Peso usual (kg)")]
        public decimal? PesoUsual
        {
            get => ValoracionAntro.PesoUsual;
            set => ValoracionAntro.PesoUsual = value;
        }
        [Category("Medidas")]
        [DisplayName("Peso deseado (kg)")]
        public decimal? PesoDeseado
        {
            get => ValoracionAntro.PesoDeseado;
            set => ValoracionAntro.PesoDeseado = value;
        }
        [Category("Medidas")]
        [DisplayName("Talla (m)")]
        public decimal Talla
        {
            get => ValoracionAntro.Talla;
            set => ValoracionAntro.Talla = value;
        }
        [Category("Medidas")]
        [DisplayName("¿Talla acostado?")]
        [Description("Determina si la talla es medida con el niño acostado")]
        [TypeConverter(typeof(SiNoConverter))]
        public Boolean TallaAcostado
        {
            get => ValoracionAntro.TallaAcostado;
            set => ValoracionAntro.TallaAcostado = value;
        }
        [Category("Mujer - en gestación")]
        [DisplayName("Trimestre")]
        public Gestacion Gestacion
        {
            get => ValoracionAntro.Gestacion;
            set => ValoracionAntro.Gestacion = value;
        }
        [Category("Mujer - en gestación")]
        [DisplayName("Adición de energía")]
        [Description("Trimestres de cantidad adcional de energía requerida para una ganancia promedio de 12 Kg")]
        public AdicionEnergiaGestante AdicionEnergiaGestante
        {
            get => ValoracionAntro.AdicionEnergiaGestante;
            set => ValoracionAntro.AdicionEnergiaGestante = value;
        }
        [Category("Mujer - en lactancia")]
        [DisplayName("Periodo")]
        public PeriodoLactancia PeriodoLactancia
        {
            get => ValoracionAntro.PeriodoLactancia;
            set => ValoracionAntro.PeriodoLactancia = value;
        }
        [Category("Mujer - en lactancia")]
        [DisplayName("Estado nutricional")]
        public EstadoNutricionalLactancia EstadoNutricionalLactancia
        {
            get => ValoracionAntro.EstadoNutricionalLactancia;
            set => ValoracionAntro.EstadoNutricionalLactancia = value;
        }
        [Category("Medidas")]
        [DisplayName("¿Tiene edema?")]
        [TypeConverter(typeof(SiNoConverter))]
        public Boolean TieneEdema
        {
            get => ValoracionAntro.TieneEdema;
            set => ValoracionAntro.TieneEdema = value;
        }
        [Category("Medidas")]
        [DisplayName("Actividad física")]
        public ActividadFisica ActividadFisica
        {
            get => ValoracionAntro.ActividadFisica;
            set => ValoracionAntro.ActividadFisica = value;
        }

        /// <summary>
        /// IMC can be written as well as read. TMB below is read-only and comes entirely from
        /// ValoracionAntro.
        /// </summary>
        [Category("Indicador")]
        [Description("Índice de masa corporal - IMC")]
        public decimal IMC { get => ValoracionAntro.IMC; set => ValoracionAntro.IMC = value; }
        [Category("Indicador")]
        [Description("Tasa metabólica basal -TMB")]
        public decimal TMB => ValoracionAntro.TMB;

        /// <summary>
        /// The grouped objects are hidden from the grid. Their individual values are exposed as
        /// separate flat properties so they appear directly under the category.
        /// </summary>
        [Category("Diámetros")]
        [DisplayName("Diámetros")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue("")]
        [Browsable(false)]
        public Diametros Diametros => ValoracionAntro.Diametros;
        /// <summary>
        /// These read through ValoracionAntro.Diametros, so that nested object must exist. The same
        /// holds for Perimetros and Pliegues below.
        /// </summary>
        [Category("Diámetros")]
        [DisplayName("Húmero (cm)")]
        public decimal? Humero { get => ValoracionAntro.Diametros.Humero; set => ValoracionAntro.Diametros.Humero = value; }
        [Category("Diámetros")]
        [DisplayName("Fémur (cm)")]
        public decimal? Femur { get => ValoracionAntro.Diametros.Femur; set => ValoracionAntro.Diametros.Femur = value; }

        [Category("Perímetros")]
        [DisplayName("Perímetros")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public Perimetros Perimetros => ValoracionAntro.Perimetros;
        [Category("Perímetros")]
        [DisplayName("Cefálico (cm)")]
        public decimal? Cefalico { get => ValoracionAntro.Perimetros.Cefalico; set => ValoracionAntro.Perimetros.Cefalico = value; }
        [Category("Perímetros")]
        [DisplayName("Branquial Medio (cm)")]
        public decimal? BraquialMedio { get => ValoracionAntro.Perimetros.BraquialMedio; set => ValoracionAntro.Perimetros.BraquialMedio = value; }
        [Category("Perímetros")]
        [DisplayName("Brazo relajado A – O (cm)")]
        public decimal? Brazo { get => ValoracionAntro.Perimetros.Brazo; set => ValoracionAntro.Perimetros.Brazo = value; }
        [Category("Perímetros")]
        [DisplayName("Carpo ó muñeca (cm)")]
        public decimal? Carpo { get => ValoracionAntro.Perimetros.Carpo; set => ValoracionAntro.Perimetros.Carpo = value; }
        [Category("Perímetros")]
        [DisplayName("Cintura (cm)")]
        public decimal? Cintura { get => ValoracionAntro.Perimetros.Cintura; set => ValoracionAntro.Perimetros.Cintura = value; }
        [Category("Perímetros")]
        [DisplayName("Pierna o pantorrilla (cm)")]
        public decimal? PiernaPantorrilla { get => ValoracionAntro.Perimetros.PiernaPantorrilla; set => ValoracionAntro.Perimetros.PiernaPantorrilla = value; }

        [Category("Pliegues")]
        [DisplayName("Pliegues")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        public Pliegues Pliegues => ValoracionAntro.Pliegues;
        [Category("Pliegues")]
        [DisplayName("Tríceps A – O (mm)")]
        public decimal? Triceps { get => ValoracionAntro.Pliegues.Triceps; set => ValoracionAntro.Pliegues.Triceps = value; }
        [Category("Pliegues")]
        [DisplayName("Subescapular (mm)")]
        public decimal? Subescapular { get => ValoracionAntro.Pliegues.Subescapular; set => ValoracionAntro.Pliegues.Subescapular = value; }
        [Category("Pliegues")]
        [DisplayName("Bíceps (mm)")]
        public decimal? Biceps { get => ValoracionAntro.Pliegues.Biceps; set => ValoracionAntro.Pliegues.Biceps = value; }
        [Category("Pliegues")]
        [DisplayName("Suprailíaco (mm)")]
        public decimal? Suprailiaco { get => ValoracionAntro.Pliegues.Suprailiaco; set => ValoracionAntro.Pliegues.Suprailiaco = value; }
        [Category("Pliegues")]
        [DisplayName("Supraespinal (mm)")]
        public decimal? Supraespinal { get => ValoracionAntro.Pliegues.Supraespinal; set => ValoracionAntro.Pliegues.Supraespinal = value; }
        [Category("Pliegues")]
        [DisplayName("Abdominal (mm)")]
        public decimal? Abdominal { get => ValoracionAntro.Pliegues.Abdominal; set => ValoracionAntro.Pliegues.Abdominal = value; }
        [Category("Pliegues")]
        [DisplayName("Muslo (mm)")]
        public decimal? Muslo { get => ValoracionAntro.Pliegues.Muslo; set => ValoracionAntro.Pliegues.Muslo = value; }
        [Category("Pliegues")]
        [DisplayName("Pierna (mm)")]
        public decimal? Pierna { get => ValoracionAntro.Pliegues.Pierna; set => ValoracionAntro.Pliegues.Pierna = value; }

        /// <summary>
        /// This is read-only and shown as an expandable object. Its content is whatever
        /// ValoracionAntro holds.
        /// </summary>
        [Category("Evaluación")]
        [DisplayName("Composición corporal")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ComposicionCorporal ComposicionCorporal => ValoracionAntro.ComposicionCorporal;
        [Category("Evaluación")]
        [DisplayName("Antropometría del brazo")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AntropometriaBrazo AntropometriaBrazo => ValoracionAntro.AntropometriaBrazo;

        /// <summary>
        /// This is a plain auto-property, persisted by Guardar under "DiagnosticoNutricional".
        /// </summary>
        [Category("Diagnóstico nutricional")]
        [DisplayName("Diagnostico nutricional")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String DiagnosticoNutricional { get; set; }

        #endregion

        #region Indices

        /// <summary>
        /// Diligenciado al refrescar InformacionAntropometrica e IndicesAntropometricos del ControlPersona
        /// </summary>
        public Indices.DatosIndices DatosIndices;

        #endregion

        /// <summary>
        /// The following string properties forward to the section objects built in the constructor.
        /// Their own GuardarControl/CargarControl persist them, not the multiline keys written by
        /// this class.
        /// </summary>
        [Category("1.1. Información médica")]
        [DisplayName("Diagnostico médico")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String DiagnosticoMedico { get => InformacionMedica.DiagnosticoMedico; set => InformacionMedica.DiagnosticoMedico = value; }
        [Category("1.1. Información médica")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String Antecedentes { get => InformacionMedica.Antecedentes; set => InformacionMedica.Antecedentes = value; }
        [Category("1.1. Información médica")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String Drogas { get => InformacionMedica.Drogas; set => InformacionMedica.Drogas = value; }
        /// <summary>
        /// This returns the section's own list object, so additions made through the grid change
        /// InformacionMedica directly.
        /// </summary>
        [Category("1.1. Información médica")]
        [DisplayName("Datos de laboratorio")]
        public List<DatoLaboratorio> DatosLaboratorio => InformacionMedica.DatosLaboratorio;

        [Category("1.4. Evaluación ingesta")]
        [DisplayName("Características")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String CaracteristicasEvaluaciónIngesta { get => EvaluacionIngesta.Caracteristicas; set => EvaluacionIngesta.Caracteristicas = value; }

        [Category("1.2. Datos socioeconómicos")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Resumen")]
        public String ResumenDatosSocioeconomicos { get => DatosSocioeconomicos.Resumen; set => DatosSocioeconomicos.Resumen = value; }

        [Category("1.4. Evaluación ingesta")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String ResumenEvaluacionIngesta { get => EvaluacionIngesta.Resumen; set => EvaluacionIngesta.Resumen = value; }

        [Category("1.3. Evaluación antropométrica")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Resumen")]
        public String ResumenValoracionAntro { get => ValoracionAntro.Resumen; set => ValoracionAntro.Resumen = value; }
        /// <summary>
        /// This is a local auto-property, persisted as multiline text under "SignosClinicos".
        /// </summary>
        [Category("Diagnóstico nutricional")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("Signos clínicos")]
        public String SignosClinicos { get; set; }
        [Category("2. Planeación")]
        [DisplayName("Características")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String CaracteristicasPlaneacioin { get => Planeacion.Caracteristicas; set => Planeacion.Caracteristicas = value;}

        /// <summary>
        /// The tree and list displays show Nombre, the date-plus-age label.
        /// </summary>
        public override String ToString()
        {
            return Nombre;
        }


        #region Otra funcionalidad
        /// <summary>
        /// This is formatted as the short date, then years with "a", then months with "m". An age
        /// of 3 years 5 months ends in "3a 5m"; days are not shown.
        /// </summary>
        [Browsable(false)]
        public override string Nombre => string.Format("{0} - {1}a {2}m", Fecha.ToShortDateString(), Edad.Años, Edad.Meses);
        [Browsable(false)]
        public Int64 Duracion
        {
            get
            {
                // Both dates are moved to day 1 of their month, so this counts whole
                // calendar-month steps and ignores days. For example, a first control in March and
                // this one in the next January give 10. It needs a Persona container with a first
                // control.
                DateTime inicio = new DateTime(Persona.Primero.Fecha.Year, Persona.Primero.Fecha.Month, 1);
                DateTime fin = new DateTime(Fecha.Year, Fecha.Month, 1);
                return DateAndTime.DateDiff(DateInterval.Month, inicio, fin, FirstDayOfWeek.Monday, FirstWeekOfYear.Jan1);
            }
        }
        /// <summary>
        /// This is the 1-based position among the Persona's nodes. It is null without a Persona and
        /// 0 if this control is not in the list, because IndexOf returns -1.
        /// </summary>
        [Browsable(false)]
        public int? Visita => Persona?.Nodos.IndexOf(this) + 1;
        /// <summary>
        /// Regresa el control anterior
        /// </summary>
        /// <returns></returns>
        public ControlPersona Anterior()
        {
            // The first control returns itself rather than null. Without a Persona, later controls
            // get null.
            if (Indice == 0) return this;
            return Persona?.Controles(Indice - 1);
        }
        /// <summary>
        /// Regresa el siguiente control
        /// </summary>
        /// <returns></returns>
        public ControlPersona Siguiente()
        {
            // The last control returns itself. Without a Persona, the comparison is false and the
            // null-conditional call yields null.
            if (Persona?.Ultimo == this) return this;
            return Persona?.Controles(Indice + 1);
        }
        /// <summary>
        /// Clona el control actual y lo devuelve
        /// </summary>
        /// <returns></returns>
        public ControlPersona Clonar()
        {
            // The clone shares the container through Copiar but gets fresh section objects. Its
            // age object is reassigned to point at the clone.
            var res = new ControlPersona();
            res.Copiar(this);
            res.Edad.ControlPersona = res;
            return res;
        }

        #endregion
        /// <summary>
        /// Copia los datos del control especificado a esta instancia;
        /// el elemento contenedor también es copiado
        /// </summary>
        /// <param name="origen"></param>
        public void Copiar(ControlPersona origen)
        {
            // A null source is ignored. Contenedor is copied first so the age recalculation
            // triggered by the CalcularEdad setter sees the source's Persona and the copied date.
            if (origen == null) return;
            Contenedor = origen.Contenedor;
            _fecha = origen.Fecha;
            CalcularEdad = origen.CalcularEdad;
            // A manual age is copied only after the mode is set to false, so no recalculation
            // overwrites it. Medical, socio-economic, intake, planning and free-text fields are
            // not copied; only the date, age and ValoracionAntro are.
            if (!CalcularEdad)
                Edad = origen.Edad;
            ValoracionAntro.Copiar(origen.ValoracionAntro);
        }
        /// <summary>
        /// Guarda los datos del control
        /// </summary>
        /// <param name="parser"></param>
        public void Guardar(VelvaTix.CAttribParser parser)
        {
            // The sections are written in order, each adding its own keys to the same parser.
            parser.GuardarProp(_fecha, "_fecha");
            ValoracionAntro.GuardarControl(parser);
            InformacionMedica.GuardarControl(parser);
            DatosSocioeconomicos.GuardarControl(parser);
            EvaluacionIngesta.GuardarControl(parser);
            Planeacion.GuardarControl(parser);
            // Only one of the two is written. With a manual age, the "edad" data is stored and
            // "CalcularEdad" is absent, so Cargar's ReadBool default of false restores manual
            // mode. With automatic age, only "CalcularEdad" true is stored.
            if (!CalcularEdad)
            {
                Edad.Guardar(parser, "edad");
            }
            else
            {
                parser.WriteBool("CalcularEdad", CalcularEdad);
            }
            // Free text is written with GuardarMultilinea under fixed keys that Cargar reads back
            // with ConEnter. Renaming a key breaks loading of existing files.
            parser.GuardarMultilinea("DiagnosticoNutricional", DiagnosticoNutricional);
            parser.GuardarMultilinea("MotivoConsulta", MotivoConsulta);
            parser.GuardarMultilinea("SignosClinicos", SignosClinicos);
            parser.GuardarMultilinea("ProgresosPlan", ProgresosPlan);
            parser.GuardarMultilinea("AlimentosNoRegistradosPlan", AlimentosNoRegistradosPlan);
            parser.GuardarMultilinea("MotivacionPlan", MotivacionPlan);
            parser.GuardarMultilinea("DificultadesPlan", DificultadesPlan);
        }

        /// <summary>
        /// Guarda los datos genéricos del control y los datos particulares
        /// </summary>
        /// <param name="datos"></param>
        /// <param name="aux"></param>
        public void GuardarControl(VelvaTix.CAttribParser datos, object aux = null)
        {
            // The base data are written before this control's own keys into the same parser.
            base.Guardar(datos, aux);
            Guardar(datos);
        }
        /// <summary>
        /// Carga los datos del control
        /// </summary>
        /// <param name="parser"></param>
        public void Cargar(VelvaTix.CAttribParser parser)
        {
            // The date is read into the field first so that the CalcularEdad setter on the next
            // line recalculates the age against the loaded date when the container is a Persona.
            parser.CargarProp(ref _fecha, "_fecha", 0);
            CalcularEdad = parser.ReadBool("CalcularEdad", false);
            if (!CalcularEdad)
            {
                // A manual age is loaded after the mode is set. Reading it before would let the
                // setter's recalculation path run first.
                Edad.Cargar(parser, "edad");
            }
            InformacionMedica.CargarControl(parser);
            DatosSocioeconomicos.CargarControl(parser);
            EvaluacionIngesta.CargarControl(parser);
            Planeacion.CargarControl(parser);
            ValoracionAntro.CargarControl(parser);
            // Each text is read by the same key Guardar uses. The sections above are loaded in a
            // different order than they were saved; each reads its own keys.
            DiagnosticoNutricional = VelvaTix.StrUtil.ConEnter(parser["DiagnosticoNutricional"]);
            MotivoConsulta = VelvaTix.StrUtil.ConEnter(parser["MotivoConsulta"]);
            SignosClinicos = VelvaTix.StrUtil.ConEnter(parser["SignosClinicos"]);
            ProgresosPlan = VelvaTix.StrUtil.ConEnter(parser["ProgresosPlan"]);
            AlimentosNoRegistradosPlan = VelvaTix.StrUtil.ConEnter(parser["AlimentosNoRegistradosPlan"]);
            MotivacionPlan = VelvaTix.StrUtil.ConEnter(parser["MotivacionPlan"]);
            DificultadesPlan = VelvaTix.StrUtil.ConEnter(parser["DificultadesPlan"]);
        }
        /// <summary>
        /// Carga todos los datos del control (datos genéricos y datos particulares)
        /// </summary>
        /// <param name="datos"></param>
        /// <param name="aux"></param>
        public void CargarControl(VelvaTix.CAttribParser datos, object aux = null)
        {
            // This mirrors GuardarControl: the base data are loaded first, then this control's own
            // data.
            base.Cargar(datos, aux);
            Cargar(datos);
        }

        /// <summary>
        /// Only the class name "CIAPlanAlimentacion" produces a node. Any other name, including an
        /// empty or missing className, returns null, and CargarNodos skips that section.
        /// </summary>
        public override ItemArbol.CIAItemArbol GetItemArbol(string className)
        {
            if (className == "CIAPlanAlimentacion") return new AnalisisQuimico.CIAPlanAlimentacion();
            return null;
        }

        #region IDisposable

        /// <summary>
        /// There is nothing to release, and the method has no effect.
        /// </summary>
        public void Dispose()
        {}

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged

        #region PAL
        /// <summary>
        /// The new menu is attached to the intake evaluation section and returned to the caller.
        /// AgregarMenuPlaneacion does the same for the planning section.
        /// </summary>
        public AnalisisQuimico.CIAPlanAlimentacion AgregarMenuEvaluacion(String nombre)
        {
            var menu = new AnalisisQuimico.CIAPlanAlimentacion { Nombre = nombre };
            EvaluacionIngesta.Asociar(menu);
            return menu;
        }
        public AnalisisQuimico.CIAPlanAlimentacion AgregarMenuPlaneacion(String nombre)
        {
            var menu = new AnalisisQuimico.CIAPlanAlimentacion { Nombre = nombre };
            Planeacion.Asociar(menu);
            return menu;
        }
        /// <summary>
        /// Numbered sections are read until the first one that does not exist. For elemento "C",
        /// the loop reads C_0, C_1, …; if C_2 is missing, it stops even when C_3 exists. Then
        /// C_PLANEACION_0, … are read the same way. The i++ inside the condition advances the index
        /// even for the failing test.
        /// </summary>
        public void CargarNodos(String elemento, IniFiles.Net.CMemIni mem)
        {
            Int32 i = 0;
            // Global flag, raised for the whole load and lowered whenever the method exits.
            IxveLin.AnalisisQuimico.Configuracion.EstaCargando = true;
            try
            {
            String sec = "";
            // The loading flag is set for the whole operation, and the finally block clears it on
            // every exit, including the early returns.
            while (mem.SectionExists(sec = String.Format("{0}_{1}", elemento, i++)))
            {
                var datos = new VelvaTix.CAttribParser();
                var lista = mem.ReadSectionNamesAndValues(sec);
                VelvaTix.StrUtil.LeerSeccion(datos, lista);
                // Each section is parsed into key/value pairs, and its className picks the node
                // type. A section without a known class is skipped, but the loop continues.
                var nuevo = GetItemArbol(datos["className"]);
                if (nuevo != null)
                {
                    // Each node is attached to its section before its data are loaded. Notificar
                    // runs only after a successful load.
                    EvaluacionIngesta.Asociar(nuevo);
                    if (nuevo is AnalisisQuimico.CIAPlanAlimentacion) nuevo.Cargar(datos);
                    // A cancel request ends loading at once. Nodes already attached stay attached,
                    // and the planning loop is skipped.
                    if (AnalisisQuimico.Configuracion.CancelarAbrirProyecto) return;
                    datos = null;
                    (nuevo as AnalisisQuimico.CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                }
            }
            i = 0;
            while (mem.SectionExists(sec = String.Format("{0}_PLANEACION_{1}", elemento, i++)))
            {
                var datos = new VelvaTix.CAttribParser();
                var lista = mem.ReadSectionNamesAndValues(sec);
                VelvaTix.StrUtil.LeerSeccion(datos, lista);
                var nuevo = GetItemArbol(datos["className"]);
                if (nuevo != null)
                {
                    // Planning sections are loaded the same way as the intake sections above, but
                    // attached to Planeacion.
                    Planeacion.Asociar(nuevo);
                    if (nuevo is AnalisisQuimico.CIAPlanAlimentacion) nuevo.Cargar(datos);
                    if (AnalisisQuimico.Configuracion.CancelarAbrirProyecto) return;
                    (nuevo as AnalisisQuimico.CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                }
            }
            }
            finally
            {
                IxveLin.AnalisisQuimico.Configuracion.EstaCargando = false;
            }
        }
        public void GuardarNodos(String elemento, IniFiles.Net.CMemIni mem)
        {
            // One parser is reused and cleared for each node. Section names follow the same
            // elemento_i and elemento_PLANEACION_i patterns CargarNodos reads, indexed by node
            // position.
            var datos = new VelvaTix.CAttribParser();
            for (var i = 0; i < EvaluacionIngesta.Nodos.Count; i++)
            {
                datos.Clear();
                var secc = $"{elemento}_{i}";
                ItemArbol.CIAItemArbol item = EvaluacionIngesta.Nodos[i];
                // A node that is not a plan still gets an empty section written. Because the
                // section exists, CargarNodos keeps counting past it, and its missing className
                // makes GetItemArbol return null, so the node is skipped on reload.
                if (item is AnalisisQuimico.CIAPlanAlimentacion) item.Guardar(datos);
                mem.WriteSectionValues(secc, datos);
            }
            for (var i = 0; i < Planeacion.Nodos.Count; i++)
            {
                datos.Clear();
                var secc = $"{elemento}_PLANEACION_{i}";
                ItemArbol.CIAItemArbol item = Planeacion.Nodos[i];
                if (item is AnalisisQuimico.CIAPlanAlimentacion) item.Guardar(datos);
                mem.WriteSectionValues(secc, datos);
            }
        }
        #endregion

        /// <summary>
        /// Genero is converted to Indices.Gender by numeric value, so the two enums must keep
        /// matching numbers.
        /// </summary>
        [Browsable(false)]
        public Indices.Gender Sex => (Indices.Gender) Genero;
        /// <summary>
        /// This is the fallback result used by AnthroResult when the static hook is unset or
        /// returns null.
        /// </summary>
        public Indices.AnthropometricResult _anthroResult;
        /// <summary>
        /// Es obsoleto si se activó los indices aprendidos
        /// </summary>
        public bool _anthroResultIsObsolete = true;

        /// <summary>
        /// This hook is static and shared by every control. When assigned and it returns a non-null
        /// result, that result takes precedence over _anthroResult.
        /// </summary>
        public static Func<ControlPersona, IxveLin.Antro.Indices.AnthropometricResult> GetAnthroResult;
        [Browsable(false)]
        public Indices.AnthropometricResult AnthroResult => GetAnthroResult?.Invoke(this) ?? _anthroResult;

        /// <summary>
        /// These plan notes are hidden from the grid. Guardar and Cargar still persist them as
        /// multiline text under keys matching their names.
        /// </summary>
        [Browsable(false)]
        public string ProgresosPlan { get; set; }
        [Browsable(false)]
        public string AlimentosNoRegistradosPlan { get; set; }
        [Browsable(false)]
        public string MotivacionPlan { get; set; }
        [Browsable(false)]
        public string DificultadesPlan { get; set; }

        /// <summary>
        /// This sets the flag back to true, its initial value. No method in this class sets it to
        /// false.
        /// </summary>
        public void SetObsolete()
        {
            _anthroResultIsObsolete = true;
        }
    }
}
