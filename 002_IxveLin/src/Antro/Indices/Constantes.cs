/*
 * Defines the anthropometric indicator enums. GraphIndicator and Indice reuse the Indicator values
 * 0 to 7, so casts between them land on the same indicator. Members that have no Indicator
 * counterpart get values outside that range.
 */
namespace IxveLin.Antro.Indices
{
    public enum Indicator
    {
        Weight4LengthOrHeight,
        Weight4Age,
        LengthOrHeight4Age,
        BMI4Age,
        HC4Age,
        MUAC4Age,
        TSF4Age,
        SSF4Age
    }

    /// <summary>
    /// Weight4Height is -1, outside Indicator's range, so casting it to Indicator gives an
    /// undeclared value. Every other member equals its Indicator counterpart.
    /// </summary>
    public enum GraphIndicator
    {
        Weight4Height = (int)Indicator.Weight4LengthOrHeight - 1,
        Weight4Length = (int)Indicator.Weight4LengthOrHeight,
        Weight4Age = (int)Indicator.Weight4Age,
        LengthOrHeight4Age = (int)Indicator.LengthOrHeight4Age,
        BMI4Age = (int)Indicator.BMI4Age,
        HC4Age = (int)Indicator.HC4Age,
        MUAC4Age = (int)Indicator.MUAC4Age,
        TSF4Age = (int)Indicator.TSF4Age,
        SSF4Age = (int)Indicator.SSF4Age
    }

    public enum Gender
    {
        Undefined = -1,
        Girl = 0,
        Boy = 1
    }

    /// <summary>
    /// PesoTalla is -1, like GraphIndicator.Weight4Height. The unassigned members continue from
    /// SubescapularEdad (7), so CircunferenciaBrazo is 8 and AreaMuscularBrazoLibreHueso is 13.
    /// </summary>
    public enum Indice
    {
        PesoLongitud = (int)Indicator.Weight4LengthOrHeight,
        PesoEdad = (int)Indicator.Weight4Age,
        TallaEdad = (int)Indicator.LengthOrHeight4Age,
        PesoTalla = -1,
        IMC_Edad = (int)Indicator.BMI4Age,
        PerimetroCerfalicoEdad = (int)Indicator.HC4Age,
        PerimetroBraquialEdad = (int)Indicator.MUAC4Age,
        TricepsEdad = (int)Indicator.TSF4Age,
        SubescapularEdad = (int)Indicator.SSF4Age,
        CircunferenciaBrazo,
        CircuanferenciaMuscularBrazo,
        AreaBrazo,
        AreaMuscularBrazo,
        AreaGrasaBrazo,
        AreaMuscularBrazoLibreHueso
    }
}
