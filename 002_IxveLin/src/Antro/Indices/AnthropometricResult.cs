/*
 * Carries one child's measurements and, for each growth indicator, a z-score (Z fields) and a
 * percentile (P fields). decimal.MinValue marks a score that cannot be computed, and the two
 * Set...Unknown methods stamp it on every score that depends on the missing input. GetZScore and
 * GetPercentile map an Indicator to its field using the same mapping.
 */
using System;

namespace IxveLin.Antro.Indices
{
    /// <summary>
    /// Being a struct, it is copied on assignment, so changes made to a copy do not reach the
    /// original.
    /// </summary>
    public struct AnthropometricResult
    {
        public decimal Weight;
        public decimal LengthOrHeight;
        public decimal LengthOrHeightAdjusted;
        public bool IsLength;
        /// <summary>
        /// Becomes -1 once SetAgeUnknown runs.
        /// </summary>
        public decimal AgeInDays;
        public Gender Sex;
        public decimal HC;
        public decimal MUAC;
        public decimal TSF;
        public decimal SSF;
        public decimal ZW4LH;
        public decimal ZW4A;
        public decimal ZLH4A;
        public decimal ZBMI4A;
        public decimal ZHC4A;
        public decimal ZMUAC4A;
        public decimal ZTSF4A;
        public decimal ZSSF4A;
        public decimal PW4LH;
        public decimal PW4A;
        public decimal PLH4A;
        public decimal PBMI4A;
        public decimal PHC4A;
        public decimal PMUAC4A;
        public decimal PTSF4A;
        public decimal PSSF4A;

        /// <summary>
        /// Marks every age-based score unknown; the weight-for-length-or-height pair (ZW4LH, PW4LH)
        /// is left untouched because it does not use age.
        /// </summary>
        public void SetAgeUnknown()
        {
            AgeInDays = -1M;
            ZW4A = decimal.MinValue;
            ZLH4A = decimal.MinValue;
            ZBMI4A = decimal.MinValue;
            ZHC4A = decimal.MinValue;
            ZMUAC4A = decimal.MinValue;
            ZTSF4A = decimal.MinValue;
            ZSSF4A = decimal.MinValue;
            PW4A = decimal.MinValue;
            PLH4A = decimal.MinValue;
            PBMI4A = decimal.MinValue;
            PHC4A = decimal.MinValue;
            PMUAC4A = decimal.MinValue;
            PTSF4A = decimal.MinValue;
            PSSF4A = decimal.MinValue;
        }
        /// <summary>
        /// The weight-for-length or height, length or height-for-age and BMI-for-age scores
        /// depend on the length, so they are marked unknown.
        /// </summary>
        public void SetLengthOrHeightUnknown()
        {
            // LengthOrHeightAdjusted and IsLength keep their values.
            LengthOrHeight = decimal.MinValue;
            ZW4LH = decimal.MinValue;
            PW4LH = decimal.MinValue;
            ZLH4A = decimal.MinValue;
            PLH4A = decimal.MinValue;
            ZBMI4A = decimal.MinValue;
            PBMI4A = decimal.MinValue;
        }

        /// <summary>
        /// Returns the stored value as is, so callers must test for decimal.MinValue; any other
        /// Indicator throws ArgumentOutOfRangeException.
        /// </summary>
        public decimal GetZScore(Indicator ind)
        {
            switch (ind)
            {
                case Indicator.Weight4LengthOrHeight:
                    return this.ZW4LH;

                case Indicator.Weight4Age:
                    return this.ZW4A;

                case Indicator.LengthOrHeight4Age:
                    return this.ZLH4A;

                case Indicator.BMI4Age:
                    return this.ZBMI4A;

                case Indicator.HC4Age:
                    return this.ZHC4A;

                case Indicator.MUAC4Age:
                    return this.ZMUAC4A;

                case Indicator.TSF4Age:
                    return this.ZTSF4A;

                case Indicator.SSF4Age:
                    return this.ZSSF4A;


                default:
                    throw new ArgumentOutOfRangeException("This indicator has not been implemented.");
            }
        }
        /// <summary>
        /// Same mapping as GetZScore, reading the P fields instead.
        /// </summary>
        public decimal GetPercentile(Indicator ind)
        {
            switch (ind)
            {
                case Indicator.Weight4LengthOrHeight: return this.PW4LH;
                case Indicator.Weight4Age: return this.PW4A;
                case Indicator.LengthOrHeight4Age: return this.PLH4A;
                case Indicator.BMI4Age: return this.PBMI4A;
                case Indicator.HC4Age: return this.PHC4A;
                case Indicator.MUAC4Age: return this.PMUAC4A;
                case Indicator.TSF4Age: return this.PTSF4A;
                case Indicator.SSF4Age: return PSSF4A;

                default:
                    throw new ArgumentOutOfRangeException("This indicator has not been implemented.");
            }
        }
    }
}
