using System;
using System.Data;

namespace TormeRa.Antro
{
    /// <summary>
    /// Implements access to reference data for antropometric indicators.
    /// </summary>
    internal static class AnthroReferenceData
    {
        // Name of the database tables containing the reference data
        private const string _REFTABLE_WEIGHT4LENGTH = "AnthroRef_Weight4Length";
        private const string _REFTABLE_WEIGHT4HEIGHT = "AnthroRef_Weight4Height";
        private const string _REFTABLE_WEIGHT4AGE = "AnthroRef_Weight4Age";
        private const string _REFTABLE_LENGTH4AGE = "AnthroRef_Length4Age";
        private const string _REFTABLE_BMI4AGE = "AnthroRef_BMI4Age";
        private const string _REFTABLE_HC4AGE = "AnthroRef_HC4Age";
        private const string _REFTABLE_MUAC4AGE = "AnthroRef_MUAC4Age";
        private const string _REFTABLE_TSF4AGE = "AnthroRef_TSF4Age";
        private const string _REFTABLE_SSF4AGE = "AnthroRef_SSF4Age";

        /// <summary>
        /// Retrieves reference data (L, M and S) for length/height based indicators
        /// </summary>
        /// <param name="indicatorType">The type of indicator</param>
        /// <param name="sex">The sex</param>
        /// <param name="lengthOrHeight">The length/height</param>
        /// <param name="interpolate">Whether the L, M, S values are to be interpolated</param>
        /// <returns></returns>
        public static DataTable Get4LengthOrHeightRefData(int indicatorType, bool sex, decimal lengthOrHeight, bool interpolate)
        {
            string dataTableName;
            string xColumnName;

            // Length/height indicators are coded 0 (length) and -1 (height). Codes 1 to 7 belong
            // to the age-based methods.
            if (indicatorType == 0)
            {
                dataTableName = _REFTABLE_WEIGHT4LENGTH;
                xColumnName = "Length";
            }

            else if (indicatorType == -1)
            {
                dataTableName = _REFTABLE_WEIGHT4HEIGHT;
                xColumnName = "Height";
            }

            else
            {
                throw new ArgumentException("The given indicator type does not correspond to a length- or height-based indicator.");
            }

            if (!interpolate)
            {
                XParam[] parameters = new XParam[]
                {
                    new XParamDecimal("@LengthOrHeight", lengthOrHeight),
                    new XParamBool("@Sex", sex)
                };

                // Only the column and table names are formatted into the SQL, and they come from
                // the constants above. The values travel as parameters.
                string sql = String.Format("select Sex, {0}, L, M, S from {1} where {0} = @LengthOrHeight AND Sex = @Sex", xColumnName, dataTableName);
                DataSet ds = DBHelper.ExecuteDataset(sql, parameters);
                return ds.Tables[0];
            }


            // §2 interpolation

            // For example: if length = 50.36 => pLow = 50.3 and pHigh = 50.4. If length = 50.44 => pLow = 50.4 and pHigh = 50.5.
            decimal pHigh = Round(lengthOrHeight, 1);
            decimal pLow;
            // Round can land above or at/below the input. If it lands above, that point is the
            // upper neighbour. Otherwise it becomes the lower neighbour and the upper one is 0.1
            // higher.
            if(pHigh > lengthOrHeight)
            {
                pLow = pHigh - (decimal)0.1;
            }
            else
            {
                // An input already on the 0.1 grid, e.g. 50.4, ends here with pLow = 50.4 and
                // pHigh = 50.5 and factor 0. The 50.5 row must still exist, or the lookup falls
                // into the empty-table result below.
                pLow = pHigh;
                pHigh = pLow + (decimal)0.1;
            }

            // pHigh - pLow is always 0.1, so factor lies in [0, 1). Example: 50.36 gives (50.36 -
            // 50.3) / 0.1 = 0.6.
            decimal factor = ((lengthOrHeight - pLow) / (pHigh - pLow));

            XParam[] parameters2 = new XParam[]
            {
                new XParamBool("@Sex", sex),
                new XParamDecimal("@PLow", pLow),
                new XParamDecimal("@PHigh", pHigh)
            };
            string sql2 = String.Format("select {0}, L, M, S from {1} where Sex = @Sex AND ({0} = @PLow OR {0} = @PHigh)", xColumnName, dataTableName);
            DataSet ds2 = DBHelper.ExecuteDataset(sql2, parameters2);

            // Now perform the interpolation of the (L, M, S) columns
            try
            {
                DataRow row1, row2;
                // The query has no ORDER BY, so the row for pLow is found by its x value rather
                // than its position.
                if (Convert.ToDecimal(ds2.Tables[0].Rows[0][xColumnName]) == pLow)
                {
                    row1 = ds2.Tables[0].Rows[0];
                    // With fewer than two matching rows, Rows[1] throws IndexOutOfRangeException.
                    // That is caught below and an empty table is returned.
                    row2 = ds2.Tables[0].Rows[1];
                }
                else
                {
                    row1 = ds2.Tables[0].Rows[1];
                    row2 = ds2.Tables[0].Rows[0];
                }

                DataRow row3 = ds2.Tables[0].NewRow();
                // Columns 0..3 of sql2 are x, L, M and S. The x column is interpolated too and
                // comes out equal to lengthOrHeight. Unlike the exact-match query, this result has
                // no Sex column.
                for (int i = 0; i <= 3; i++)
                {
                    decimal value1 = Convert.ToDecimal(row1[i]);
                    decimal value2 = Convert.ToDecimal(row2[i]);
                    row3[i] = GetInterpolatedValue(value1, value2, factor);
                }

                // row3 was only created from this table's schema and is not yet attached. Clearing
                // first leaves it as the single row returned.
                ds2.Tables[0].Rows.Clear();  // This avoids that the dataRow belongs to two different tables
                ds2.Tables[0].Rows.Add(row3);
                // Marks the interpolated row as Unchanged, so the table carries no pending Added
                // state.
                ds2.Tables[0].AcceptChanges();
                return ds2.Tables[0];
            }
            catch (IndexOutOfRangeException)
            {
                // The returned table has no columns at all. Callers must check for this rather
                // than reading L, M or S.
                return new DataTable();
            }
        }

        /// <summary>
        /// Retrieves reference data (L, M and S) for age-based indicators
        /// </summary>
        /// <param name="indicatorType">The type of indicator</param>
        /// <param name="sex">The sex</param>
        /// <param name="ageInDays">The age</param>
        /// <returns></returns>
        public static DataTable Get4AgeIndicatorRefData(int indicatorType, bool sex, int ageInDays)
        {
            string dataTableName;
            switch(indicatorType)
            {
                case 1:
                    dataTableName = _REFTABLE_WEIGHT4AGE;
                    break;
                case 2:
                    dataTableName = _REFTABLE_LENGTH4AGE;
                    break;
                case 3:
                    dataTableName = _REFTABLE_BMI4AGE;
                    break;
                case 4:
                    dataTableName = _REFTABLE_HC4AGE;
                    break;
                case 5:
                    dataTableName = _REFTABLE_MUAC4AGE;
                    break;
                case 6:
                    dataTableName = _REFTABLE_TSF4AGE;
                    break;
                case 7:
                    dataTableName = _REFTABLE_SSF4AGE;
                    break;
                default:
                    throw new System.ArgumentException("The indicator is unknown.");
            }
            
            var parameters = new XParam[] {
                new XParamInt("@Age", ageInDays),
                new XParamBool("@Sex", sex)
            };
                        
            // Age is matched exactly in days, with no interpolation. An age missing from the table
            // yields an empty result with the columns present.
            string sql = "select Sex, Age, L, M, S FROM " + dataTableName + " where Age = @Age AND Sex = @Sex";

            var originalDs = DBHelper.ExecuteDataset(sql, parameters);            
            return originalDs.Tables[0];           
        }

        /// <summary>
        /// Retrieves the reference curves computed from L, M and S for a given indicator for the age and height/length graphs.
        /// </summary>
        /// <param name="sex">Sex: true => Male, false => Female</param>
        /// <param name="displayZScore">If the graph is using Z-Score</param>
        /// <param name="graphIndicator">Indicator chosen for the graph</param>
        /// <returns></returns>
        public static DataTable GetIndicatorRefDataCurves(bool sex, bool displayZScore, int graphIndicator)
        {
            string xCoordName = "Age";
            string tableName;

            // The switch mirrors the indicator codes of the two lookup methods. Length- and
            // height-based tables use their own x column instead of Age.
            switch (graphIndicator)
            {
                case -1:
                    tableName = _REFTABLE_WEIGHT4HEIGHT;
                    xCoordName = "Height";
                    break;
                case 0:
                    tableName = _REFTABLE_WEIGHT4LENGTH;
                    xCoordName = "Length";
                    break;
                case 1:
                    tableName = _REFTABLE_WEIGHT4AGE;
                    break;
                case 2:
                    tableName = _REFTABLE_LENGTH4AGE;
                    break;
                case 3:
                    tableName = _REFTABLE_BMI4AGE;
                    break;
                case 4:
                    tableName = _REFTABLE_HC4AGE;
                    break;
                case 5:
                    tableName = _REFTABLE_MUAC4AGE;
                    break;
                case 6:
                    tableName = _REFTABLE_TSF4AGE;
                    break;
                case 7:
                    tableName = _REFTABLE_SSF4AGE;
                    break;
                default:
                    throw new ArgumentException("The indicator is unknown");
            }

            string sql;
            if (displayZScore)
            {
                // Each curve is the LMS value at z = -3..3, M * (1 + L*S*z)^(1/L). With L = 1, M =
                // 10, S = 0.1 and z = 2, this gives 10 * 1.2 = 12.
                sql = String.Format("SELECT {0} as XCoord, {1} as Sd3Neg, {2} as Sd2Neg, {3} as SD1Neg, M, {4} as SD1, {5} as SD2, {6} as SD3 FROM {7} WHERE Sex = @sex",
                    xCoordName,
                    "(M * POWER(1 + L * S * -3, 1 / L))",
                    "(M * POWER(1 + L * S * -2, 1 / L))",
                    "(M * POWER(1 + L * S * -1, 1 / L))",
                    "(M * POWER(1 + L * S * 1, 1 / L))",
                    "(M * POWER(1 + L * S * 2, 1 / L))",
                    "(M * POWER(1 + L * S * 3, 1 / L))",
                    tableName);
            }
            else
            {
                // Here z = ±1.88 and ±1.036 are the normal quantiles for the 3rd/97th and
                // 15th/85th percentiles, and M is the 50th.
                sql = String.Format("SELECT {0} as XCoord, {1} as P03, {2} as P15, M, {3} as P85, {4} as P97 FROM {5} WHERE Sex = @sex",
                    xCoordName,
                    "(M * POWER(1 + L * S * -1.88, 1 / L))",
                    "(M * POWER(1 + L * S * -1.036, 1 / L))",
                    "(M * POWER(1 + L * S * 1.036, 1 / L))",
                    "(M * POWER(1 + L * S * 1.88, 1 / L))",
                    tableName);
            }

            // The parameter name must match the @sex placeholder in the SQL above.
            XParam[] parameters = new XParam[]
            {
                new XParamBool("@sex", sex),
            };
            
            DataSet ds = DBHelper.ExecuteDataset(sql, parameters);

            return ds.Tables[0];
        }

        /// <summary>
        /// Retrieves the reference data table for a given indicator.
        /// </summary>
        /// <param name="graphIndicator">Indicator</param>
        /// <returns></returns>
        public static DataTable GetIndicatorRefDataTable(int graphIndicator)
        {
            string xCoordName = "Age";
            string tableName;

            switch (graphIndicator)
            {
                case -1:
                    tableName = _REFTABLE_WEIGHT4HEIGHT;
                    xCoordName = "Height";
                    break;
                case 0:
                    tableName = _REFTABLE_WEIGHT4LENGTH;
                    xCoordName = "Length";
                    break;
                case 1:
                    tableName = _REFTABLE_WEIGHT4AGE;
                    break;
                case 2:
                    tableName = _REFTABLE_LENGTH4AGE;
                    break;
                case 3:
                    tableName = _REFTABLE_BMI4AGE;
                    break;
                case 4:
                    tableName = _REFTABLE_HC4AGE;
                    break;
                case 5:
                    tableName = _REFTABLE_MUAC4AGE;
                    break;
                case 6:
                    tableName = _REFTABLE_TSF4AGE;
                    break;
                case 7:
                    tableName = _REFTABLE_SSF4AGE;
                    break;
                default:
                    throw new ArgumentException("The indicator is unknown");
            }

            // No filter is applied, so rows for both sexes are returned together.
            DataSet ds = DBHelper.ExecuteDataset(String.Format("select Sex, {0}, L, M, S from {1}", xCoordName, tableName), null);
            
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns a interpolated value. For example if lowValue = 60, highValue = 70 and factor = 0.5 returns 65. Formula: (highValue - lowValue) * factor + lowValue.
        /// </summary>
        /// <param name="lowValue">Value with index equals to the lowest range, eg if factor = 4.32 then lowValue is the value of index 4</param>
        /// <param name="highValue">Value with index equals to the higher range, eg if factor = 4.32 then highValue is the value of index 5 equals to (4 + 1)</param>
        /// <param name="factor">Fractionary part of the key used to access the lowValue element, eg if factor = 4.32 => 0.32</param>
        /// <returns></returns>
        public static decimal GetInterpolatedValue(decimal lowValue, decimal highValue, decimal factor)
        {
            // A factor of 0 yields lowValue, and a factor of 1 yields highValue. Values outside
            // [0, 1] extrapolate along the same line.
            return (((highValue - lowValue) * factor) + lowValue);
        }

        /// <summary>
        /// Rounds the given decimal to the given decimals to return.
        /// </summary>
        /// <param name="value">Decimal to round</param>
        /// <param name="precision">Number of decimals to get in the result</param>
        /// <returns></returns>
        private static decimal Round(decimal value, int precision)
        {
            // Adds 0.5 and floors, so halves round up. Example with precision 1: 50.36 gives
            // Floor(504.1) / 10 = 50.4, and 50.44 gives Floor(504.9) / 10 = 50.4. For negatives,
            // the sign is applied to the magnitude of the floored value.
            return (decimal)Math.Sign(value) * (Math.Abs(decimal.Floor((decimal)(value * (decimal)Math.Pow(10, precision) + (decimal)0.5))) / (decimal)(Math.Pow(10, precision)));
        }
    }
}
