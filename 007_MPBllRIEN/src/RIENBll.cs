/*
 * Maps a standardized intake value to a conclusion row, and maps a nutrient id to a percentage.
 * ConclusionEIBll rebuilds two in-code tables of ConclusionIngestaUsual ranges on each call and
 * picks the first row whose range holds the value, with the lower bound exclusive and the upper
 * inclusive. Some unmatched negative values fall back to the row starting at -1. GetConclusionEAR
 * and GetConclusionAI read the first table, and GetConclusionUL reads the second.
 * DERequerimientoBll returns a fixed percentage per nutrient id, and for one id the percentage
 * depends on age.
 */
using System.Collections.Generic;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using System.Linq;
using MPDalc;

namespace MPBll.RIEN
{
    public static class ConclusionEIBll
    {
        #region Ingesta > EAR
        /// <summary>
        /// Builds eleven rows whose ranges meet at shared ends, with no row between -0.5 and 0. The
        /// last argument is the probability stored with the conclusion, and the intake probability
        /// is null on every row.
        /// </summary>
        static List<ConclusionIngestaUsual> ConclusionTabla1()
        {
            var res = new List<ConclusionIngestaUsual>();
            cn(2M,   1000M,                "D/DED >2,00 ",   "Ingesta usual adecuada",    98M / 100M);
            cn(1.65M, 2M,                  "D/DED >1,65 ",   "Ingesta usual adecuada",    95M / 100M);
            cn(1.5M, 1.65M,                "D/DED >1,50 ",   "Ingesta usual adecuada",    93M / 100M);
            cn(1, 1.5M,                    "D/DED >1,00 ",   "Ingesta usual adecuada",    85M / 100M);
            cn(0.5M, 1,                    "D/DED >0,50 ",   "Ingesta usual adecuada",    7M / 10);
            cn(0, 0.5M,                    "D/DED >0,00 ",   "Ingesta usual adecuada (inadecuada)", 5M / 10);
            cn(-1, -0.5M,                  "D/DED <-0,50 ",  "Ingesta usual inadecuada",  85M / 100);
            cn(-1.5M, -1,                  "D/DED <-1,00",   "Ingesta usual inadecuada",  93M / 100);
            cn(-1.65M, -1.5M,              "D/DED <-1,50",   "Ingesta usual inadecuada",  95M / 100);
            cn(-2, -1.65M,                 "D/DED <-1,65",   "Ingesta usual inadecuada",  98M / 100);
            cn(-1000, -2,                  "D/DED <-2,00",   "Ingesta usual inadecuada",  98M / 100);
            return res;

            void cn(decimal _valorMin, decimal _valorMax, string _criterio, string _conclusion, decimal _probConclusion)
            {
                res.Add(new ConclusionIngestaUsual(_valorMin, _valorMax, _criterio, _conclusion, _probConclusion, null));
            }
        }

        static ConclusionIngestaUsual GetConclusionTabla1(decimal valRef)
        {
            var criterios = ConclusionTabla1();
            var c = criterios.FirstOrDefault(i => valRef > i.ValorRefMin && valRef <= i.ValorRefMax);
            // Unmatched values at or below zero take the row starting at -1, which is inadecuada
            // with 0.85. Example: -0.3 fails both (0, 0.5] and (-1, -0.5], so it falls back to
            // that row, and 0 lands there too. Values above 1000 return null.
            if (c == null && valRef <= 0) c = criterios.FirstOrDefault(i => i.ValorRefMin == -1);
            return c;
        }

        public static ConclusionIngestaUsual GetConclusionEAR(decimal valRef)
        {
            return GetConclusionTabla1(valRef);
        }
        #endregion

        #region Ingesta > AI
        /// <summary>
        /// Builds twelve rows covering -1 to 100. Only the three negative rows carry a second
        /// probability, and each pair sums to 1: 0.3/0.7, 0.2/0.8 and 0.15/0.85.
        /// </summary>
        static List<ConclusionIngestaUsual> ConclusionTabla2()
        {
            var res = new List<ConclusionIngestaUsual>();
            co(2M, 100M,                  "Z >2,00",     "Ingesta usual adecuada (excesiva)", 98M / 100M, null);
            co(1.65M, 2M,                 "Z >1,65",     "Ingesta usual adecuada (excesiva)", 95M / 100M, null);
            co(1.5M, 1.65M,               "Z >1,50",     "Ingesta usual adecuada (excesiva)", 93M / 100M, null);
            co(1.25M, 1.5M,               "Z >1,25",     "Ingesta usual adecuada (excesiva)", 9/10M, null);
            co(1M, 1.25M,                 "Z >1,00",     "Ingesta usual adecuada (excesiva)", 85M / 100M, null);
            co(0.85M, 1,                  "Z >0,85",     "Ingesta usual adecuada (excesiva)", 8/10M, null);
            co(0.68M, 0.85M,              "Z >0,68",     "Ingesta usual adecuada (excesiva)", 75M / 100M, null);
            co(0.5M, 0.68M,               "Z >0,50",     "Ingesta usual adecuada (excesiva)", 7M / 10, null);
            co(0, 0.5M,                   "Z >0,00",     "Ingesta usual adecuada (excesiva/segura)", 5M / 10, null);
            co(-0.50M, 0,                 "Z >-0,50",    "Ingesta usual adecuada (excesiva)", 3M / 10, 7M / 10);
            co(-0.85M, -0.50M,            "Z >-0,85",    "Ingesta usual adecuada (excesiva)", 2M / 10, 8M / 10);
            co(-1M, -0.85M,               "Z >-1,00",    "Ingesta usual adecuada (excesiva)", 15M / 100, 85M / 100);
            return res;

            void co(decimal _valorMin, decimal _valorMax, string _criterio, string _conclusion, decimal _probConclusion, decimal? _probIngesta)
            {
                res.Add(new ConclusionIngestaUsual(_valorMin, _valorMax, _criterio, _conclusion, _probConclusion, _probIngesta));
            }
        }

        public static ConclusionIngestaUsual GetConclusionAI(decimal valRef)
        {
            return GetConclusionTabla1(valRef);
        }
        #endregion
        #region Ingesta > UL
        public static ConclusionIngestaUsual GetConclusionUL(decimal valRef)
        {
            var criterios = ConclusionTabla2();
            var c = criterios.FirstOrDefault(i => valRef > i.ValorRefMin && valRef <= i.ValorRefMax);
            // Values below -1 take the row starting at -1. A value of exactly -1, or one above
            // 100, matches no row and returns null.
            if (c == null && valRef < -1) c = criterios.FirstOrDefault(i => i.ValorRefMin == -1);
            return c;
        }
        #endregion
    }

    public static class DERequerimientoBll
    {
        /// <summary>
        /// Nutrient 13 gives 10 from age 18 on and 15 below that. Any other id is looked up in the
        /// list, so id 27 gives 30, and an id not in the list returns 0 because FirstOrDefault
        /// yields a default pair.
        /// </summary>
        public static int GetDEPorcentajeRequerimiento(int idNutriente, int edad)
        {
            var data = new List<KeyValuePair<int, int>>();
            dt(2, 12);
            dt(10, 15);
            dt(25, 20);
            dt(27, 30);
            dt(33, 10);
            dt(34, 10);
            dt(35, 15);
            dt(36, 10);
            dt(38, 10);
            dt(53, 10);
            dt(32, 10);
            dt(14, 10);
            dt(19, 10);
            dt(24, 10);
            dt(21, 15);
            dt(20, 20);
            dt(22, 10);
            if (idNutriente == 13)
            {
                if (edad >= 18)
                    return 10;
                else return 15;
            }
            else
            {
                return data.FirstOrDefault(i => i.Key == idNutriente).Value;
            }
            // A C# local function can be called before its declaration, so the dt calls above run
            // against data as it is built.
            void dt(int _id, int _val)
            {
                data.Add(new KeyValuePair<int, int>(_id, _val));
            }
        }
    }
}
