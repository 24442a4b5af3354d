/*
 * Declares the option enums for RIEN-based evaluation. They cover the evaluation method, target
 * BMI, pregnancy and lactation state, energy source and formula, and nutrient evaluation type. A
 * further enum holds a subset of macronutrients whose values come from Basicas.Nutriente.
 */
using IxveLin.Converter;
using System.ComponentModel;

namespace IxveLin.Clases.RIEN
{
    #region Enumerados de la opciones del RIEN

    public enum EnumMetodoEvaluacion
    {
        Cuantitativo,
        Cualitativo
    }

    /// <summary>
    /// The members are ordered from lowest BMI up, with IMC_18_5 as 0, so default(EnumIMCObjetivo)
    /// is 18,5. Antro.IMC uses the reverse order.
    /// </summary>
    [TypeConverter(typeof(EnumConverter2))]
    public enum EnumIMCObjetivo
    {
        [Description("18,5")] IMC_18_5 = 0,

        [Description("21")] IMC_21 = 1,

        [Description("24,9")] IMC_24_9 = 2
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum EnGestacion
    {
        [Description("-- No aplica --")]
        NoAplica = 0,
        [Description("En periodo de gestación")]
        EnGestación = 1
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum EnLactancia
    {
        [Description("-- No aplica --")]
        NoAplica = 0,
        [Description("En periodo de lactancia")]
        EnGestación = 1
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum FuenteCalculoEnergia
    {
        /// <summary>
        /// RIEN is 0, so an unset energy source reads as RIEN.
        /// </summary>
        [Description("RIEN")] RIEN = 0,

        [Description("Schofield con peso")] SchofieldPeso = 1
    }

    public enum EnumFormulaRIEN
    {
        /// <summary>
        /// NoAplica is 0, so an unset formula reads as not applicable.
        /// </summary>
        NoAplica = 0,

        SchofieldConPeso = 1,

        SchofieldConPesoyTalla = 2,

        HarrisyBenedict = 3
    }

    public enum TipoNutEvaluacion
    {
        EAR,

        AI,

        UL,

        MacroMin,

        MacroMax,

        /// <summary>
        /// None is 5, not 0, so an unset TipoNutEvaluacion reads as EAR.
        /// </summary>
        None,

        IngestaAceptable
    }

    /// <summary>
    /// Each member takes its value from Basicas.Nutriente, so a cast to or from that enum refers to
    /// the same nutrient and follows any renumbering there.
    /// </summary>
    public enum enumMacroNutriente
    {
        Calorias = (int)Basicas.Nutriente.CALORIAS,

        Proteinas = (int)Basicas.Nutriente.PROTEINAS,

        Grasas = (int)Basicas.Nutriente.GRASAS,

        Carbohidratos = (int)Basicas.Nutriente.CHO,

        Agua = (int)Basicas.Nutriente.AGUA,

        Colesterol = (int)Basicas.Nutriente.COLESTEROL,

        Fibra = (int)Basicas.Nutriente.FIBRA,

        Ac_Grasos_Monoinsaturados = (int)Basicas.Nutriente.G_MONOINSATURADA,

        Sodio = (int)Basicas.Nutriente.SODIO,

        Azucares = (int)Basicas.Nutriente.AZUCAR_TOTAL
    }

    #endregion Enumerados de la opciones del RIEN
}
