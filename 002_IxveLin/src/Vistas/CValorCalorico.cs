using System;
using System.ComponentModel;
using System.Globalization;
using IxveLin.AnalisisQuimico;
using IxveLin.Parametros;

namespace IxveLin.Vistas
{

  /// <summary>
  /// Nueva forma de calcular la distribucíon ya que los porcentajes del informe no cuadran con la base de datos
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class ValorCaloricoVista: IDisposable
  {

    /// <summary>
    /// 0 gives each nutrient's energy in kcal. 1 gives a percentage of the food's stored calories.
    /// 2 gives a percentage of the protein + fat + carbohydrate kcal sum. Any other value gives 0.
    /// </summary>
    public int TipoValorCalorico = 0;

    protected int NutProteinas
    {
      get { return LNutrientes.nut_proteinas; }
    }

    protected int NutGrasas
    {
      get { return LNutrientes.nut_grasas; }
    }

    protected int nut_c
    {
      get { return LNutrientes.nut_cho; }
    }

    protected int nut_pa
    {
      get { return LNutrientes.nut_p_animal; }
    }

    protected int nut_pv
    {
      get { return LNutrientes.nut_p_vegetal; }
    }

    protected int nut_ga
    {
      get { return LNutrientes.nut_g_animal; }
    }

    protected int nut_gv
    {
      get { return LNutrientes.nut_g_vegetal; }
    }

    protected int nut_calorias
    {
      get { return LNutrientes.nut_calorias; }
    }

    /// <summary>
    /// Obtiene el valor calorico de la proteina, grasas o cortohidratos
    /// </summary>
    /// <param name="indice"></param>
    /// <returns></returns>
    protected decimal GetValCal(int indice)
    {
      // Every branch reads through OnGetCantNutriente, so a handler must be attached first.
      // Invoking the event with no subscriber throws NullReferenceException.
      decimal valorCalorico;
      switch (TipoValorCalorico)
      {
        case 0: return GetCalNutriente(indice);
        case 1: valorCalorico = MathUtil.TruncarDecimal(OnGetCantNutriente(nut_calorias));
          // A zero or negative calorie total gives 0 rather than dividing by zero.
          if (valorCalorico > 0)
            return MathUtil.TruncarDecimal((CalNutriente(indice) * 100) / valorCalorico);
          return 0;
        case 2:
          // For example, 10 g protein (40 kcal), 5 g fat (45 kcal) and 20 g carbohydrate (80 kcal)
          // give 165. Protein is then 4000 / 165 = 24.24...%.
          valorCalorico = MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          if (valorCalorico > 0)
            return MathUtil.TruncarDecimal(MathUtil.TruncarDecimal(CalNutriente(indice) * 100) / valorCalorico);
          return 0;
        default: return 0;
      }
    }

    protected decimal GetCalNutriente(int indice)
    {
      // Indices 0-6 are protein, fat, carbohydrate, animal protein, vegetable protein, animal fat
      // and vegetable fat. Factors are 4 kcal/g for protein and carbohydrate and 9 kcal/g for fat.
      // Any other index throws.
      switch (indice)
      {
        case 0: return MathUtil.TruncarDecimal(OnGetCantNutriente(NutProteinas) * (decimal)(4.0));
        case 1: return MathUtil.TruncarDecimal(OnGetCantNutriente(NutGrasas) * (decimal)(9.0));
        case 2: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_c) * (decimal)(4.0));
        case 3: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_pa) * (decimal)(4.0));
        case 4: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_pv) * (decimal)(4.0));
        case 5: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_ga) * (decimal)(9.0));
        case 6: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_gv) * (decimal)(9.0));
        default: throw new Exception(Configuracion.LOC() + "Error");
      }
    }

    public ValorCaloricoVista()
    {
      TipoValorCalorico = 0;
    }

    /// <summary>
    /// Obtiene el valor de los Nutrientes Totales del ALimento.
    /// Evento para acceder a los valores de los Nutrientes
    /// </summary>
    [Browsable(false)]
    public event GetCantNutrienteEvent OnGetCantNutriente;//Evento de la función CatidadNutriente

    #region Miembros para una mejor depuración
    /// <summary>
    /// Always returns kcal, whatever TipoValorCalorico is set to.
    /// </summary>
    public decimal this[int indice]
    {
      get { return GetCalNutriente(indice); }
    }

    /// <summary>
    /// Obtiene el valor de las calorias para un nutrientes especificado
    /// </summary>
    /// <param name="indice"></param>
    /// <returns></returns>
    public decimal CalNutriente(int indice)
    {
      return GetCalNutriente(indice);
    }
    #endregion

    /// <summary>
    /// Libera los recursos asignados en el objeto
    /// </summary>
    public void Dispose()
    {
      // Detaching the handler stops this object from keeping the data source alive.
      OnGetCantNutriente = null;
    }

    #region Propiedades Visibles en el Modelo de la UI
    /// <summary>
    /// Valor Calorico de las Proteinas
    /// </summary>
    [DisplayName("Proteínas (kcal)"),]
    public decimal Proteinas
    {
      get { return GetValCal(0); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas
    /// </summary>
    [DisplayName("Grasas (kcal)")]
    public decimal Grasas
    {
      get { return GetValCal(1); }
    }

    /// <summary>
    /// Valor Calorico de los CHO
    /// </summary>
    [DisplayName("Carbohidratos (kcal)")]
    public decimal CHO
    {
      get { return GetValCal(2); }
    }

    /// <summary>
    /// Valor Calorico de las Proteinas de origen animal
    /// </summary>
    [DisplayName("Proteína Animal"), Browsable(false)]
    public decimal ProteinaAnimal
    {
      get { return GetValCal(3); }
    }

    /// <summary>
    /// Valor Calorico de las Proteina de origen vegetal
    /// </summary>
    [DisplayName("Proteína Vegetal"), Browsable(false)]
    public decimal ProteinaVegetal
    {
      get { return GetValCal(4); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen animal
    /// </summary>
    [DisplayName("Grasa Animal (kcal)"), Browsable(false)]
    public decimal GrasaAnimal
    {
      get { return GetValCal(5); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen vegetal
    /// </summary>
    [DisplayName("Grasa Vegetal (kcal)"), Browsable(false)]
    public decimal GrasaVegetal
    {
      get { return GetValCal(6); }
    }

    /// <summary>
    /// Valor de los calorias utilizado para calcular el porcentaje 
    /// de los nutrientes
    /// </summary>
    [DisplayName("Total Calorías")]
    [Description("Valor de calorías utilizado para calcular el porcentaje de los nutrientes")]
    public decimal Calorias
    {
      get
      {
        // Modes 0 and 2 both report the sum of the three macronutrient kcal values. Mode 1 reports
        // the food's own calorie value, so the percentages in that mode need not add up to 100.
        switch (TipoValorCalorico)
        {

          case 0:
            return MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          case 1:
            return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_calorias));
          case 2:
            return MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          default:
            return 0;
        }
      }
    }
    #endregion



    protected string Round(decimal valor)
    {
      // Rounded to one decimal and formatted with the application culture. G29 drops trailing
      // zeros.
      return Math.Round(valor, 1).ToString("G29", Propiedades.CultureInfo);
    }

    public override string ToString()
    {
      return
        $"{Round(Proteinas)} - {Round(Grasas)} - {Round(CHO)}";
    }
  }

  /// <summary>
  /// Nueva forma de calcular la distribucíon ya que los porcentajes del informe no cuadran con la base de datos. Solo se deja para ser compatible con el codigo archivado.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class CAuxValorCalorico : IDisposable
  {

    /// <summary>
    /// Fixed at construction, with the same meaning as TipoValorCalorico in ValorCaloricoVista.
    /// </summary>
    private readonly int _tipoValorCalorico;

    protected int NutProteinas
    {
      get { return LNutrientes.nut_proteinas; }
    }

    protected int NutGrasas
    {
      get { return LNutrientes.nut_grasas; }
    }

    protected int nut_c
    {
      get { return LNutrientes.nut_cho; }
    }

    protected int nut_pa
    {
      get { return LNutrientes.nut_p_animal; }
    }

    protected int nut_pv
    {
      get { return LNutrientes.nut_p_vegetal; }
    }

    protected int nut_ga
    {
      get { return LNutrientes.nut_g_animal; }
    }

    protected int nut_gv
    {
      get { return LNutrientes.nut_g_vegetal; }
    }

    protected int nut_calorias
    {
      get { return LNutrientes.nut_calorias; }
    }

    #region Propiedades Visibles en el Modelo de la UI
    /// <summary>
    /// Valor Calorico de las Proteinas
    /// </summary>
    [DisplayName("% Proteínas"), Browsable(false)]
    public decimal Proteinas
    {
      get { return GetValCal(0); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas
    /// </summary>
    [DisplayName("% Grasas"), Browsable(false)]
    public decimal Grasas
    {
      get { return GetValCal(1); }
    }

    /// <summary>
    /// Valor Calorico de los CHO
    /// </summary>
    [DisplayName("% Carbohidratos"), Browsable(false)]
    public decimal CHO
    {
      get { return GetValCal(2); }
    }

    /// <summary>
    /// Valor Calorico de las Proteinas de origen animal
    /// </summary>
    [DisplayName("% Proteína Animal"), Browsable(false)]
    public decimal ProteinaAnimal
    {
      get { return GetValCal(3); }
    }

    /// <summary>
    /// Valor Calorico de las Proteina de origen vegetal
    /// </summary>
    [DisplayName("% Proteína Vegetal"), Browsable(false)]
    public decimal ProteinaVegetal
    {
      get { return GetValCal(4); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen animal
    /// </summary>
    [DisplayName("% Grasa Animal"), Browsable(false)]
    public decimal GrasaAnimal
    {
      get { return GetValCal(5); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen vegetal
    /// </summary>
    [DisplayName("% Grasa Vegetal"), Browsable(false)]
    public decimal GrasaVegetal
    {
      get { return GetValCal(6); }
    }

    // Propiedades usadas para rellenar el informe.
    /// <summary>
    /// Valor Calorico de las Proteinas
    /// </summary>
    [DisplayName("% Proteínas")]
    public String FormatoProteinas
    {
      get { return FormatoDecimal(Proteinas); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas
    /// </summary>
    [DisplayName("% Grasas")]
    public String FormatoGrasas
    {
      get { return FormatoDecimal(Grasas); }
    }

    /// <summary>
    /// Valor Calorico de los CHO
    /// </summary>
    [DisplayName("% Carbohidratos")]
    public String FormatoCHO
    {
      get { return FormatoDecimal(CHO); }
    }

    /// <summary>
    /// Valor Calorico de las Proteinas de origen animal
    /// </summary>
    [DisplayName("% Proteína Animal"), Browsable(false)]
    public String FomratoProteinaAnimal
    {
      get { return FormatoDecimal(ProteinaAnimal); }
    }

    /// <summary>
    /// Valor Calorico de las Proteina de origen vegetal
    /// </summary>
    [DisplayName("% Proteína Vegetal"), Browsable(false)]
    public String FormatoProteinaVegetal
    {
      get { return FormatoDecimal(ProteinaVegetal); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen animal
    /// </summary>
    [DisplayName("% Grasa Animal"), Browsable(false)]
    public String FormatoGrasaAnimal
    {
      get { return FormatoDecimal(GrasaAnimal); }
    }

    /// <summary>
    /// Valor Calorico de las Grasas de origen vegetal
    /// </summary>
    [DisplayName("% Grasa Vegetal"), Browsable(false)]
    public String FormatoGrasaVegetal
    {
      get { return FormatoDecimal(GrasaVegetal); }
    }

    public static string FormatoDecimal(decimal valor)
    {
      // Appends "%" to the value in every mode, including mode 0, where the value is kcal.
      return valor.ToString("G29", Propiedades.CultureInfo) + "%";
    }

    /// <summary>
    /// Valor de los calorias utilizado para calcular el porcentaje 
    /// de los nutrientes
    /// </summary>
    [DisplayName("Total Calorías")]
    [Description("Valor de calorías utilizado para calcular el porcentaje de los nutrientes")]
    public decimal Calorias
    {
      get
      {

        // Same selection as ValorCaloricoVista.Calorias.
        switch (_tipoValorCalorico)
        {

          case 0:
            return MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          case 1:
            return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_calorias));
          case 2:
            return MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          default:
            return 0;
        }
      }
    }
    #endregion

    public CAuxValorCalorico(int tipoValorCalorico)
    {
      _tipoValorCalorico = tipoValorCalorico;
    }

    /// <summary>
    /// Obtiene el valor calorico para un nutriente indicado
    /// </summary>
    /// <param name="indice"></param>
    /// <returns></returns>
    protected decimal GetValCal(int indice)
    {
      decimal valorCalorico;
      // Same computation as ValorCaloricoVista.GetValCal. A handler must be attached before any
      // call.
      switch (_tipoValorCalorico)
      {
        case 0: return GetCalNutriente(indice);
        case 1: valorCalorico = MathUtil.TruncarDecimal(OnGetCantNutriente(nut_calorias));
          if (valorCalorico > 0)
            return MathUtil.TruncarDecimal((CalNutriente(indice) * 100) / valorCalorico);
          return 0;
        case 2:
          valorCalorico = MathUtil.TruncarDecimal(CalNutriente(0) + CalNutriente(1) + CalNutriente(2));
          if (valorCalorico > 0)
            return MathUtil.TruncarDecimal(MathUtil.TruncarDecimal(CalNutriente(indice) * 100) / valorCalorico);
          return 0;
        default: return 0;
      }
    }

    public int Map(Basicas.Nutriente nut)
    {
      // Only the three macronutrients have an index here. Any other nutrient maps to -1, which
      // makes GetCalNutriente throw in modes 0-2.
      switch (nut)
      {
        case Basicas.Nutriente.PROTEINAS: return 0;
        case Basicas.Nutriente.GRASAS: return 1;
        case Basicas.Nutriente.CHO: return 2;
        default: return -1;
      }
    }

    /// <summary>
    /// Obtiene las calorias teorias de un nutriente. 
    /// </summary>
    /// <param name="indice"></param>
    /// <returns></returns>
    protected decimal GetCalNutriente(int indice)
    {
      // Same index table and kcal factors as ValorCaloricoVista.GetCalNutriente.
      switch (indice)
      {
        case 0: return MathUtil.TruncarDecimal(OnGetCantNutriente(NutProteinas) * (decimal)(4.0));
        case 1: return MathUtil.TruncarDecimal(OnGetCantNutriente(NutGrasas) * (decimal)(9.0));
        case 2: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_c) * (decimal)(4.0));
        case 3: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_pa) * (decimal)(4.0));
        case 4: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_pv) * (decimal)(4.0));
        case 5: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_ga) * (decimal)(9.0));
        case 6: return MathUtil.TruncarDecimal(OnGetCantNutriente(nut_gv) * (decimal)(9.0));
        default: throw new Exception(Configuracion.LOC() + "Error");
      }
    }

    /// <summary>
    /// Obtiene el valor de los Nutrientes Totales del ALimento.
    /// Evento para acceder a los valores de los Nutrientes
    /// </summary>
    [Browsable(false)]
    public event GetCantNutrienteEvent OnGetCantNutriente;//Evento de la función CatidadNutriente

    #region Miembros para una mejor depuración
    public decimal this[int indice]
    {
      get { return GetCalNutriente(indice); }
    }
    #endregion

    public override string ToString()
    {
      // Each value is rounded to one decimal and right-aligned to a width of 4.
      return
        $@"{Round(Proteinas),4}%-{Round(Grasas),4}%-{Round(CHO),4}%";
    }

    /// <summary>
    /// Obtiene el valor calorico del nutriente indicado
    /// </summary>
    /// <param name="nutriente"></param>
    /// <returns></returns>
    public decimal ValorCalorico(Basicas.Nutriente nutriente)
    {
      return GetValCal(Map(nutriente));
    }

    /// <summary>
    /// Devuelve el valor en gramos del nutriente
    /// </summary>
    /// <param name="nutriente"></param>
    /// <returns></returns>
    public decimal Valor(Basicas.Nutriente nutriente)
    {
      // Passes the enum's int value straight to the handler as the nutrient index, unlike Map.
      return OnGetCantNutriente((int)nutriente);
    }

    /// <summary>
    /// Obtiene el valor de las calorias para un nutrientes especificado
    /// </summary>
    /// <param name="indice"></param>
    /// <returns></returns>
    public decimal CalNutriente(int indice)
    {
      return GetCalNutriente(indice);
    }

    #region IDisposable
    /// <summary>
    /// Libera los recursos asignados en el objeto
    /// </summary>
    public void Dispose()
    {
      OnGetCantNutriente = null;
    }
    #endregion

    /// <summary>
    /// Redondea al 1 decimal
    /// </summary>
    /// <param name="valor"></param>
    /// <returns></returns>
    protected decimal Round(decimal valor)
    {
      return Math.Round(valor, 1);
    }


  }

  /// <summary>
  /// Splits a food's protein (mode 0) or fat (mode 1) into animal and vegetable percentages of that
  /// nutrient's total. Any other mode gives 0.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class CDistribucion : IDisposable
  {
    private readonly int _tipoDistribucion;

    public CDistribucion(int tipoDistribucion)
    {
      OnGetCantNutriente = null;
      _tipoDistribucion = tipoDistribucion;
    }


    /// <summary>
    /// Libera los recursos asignados en el objeto
    /// </summary>
    public void Dispose()
    {
      OnGetCantNutriente = null;//Evento de la función CatidadNutriente
    }



    protected decimal GetDistribucion(int indice)
    {
      int nutriente = 0;
      decimal valorTotalNutriente = 0;
      switch (_tipoDistribucion)
      {
        // For example, 20 g of protein of which 15 g is animal gives Animal = 1500 / 20 = 75.
        case 0:
          valorTotalNutriente = OnGetCantNutriente(LNutrientes.nut_proteinas);
          if(MathUtil.InRange(valorTotalNutriente,(decimal)0.001,0))
            return 0;
          // Index 0 selects the animal part, and any other index selects the vegetable part.
          nutriente = (indice == 0) ? LNutrientes.nut_p_animal : LNutrientes.nut_p_vegetal;
          return MathUtil.TruncarDecimal(MathUtil.TruncarDecimal(((decimal)100.0) * OnGetCantNutriente(nutriente)) / valorTotalNutriente);
        case 1:
          valorTotalNutriente = OnGetCantNutriente(LNutrientes.nut_grasas);
          // Zero total fat gives 0 rather than dividing by zero.
          if (valorTotalNutriente == 0)
            return 0;
          nutriente = (indice == 0) ? LNutrientes.nut_g_animal : LNutrientes.nut_g_vegetal;
          return MathUtil.TruncarDecimal(MathUtil.TruncarDecimal(((decimal)100.0) * OnGetCantNutriente(nutriente)) / valorTotalNutriente);
        default: return 0;
      }
    }

      #region Propiedades Dependientes
      /// <summary>
      /// Animal and Vegetal each read through OnGetCantNutriente, so a handler must be attached
      /// before the first read.
      /// </summary>
      public decimal Animal
    {
      get { return GetDistribucion(0); }
    }

    public decimal Vegetal
		{
      get { return GetDistribucion(1); }
		}
  #endregion

  /// <summary>
  /// Obtiene la cantidad del nutriente
  /// </summary>
  [Browsable(false)]
    public event GetCantNutrienteEvent OnGetCantNutriente;//Evento de la función CatidadNutriente

    public override string ToString()
    {
      return base.ToString();
    }
  }
}
