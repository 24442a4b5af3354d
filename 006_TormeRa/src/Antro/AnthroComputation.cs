/*
 * Computes child growth z-scores and percentiles (weight, length/height, BMI, head and arm
 * circumference, skin folds) against either WHO LMS tables or NCHS polynomial fits, and builds
 * curve arrays for growth charts. GetAnthroResult is the entry point. It rounds the inputs,
 * adjusts length or height for age and posture, then calls one Compute method per indicator, each
 * returning an IndicatorValue that is marked unknown when inputs are out of range. WHO scores
 * start from L, M and S values looked up by age or by length/height, either through
 * AnthroReferenceData queries or from the in-memory Hashtables that InitReferenceTablesCache fills
 * once and then switches on. CalculateZandP turns those values into a z-score, and Centile turns
 * the z-score into a percentile. NCHS scores and chart curves come from GetNCHSRefData's piecewise
 * cubic fits for P03, P50 and P97, and decimal.MinValue marks a missing value throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using IxveLin.Antro.Indices;

namespace TormeRa.Antro
{
    public static class AnthroComputation
    {
        /// <summary>
        /// First rounded age in days treated as a standing height rather than a recumbent length.
        /// GetAdjustedLengthOrHeight switches at this value, and the NCHS branch of GetAnthroResult
        /// sets IsLength only for ages below it.
        /// </summary>
        public const int HEIGHT_MINDAYS = 731;

        public const int LENGTH_LIMIT = 87;
        /// <summary>
        /// NCHS length/height cut-off: with age unknown, values below it count as length. The NCHS
        /// chart and the girls' weight-for-height polynomial also switch segment at this value, so
        /// changing it moves those boundaries too.
        /// </summary>
        public const int NCHSLENGTH_LIMIT = 85;

        public const int MINDAYS = 0;
        /// <summary>
        /// Upper age limit in days for every age-based index. When age exceeds it, GetAnthroResult
        /// also skips weight-for-length/height even though height is known.
        /// </summary>
        public const int MAXDAYS = 1856;

        /// <summary>
        /// Length range the WHO weight-for-length lookup accepts; outside it
        /// ComputeWeight4LengthOrHeight returns no score.
        /// </summary>
        public const int MINLENGTH = 45;
        public const int MAXLENGTH = 110;

        /// <summary>
        /// Height range the WHO weight-for-height lookup accepts; outside it
        /// ComputeWeight4LengthOrHeight returns no score.
        /// </summary>
        public const int MINHEIGHT = 65;
        public const int MAXHEIGHT = 120;

        /// <summary>
        /// Per-sex bounds of the NCHS weight-for-length/height chart axis. The maxima also cap the
        /// last weight-for-height segment in GetNCHSRefData.
        /// </summary>
        public const int NCHSMINLENGTHORHEIGHT_MALE = 49;
        public const int NCHSMINLENGTHORHEIGHT_FEMALE = 49;

        public const int NCHSMAXLENGTHORHEIGHT_MALE = 145;
        public const int NCHSMAXLENGTHORHEIGHT_FEMALE = 137;

        /// <summary>
        /// Input limits kept as public static fields rather than constants, so they can be
        /// reassigned at run time. The weight checks in this class compare against the literal 0.9,
        /// not INPUT_MINWEIGHT.
        /// </summary>
        public static decimal INPUT_MINWEIGHT = 0.9m;
        public static decimal INPUT_MAXWEIGHT = 58;

        public static decimal INPUT_MINLENGTHORHEIGHT = 38;
        public static decimal INPUT_MAXLENGTHORHEIGHT = 150;
        
        public static decimal INPUT_MAXWEIGHTINGFACTOR = decimal.MaxValue;

        public static decimal INPUT_MINHC = 25;
        public static decimal INPUT_MAXHC = 64;
        
        public static decimal INPUT_MINMUAC = 6;
        public static decimal INPUT_MAXMUAC = 35;
        
        public static decimal INPUT_MINTSF = 1.8m;
        public static decimal INPUT_MAXTSF = 40m;
        
        public static decimal INPUT_MINSSF = 1.8m;
        public static decimal INPUT_MAXSSF = 40m;

        /// <summary>
        /// Days per month, used to turn ages in days into months. GetReferenceDataArrays repeats
        /// the same number as its own double literal, so changing one does not change the other.
        /// </summary>
        public static decimal DAYSINMONTH = 30.4375M;
        /// <summary>
        /// Multiplier in the NCHS z-score formula shared by the three NCHS scoring branches below.
        /// </summary>
        public static decimal NCHSFACTOR = 1.8807936M;

        /// <summary>
        /// Amount added to a standing measurement before HEIGHT_MINDAYS, or subtracted from a
        /// recumbent one from then on, in GetAdjustedLengthOrHeight.
        /// </summary>
        public static decimal HEIGHTCORRECTION = 0.7M;

        /// <summary>
        /// Flag bounds indexed by the integer value of the Indicator enum, so their order must
        /// follow that enum. IsFlaggedUsingDefault reads only MINZSCOREBOUNDS and MAXZSCOREBOUNDS.
        /// </summary>
        public static readonly decimal[] MINZSCOREBOUNDS = { -5, -6, -6, -5, -5, -5, -5, -5 };
        public static readonly decimal[] MINZSCOREBOUNDS_NCHS = { -4, -6, -6, -5, -5, -5, -5, -5 };
        
        public static readonly decimal[] MAXZSCOREBOUNDS = { 5, 5, 6, 5, 5, 5, 5, 5 };
        public static readonly decimal[] MAXZSCOREBOUNDS_NCHS = { 6, 6, 6, 5, 5, 5, 5, 5 };

        /// <summary>
        /// Decimal places GetAnthroResult passes to Round for measurements, z-scores and
        /// percentiles. BMI-for-age percentiles use DEFAULTPRECISION_BMI instead.
        /// </summary>
        public const int DEFAULTPRECISION_MEASURE = 2;
        public const int DEFAULTPRECISION_ZSCORE = 2;
        public const int DEFAULTPRECISION_PERCENTILE = 1;
        public const int DEFAULTPRECISION_BMI = 1;

        /// <summary>
        /// Mutable defaults for the standard in use. The methods in this class take the standard as
        /// a parameter rather than reading these fields.
        /// </summary>
        public static AnthroMode IACurrentStandards = AnthroMode.WHO;
        public static AnthroMode NSCurrentStandards = AnthroMode.WHO;

        #region Core functions
        
        /// <summary>
        /// Used to get all
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="sex"></param>
        /// <param name="weight"></param>
        /// <param name="height"></param>
        /// <param name="hasOedema"></param>
        /// <returns></returns>
        public static AnthropometricResult GetAnthroResult(decimal? ageInDays, Gender sex, decimal? weight, decimal? height, bool isRecumbent, bool hasOedema, decimal? hc, 
            decimal? muac, decimal? tsf, decimal? ssf, 
            AnthroMode currentStandards)
        {
            // Set when age exceeds MAXDAYS. It then blocks the weight-for-length/height step
            // further down even when height is given.
            bool heightOutOfAgeRange = false;

            // Round height do deal with flawed NCHS data
            if (height != null)
                height = Round(height.Value, DEFAULTPRECISION_MEASURE);

            // An absent weight is stored as decimal.MinValue, the missing-value marker every later
            // check recognises. IsLength starts as the caller's posture and may be replaced below.
            // Example: weight 12.345 rounds to 12.35.
            AnthropometricResult antroRes = new AnthropometricResult()
            {
                Sex = sex,
                Weight = weight == null ? decimal.MinValue : Round(weight.Value, DEFAULTPRECISION_MEASURE),
                LengthOrHeightAdjusted = decimal.MinValue,
                IsLength = isRecumbent
            };

            // Nothing can be scored without a sex, or with neither age nor height, so both halves
            // of the result are marked unknown and returned at once.
            if (sex == Gender.Undefined || (ageInDays == null && height == null))
            {
                antroRes.SetAgeUnknown();
                antroRes.SetLengthOrHeightUnknown();
                return antroRes;
            }

            #region Age-related derived indices
            
            // Every age-based index needs age. Weight-for-length/height is handled afterwards and
            // needs only height.
            if (ageInDays != null)
            {
                antroRes.AgeInDays = ageInDays.Value;
                heightOutOfAgeRange = ageInDays.Value > MAXDAYS;

                if (height != null)
                {
                    // WHO adjusts the measurement to the posture expected for the age, using age
                    // rounded to whole days. Example: 730.4 days rounds to 730 and counts as
                    // length; 730.5 rounds to 731 and counts as height.
                    if (currentStandards == AnthroMode.WHO)
                    {
                        bool isLength;
                        antroRes.LengthOrHeightAdjusted = GetAdjustedLengthOrHeight(Round(antroRes.AgeInDays, 0), height.Value, isRecumbent, out isLength);
                        antroRes.IsLength = isLength;
                    }
                    else // NCHS does not do any adjustment
                    {
                        // NCHS keeps the measured value, and IsLength depends only on rounded age
                        // being under HEIGHT_MINDAYS. So a child of 800 days measured lying down
                        // is still marked as height.
                        antroRes.LengthOrHeightAdjusted = height.Value;
                        antroRes.IsLength = Round(antroRes.AgeInDays, 0) < HEIGHT_MINDAYS;
                    }
                }

                // Each index is computed from the rounded values already stored in antroRes. A
                // null weight therefore reaches ComputeWeight4Age as decimal.MinValue, which falls
                // below 0.9 and yields no score.
                IndicatorValue res4A = ComputeWeight4Age(antroRes.AgeInDays, antroRes.Weight, antroRes.Sex, hasOedema, currentStandards);
                antroRes.PW4A = Round(res4A.P, DEFAULTPRECISION_PERCENTILE);
                antroRes.ZW4A = Round(res4A.Z, DEFAULTPRECISION_ZSCORE);

                // Uses the adjusted value. When height was null it is still decimal.MinValue,
                // which the callee rejects: as below 1 under WHO, or as equal to MinValue under
                // NCHS.
                IndicatorValue resLH4A = ComputeLengthOrHeight4Age(antroRes.AgeInDays, antroRes.LengthOrHeightAdjusted, antroRes.Sex, currentStandards);
                antroRes.ZLH4A = Round(resLH4A.Z, DEFAULTPRECISION_ZSCORE);
                antroRes.PLH4A = Round(resLH4A.P, DEFAULTPRECISION_PERCENTILE);

                // BMI is computed from the adjusted length/height. Its percentile is rounded with
                // DEFAULTPRECISION_BMI, while its z-score uses the z-score precision.
                IndicatorValue resBMI4A = ComputeBMI4Age(antroRes.AgeInDays, antroRes.Weight, antroRes.LengthOrHeightAdjusted, antroRes.Sex, isRecumbent, hasOedema, currentStandards);
                antroRes.ZBMI4A = Round(resBMI4A.Z, DEFAULTPRECISION_ZSCORE);
                antroRes.PBMI4A = Round(resBMI4A.P, DEFAULTPRECISION_BMI);

                // The four optional measurements follow one pattern. When present, the value is
                // rounded and scored, and its z and percentile are rounded; when absent, value, z
                // and percentile are all set to decimal.MinValue.
                if (hc != null)
                {
                    antroRes.HC = Round(hc.Value, DEFAULTPRECISION_MEASURE);
                    IndicatorValue resHC4A = ComputeHC4Age(antroRes.AgeInDays, antroRes.HC, antroRes.Sex, currentStandards);
                    antroRes.ZHC4A = Round(resHC4A.Z, DEFAULTPRECISION_ZSCORE);
                    antroRes.PHC4A = Round(resHC4A.P, DEFAULTPRECISION_PERCENTILE);
                }
                else
                {
                    antroRes.HC = decimal.MinValue;
                    antroRes.ZHC4A = decimal.MinValue;
                    antroRes.PHC4A = decimal.MinValue;
                }

                if (muac != null)
                {
                    antroRes.MUAC = Round(muac.Value, DEFAULTPRECISION_MEASURE);
                    IndicatorValue resMUAC4A = ComputeMUAC4Age(antroRes.AgeInDays, antroRes.MUAC, antroRes.Sex, currentStandards);
                    antroRes.ZMUAC4A = Round(resMUAC4A.Z, DEFAULTPRECISION_ZSCORE);
                    antroRes.PMUAC4A = Round(resMUAC4A.P, DEFAULTPRECISION_PERCENTILE);
                }
                else
                {
                    antroRes.MUAC = decimal.MinValue;
                    antroRes.ZMUAC4A = decimal.MinValue;
                    antroRes.PMUAC4A = decimal.MinValue;
                }

                if (tsf != null)
                {
                    antroRes.TSF = Round(tsf.Value, DEFAULTPRECISION_MEASURE);
                    IndicatorValue resTSF4A = ComputeTSF4Age(antroRes.AgeInDays, antroRes.TSF, antroRes.Sex, currentStandards);
                    antroRes.ZTSF4A = Round(resTSF4A.Z, DEFAULTPRECISION_ZSCORE);
                    antroRes.PTSF4A = Round(resTSF4A.P, DEFAULTPRECISION_PERCENTILE);
                }
                else
                {
                    antroRes.TSF = decimal.MinValue;
                    antroRes.ZTSF4A = decimal.MinValue;
                    antroRes.PTSF4A = decimal.MinValue;
                }

                if (ssf != null)
                {
                    antroRes.SSF = Round(ssf.Value, DEFAULTPRECISION_MEASURE);
                    IndicatorValue resSSF4A = ComputeSSF4Age(antroRes.AgeInDays, antroRes.SSF, antroRes.Sex, currentStandards);
                    antroRes.ZSSF4A = Round(resSSF4A.Z, DEFAULTPRECISION_ZSCORE);
                    antroRes.PSSF4A = Round(resSSF4A.P, DEFAULTPRECISION_PERCENTILE);
                }
                else
                {
                    antroRes.SSF = decimal.MinValue;
                    antroRes.ZSSF4A = decimal.MinValue;
                    antroRes.PSSF4A = decimal.MinValue;
                }
            }
            else // Age is unknown
            {
                // Without age no age-based index is possible; only the posture flag is still
                // needed, for the height-based step below.
                antroRes.SetAgeUnknown();

                if (height != null)
                {
                    // WHO keeps the caller's posture, which makes the later no-age adjustment
                    // leave the measured value unchanged.
                    if (currentStandards == AnthroMode.WHO)
                    {
                        antroRes.IsLength = isRecumbent;
                    }
                    else // For NCHS, we set the measure as length or height depending on which would fall in the right age range 
                    {
                        // NCHS picks the curve by size instead. Example: 80 counts as length,
                        // while 85 or more counts as height.
                        antroRes.IsLength = height < NCHSLENGTH_LIMIT ? true : false;
                    }
                }
            }

            #endregion Age-related derived indices
            
            #region Height-related derived indices

            // Reached when age is unknown or no more than MAXDAYS. A child older than MAXDAYS gets
            // no weight-for-length/height score at all.
            if (height != null && !heightOutOfAgeRange)
            {
                // LengthOrHeight keeps the rounded measured value when age was known. The branch
                // below overwrites it only when no adjustment ran.
                antroRes.LengthOrHeight = height.Value;

                // No adjustment was performed
                if (antroRes.LengthOrHeightAdjusted == decimal.MinValue) 
                {
                    // Only the age-unknown path gets here, because with a known age both standards
                    // set LengthOrHeightAdjusted above.
                    if (currentStandards == AnthroMode.WHO)
                    {
                        antroRes.LengthOrHeight = GetAdjustedLengthOrHeight(antroRes.IsLength ? 730 : 731, height.Value, isRecumbent);
                        antroRes.LengthOrHeightAdjusted = antroRes.LengthOrHeight;
                    }
                    else
                    {
                        antroRes.LengthOrHeight = height.Value;
                        antroRes.LengthOrHeightAdjusted = height.Value;
                    }
                }

                // Scored with the adjusted value and the final IsLength, which selects the WHO
                // length or height table and the NCHS length or height fit.
                IndicatorValue resW4LH = ComputeWeight4LengthOrHeight(antroRes.Weight, antroRes.LengthOrHeightAdjusted, antroRes.Sex, antroRes.IsLength, hasOedema, currentStandards);
                antroRes.ZW4LH = Round(resW4LH.Z, DEFAULTPRECISION_ZSCORE);
                antroRes.PW4LH = Round(resW4LH.P, DEFAULTPRECISION_PERCENTILE);
            }
            else
            {
                // Reached when height is missing or when age exceeds MAXDAYS.
                antroRes.SetLengthOrHeightUnknown();
            }

            #endregion Height-related derived indices

            return antroRes;
        }

        /// <summary>
        /// Used to get all
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="dateOfVisit"></param>
        /// <param name="sex"></param>
        /// <param name="weight"></param>
        /// <param name="height"></param>
        /// <param name="hasOedema"></param>
        /// <returns></returns>
        public static AnthropometricResult GetAnthroResult(DateTime? dateOfBirth, DateTime? dateOfVisit, Gender sex, decimal? weight, decimal? height, bool isRecumbent, bool hasOedema, decimal? hc, decimal? muac, decimal? tsf, decimal? ssf, AnthroMode currentStandards)
        {
            // Age is the whole number of days between the two dates. If either date is null the
            // age stays null, and the other overload then works from height alone. A birth date
            // after the visit date makes GetAgeInDays throw, and this method lets that exception
            // through.
            int? age = dateOfBirth != null && dateOfVisit != null ? GetAgeInDays(dateOfBirth.Value, dateOfVisit.Value) : (int?)null;
            return GetAnthroResult(age == null ? (decimal?)null : age.Value, sex, weight, height, isRecumbent, hasOedema, hc, muac, tsf, ssf, currentStandards);
        }

        /// <summary>
        /// Used to delimit curve
        /// NOTE: Bounds are mean +/- 3 SD and mean for LMS for any Z-Score axis
        /// </summary>
        /// <param name="ind"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        public static GrowthReferenceData GetReferenceDataArrays(GraphIndicator ind, GraphDisplayType dispType, Gender sex, AnthroMode currentStandards)
        {
            // Builds the x coordinates plus seven z-score lines or five percentile lines for one
            // chart. referenceData.Init sizes the arrays first, and the loops then fill them by
            // index.
            GrowthReferenceData referenceData = new GrowthReferenceData();

            // Age-based curves have x divided by this value, the same number as DAYSINMONTH,
            // turning days into months. Weight-for-length/height curves use a divisor of 1 and
            // keep x unchanged.
            double divideByFactor = 30.4375;
            if (ind == GraphIndicator.Weight4Height || ind == GraphIndicator.Weight4Length) divideByFactor = 1;

            #region WHO

            // WHO curves are read ready-made from the database. Sex and display type select the
            // data, and the indicator is passed as its integer value.
            if (currentStandards == AnthroMode.WHO)
            {
                // Get array from DB
                DataTable dataTab = AnthroReferenceData.GetIndicatorRefDataCurves(sex == Gender.Girl ? true : false, dispType == GraphDisplayType.zScore ? true : false, (int)ind);

                // An empty result aborts the call with an exception rather than returning empty
                // arrays.
                if (dataTab.Rows.Count <= 0)
                    throw new ArgumentException("No reference Data can be found, please check the arguments or database.");

                // Copy to local array
                referenceData.Init(dispType, dataTab.Rows.Count);

                int i = 0;
                // Rows are copied in the order the database returns them. The DataRow indexer
                // throws if a column name is not present.
                if (dispType == GraphDisplayType.zScore)
                {
                    foreach (DataRow aRow in dataTab.Rows)
                    {
                        referenceData.XCoord[i] = Convert.ToDouble(aRow["XCoord"]) / divideByFactor;
                        referenceData.SD3Neg[i] = Convert.ToDouble(aRow["SD3Neg"]);
                        referenceData.SD2Neg[i] = Convert.ToDouble(aRow["SD2Neg"]);
                        referenceData.SD1Neg[i] = Convert.ToDouble(aRow["SD1Neg"]);
                        referenceData.M[i] = Convert.ToDouble(aRow["M"]);
                        referenceData.SD1[i] = Convert.ToDouble(aRow["SD1"]);
                        referenceData.SD2[i] = Convert.ToDouble(aRow["SD2"]);
                        referenceData.SD3[i] = Convert.ToDouble(aRow["SD3"]);
                        i++;
                    }
                }
                else // assume Percentile
                {
                    // Any display type other than zScore takes this path and fills P03, P15, M,
                    // P85 and P97.
                    foreach (DataRow aRow in dataTab.Rows)
                    {
                        referenceData.XCoord[i] = Convert.ToDouble(aRow["XCoord"]) / divideByFactor;
                        referenceData.P03[i] = Convert.ToDouble(aRow["P03"]);
                        referenceData.P15[i] = Convert.ToDouble(aRow["P15"]);
                        referenceData.M[i] = Convert.ToDouble(aRow["M"]);
                        referenceData.P85[i] = Convert.ToDouble(aRow["P85"]);
                        referenceData.P97[i] = Convert.ToDouble(aRow["P97"]);
                        i++;
                    }
                }
            }

            #endregion WHO
            
            #region NCHS

            else
            {
                // NCHS curves are computed point by point from GetNCHSRefData, with step, min and
                // max chosen per indicator.
                float step;
                int min;
                int max;

                if (ind == GraphIndicator.Weight4Height || ind == GraphIndicator.Weight4Length)
                {
                    // Weight-for-length/height is sampled every 0.2 between the sex's NCHS bounds.
                    step = 0.2F;

                    if (sex == Gender.Girl)
                    {
                        min = NCHSMINLENGTHORHEIGHT_FEMALE;
                        max = NCHSMAXLENGTHORHEIGHT_FEMALE;
                    }
                    else
                    {
                        min = NCHSMINLENGTHORHEIGHT_MALE;
                        max = NCHSMAXLENGTHORHEIGHT_MALE;
                    }
                }
                else if (ind == GraphIndicator.Weight4Age || ind == GraphIndicator.LengthOrHeight4Age)
                {
                    // Age curves are sampled once per day from day 0. With max 1826 this gives
                    // 1826 points, days 0 to 1825.
                    step = 1F;
                    min = 0;
                    max = 1826;
                }
                else
                {
                    throw new NotSupportedException("This indicator is not supported for NCHS graphs" + ind.ToString());
                }

                // The point count is the span divided by step, truncated to int. The loops below
                // stop on this count, not on xValue reaching max.
                referenceData.Init(dispType, (int) ((max - (double)min) / step));

                int i = 0;

                if (dispType == GraphDisplayType.zScore)
                {
                    // xValue grows by repeated float addition of step, while i counts the points
                    // written.
                    for (float xValue = min; i < (int) ((max - (double) min) / step); xValue += step)
                    {
                        // For both weight-for-length and weight-for-height, x picks the fit: above
                        // NCHSLENGTH_LIMIT the height fit, otherwise the length fit, so both
                        // indicators draw the same combined curve. Age indicators pass x in days,
                        // which GetNCHSRefData converts to months.
                        NCHSRefData nchsRefData = (ind == GraphIndicator.Weight4Length || ind == GraphIndicator.Weight4Height)
                            ? ((xValue / divideByFactor) > NCHSLENGTH_LIMIT
                                ? GetNCHSRefData(sex, (decimal) xValue, GraphIndicator.Weight4Height)
                                : GetNCHSRefData(sex, (decimal) xValue, GraphIndicator.Weight4Length))
                            : GetNCHSRefData(sex, (decimal) xValue, ind);

                        // Separate spreads are used below and above the median: P50−P03 and
                        // P97−P50, each divided by 1.88. Example: P03 10, P50 12, P97 15 gives
                        // about 1.06 below and 1.60 above, so SD2Neg ≈ 9.87 and SD2 ≈ 15.19.
                        double SD = ((double)(nchsRefData.P50 - nchsRefData.P03)) / 1.88;
                        referenceData.XCoord[i] = xValue / divideByFactor;
                        referenceData.SD3Neg[i] = -3.0 * SD + (double) nchsRefData.P50;
                        referenceData.SD2Neg[i] = -2.0 * SD + (double) nchsRefData.P50;
                        referenceData.SD1Neg[i] = -1.0 * SD + (double) nchsRefData.P50;
                        referenceData.M[i] = (double) nchsRefData.P50;

                        // recompute SD
                        SD = ((double)(nchsRefData.P97 - nchsRefData.P50)) / 1.88;

                        referenceData.SD1[i] = 1.0 * SD + (double) nchsRefData.P50;
                        referenceData.SD2[i] = 2.0 * SD + (double) nchsRefData.P50;
                        referenceData.SD3[i] = 3.0 * SD + (double) nchsRefData.P50;
                        i++;
                    }
                }
                else // assume Percentile
                {
                    for (float xValue = min; i < (int)((max - (double)min) / step); xValue += step)
                    {
                        NCHSRefData nchsRefData = (ind == GraphIndicator.Weight4Length || ind == GraphIndicator.Weight4Height)
                            ? ((xValue / divideByFactor) > NCHSLENGTH_LIMIT
                                ? GetNCHSRefData(sex, (decimal)xValue, GraphIndicator.Weight4Height)
                                : GetNCHSRefData(sex, (decimal)xValue, GraphIndicator.Weight4Length))
                            : GetNCHSRefData(sex, (decimal)xValue, ind);

                        // Percentile mode copies P03 and P97 directly. It places P15 and P85 one
                        // lower or upper spread from the median, using the same spreads as the
                        // z-score branch.
                        double SD = ((double)(nchsRefData.P50 - nchsRefData.P03)) / 1.88;

                        referenceData.XCoord[i] = xValue / divideByFactor;
                        referenceData.P03[i] = (double)nchsRefData.P03;
                        referenceData.P15[i] = -1.0 * SD + (double)nchsRefData.P50;
                        referenceData.M[i] = (double)nchsRefData.P50;

                        // recompute SD
                        SD = ((double)(nchsRefData.P97 - nchsRefData.P50)) / 1.88;

                        referenceData.P85[i] = 1.0 * SD + (double)nchsRefData.P50;
                        referenceData.P97[i] = (double)nchsRefData.P97;
                        i++;
                    }
                }
            }

            #endregion NCHS
            
            return referenceData;
        }

        /// <summary>
        /// Evaluates piecewise cubic fits for P03, P50 and P97 at xValue, which is a length or
        /// height for the weight-for indicators and an age in days for the age indicators. Each
        /// segment measures x from its own start, so at that start the value equals the first
        /// coefficient. Any field no segment covers keeps the value NCHSRefData.Init gave it. The
        /// NCHS scoring methods compare P50 with decimal.MinValue to detect that case.
        /// </summary>
        public static NCHSRefData GetNCHSRefData(Gender sex, decimal xValue, GraphIndicator ind)
        {
            NCHSRefData refData = new NCHSRefData();
            refData.Init();

            // Switches on the enum's integer value. Any indicator other than the four handled
            // cases throws NotSupportedException.
            switch ((int)ind)
            {
                #region ref data for W4H, inputs check on height
                case (int)GraphIndicator.Weight4Height:
                    decimal height = xValue;
                    // specialized data for males
                    if (sex == Gender.Boy)
                    {
                        // Boys' weight-for-height covers 55 up to and including
                        // NCHSMAXLENGTHORHEIGHT_MALE in three segments with inclusive lower
                        // bounds. Heights from the chart minimum of 49 up to 55 match no segment.
                        if (height >= 55 && height < 80)
                        {
                            decimal x = (height - 55);

                            refData.P03 = 2.88221m + 0.311757m * x - 0.0033999m * x * x + 0.0000333m * x * x * x;
                            refData.P50 = 4.3126m + 0.371447m * x - 0.0063312m * x * x + 0.0000877m * x * x * x;
                            refData.P97 = 6.58687m + 0.352637m * x - 0.0034583m * x * x + 0.0000293m * x * x * x;
                        }
                        if (height >= 80 && height < 115)
                        {
                            decimal x = (height - 80);
                            refData.P03 = 9.07104m + 0.204144m * x - 0.0009046m * x * x + 0.0000465m * x * x * x;
                            refData.P50 = 11.0122m + 0.219333m * x + 0.0002466m * x * x + 0.0000313m * x * x * x;
                            refData.P97 = 13.6997m + 0.234726m * x - 0.0012581m * x * x + 0.000089m * x * x * x;
                        }
                        if (height >= 115 && height <= NCHSMAXLENGTHORHEIGHT_MALE)
                        {
                            decimal x = (height - 115);
                            refData.P03 = 17.1038m + 0.311893m * x + 0.0039831m * x * x - 0.0000277m * x * x * x;
                            refData.P50 = 20.3336m + 0.351685m * x + 0.0035349m * x * x + 0.0001044m * x * x * x;
                            refData.P97 = 24.1885m + 0.47362m * x + 0.0080837m * x * x + 0.0001033m * x * x * x;
                        }
                    }
                    else // specialised data for Females
                    {
                        // The girls' second segment starts at NCHSLENGTH_LIMIT and measures x from
                        // that constant, so changing the constant changes these curves.
                        if (height >= 55 && height < NCHSLENGTH_LIMIT)
                        {
                            decimal x = (height - 55);
                            refData.P03 = 3.03896m + 0.276098m * x - 0.0022693m * x * x + 0.0000201m * x * x * x;
                            refData.P50 = 4.30208m + 0.364667m * x - 0.0062945m * x * x + 0.0000836m * x * x * x;
                            refData.P97 = 6.58206m + 0.36397m * x - 0.0060986m * x * x + 0.0000885m * x * x * x;
                        }
                        if (height >= NCHSLENGTH_LIMIT && height < 108)
                        {
                            decimal x = (height - NCHSLENGTH_LIMIT);
                            refData.P03 = 9.82301m + 0.194286m * x - 0.0004578m * x * x + 0.0000538m * x * x * x;
                            refData.P50 = 11.8341m + 0.212702m * x + 0.001229m * x * x + 0.0000202m * x * x * x;
                            refData.P97 = 14.4026m + 0.237072m * x + 0.0018687m * x * x + 0.0000269m * x * x * x;
                        }
                        if (height >= 108 && height <= NCHSMAXLENGTHORHEIGHT_FEMALE)
                        {
                            decimal x = (height - 108);
                            refData.P03 = 14.7037m + 0.258573m * x + 0.0032529m * x * x + 0.0000169m * x * x * x;
                            refData.P50 = 17.6216m + 0.301222m * x + 0.0026197m * x * x + 0.0001213m * x * x * x;
                            refData.P97 = 21.1715m + 0.365772m * x + 0.003727m * x * x + 0.0003322m * x * x * x;
                        }
                    }
                    break;
                #endregion ref data for W4H, inputs check on height
                
                #region ref data for W4L, inputs check on length
                case (int)GraphIndicator.Weight4Length:
                    decimal length = xValue;

                    // specialized data for males
                    if (sex == Gender.Boy)
                    {
                        // Weight-for-length segments run 49–72, 72–90, and 90 up to 103 for boys
                        // or 101 for girls. Longer lengths match no segment.
                        if (length >= 49 && length < 72)
                        {
                            decimal x = (length - 49);
                            refData.P03 = 2.50836m + 0.0681768m * x + 0.0126871m * x * x - 0.0002594m * x * x * x;
                            refData.P50 = 3.14986m + 0.148592m * x + 0.0094768m * x * x - 0.0002056m * x * x * x;
                            refData.P97 = 4.09354m + 0.188963m * x + 0.0087391m * x * x - 0.0001934m * x * x * x;
                        }
                        if (length >= 72 && length < 90)
                        {
                            decimal x = (length - 72);
                            refData.P03 = 7.6316m + 0.240094m * x - 0.0052124m * x * x + 0.00015m * x * x * x;
                            refData.P50 = 9.07905m + 0.258223m * x - 0.0047102m * x * x + 0.000133m * x * x * x;
                            refData.P97 = 10.709m + 0.283963m * x - 0.0046087m * x * x + 0.0001132m * x * x * x;
                        }
                        if (length >= 90 && length <= 103)
                        {
                            decimal x = (length - 90);
                            refData.P03 = 11.1393m + 0.198252m * x + 0.0028879m * x * x - 0.0000207m * x * x * x;
                            refData.P50 = 12.9763m + 0.217885m * x + 0.0024692m * x * x + 0.0001044m * x * x * x;
                            refData.P97 = 14.9874m + 0.228093m * x + 0.0015048m * x * x + 0.0001335m * x * x * x;
                        }
                    }
                    else // specialized data for females
                    {
                        if (length >= 49 && length < 72)
                        {
                            decimal x = (length - 49);
                            refData.P03 = 2.60988m + 0.0630037m * x + 0.0115431m * x * x - 0.0002316m * x * x * x;
                            refData.P50 = 3.29545m + 0.103651m * x + 0.0119637m * x * x - 0.0002558m * x * x * x;
                            refData.P97 = 3.93902m + 0.201926m * x + 0.0074638m * x * x - 0.0001782m * x * x * x;
                        }
                        if (length >= 72 && length < 90)
                        {
                            decimal x = (length - 72);
                            refData.P03 = 7.3479m + 0.226503m * x - 0.0044345m * x * x + 0.0001374m * x * x * x;
                            refData.P50 = 8.89598m + 0.248036m * x - 0.0056861m * x * x + 0.0001813m * x * x * x;
                            refData.P97 = 10.3641m + 0.26253m * x - 0.0048288m * x * x + 0.0001548m * x * x * x;
                        }
                        if (length >= 90 && length <= 101)
                        {
                            decimal x = (length - 90);
                            refData.P03 = 10.7892m + 0.200373m * x + 0.0029828m * x * x + 0.0000891m * x * x * x;
                            refData.P50 = 12.5756m + 0.219539m * x + 0.0041029m * x * x - 0.0000204m * x * x * x;
                            refData.P97 = 14.4278m + 0.239142m * x + 0.0035295m * x * x + 0.0001393m * x * x * x;
                        }
                    }
                    break;
                #endregion ref data for W4L, inputs check on length
                
                #region ref data for W4AGE, inputs check on Months
                case (int)GraphIndicator.Weight4Age:
                    // Age arrives in days and is converted with GetAgeInMonths. Example: 365.25
                    // days gives 12 months, which falls in the 6–18 segment with x = 6.
                    decimal ageMonths = GetAgeInMonths(xValue);
                    
                    // specialized data for males
                    if (sex == Gender.Boy)
                    {
                        // Segments cover under 6, 6–18, 18–24 and 24–61 months. Ages of 61 months
                        // (about 1856.7 days) or more match none.
                        if (ageMonths < 6)
                        {
                            decimal x = ageMonths;
                            refData.P03 = 2.4974m + 0.462056m * x + 0.0481125m * x * x - 0.0045889m * x * x * x;
                            refData.P50 = 3.26804m + 1.08795m * x - 0.0677657m * x * x + 0.0022657m * x * x * x;
                            refData.P97 = 4.20915m + 1.4591m * x - 0.124212m * x * x + 0.005467m * x * x * x;
                        }
                        if (ageMonths >= 6 && ageMonths < 18)
                        {
                            decimal x = ageMonths - 6;
                            refData.P03 = 6.01058m + 0.5438m * x - 0.0344885m * x * x + 0.0009736m * x * x * x;
                            refData.P50 = 7.84554m + 0.51945m * x - 0.026984m * x * x + 0.000738m * x * x * x;
                            refData.P97 = 9.67299m + 0.558989m * x - 0.0258067m * x * x + 0.0006445m * x * x * x;
                        }
                        if (ageMonths >= 18 && ageMonths < 24)
                        {
                            decimal x = ageMonths - 18;
                            refData.P03 = 9.25227m + 0.136684m * x + 0.0005621m * x * x - 0.0000236m * x * x * x;
                            refData.P50 = 11.4685m + 0.190655m * x - 0.0004155m * x * x - 0.0000134m * x * x * x;
                            refData.P97 = 13.7784m + 0.218043m * x - 0.0026054m * x * x + 0.0001068m * x * x * x;
                        }
                        if (ageMonths >= 24 && ageMonths < 61)
                        {
                            decimal x = ageMonths - 24;
                            refData.P03 = 10.2271m + 0.110605m * x + 0.0005027m * x * x - 0.0000036m * x * x * x;
                            refData.P50 = 12.3424m + 0.202445m * x - 0.0011641m * x * x + 0.0000118m * x * x * x;
                            refData.P97 = 15.4874m + 0.219986m * x - 0.0008413m * x * x + 0.000019m * x * x * x;
                        }
                    }

                    // specialized data for females
                    else 
                    {
                        if (ageMonths < 6)
                        {
                            decimal x = ageMonths;
                            refData.P03 = 2.30235m + 0.545715m * x + 0.0131161m * x * x - 0.002214m * x * x * x;
                            refData.P50 = 3.22751m + 0.768817m * x - 0.012413m * x * x - 0.0008575m * x * x * x;
                            refData.P97 = 3.91945m + 1.15426m * x - 0.0635733m * x * x + 0.0017658m * x * x * x;
                        }
                        if (ageMonths >= 6 && ageMonths < 18)
                        {
                            decimal x = ageMonths - 6;
                            refData.P03 = 5.57059m + 0.463994m * x - 0.0267363m * x * x + 0.000773m * x * x * x;
                            refData.P50 = 7.20834m + 0.527256m * x - 0.0278471m * x * x + 0.0007522m * x * x * x;
                            refData.P97 = 8.93781m + 0.582092m * x - 0.0317886m * x * x + 0.0009303m * x * x * x;
                        }
                        if (ageMonths >= 18 && ageMonths < 24)
                        {
                            decimal x = ageMonths - 18;
                            refData.P03 = 8.62425m + 0.156261m * x + 0.0010919m * x * x - 0.0000898m * x * x * x;
                            refData.P50 = 10.8252m + 0.183875m * x - 0.000768m * x * x + 0.0000071m * x * x * x;
                            refData.P97 = 12.9529m + 0.221049m * x + 0.0017017m * x * x - 0.0000907m * x * x * x;
                        }
                        if (ageMonths >= 24 && ageMonths < 61)
                        {
                            decimal x = ageMonths - 24;
                            refData.P03 = 9.58878m + 0.162168m * x - 0.0015879m * x * x + 0.0000142m * x * x * x;
                            refData.P50 = 11.7963m + 0.219662m * x - 0.0026279m * x * x + 0.0000293m * x * x * x;
                            refData.P97 = 14.4385m + 0.322835m * x - 0.0043837m * x * x + 0.000054m * x * x * x;
                        }
                    }
                    break;
                #endregion ref data for W4AGE, inputs check on Months
                
                #region ref data for LH4AGE, inputs check on Months
                case (int)GraphIndicator.LengthOrHeight4Age:
                    // Age in days is converted to months here too, so the segment bounds below are
                    // in months.
                    decimal ageForLH = GetAgeInMonths(xValue);
                    
                    // specialized data for males
                    if (sex == Gender.Boy)
                    {
                        // Boys' length/height-for-age uses three segments split at 9 and 24
                        // months, up to 61 months.
                        if (ageForLH < 9)
                        {
                            decimal x = ageForLH;
                            refData.P03 = 46.1824m + 4.01257m * x - 0.255449m * x * x + 0.0078997m * x * x * x;
                            refData.P50 = 50.4849m + 4.38155m * x - 0.312088m * x * x + 0.0105514m * x * x * x;
                            refData.P97 = 54.7862m + 4.7522m * x - 0.368845m * x * x + 0.0132042m * x * x * x;
                        }
                        if (ageForLH >= 9 && ageForLH < 24)
                        {
                            decimal x = ageForLH - 9;
                            refData.P03 = 67.363m + 1.3341m * x - 0.0421583m * x * x + 0.0010158m * x * x * x;
                            refData.P50 = 72.3318m + 1.32797m * x - 0.027199m * x * x + 0.0004485m * x * x * x;
                            refData.P97 = 77.3055m + 1.32163m * x - 0.0123304m * x * x - 0.0001137m * x * x * x;
                        }
                        if (ageForLH >= 24 && ageForLH < 61)
                        {
                            decimal x = ageForLH - 24;
                            refData.P03 = 79.6017m + 0.725005m * x - 0.0039456m * x * x + 0.0000149m * x * x * x;
                            refData.P50 = 85.5931m + 0.837795m * x - 0.0053379m * x * x + 0.0000234m * x * x * x;
                            refData.P97 = 91.5767m + 0.950895m * x - 0.0067335m * x * x + 0.0000319m * x * x * x;
                        }
                    }
                    
                    // specialized data for females
                    else
                    {
                        // For girls, P03 and the P50/P97 pair change segment at different ages:
                        // P03 at 60 months, P50 and P97 at 54. So the blocks below set them
                        // separately. Example: at 57 months P03 comes from the 24–60 fit, while
                        // P50 and P97 come from the 54–61 fit.
                        if (ageForLH < 9)
                        {
                            decimal x = ageForLH;
                            refData.P03 = 45.7829m + 3.67323m * x - 0.237212m * x * x + 0.0077933m * x * x * x;
                            refData.P50 = 49.8644m + 3.93746m * x - 0.262999m * x * x + 0.0088478m * x * x * x;
                            refData.P97 = 53.9292m + 4.21102m * x - 0.290055m * x * x + 0.0099537m * x * x * x;
                        }
                        if (ageForLH >= 9 && ageForLH < 24)
                        {
                            decimal x = ageForLH - 9;
                            refData.P03 = 65.3091m + 1.29719m * x - 0.0267922m * x * x + 0.000466m * x * x * x;
                            refData.P50 = 70.4487m + 1.3535m * x - 0.0241086m * x * x + 0.0003396m * x * x * x;
                            refData.P97 = 75.5903m + 1.4088m * x - 0.0213041m * x * x + 0.0002101m * x * x * x;
                        }
                        if (ageForLH >= 24 && ageForLH < 60)
                        {
                            decimal x = ageForLH - 24;
                            refData.P03 = 78.4609m + 0.769969m * x - 0.0057907m * x * x + 0.0000299m * x * x * x;
                        }
                        if (ageForLH >= 24 && ageForLH < 54)
                        {
                            decimal x = ageForLH - 24;
                            refData.P50 = 84.4872m + 0.877385m * x - 0.0085419m * x * x + 0.0000727m * x * x * x;
                            refData.P97 = 90.5784m + 0.973526m * x - 0.0108372m * x * x + 0.00011m * x * x * x;
                        }
                        if (ageForLH >= 60 && ageForLH < 61)
                        {
                            decimal x = ageForLH - 60;
                            refData.P03 = 100.071m + 0.46937m * x - 0.0025593m * x * x + 0.0000298m * x * x * x;
                        }
                        if (ageForLH >= 54 && ageForLH < 61)
                        {
                            decimal x = ageForLH - 54;
                            refData.P50 = 105.083m + 0.561061m * x - 0.0020022m * x * x + 0.0000171m * x * x * x;
                            refData.P97 = 112.999m + 0.620169m * x - 0.0009413m * x * x + 0.0000046m * x * x * x;
                        }
                    }
                    break;
                #endregion ref data for LH4AGE, inputs check on Months
                
                default:
                    throw new NotSupportedException("Cannot compute NCHS reference data for the selected indicator: " + ind.ToString());
            }
            
            return refData;
        }

        #endregion Core functions

        #region Utilities

        /// <summary>
        /// Returns the age in days between the DOB and DOV
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="dateOfVisit"></param>
        /// <returns></returns>
        public static int GetAgeInDays(DateTime dateOfBirth, DateTime dateOfVisit)
        {
            // The difference is truncated to whole days by the int cast, so 36.9 days gives 36. A
            // visit before birth throws rather than giving a negative age.
            if (dateOfVisit >= dateOfBirth)
                return (int)dateOfVisit.Subtract(dateOfBirth).TotalDays;
            throw new ArithmeticException("Date of birth cannot be later than date of visit");
        }

        /// <summary>
        /// Returns the age in months between the DOB and DOV
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="dateOfVisit"></param>
        /// <returns></returns>
        public static decimal GetAgeInMonths(DateTime dateOfBirth, DateTime dateOfVisit)
        {
            // Goes through whole days first, so the month value carries the same truncation.
            return GetAgeInMonths(GetAgeInDays(dateOfBirth, dateOfVisit));
        }

        /// <summary>
        /// Returns the age in months for an age in days
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <returns></returns>
        public static decimal GetAgeInMonths(decimal ageInDays)
        {
            // Example: 730.5 days / 30.4375 = 24 months exactly. 0 gives 0, and negative days give
            // negative months.
            return ageInDays / DAYSINMONTH;
        }

        /// <summary>
        /// Lengths are measured in newborns and infants up to 23 months; 
        /// heights are measured in children aged 2 years and above.
        /// For measurements taken ≤730.4999 days, the length measured in a 0–1-year-old infant was adjusted
        /// (increased by adding 0.7 cm) to represent the measurement of a 2-year-old child.
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="lengthOrHeight"></param>
        /// <param name="isRecumbent"></param>
        /// <param name="isLength"></param>
        /// <returns></returns>
        public static decimal GetAdjustedLengthOrHeight(decimal ageInDays, decimal lengthOrHeight, bool isRecumbent, out bool isLength)
        {
            // A negative age leaves both the value and the caller's posture untouched.
            if (ageInDays < 0)
            {
                isLength = isRecumbent;
                return lengthOrHeight;
            }
            // Before HEIGHT_MINDAYS the result is a length. Example: a standing 75.0 at 400 days
            // becomes 75.7, while a recumbent 75.0 stays 75.0.
            if (ageInDays < HEIGHT_MINDAYS)
            {
                isLength = true;
                return isRecumbent ? lengthOrHeight : lengthOrHeight + HEIGHTCORRECTION;
            }
            // height
            isLength = false;
            // From HEIGHT_MINDAYS on the result is a height. Example: a recumbent 90.0 at 800 days
            // becomes 89.3, while a standing 90.0 stays 90.0. GetAnthroResult passes age rounded
            // to whole days, or 730/731 when age is unknown.
            return isRecumbent ? lengthOrHeight - HEIGHTCORRECTION : lengthOrHeight;
        }

        /// <summary>
        /// Lengths are measured in newborns and infants up to 23 months; 
        /// heights are measured in children aged 2 years and above.
        /// For measurements taken ≤730.4999 days, the length measured in a 0–1-year-old infant was adjusted
        /// (increased by adding 0.7 cm) to represent the measurement of a 2-year-old child.
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="lengthOrHeight"></param>
        /// <param name="isRecumbent"></param>
        /// <returns></returns>
        public static decimal GetAdjustedLengthOrHeight(decimal ageInDays, decimal lengthOrHeight, bool isRecumbent)
        {
            // Same adjustment for callers that do not need the posture flag; the out value is
            // discarded.
            bool dummy;
            return GetAdjustedLengthOrHeight(ageInDays, lengthOrHeight, isRecumbent, out dummy);
        }

        /// <summary>
        /// Returns decimal.MinValue for zero or negative inputs and for results of 1000 or more.
        /// Length is converted to metres and the square is computed in double. Example: 10 at 80
        /// gives 10 / 0.8² = 15.625.
        /// </summary>
        public static decimal ComputeExactBMI(decimal weight, decimal lengthOrHeight)
        {
            if (weight <= 0 || lengthOrHeight <= 0)
                return decimal.MinValue;

            decimal heightInMeters = lengthOrHeight / 100;
            decimal bmi = weight / (decimal)Math.Pow((double)heightInMeters, 2);
            return bmi < 1000 ? bmi : decimal.MinValue;
        }
        
        /// <summary>
        /// A z-score is out of bounds only when strictly below the minimum or above the maximum, so
        /// a value exactly on a bound is not flagged.
        /// </summary>
        public static bool IsFlaggedUsingDefault(Indicator ind, decimal zScore)
        {
            // Indices into the bound arrays follow the Indicator enum order. An unknown z-score
            // is not flagged.
            return zScore != decimal.MinValue && (zScore < MINZSCOREBOUNDS[(int)ind] || zScore > MAXZSCOREBOUNDS[(int)ind]);
        }

        /// <summary>
        /// Returns one combined flag, checking the three-way combination first, then the pairs,
        /// then single indicators, with BMI-for-age last; the first match wins. A BMI flag
        /// therefore appears only when none of the other three z-scores is out of bounds. Example:
        /// W4A and LH4A out of bounds with W4LH in bounds gives LH4AZ_W4AZ. The ref parameter is
        /// only read.
        /// </summary>
        public static Flag GetFlagUsingDefault(ref AnthropometricResult result)
        {
            if (IsFlaggedUsingDefault(Indicator.Weight4LengthOrHeight, result.ZW4LH) &&
                IsFlaggedUsingDefault(Indicator.LengthOrHeight4Age, result.ZLH4A) &&
                IsFlaggedUsingDefault(Indicator.Weight4Age, result.ZW4A))
                return Flag.W4LHZ_LH4AZ_W4AZ;

            if (IsFlaggedUsingDefault(Indicator.LengthOrHeight4Age, result.ZLH4A) &&
                IsFlaggedUsingDefault(Indicator.Weight4Age, result.ZW4A))
                return Flag.LH4AZ_W4AZ;

            if (IsFlaggedUsingDefault(Indicator.Weight4LengthOrHeight, result.ZW4LH) &&
                IsFlaggedUsingDefault(Indicator.Weight4Age, result.ZW4A))
                return Flag.W4LHZ_W4AZ;

            if (IsFlaggedUsingDefault(Indicator.Weight4LengthOrHeight, result.ZW4LH) &&
                IsFlaggedUsingDefault(Indicator.LengthOrHeight4Age, result.ZLH4A))
                return Flag.W4LHZ_LH4AZ;

            if (IsFlaggedUsingDefault(Indicator.Weight4Age, result.ZW4A))
                return Flag.W4AZ;

            if (IsFlaggedUsingDefault(Indicator.LengthOrHeight4Age, result.ZLH4A))
                return Flag.LH4AZ;

            if (IsFlaggedUsingDefault(Indicator.Weight4LengthOrHeight, result.ZW4LH))
                return Flag.W4LHZ;

            if (IsFlaggedUsingDefault(Indicator.BMI4Age, result.ZBMI4A))
                return Flag.BMI4AZ;

            // all other cases, we return None
            return Flag.None;
        }
        #endregion

        #region Complex computations

        /// <summary>
        /// Computes score for BMI for age (BMI4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="weight"></param>
        /// <param name="height"></param>
        /// <param name="sex"></param>
        /// <param name="isRecumbent"></param>
        /// <param name="hasOedema"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeBMI4Age(decimal ageInDays, decimal weight, decimal height, Gender sex, bool isRecumbent, bool hasOedema, AnthroMode currentStandards)
        {
            // Gives no score with oedema, age outside 0..MAXDAYS, non-positive weight or height,
            // or under NCHS. A weight or height of decimal.MinValue is caught by the non-positive
            // checks.
            if (hasOedema || ageInDays < 0 || ageInDays > MAXDAYS || weight <= 0 || height <= 0 || currentStandards == AnthroMode.NCHS)
                return new IndicatorValue(true);

            // The reference row is looked up by age rounded to whole days. Y is then set to the
            // exact BMI, which is decimal.MinValue when ComputeExactBMI rejects the inputs.
            ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.BMI4Age, sex, (int)Round(ageInDays, 0));
            refData.Y = ComputeExactBMI(weight, height);

            return CalculateZandP(refData);
        }

        /// <summary>
        /// Computes score for low weight for age (W4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="weight"></param>
        /// <param name="sex"></param>
        /// <param name="hasOedema"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeWeight4Age(decimal ageInDays, decimal weight, Gender sex, bool hasOedema, AnthroMode currentStandards)
        {
            // Oedema, age outside 0..MAXDAYS, or weight below 0.9 (which includes the
            // decimal.MinValue marker) gives no score.
            if (hasOedema || ageInDays < 0 || ageInDays > MAXDAYS || weight < 0.9M)
                return new IndicatorValue(true);

            if (currentStandards == AnthroMode.WHO)
            {
                ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.Weight4Age, sex, (int)Round(ageInDays, 0));
                refData.Y = weight;

                return CalculateZandP(refData);
            }
            
            // NCHS
            else 
            {
                // NCHS passes the unrounded age in days; GetNCHSRefData converts it to months and
                // has no segment past 61 months.
                NCHSRefData nchsRefData = GetNCHSRefData(sex, ageInDays, GraphIndicator.Weight4Age);
                IndicatorValue res = new IndicatorValue(true);
                if (weight != decimal.MinValue && nchsRefData.P50 != decimal.MinValue)
                {
                    // The distance from the median is scaled by the upper spread P97−P50 above the
                    // median, and by the lower spread P50−P03 otherwise. Example: P03 10, P50 12,
                    // P97 15 and weight 13.5 gives z = NCHSFACTOR / 3 × 1.5 ≈ 0.94. A weight equal
                    // to P50 gives z = 0 and percentile 50.
                    decimal tmp = (weight - nchsRefData.P50);

                    if (tmp > 0)
                        res.Z = NCHSFACTOR / (nchsRefData.P97 - nchsRefData.P50) * tmp;
                    else
                        res.Z = NCHSFACTOR / (nchsRefData.P50 - nchsRefData.P03) * tmp;

                    // Centile returns decimal.MinValue as the percentile when |z| exceeds 3, while
                    // z itself is kept.
                    res.P = Centile(res.Z);
                }
                return res;
            }
        }

        /// <summary>
        /// Computes score for low height for age (LH4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="lengthOrHeight"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeLengthOrHeight4Age(decimal ageInDays, decimal lengthOrHeight, Gender sex, AnthroMode currentStandards)
        {
            if (currentStandards == AnthroMode.WHO)
            {
                // WHO rejects ages outside 0..MAXDAYS and lengths under 1, which covers the
                // decimal.MinValue a missing height leaves.
                if (ageInDays < 0 || ageInDays > MAXDAYS || lengthOrHeight < 1)
                    return new IndicatorValue(true);

                ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.LengthOrHeight4Age, sex, (int)Round(ageInDays, 0));
                refData.Y = lengthOrHeight;

                // Passes false, so length/height-for-age z-scores beyond ±3 keep the plain LMS
                // value without the rescaling applied to most other indices.
                return CalculateZandP(refData, false);
            }
            // NCHS
            else
            {
                // The NCHS branch has no age range check; ages outside the fits are left to the
                // P50 test below.
                NCHSRefData nchsRefData = GetNCHSRefData(sex, ageInDays, GraphIndicator.LengthOrHeight4Age);

                IndicatorValue res = new IndicatorValue(true);

                if (lengthOrHeight != decimal.MinValue && nchsRefData.P50 != decimal.MinValue)
                {
                    decimal tmp = (lengthOrHeight - nchsRefData.P50);

                    if (tmp > 0)
                        res.Z = NCHSFACTOR / (nchsRefData.P97 - nchsRefData.P50) * tmp;
                    else
                        res.Z = NCHSFACTOR / (nchsRefData.P50 - nchsRefData.P03) * tmp;

                    res.P = Centile(res.Z);
                }
                return res;
            }
        }

        /// <summary>
        /// Computes score for low weight for length/height (W4LH)
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="lengthOrHeight"></param>
        /// <param name="sex"></param>
        /// <param name="useLength"></param>
        /// <param name="hasOedema"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeWeight4LengthOrHeight(decimal weight, decimal lengthOrHeight, Gender sex, bool useLength, bool hasOedema, AnthroMode currentStandards)
        {
            // Oedema or a weight below 0.9 gives no score under either standard.
            if (hasOedema || weight < 0.9M)
                return new IndicatorValue(true);

            // WHO
            if (currentStandards == AnthroMode.WHO)
            {
                ReferenceData refData;
                // useLength picks the WHO length table (MINLENGTH..MAXLENGTH) or the height table
                // (MINHEIGHT..MAXHEIGHT). Example: 70 is valid in both, 50 only as length, 115
                // only as height.
                if (useLength)
                {
                    if (lengthOrHeight < MINLENGTH || lengthOrHeight > MAXLENGTH)
                        return new IndicatorValue(true);
                    refData = Get4LengthOrHeightIndicatorReference(GraphIndicator.Weight4Length, sex, lengthOrHeight);
                }
                else
                {
                    if (lengthOrHeight < MINHEIGHT || lengthOrHeight > MAXHEIGHT)
                        return new IndicatorValue(true);
                    refData = Get4LengthOrHeightIndicatorReference(GraphIndicator.Weight4Height, sex, lengthOrHeight);
                }

                refData.Y = weight;

                return CalculateZandP(refData);
            }
            
            // NCHS
            else
            {
                // NCHS has no range check here, so GetNCHSRefData's segment bounds decide
                // coverage. Example: a length of 105 matches no weight-for-length segment, while a
                // height of 105 does.
                NCHSRefData nchsRefData = GetNCHSRefData(sex, lengthOrHeight, (useLength ? GraphIndicator.Weight4Length : GraphIndicator.Weight4Height));
                
                IndicatorValue res = new IndicatorValue(true);
                
                if (weight != decimal.MinValue && nchsRefData.P50 != decimal.MinValue)
                {
                    decimal tmp = (weight - nchsRefData.P50);

                    if (tmp > 0)
                        res.Z = NCHSFACTOR / (nchsRefData.P97 - nchsRefData.P50) * tmp;
                    else
                        res.Z = NCHSFACTOR / (nchsRefData.P50 - nchsRefData.P03) * tmp;

                    res.P = Centile(res.Z);
                }
                return res;
            }
        }
        
        /// <summary>
        /// Computes score for low Head Circumference for Age (HC4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="hc"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeHC4Age(decimal ageInDays, decimal hc, Gender sex, AnthroMode currentStandards)
        {
            // Head circumference is scored only under WHO, for ages 0..MAXDAYS and values of at
            // least 1. Like length/height-for-age, it skips the beyond-±3 rescaling.
            if (ageInDays < 0 || ageInDays > MAXDAYS || hc < 1 || currentStandards == AnthroMode.NCHS)
                return new IndicatorValue(true);

            ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.HC4Age, sex, (int)Round(ageInDays, 0));
            refData.Y = hc;
            
            return CalculateZandP(refData, false);
        }

        /// <summary>
        /// Computes score for low Mid-upper-arm-circumference for Age (MUAC4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="muac"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeMUAC4Age(decimal ageInDays, decimal muac, Gender sex, AnthroMode currentStandards)
        {
            // MUAC, TSF and SSF follow the same WHO-only checks as head circumference, but keep
            // the beyond-±3 rescaling in CalculateZandP.
            if (ageInDays < 0 || ageInDays > MAXDAYS || muac < 1 || currentStandards == AnthroMode.NCHS)
                return new IndicatorValue(true);

            // Age rounded to whole days is the lookup key, matching the integer Age keys the cache
            // holds.
            ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.MUAC4Age, sex, (int)Round(ageInDays, 0));
            refData.Y = muac;
            
            return CalculateZandP(refData);
        }
        
        /// <summary>
        /// Computes score for low Tricipital Skin Fold for Age (TSF4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="tsf"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeTSF4Age(decimal ageInDays, decimal tsf, Gender sex, AnthroMode currentStandards)
        {
            if (ageInDays < 0 || ageInDays > MAXDAYS || tsf < 1 || currentStandards == AnthroMode.NCHS)
                return new IndicatorValue(true);

            ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.TSF4Age, sex, (int)Round(ageInDays, 0));
            refData.Y = tsf;
            
            return CalculateZandP(refData);
        }

        /// <summary>
        /// Computes score for low SubScapular Skin Fold for Age (SSF4A)
        /// </summary>
        /// <param name="ageInDays"></param>
        /// <param name="ssf"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        private static IndicatorValue ComputeSSF4Age(decimal ageInDays, decimal ssf, Gender sex, AnthroMode currentStandards)
        {
            if (ageInDays < 0 || ageInDays > MAXDAYS || ssf < 1 || currentStandards == AnthroMode.NCHS)
                return new IndicatorValue(true);

            ReferenceData refData = Get4AgeIndicatorReference(GraphIndicator.SSF4Age, sex, (int)Round(ageInDays, 0));
            refData.Y = ssf;
            
            return CalculateZandP(refData);
        }

        /// <summary>
        /// Computes percentile rank from z-score value
        /// </summary>
        /// <param name="zScoreValue"></param>
        /// <returns></returns>
        private static decimal Centile(decimal zScoreValue)
        {
            // Percentiles are produced only for z between −3 and 3 inclusive; outside that range
            // the result is decimal.MinValue.
            if (zScoreValue > 3) return decimal.MinValue;
            if (zScoreValue < -3) return decimal.MinValue;

            const decimal a1 = 0.31938m;
            const decimal a2 = -0.356563782m;
            const decimal a3 = 1.781477937m;
            const decimal a4 = -1.82125m;
            const decimal a5 = 1.330274429m;
            // Approximates the normal cumulative probability of |z| with a fifth-degree polynomial
            // in t times the normal density, then mirrors it for negative z. Example: z = 0 gives
            // t = 1; the coefficients sum to about 1.2533, and multiplying by 1/√(2π) ≈ 0.3989
            // gives 0.5. So cum = 0.5 and p = 100 − 50 = 50.
            decimal k = Math.Abs(zScoreValue);
            decimal t = 1 / (1 + (0.2316419m) * k);
            decimal cum = 1 - (1 / (Sqrt(2 * Math.PI))) * Exp(-Pow(k, 2d) / 2) * ((a1 * t) + (a2 * Pow(t, 2d)) + (a3 * Pow(t, 3d)) + (a4 * Pow(t, 4d)) + (a5 * Pow(t, 5d)));
            decimal p = zScoreValue > 0 ? cum * 100 : (100 - cum * 100);
            // Any result outside 0..100 is returned as decimal.MinValue.
            return p >= 0 && p <= 100 ? p : decimal.MinValue;
        }

        /// <summary>
        /// Computes in double and casts back. y is unboxed with a (double) cast, so it must be
        /// passed as a double, as every call here does with 2d to 5d, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private static decimal Pow(decimal x, object y)
        {
            return (decimal)Math.Pow((double)x, (double)y);
        }

        /// <summary>
        /// Same unboxing rule: x must arrive as a boxed double, as 2 * Math.PI does.
        /// </summary>
        private static decimal Sqrt(object x)
        {
            return (decimal)Math.Sqrt((double)x);
        }

        /// <summary>
        /// Computes in double; a result too large for decimal would throw OverflowException on the
        /// cast back.
        /// </summary>
        private static decimal Exp(decimal x)
        {
            return (decimal)Math.Exp((double)x);
        }

        /// <summary>
        /// A plain static method: a static class cannot declare operators, so this does not change
        /// how ++ works on decimal.
        /// </summary>
        public static decimal op_Increment(decimal d)
        {
            return d + 1;
        }

        public static decimal op_Decrement(decimal d)
        {
            return d - 1;
        }

        /// <summary>
        /// An LMS reference row. X is the age or length/height it belongs to, Y the measurement to
        /// score, and L, M and S the reference parameters. Being a struct, it is copied on every
        /// assignment and on each unboxing read from the Hashtable.
        /// </summary>
        private struct ReferenceData
        {
            public decimal X;
            public decimal Y;
            public decimal L;
            public decimal M;
            public decimal S;

            /// <summary>
            /// Marks the row as missing by setting Y, L, M and S to decimal.MinValue, leaving X as
            /// it was. Returning the value lets it be called directly on a new instance in a return
            /// statement.
            /// </summary>
            public ReferenceData SetExtreme()
            {
                Y = decimal.MinValue;
                L = decimal.MinValue;
                M = decimal.MinValue;
                S = decimal.MinValue;
                return this;
            }
        }

        /// <summary>
        /// Calculates the z score and reports, taking intao account the depletion & outlier rule
        /// </summary>
        /// <param name="refDat"></param>
        /// <param name="computeFinalZScore"></param>
        private static IndicatorValue CalculateZandP(ReferenceData refDat, bool computeFinalZScore = true)
        {
            // A Y of decimal.MinValue gives no score.
            if (refDat.Y == decimal.MinValue)
                return new IndicatorValue(true);

            IndicatorValue res = new IndicatorValue();

            try
            {
                // LMS z-score for non-zero L: z = ((Y/M)^L − 1) / (L·S), with the power computed
                // in double. Example: L 1, M 10, S 0.1 and Y 11 gives (1.1 − 1) / 0.1 = 1.
                res.Z = (refDat.L != 0) ? (((decimal)Math.Pow((double)(refDat.Y / refDat.M), (double)refDat.L) - 1) / (refDat.L * refDat.S)) : (decimal)Math.Pow((double)(refDat.Y / refDat.M), (double)refDat.L);

                // When enabled, a z below −3 or above 3 is recomputed from the distance to the ±3
                // line in measurement units. That distance is scaled by the gap between the ±2 and
                // ±3 lines.
                if (computeFinalZScore)
                {
                    if (res.Z < -3)
                    {
                        // cutOff_1Neg is the measurement at z = −2 and cutOff_2Neg the one at z =
                        // −3, each from M·(1 + L·S·z)^(1/L). Example: M 10, L −1, S 0.1 gives
                        // 8.333 and 7.692. For Y 7 the plain z is about −4.29, while the rescaled
                        // z = −3 − 0.692 / 0.641 ≈ −4.08.
                        decimal cutOff_1Neg = refDat.M * (decimal)Math.Pow((double)(refDat.L * refDat.S * (-2) + 1), (double)(1 / refDat.L));
                        decimal cutOff_2Neg = refDat.M * (decimal)Math.Pow((double)(refDat.L * refDat.S * (-3) + 1), (double)(1 / refDat.L));
                        res.Z = -3 - ((cutOff_2Neg - refDat.Y) / (cutOff_1Neg - cutOff_2Neg));
                    }

                    if (res.Z > 3)
                    {
                        // Here cutOff_2 is the measurement at z = +3 and cutOff_3 the one at z =
                        // +2. z becomes 3 plus the excess over the +3 line divided by the gap
                        // between the +3 and +2 lines.
                        decimal cutOff_2 = refDat.M * (decimal)Math.Pow((double)(refDat.L * refDat.S * 3 + 1), (double)(1 / refDat.L));
                        decimal cutOff_3 = refDat.M * (decimal)Math.Pow((double)(refDat.L * refDat.S * 2 + 1), (double)(1 / refDat.L));
                        res.Z = 3 + ((refDat.Y - cutOff_2) / (cutOff_2 - cutOff_3));
                    }
                }
                // The percentile follows the final z, so any z beyond ±3 gets decimal.MinValue
                // from Centile.
                res.P = Centile(res.Z);
            }
            catch (Exception)
            {
                // Any failure, such as division by zero or a NaN or infinite double that cannot be
                // cast to decimal, becomes a no-score result instead of an exception.
                res = new IndicatorValue(true);
            }
            return res;
        }

        #endregion Complex computations

        #region Lookup functions

        /// <summary>
        /// Rounds values as WHO does
        /// </summary>
        /// <param name="value"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static decimal Round(decimal value, int precision)
        {
            // decimal.MinValue is passed through unchanged, so missing values stay recognisable.
            if (value == decimal.MinValue) 
                return value;
            // Adds 0.5 to the scaled value, floors it, and restores the sign. Example: 1.235 at
            // precision 2 gives 123.5 + 0.5 = 124, so 1.24. For −1.235, floor(−123.5 + 0.5) =
            // −123, so the result is −1.23. Precision 0 rounds to whole units, as used for age in
            // days.
            return Math.Sign(value) * (Math.Abs((Math.Floor((value * (decimal)Math.Pow(10, precision) + 0.5M)))) / (decimal)Math.Pow(10, precision));
        }

        /// <summary>
        /// Truncates toward zero at the given precision, passing decimal.MinValue through. Example:
        /// 76.45 at precision 1 gives 76.4. If the scaling overflows decimal, it truncates to a
        /// whole number instead.
        /// </summary>
        public static decimal SymetricCrop(decimal value, int precision)
        {
            if (value == decimal.MinValue)
                return value;
            try
            {
                return (Math.Truncate(value * (decimal)Math.Pow(10, precision)) / (decimal)Math.Pow(10, precision));
            }
            catch (OverflowException)
            {
                return (Math.Truncate(value));
            }
        }

        private static ReferenceData Get4LengthOrHeightIndicatorReference(GraphIndicator ind, Gender sex, decimal lengthOrHeight)
        {
            // True when the value has digits beyond the first decimal place. Example: 76.45 gives
            // true, while 76.4 and 76.40 give false.
            bool hasDecimalPlaces = (SymetricCrop(lengthOrHeight, 1) != lengthOrHeight);

            // Get ref data from db and return
            if (!_useReferenceTablesCache)
            {
                // Database path: the query receives the value and the decimal-places flag. Only
                // the first row returned is used, and no rows gives a row marked missing.
                DataTable refDat = AnthroReferenceData.Get4LengthOrHeightRefData((int)ind, Global.GenderToBool(sex).Value, lengthOrHeight, hasDecimalPlaces);
                
                ReferenceData ret = new ReferenceData {
                    X = lengthOrHeight
                };

                if (refDat.Rows.Count == 0)
                {
                    return ret.SetExtreme();
                }

                DataRow aRow = refDat.Rows[0];
                ret.L = Convert.ToDecimal(aRow["L"]);
                ret.M = Convert.ToDecimal(aRow["M"]);
                ret.S = Convert.ToDecimal(aRow["S"]);
                
                return ret;
            }
            
            // Get ref data from cache
            else
            {
                ReferenceData ret;
                // A value with at most one decimal place is looked up directly by its hash key; an
                // absent key gives a row marked missing.
                if (!hasDecimalPlaces)
                {
                    object obj4HashTable = GetHashKey(sex, lengthOrHeight);
                    if (!_referenceTablesCache[ind].Contains(obj4HashTable))
                    {
                        return new ReferenceData().SetExtreme();
                    }
                    return (ReferenceData)_referenceTablesCache[ind][obj4HashTable];
                }

                // Otherwise the value is bracketed by the neighbouring 0.1 steps. Example: 76.45
                // rounds to 76.5, which is above it, so low is 76.4 and margin 0.5. For 76.43,
                // rounding gives 76.4, so high becomes 76.5 and margin 0.3.
                decimal highVal = Round(lengthOrHeight, 1);
                
                decimal lowVal;
                if (highVal > lengthOrHeight)
                {
                    lowVal = highVal - 0.1M;
                }
                else
                {
                    lowVal = highVal;
                    highVal = lowVal + 0.1M;
                }
                // margin is the position between the two steps, from 0 at lowVal towards 1 at
                // highVal. It is passed to GetInterpolatedValue for X, L, M and S.
                decimal margin = (lengthOrHeight - lowVal) / (highVal - lowVal);

                // lowVal and highVal are 1 decimal precision
                object objHigh = GetHashKey(sex, highVal);
                object objLow = GetHashKey(sex, lowVal);

                // Both neighbours must be in the cache. If either is absent, as at the ends of a
                // table, the row is marked missing.
                if (!_referenceTablesCache[ind].Contains(objHigh) || !_referenceTablesCache[ind].Contains(objLow))
                {
                    return new ReferenceData().SetExtreme();
                }

                ReferenceData refDataHigh = (ReferenceData)_referenceTablesCache[ind][objHigh];
                ReferenceData refDataLow = (ReferenceData)_referenceTablesCache[ind][objLow];

                ret = new ReferenceData {
                    X = AnthroReferenceData.GetInterpolatedValue(refDataLow.X, refDataHigh.X, margin),
                    L = AnthroReferenceData.GetInterpolatedValue(refDataLow.L, refDataHigh.L, margin),
                    M = AnthroReferenceData.GetInterpolatedValue(refDataLow.M, refDataHigh.M, margin),
                    S = AnthroReferenceData.GetInterpolatedValue(refDataLow.S, refDataHigh.S, margin),
                };
                
                return ret;
            }
        }

        /// <summary>
        /// Gets the corresponding LMS reference data for the specified age and sex
        /// </summary>
        /// <param name="ind"></param>
        /// <param name="sex"></param>
        /// <param name="ageInDays"></param>
        /// <returns></returns>
        private static ReferenceData Get4AgeIndicatorReference(GraphIndicator ind, Gender sex, int ageInDays)
        {
            // Cached rows are keyed by sex and whole days, and an age outside the table gives a
            // row marked missing. The database path builds the same shape from the first row
            // returned.
            if (_useReferenceTablesCache)
            {
                object obj4HashTable = GetHashKey(sex, ageInDays);
                if (!_referenceTablesCache[ind].Contains(obj4HashTable))
                {
                    return new ReferenceData().SetExtreme();
                }
                return (ReferenceData)_referenceTablesCache[ind][obj4HashTable];
            }
            else
            {
                DataTable refDat = AnthroReferenceData.Get4AgeIndicatorRefData((int)ind, Global.GenderToBool(sex).Value, ageInDays);

                ReferenceData ret = new ReferenceData {
                    X = ageInDays
                };

                if (refDat.Rows.Count == 0)
                {
                    return ret.SetExtreme();
                }

                DataRow aRow = refDat.Rows[0];

                ret.L = Convert.ToDecimal(aRow["L"]);
                ret.M = Convert.ToDecimal(aRow["M"]);
                ret.S = Convert.ToDecimal(aRow["S"]);

                return ret;
            }
        }
        #endregion Lookup functions

        #region Reference Table Caching

        /// <summary>
        /// One Hashtable per GraphIndicator, holding boxed ReferenceData values under keys from
        /// GetHashKey; filled only by InitReferenceTablesCache.
        /// </summary>
        private static Dictionary<GraphIndicator, Hashtable> _referenceTablesCache;
        /// <summary>
        /// False until InitReferenceTablesCache runs; until then every lookup queries the database.
        /// </summary>
        private static bool _useReferenceTablesCache = false;

        /// <summary>
        /// Loads the full reference table of every GraphIndicator value into memory and switches
        /// lookups to the cache. An indicator with no rows throws, and a repeated key makes
        /// Hashtable.Add throw. Calling the method again replaces the whole dictionary.
        /// </summary>
        public static void InitReferenceTablesCache()
        {
            _useReferenceTablesCache = true;
            _referenceTablesCache = new Dictionary<GraphIndicator, Hashtable>();
            
            foreach (GraphIndicator indType in Enum.GetValues(typeof(GraphIndicator)))
            {
                DataTable refDat = AnthroReferenceData.GetIndicatorRefDataTable((int)indType);

                if (refDat.Rows.Count == 0) throw new Exception("DB reference table is missing!!!");
                
                _referenceTablesCache.Add(indType, new Hashtable());

                // Weight-for-length/height rows are keyed by their Length or Height column as a
                // decimal; all other indicators are keyed by the Age column.
                if (indType == GraphIndicator.Weight4Length || indType == GraphIndicator.Weight4Height)
                {
                    foreach (DataRow aRow in refDat.Rows)
                    {
                        // Unboxing cast: the Sex column must hold bool values or this throws
                        // InvalidCastException.
                        Gender sex = Global.BoolToGender((bool)aRow["Sex"]);
                        decimal lengthOrHeight = Convert.ToDecimal(aRow[indType == GraphIndicator.Weight4Length ? "Length" : "Height"]);

                        _referenceTablesCache[indType].Add(
                            GetHashKey(sex, lengthOrHeight),
                            new ReferenceData {
                                X = lengthOrHeight,
                                L = Convert.ToDecimal(aRow["L"]),
                                M = Convert.ToDecimal(aRow["M"]),
                                S = Convert.ToDecimal(aRow["S"]),
                            }
                        );
                    }
                }
                else
                {
                    foreach (DataRow aRow in refDat.Rows)
                    {
                        Gender sex = Global.BoolToGender((bool)aRow["Sex"]);
                        // Unboxing cast: the Age column must hold Int32 values or this throws
                        // InvalidCastException.
                        int ageInDays = (int)aRow["Age"];

                        _referenceTablesCache[indType].Add(
                            GetHashKey(sex, ageInDays),
                            new ReferenceData {
                                X = ageInDays,
                                L = Convert.ToDecimal(aRow["L"]),
                                M = Convert.ToDecimal(aRow["M"]),
                                S = Convert.ToDecimal(aRow["S"]),
                            }
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Assumes age is already rounded and in days
        /// </summary>
        /// <param name="sex"></param>
        /// <param name="ageInDays"></param>
        /// <returns></returns>
        private static object GetHashKey(Gender sex, int ageInDays)
        {
            // Girls map to −age − 1, so their keys are negative and never collide with boys'
            // non-negative keys. Example: day 0 gives 0 for a boy and −1 for a girl. The key is a
            // boxed int, which does not equal a boxed decimal of the same value.
            return sex == Gender.Girl ? -ageInDays - 1 : ageInDays;
        }

        /// <summary>
        /// Assumes the length or height is already rounded as needed (1 decimal place precision)
        /// </summary>
        /// <param name="sex"></param>
        /// <param name="lengthOrHeight"></param>
        /// <returns></returns>
        private static object GetHashKey(Gender sex, decimal lengthOrHeight)
        {
            // Same scheme with decimals: 76.5 stays 76.5 for a boy and becomes −77.5 for a girl.
            // Lookup relies on decimal equality, so 76.5 and 76.50 find the same entry.
            return sex == Gender.Girl ? -lengthOrHeight - 1 : lengthOrHeight;
        }

        #endregion Reference Table Caching
    }
}
