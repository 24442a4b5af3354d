/*
 * Turns a daily energy value into macronutrient ranges in grams. The age band picks the percentage
 * range for proteins and fats, while carbohydrates always use 50–65 %. Each percentage becomes
 * grams through GetAporteMN.
 */
using IxveLin.Clases.RIEN;
using System.Collections.Generic;

namespace MPBll.RIEN
{
    public static class MacroNutrientesBll
    {
        public static List<MacroNut> GetMacronutrientes(decimal energia, int edadMinima)
        {
            // The bands are 1–3, 4–18 and 19 or more. An edadMinima below 1 falls in no band.
            bool g1 = edadMinima >= 1 && edadMinima <= 3;
            bool g2 = edadMinima >= 4 && edadMinima <= 18;
            bool g3 = edadMinima >= 19;

            MacroNut GetValor(enumMacroNutriente mn, int min, int max)
            {
                decimal vMin = GetAporteMN(energia, min, mn);
                decimal vMax = GetAporteMN(energia, max, mn);
                // AMDR holds the percentages, for example "10-20", while AMDR_Min and AMDR_Max
                // hold the grams.
                string tAMDR = string.Format("{0}-{1}", min, max);
                return new MacroNut()
                {
                    IdNutriente = (int)mn,
                    Nutriente = mn.ToString(),
                    AMDR = tAMDR,
                    AMDR_Min = vMin,
                    AMDR_Max = vMax
                };
            }

            // With no matching band, proteins and fats return null, and those nulls go into the
            // result list.
            MacroNut GetValor2(enumMacroNutriente macroN)
            {
                switch (macroN)
                {
                    case enumMacroNutriente.Proteinas:
                        if (g1 || g2) return GetValor(macroN, 10, 20);
                        else if (g3) return GetValor(macroN, 14, 20);
                        break;

                    case enumMacroNutriente.Grasas:
                        if (g1) return GetValor(macroN, 30, 40);
                        else if (g2) return GetValor(macroN, 25, 35);
                        else if (g3) return GetValor(macroN, 20, 35);
                        break;

                    case enumMacroNutriente.Carbohidratos:
                        return GetValor(macroN, 50, 65);
                }
                return null;
            }

            // The list always has three items, in the order proteins, fats, carbohydrates.
            return new List<MacroNut>()
            {
                GetValor2(enumMacroNutriente.Proteinas),
                GetValor2(enumMacroNutriente.Grasas),
                GetValor2(enumMacroNutriente.Carbohidratos)
            };
        }

        /// <summary>
        /// Fats yield 9 kcal per gram and the others 4. For example, 2000 kcal at 30 % fat gives
        /// 30*2000/100/9 = 66.666…, truncated to 66.666.
        /// </summary>
        private static decimal GetAporteMN(decimal energia, decimal porcentaje, enumMacroNutriente n)
        {
            int kcal = n == enumMacroNutriente.Grasas ? 9 : 4;
            return MathUtil.Truncar((porcentaje * energia / 100 / kcal), 3);
        }

    }
}
