using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using VelvaTix;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IniFiles.Net;
using VCLClasses;

namespace IxveLin.AnalisisQuimico {
  /// <summary>
  /// Food source with its own purchase price, purchase unit, food group and extra nutrient values
  /// that override the base analysis.
  /// </summary>
  public class CIAFuenteCQ : CIAContenedorGUID {
    protected LIACQuimica FClientes = new LIACQuimica();
    protected CIANutrientes FNutrientesAdicionales = new CIANutrientes();
    public DateTime FFechaPrecio = DateTime.Now;
    public decimal FPrecio = 0;
    public TTipoMedida FMedida = TTipoMedida.tmPeso;
    public decimal FCantMinima = 0;
    public decimal FCantMaxima = 0;
    /// <summary>
    /// Purchase unit size defaults to 1000, so the price is per 1000 g (or cm³) unless loaded
    /// otherwise.
    /// </summary>
    public decimal FCantUnidad = 1000;
    public DateTime? FCreado = DateTime.Now;
    /// <summary>
    /// 100 is the default food group both here and when "grupo" and "grupoAlimento" are absent on load.
    /// </summary>
    public int FIdGrupo = 100;

    /// <summary>
    /// Multiplies each extra nutrient value; zero or negative is treated as 1 when applied.
    /// </summary>
    [Browsable(false)]
    public decimal FactorNutrientes { get; set; } = 1M;

    /// <summary>
    /// Set after loading so the next Analizar recomputes nutrients; cleared once they are updated.
    /// </summary>
    public bool FModificado = false;
    /// <summary>
    /// Edible portion percentage, expected between 0 and 100; the setter does not enforce the
    /// range.
    /// </summary>
    public decimal FPC = 100.0M;

    [Category("Características")]
    [DisplayName("% Parte comestible")]
    [Description("Valor entre 0 y 100 para indicar el porcentaje que es consumible del alimento.")]
    public decimal PC {
      get => FPC;
      set => FPC = value;
    }

    [Browsable(false)]
    public decimal CantMinima => FCantMinima;

    [Browsable(false)]
    public decimal CantMaxima => FCantMaxima;

    [Browsable(false)]
    public LIACQuimica Clientes => FClientes;

    /// <summary> Fecha de creación del ingrediente. </summary>
    public DateTime? Creado => FCreado;

    [Category("Precio unidad de compra")]
    [DisplayName("Peso (g)")]
    [Description("Peso de la Unidad de Compra en gramos")]
    public decimal CantUnidad => GetCantUnidad();

    [Browsable(false)]
    public decimal Densidad => GetDensidad();

    [DisplayName("Fecha")]
    [Category("Precio unidad de compra")]
    [Description("Fecha en la que se registro el precio.")]
    public virtual DateTime FechaPrecio => FFechaPrecio;

    [Browsable(false)]
    public string DescripcionFuenteBD => GetDescripcionFuenteBD();

    [Browsable(false)]
    public string DescripcionUnidad => GetDescripcionUnidad();

    /// <summary>
    /// Precio establecido para la unidad de compra.
    /// </summary>
    [DisplayName("Precio")]
    [Category("Precio unidad de compra")]
    [Description("Precio establecido para la unidad de compra.")]
    public decimal Precio => GetPrecio();

    /// <summary>
    /// Establece un delegado para obtener el precio de esta forma indirecta.
    /// </summary>
    [Browsable(false)]
    public IPrecioFuente PrecioFuente { get; set; }

    [Browsable(false)]
    public decimal PrecioMedida => GetPrecioMedida();

    /// <summary> Grupo del alimento. </summary>
    [Browsable(false)]
    public int IdGrupo => FIdGrupo;

    /// <summary> El objeto  ha sido modificado en el sentido de los nutrientes. </summary>
    [Browsable(false)]
    public bool Modificado => FModificado;

    [Browsable(false)]
    public CIANutrientes NutrientesAdicionales => FNutrientesAdicionales;
    protected override TTipoMedida GetMedida() => FMedida;

    /// <summary>
    /// Cantidad mínima recomendado del ingrediente a usar en una fórmula.
    /// </summary>
    protected override decimal GetFC() => 1.0M;

    protected string GetDescripcionUnidad() {
      // Anything other than weight is shown in cubic centimetres.
      var medida = Medida == TTipoMedida.tmPeso ? "g" : "cm³";
      return MathUtil.RedondearEnCadena(CantUnidad) + " " + medida;
    }

    /// <summary> Obtiene la densidad del fuente </summary>
    protected virtual decimal GetDensidad() => 1.0M;

    protected virtual string GetDescripcionFuenteBD() => "[Personalizado]";

    protected override string GetFuenteCodigo() => base.GetFuenteCodigo();

    /// <summary>
    /// Se calculan los nutrientes.
    /// </summary>
    protected internal override void Analizar() {
      // Skips recalculation until something marks the source as modified, so repeated analysis
      // calls are cheap.
      if (!Modificado) {
        return;
      }

      ActualizarNutrientes();
      FModificado = false;
    }

    /// <summary>
    /// Actualiza los nutrientes en CantNutriente
    /// </summary>
    public virtual void ActualizarNutrientes() {
      // Base analysis runs first so the extra nutrients written below overwrite its values for the
      // same ids.
      base.Analizar();
      var listaNutrientes = NutrientesAdicionales;
      var numNutrientes = listaNutrientes.Nodos.Count;
      if (numNutrientes == 0) {
        return;
      }

      NutrientesAdicionales.ActualizarDatos();
      // Example: a value of 2.5 with factor 0.5 stores 1.25; with factor 0 it stores 2.5.
      var f = FactorNutrientes > 0 ? FactorNutrientes : 1.0M;
      for (var i = 0; i < numNutrientes; i++) {
        FCantNutriente[listaNutrientes.Nutriente(i).IdNutriente] = listaNutrientes.Nutriente(i).Valor * f;
      }
    }

    /// <summary>
    /// Obtiene el precio de la fuente
    /// </summary>
    protected virtual decimal GetPrecio() => PrecioFuente?.Precio ?? FPrecio;

    /// <summary>
    /// A price delegate, when set, supplies the unit size too, so price and unit stay from the same
    /// source.
    /// </summary>
    protected virtual decimal GetCantUnidad() => PrecioFuente?.CantUnidad ?? FCantUnidad;

    /// <summary>
    /// Obtiene la fecha del precio
    /// </summary>
    protected virtual DateTime GetFechaPrecio() => PrecioFuente?.FechaPrecio ?? FFechaPrecio;

    // ReSharper disable once VirtualMemberNeverOverridden.Local
    protected virtual decimal GetPrecioMedida() => Precio / CantUnidad;

    /// <summary>
    /// Carga de un archivo
    /// </summary>
    public override void Cargar(CAttribParser datos, object aux = null) {
      base.Cargar(datos, null);

      FMedida = (TTipoMedida)datos.GetValue("medida", (int)TTipoMedida.tmPeso);
      FPrecio = datos.GetValue("precio", 0.0M);
      FCantUnidad = datos.GetValue("unidadPrecio", 1000.0M);
      // A zero or negative unit would make the price per measure divide by zero, so it falls back
      // to 1000.
      if (FCantUnidad <= 0)
        FCantUnidad = 1000;
      FFechaPrecio = datos.GetValue("fechaPrecio", DateTime.Now);
      FCantMinima = datos.GetValue("cantMinima", 0.0M);
      FCantMaxima = datos.GetValue("cantMaxima", 0.0M);
      // Read from "grupo", where it is written; "grupoAlimento" is still accepted when "grupo" is
      // absent.
      FIdGrupo = datos.GetValue("grupo", datos.GetValue("grupoAlimento", 100));
      var lista = new CAttribParser();
      StrUtil.AsignarCommaText(lista, datos["nutrientes"]);
      NutrientesAdicionales.Cargar(lista);

      FactorNutrientes = datos.GetValue("nutrientes-factor", 1.0M);
      datos.CargarProp(ref FCreado, "creado");

      // Nutrient data are refreshed right after loading so later reads see current values.
      NutrientesAdicionales.ActualizarDatos();
      FModificado = true;
    }

    public override void FormatProp(ref string propName, ref bool CanShow, ref System.Drawing.Color Color) {
      base.FormatProp(ref propName, ref CanShow, ref Color);
    }

    /// <summary>
    /// Guarda a un archivo
    /// </summary>
    public override void Guardar(CAttribParser datos, object aux = null) {
      base.Guardar(datos, null);

      datos["medida"] = Convert.ToInt32(Medida).ToString();
      datos.SetValue("precio", FPrecio);
      // Writes the stored unit and price, not those of any price delegate.
      datos.SetValue("unidadPrecio", FCantUnidad);
      datos.SetValue("fechaPrecio", FechaPrecio);
      datos.SetValue("cantMinima", CantMinima);
      datos.SetValue("cantMaxima", CantMaxima);
      datos["grupo"] = IdGrupo.ToString();
      var lista = new CAttribParser();
      NutrientesAdicionales.Guardar(lista);
      // An empty list is saved as an empty string, which loads back as no extra nutrients.
      datos["nutrientes"] = lista.Count > 0 ? lista.CommaText : "";
      datos.GuardarProp(FactorNutrientes, "nutrientes-factor");
      datos.GuardarProp(FCreado, "creado");
    }

    public override string ToString() => Nombre;
  }
}
