namespace TormeRa.Antro
{
    /// <summary>
    /// Parallel curve arrays indexed by point along XCoord; copies of the struct share the same
    /// arrays.
    /// </summary>
    public struct GrowthReferenceData
    {
        #region Serialized Properties
        public double[] XCoord;
        public double[] SD3Neg;
        public double[] P03;
        public double[] SD2Neg;
        public double[] P15;
        public double[] SD1Neg;
        public double[] M;
        public double[] SD1;
        public double[] P85;
        public double[] SD2;
        public double[] P97;
        public double[] SD3;
        #endregion

        /// <summary>
        /// Sizes M, XCoord and one curve family chosen by gType to length; as a struct method it
        /// changes only the instance it is called on, not copies.
        /// </summary>
        public void Init(GraphDisplayType gType, int length)
        {
            M = new double[length];
            XCoord = new double[length];
            // Any value other than Percentile gets the standard-deviation curves.
            if (gType == GraphDisplayType.Percentile)
            {
                P03 = new double[length];
                P15 = new double[length];
                P85 = new double[length];
                P97 = new double[length];

                // Nulling the unused family drops arrays from any earlier Init, so only the chosen
                // set is non-null.
                SD3Neg = null;
                SD2Neg = null;
                SD1Neg = null;
                SD1 = null;
                SD2 = null;
                SD3 = null;
            }
            else
            {
                SD3Neg = new double[length];
                SD2Neg = new double[length];
                SD1Neg = new double[length];
                SD1 = new double[length];
                SD2 = new double[length];
                SD3 = new double[length];

                P03 = null;
                P15 = null;
                P85 = null;
                P97 = null;
            }
        }

    }
}
