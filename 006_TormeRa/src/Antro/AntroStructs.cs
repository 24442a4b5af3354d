using MenusPlus.Antropometria;

namespace TormeRa.Antro
{
    /// <summary>
    /// Selects the growth reference set used for anthropometric calculations.
    /// </summary>
    public enum AnthroMode
    {
        WHO,
        NCHS
    }

    public enum GraphDisplayType
    {
        zScore,
        Percentile
    }

    /// <summary>
    /// Members combine indicator flags; new combinations must be added as separate members, since
    /// the values are sequential and not bit flags.
    /// </summary>
    public enum Flag
    {
        None,
        W4LHZ,
        LH4AZ,
        W4AZ,
        W4LHZ_LH4AZ,
        W4LHZ_W4AZ,
        LH4AZ_W4AZ,
        W4LHZ_LH4AZ_W4AZ,
        BMI4AZ
    }


}
