using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.PropertyEditor;
using IxveLin.TypeEditor;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using IxveLin.Antro;
using IxveLin.Converter;
using IniFiles.Net;

namespace IxveLin.AnalisisQuimico {
  /// <summary> Clase para soportar el tipos de datos CIAPlanAlimentacion.
  ///           Esta clase está relacionada con el CIAPlanAlimentacion.cs del Servidor. </summary>
  [TypeConverter(typeof(PlanAlimentacionConverter))]
  public class CIAPlanAlimentacion : CIACustomMenu, IFecha, IMedidaCasera, IPesoCocido {
    protected CIAContenido FDieta;
    protected CIAContenido FAdicional;
    private bool disposed;
    private string _nombreSemana = "";
    /// <summary>
    /// Readonly; the setter copies values in, so outside references never replace it.
    /// </summary>
    private readonly MedidaCasera _medidaCasera  = new MedidaCasera();

    /// <summary> Contenido adicional. </summary>
    [Browsable(false)]
    public CIAContenedorDieta Adicional => FAdicional;

    /// <summary> Contenido principal de la Dieta del plan </summary>
    [Browsable(false)]
    public CIAContenedorDieta Dieta => FDieta;

    [Category("Características")]
    [DisplayName("Semana")]
    [Description("Sirver para agrupar los menús por semanas")]
    public string NombreSemana {
      // The containing week's name wins; the stored name is used only when the plan is not inside
      // a week.
      get => Semana is var aux && aux != null ? aux.Nombre : _nombreSemana;
      set => _nombreSemana = value;
    }

    [Category("Peso")]
    [DisplayName("Medida porción")]
    [TypeConverter(typeof(MedidaCaseraConverter))]
    [Editor(typeof(MedidaCaseraEditor4), typeof(UITypeEditor))]
    [Description("Medida utilizada para la cantidad del alimento")]
    [RefreshProperties(RefreshProperties.All)]
    public MedidaCasera MedidaCasera {
      get => _medidaCasera;
      set {
        // Copied rather than assigned to keep the same instance.
        _medidaCasera.Copiar(value);
        Configuracion.ValidarNotificar(this, Notificar);
      }
    }

    [Category("Peso")]
    [DisplayName("Peso cocido (g)")]
    [TypeConverter(typeof(ValidarPesoConverter))]
    [Description("Peso cocido en gramos.")]
    [PropertyDecimalEditor(0, 1000000)]
    public override decimal PesoCocido {
      get => GetPesoCocido();
      set => SetPesoCocido(value);
    }

    /// <summary>
    /// Cooked weight comes from the main content; the setter ignores assigned values.
    /// </summary>
    protected override decimal GetPesoCocido() => Dieta.PesoCocido;

    protected override void SetPesoCocido(decimal valor) {
    }

    /// <summary> Obtiene el peso cocido de un grupo </summary>
    public decimal GetPesoCocido(int indiceGrupo) => Dieta.GetPesoCocido(indiceGrupo);

    [Browsable(false)]
    public Semana Semana => Contenedor as Semana;

    /// <summary> El plan no tiene peso bruto porque se calcula a
    /// base de la dieta cuando se hace el análisis.
    /// </summary>
    [Browsable(false)]
    public override decimal PesoBruto { get => base.PesoBruto; set => base.PesoBruto = value; }

    /// <summary> El plan no tiene peso neto porque se calcula a base de la dieta cuando se hace el análisis.</summary>
    [Browsable(false)]
    public override decimal PesoNeto { get => base.PesoNeto; set => base.PesoNeto = value; }

    [Category("Peso")]
    [DisplayName("Porción")]
    [Description("Tamaño de la porción servida")]
    public override string Porcion {
      get => Dieta.Porcion;
      // The portion text is stored on the main content, normalised first.
      set => Dieta.Porcion = MPUtil.FormatString(value);
    }

    public CIAPlanAlimentacion() {
      FDieta = new CIAContenido {PlanAlimentacion = this};
      // The extra content is told apart from the main one by the name "Adicional" and root "A".
      FAdicional = new CIAContenido {PlanAlimentacion = this, Nombre = "Adicional", Raiz = "A"};
      IniciarAdecuacion();
    }

    public override void Cargar(CAttribParser datos, object aux = null) {
      base.Cargar(datos);
      NombreSemana = datos["Semana"] ;
      // Extra content loads from the same data as the plan, using the plan's foods.
      Adicional.CargarContenedor(datos, Alimentos, true);
      _medidaCasera.Cargar(datos);
    }

    protected override void Dispose(bool disposing) {
      // Child contents are disposed only once and only on explicit disposal.
      if (!disposed) {
        if (disposing) {
          FDieta.Dispose();
          FAdicional.Dispose();
        }
      }

      disposed = true;
      base.Dispose(disposing);
    }

    protected override int GetIndiceImagen() {
      if (EsMinutaPatron)
        return Configuracion.IMG_MINUTA_PATRON;
      return Configuracion.IMG_PLAN_ALIMENTACION;
    }

    protected override string GetNombre() => FNombre;

    /// <summary>
    /// The main content acts as this plan's client container.
    /// </summary>
    protected override CIAContenedor GetCliente() => Dieta;

    public override void Guardar(CAttribParser datos, object aux = null) {
      base.Guardar(datos);

      datos["Semana"] = NombreSemana;
      Adicional.GuardarContenedor(datos, Alimentos);
      MedidaCasera?.Guardar(datos);
    }

    /// <summary> Obtiene el grupo de la preparación y la preparación especificada del plan de alimentación. </summary>
    public CIAContenedorDieta BuscarContenedorPreparacion() {
      // Finds the first preparation at the project's configured level in the main content.
      var índicePreparación = Configuracion.Proyecto.NivelPreparacion;
      return Dieta.BuscarPrimeraPreparacion(índicePreparación);
    }
  }

  public class PlanAlimentacionConverter : ExpandableObjectConverter {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
      var baseProps = TypeDescriptor.GetProperties(typeof(CIAPlanAlimentacion), attributes);
      // Sets the order of the expanded properties in the grid; other properties follow.
      return baseProps.Sort(new[] {"Nombre", "Descripcion", "PesoBruto", "PesoNeto", "PesoCocido", "Porcion", "MedidaCasera"});
    }
  }
}
