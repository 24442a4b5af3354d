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

    /// <summary>
    /// Z-score and percentile of one indicator; decimal.MinValue marks an unknown value.
    /// </summary>
    public struct IndicatorValue
    {
        public decimal Z;
        public decimal P;

        public IndicatorValue(bool unknown)
        {
            Z = unknown ? decimal.MinValue : 0;
            P = unknown ? decimal.MinValue : 0;
        }
    }

    /// <summary>
    /// NCHS 3rd, 50th and 97th percentiles at one age or length; Init marks them unknown.
    /// </summary>
    public struct NCHSRefData
    {
        public decimal P03;
        public decimal P50;
        public decimal P97;

        public void Init()
        {
            P03 = decimal.MinValue;
            P50 = decimal.MinValue;
            P97 = decimal.MinValue;
        }
    }
}
