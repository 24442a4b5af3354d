/*
 * Holds one anthropometric assessment: weight, height, skinfolds, perimeters, diameters and
 * pregnancy, lactation and activity settings, shown in a property grid through Category and
 * DisplayName attributes. Simple measurements live in private fields and raise OnPropertyChanged
 * when set, while skinfold, perimeter and diameter values are forwarded to the Pliegues,
 * Perimetros and Diametros objects this instance owns. IMC and TMB are computed on each read from
 * Peso, Talla and, for TMB, the sex and age of the ControlPersona container. GuardarControl and
 * CargarControl persist everything in a CAttribParser under matching keys, and Copiar rebuilds
 * this instance from another one.
 */
using System;
using VelvaTix;
using IxveLin.Clases;
using System.ComponentModel;
using System.Drawing.Design;

namespace IxveLin.Antro.Control
{
  public class ValoracionAntro : ModuloAntro
  {
    /// <summary>
    /// Peso is in kilograms and Talla in metres, as their display names state; both stay 0 until
    /// set, and a value of 0 makes IMC and TMB return 0.
    /// </summary>
    decimal _peso;
    decimal _talla;
    ActividadFisica _actividadFisica;
    Gestacion _gestacion;
    PeriodoLactancia _periodoLactancia;
    EstadoNutricionalLactancia _estadoNutricionalLactancia;
    AdicionEnergiaGestante _adicionEnergiaGestante;
    int _mesEmbarazo;
    int _mesLactante;
    Alimentacion _alimentacionBebe;
    /// <summary>
    /// Null means the value was not entered; CargarControl reads these two with ReadDecimal rather
    /// than CargarProp.
    /// </summary>
    decimal? _pesoUsual;
    decimal? _pesoDeseado;
    bool _tieneEdema;
    bool _tallaAcostado;
    // Sexo y edad propios cuando la valoración no está en un ControlPersona (grupos RIEN).
    Genero _genero = Genero.NoAplica;
    Edad _edad = new Edad();

    [Browsable(false)]
    public ControlPersona Control
    {
      // Null when the valoración is not held by a ControlPersona; Genero, Edad and TMB all branch
      // on this.
      get { return Contenedor as ControlPersona; }
    }

    [Browsable(false)]
    public Genero Genero
    {
      // Without a ControlPersona the valoración keeps its own sex, NoAplica by default.
      get { return Control?.Genero ?? _genero; }
      set
      {
        // When there is a ControlPersona the value is written through to it, so the change is
        // shared with that container, and only otherwise is the local field touched.
        if (Control != null) Control.Genero = value; else _genero = value;
        OnPropertyChanged("Genero");
      }
    }

    [Browsable(false)]
    public Edad Edad
    {
      // Without a ControlPersona the valoración keeps its own age.
      get { return Control != null ? Control.Edad : _edad; }
      set
      {
        if (Control != null) Control.Edad = value; else _edad = value;
        OnPropertyChanged("Edad");
      }
    }

    [Category("Medidas")]
    [DisplayName("¿Tiene edema?")]
    [TypeConverter(typeof(SiNoConverter))]
    public bool TieneEdema
    {
      get { return _tieneEdema; }
      set
      {
        _tieneEdema = value;
        OnPropertyChanged("TieneEdema");
      }
    }

    [Category("Medidas")]
    [Description("Determina si la talla medida con el niño acostado")]
    [DisplayName("¿Talla acostado?")]
    [TypeConverter(typeof(SiNoConverter))]
    public bool TallaAcostado
    {
      get { return _tallaAcostado; }
      set
      {
        _tallaAcostado = value;
        OnPropertyChanged("TallaAcostado");
      }
    }


    [Category("Medidas")]
    [DisplayName("Peso (kg)")]
    public decimal Peso
    {
      get { return _peso; }
      set
      {
        _peso = value;
        OnPropertyChanged("Peso");
      }
    }

    [Category("Medidas")]
    [DisplayName("Peso usual (kg)")]
    public decimal? PesoUsual
    {
      get { return _pesoUsual; }
      set
      {
        _pesoUsual = value;
        OnPropertyChanged("PesoUsual");
      }
    }

    [Category("Medidas")]
    [DisplayName("Peso deseado (kg)")]
    public decimal? PesoDeseado
    {
      get { return _pesoDeseado; }
      set
      {
        _pesoDeseado = value;
        OnPropertyChanged("PesoDeseado");
      }
    }

    [Category("Medidas")]
    [DisplayName("Talla (m)")]
    public decimal Talla
    {
      get { return _talla; }
      set
      {
        _talla = value;
        OnPropertyChanged("Talla");
      }
    }

    [Category("Valoración")]
    [DisplayName("Actividad física")]
    public ActividadFisica ActividadFisica
    {
      get { return _actividadFisica; }
      set
      {
        _actividadFisica = value;
        OnPropertyChanged("ActividadFisica");
      }
    }

    [Category("Indicador")]
    [Description("Indice de masa corporal -IMC")]
    public decimal IMC
    {
      get
      {
        // A height or weight at zero or below would give a meaningless or divide-by-zero ratio, so
        // 0 is returned instead. Otherwise 70 kg and 1.75 m give 70 / 3.0625 = 22.857..., which is
        // then truncated.
        if (Talla <= 0) return 0;
        if (Peso <= 0)  return 0;
        return MathUtil.TruncarDecimal(Peso/(Talla *Talla));
      }
      set
      {
        // Setting IMC solves for Talla with Peso held fixed: Talla = sqrt(Peso / IMC), so Peso 80
        // and IMC 20 give sqrt(4) = 2 m. Non-positive inputs are ignored and raise no event.
        if (Peso <= 0) return;
        if (value <= 0) return;
        // The square root goes through double because decimal has none; assigning Talla raises its
        // own change event before the IMC one below.
        Talla = MathUtil.TruncarDecimal((decimal)Math.Sqrt((double)(Peso / value)));
        OnPropertyChanged("IMC");
      }
    }

    [Category("Indicador")]
    [Description("Tasa metabólica basal -TMB")]
    public decimal TMB
    {
      get
      {
        // Only a ControlPersona supplies sex and age here; the local _genero and _edad are not
        // consulted, so a standalone valoración gets 0.
        if(Control == null) return 0;
        // The person's recorded sex takes priority; Control.Genero is used when there is no
        // Persona.
        Genero genero = Control.Persona?.Genero ?? Control.Genero;
        if (Talla <= 0) return 0;
        if (Peso <= 0) return 0;
        switch (genero)
        {
          case Genero.Hombre:
            // Uses Talla converted from metres to centimetres. For example, 70 kg, Talla 1.75
            // and age 30 give 700 + 1093.75 - 150 + 5 = 1648.75 before truncation.
            return MathUtil.TruncarDecimal((10 * Peso) + ((decimal)6.25 * (Talla * 100)) - (5 * Control.Edad.Años) + 5);
          case Genero.Mujer:
            // Same terms as above, but with -161 in place of +5. The same inputs give 1482.75.
            return MathUtil.TruncarDecimal((10 * Peso) + ((decimal)6.25 * (Talla * 100)) - (5 * Control.Edad.Años) - 161);
        }
        // Any other sex, such as NoAplica, has no formula and yields 0.
        return 0;

      }
    }

    /// <summary>
    /// This and the following measurement properties forward straight to the Diametros, Perimetros
    /// and Pliegues objects, so they raise no OnPropertyChanged and share storage with those
    /// objects.
    /// </summary>
    [Category("Diámetros")]
    [DisplayName("Húmero (cm)")]
    public decimal? Humero
    {
      get { return Diametros.Humero; }
      set { Diametros.Humero = value; }
    }

    [Category("Diámetros")]
    [DisplayName("Fémur (cm)")]
    public decimal? Femur
    {
      get { return Diametros.Femur; }
      set { Diametros.Femur = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Brazo relajado A – O (cm)")]
    public decimal? Brazo
    {
      get { return Perimetros.Brazo; }
      set { Perimetros.Brazo = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Carpo ó muñeca (cm)")]
    public decimal? Carpo
    {
      get { return Perimetros.Carpo; }
      set { Perimetros.Carpo = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Cintura (cm)")]
    public decimal? Cintura
    {
      get { return Perimetros.Cintura; }
      set { Perimetros.Cintura = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Pierna o pantorrilla (cm)")]
    public decimal? PiernaPantorrilla
    {
      get { return Perimetros.PiernaPantorrilla; }
      set { Perimetros.PiernaPantorrilla = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Cefálico (cm)")]
    public decimal? Cefalico
    {
      get { return Perimetros.Cefalico; }
      set { Perimetros.Cefalico = value; }
    }

    [Category("Perímetros")]
    [DisplayName("Medio de brazo (cm)")]
    public decimal? BraquialMedio
    {
      get { return Perimetros.BraquialMedio; }
      set { Perimetros.BraquialMedio = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Tríceps A – O (mm)")]
    public decimal? Triceps
    {
      get { return Pliegues.Triceps; }
      set { Pliegues.Triceps = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Subescapular (mm)")]
    public decimal? Subescapular
    {
      get { return Pliegues.Subescapular; }
      set { Pliegues.Subescapular = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Bíceps (mm)")]
    public decimal? Biceps
    {
      get { return Pliegues.Biceps; }
      set { Pliegues.Biceps = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Suprailíaco (mm)")]
    public decimal? Suprailiaco
    {
      get { return Pliegues.Suprailiaco; }
      set { Pliegues.Suprailiaco = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Supraespinal (mm)")]
    public decimal? Supraespimal
    {
      get { return Pliegues.Supraespinal; }
      set { Pliegues.Supraespinal = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Abdominal (mm)")]
    public decimal? Abdominal
    {
      get { return Pliegues.Abdominal; }
      set { Pliegues.Abdominal = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Muslo (mm)")]
    public decimal? Muslo
    {
      get { return Pliegues.Muslo; }
      set { Pliegues.Muslo = value; }
    }

    [Category("Pliegues")]
    [DisplayName("Pierna (mm)")]
    public decimal? Pierna
    {
      get { return Pliegues.Pierna; }
      set { Pliegues.Pierna = value; }
    }

    [Browsable(false)]
    public ComposicionCorporal ComposicionCorporal { get; }

    /// <summary>
    /// Created once with the object and never replaced; loading and copying refill these objects in
    /// place through Cargar.
    /// </summary>
    [Browsable(false)]
    public Perimetros Perimetros { get; } = new Perimetros();

    [Browsable(false)]
    public Pliegues Pliegues { get; } = new Pliegues();

    [Browsable(false)]
    public Diametros Diametros { get; } = new Diametros();

    [Browsable(false)]
    public AntropometriaBrazo AntropometriaBrazo { get; } = new AntropometriaBrazo();

    public ValoracionAntro()
    {
      FNombre = "Valoración Antropométrica";
      // Has to be set here because the property is get-only; the new ComposicionCorporal gets this
      // instance as its Antropometria.
      ComposicionCorporal = new ComposicionCorporal { Antropometria = this };
    }

    /// <summary>
    /// These pregnancy, lactation and feeding settings are hidden from the grid, and their setters
    /// raise no change event.
    /// </summary>
    [Browsable(false)]
    public Gestacion Gestacion
    {
      get { return _gestacion; }
      set {  _gestacion=value; }
    }

    [Browsable(false)]
    public PeriodoLactancia PeriodoLactancia
    {
      get { return _periodoLactancia; }
      set
      {
        _periodoLactancia = value;
      }
    }

    [Browsable(false)]
    public EstadoNutricionalLactancia EstadoNutricionalLactancia
    {
      get { return _estadoNutricionalLactancia; }
      set { _estadoNutricionalLactancia = value; }
    }

    [Browsable(false)]
    public AdicionEnergiaGestante AdicionEnergiaGestante
    {
      get { return _adicionEnergiaGestante; }
      set { _adicionEnergiaGestante = value; }
    }

    [Browsable(false)]
    public Alimentacion AlimentacionBebe
    {
      get { return _alimentacionBebe; }
      set { _alimentacionBebe = value; }
    }

    public override void GuardarControl(CAttribParser parser)
    {
      // Each key must match the one CargarControl reads, or a saved value will not come back on
      // load.
      parser.GuardarProp(_peso, "_peso");
      parser.GuardarProp(PesoUsual, "PesoUsual");
      parser.GuardarProp(PesoDeseado, "PesoDeseado");
      parser.GuardarProp(_talla, "_talla");
      // Enums are stored as their int values, so reordering an enum's members changes what stored
      // data means when it is loaded.
      parser.GuardarProp((int)_alimentacionBebe, "_alimentacionBebe", 0);
      parser.GuardarProp((int)_actividadFisica, "_actividadFisica", 0);
      parser.GuardarProp((int) Gestacion, "Gestacion", 0);
      parser.GuardarProp((int)AdicionEnergiaGestante, "AdicionEnergiaGestante", 0);
      parser.GuardarProp((int)PeriodoLactancia, "PeriodoLactancia", 0);
      parser.GuardarProp((int)EstadoNutricionalLactancia, "EstadoNutricionalLactancia", 0);
      parser.WriteBool("TieneEdema", TieneEdema);
      parser.WriteBool("TallaAcostado", TallaAcostado);
      // The nested objects write their own entries into the same parser, followed by the summary
      // data from GuardarResumen.
      Pliegues.Guardar(parser);
      Perimetros.Guardar(parser);
      Diametros.Guardar(parser);
      GuardarResumen(parser);
    }

    public override void CargarControl(CAttribParser parser)
    {
      // Backing fields are assigned directly, so loading these raises no change events; TieneEdema
      // and TallaAcostado below go through their setters and do raise them.
      parser.CargarProp(ref _peso, "_peso");
      _pesoUsual = parser.ReadDecimal("PesoUsual");
      _pesoDeseado = parser.ReadDecimal("PesoDeseado");
      parser.CargarProp(ref _talla, "_talla");
      // A missing key falls back to 0, which is then cast to the enum.
      _actividadFisica = (ActividadFisica)parser.ReadInt("_actividadFisica", 0);
      _alimentacionBebe = (Alimentacion)parser.ReadInt("_alimentacionBebe", 0);
      _gestacion = (Gestacion)parser.ReadInt("Gestacion", 0);
      _adicionEnergiaGestante = (AdicionEnergiaGestante)parser.ReadInt("AdicionEnergiaGestante", 0);
      _periodoLactancia = (PeriodoLactancia)parser.ReadInt("PeriodoLactancia", 0);
      _estadoNutricionalLactancia = (EstadoNutricionalLactancia)parser.ReadInt("EstadoNutricionalLactancia", 0);
      TieneEdema = parser.ReadBool("TieneEdema", false);
      TallaAcostado = parser.ReadBool("TallaAcostado", false);
      // Each nested object is refilled in place from its own entries in the same parser.
      Pliegues.Cargar(parser);
      Perimetros.Cargar(parser);
      Diametros.Cargar(parser);
      CargarResumen(parser);
    }

    public void Copiar(ValoracionAntro origen)
    {
      // Fields are copied directly, so no change events fire during the copy.
      _peso = origen.Peso;
      _talla = origen.Talla;
      _actividadFisica = origen.ActividadFisica;
      _alimentacionBebe = origen.AlimentacionBebe;
      _gestacion      = origen.Gestacion;
      _adicionEnergiaGestante = origen.AdicionEnergiaGestante;
      _periodoLactancia = origen.PeriodoLactancia;
      _estadoNutricionalLactancia = origen.EstadoNutricionalLactancia;
      CAttribParser Parser = new CAttribParser();
      // Perimetros is loaded from a full save of the source made through Guardar, while Pliegues
      // and Diametros each load from a parser holding only their own save.
      origen.Guardar(Parser,null);
      Perimetros.Cargar(Parser);
      // Clearing between steps keeps each Cargar from seeing entries left by the previous save.
      Parser.Clear();
      origen.Pliegues.Guardar(Parser);
      Pliegues.Cargar(Parser);
      Parser.Clear();
      origen.Diametros.Guardar(Parser);
      Diametros.Cargar(Parser);
      // Sharing the container means Genero, Edad and TMB now resolve through the same
      // ControlPersona as the source.
      Contenedor = origen.Contenedor;
    }
  }

}
