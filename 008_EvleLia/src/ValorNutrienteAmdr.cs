/*
 * Holds one nutrient's contribution from a chemical analysis and turns it into tooltip text, a
 * two-line cell label and a classification tuple. Tooltip, ToString and CalcularAdecuacion share
 * one decision. If the adequacy recommendations reached through the CIACQuimica give this nutrient
 * a non-empty AMDR range and the project setting UsarAlertasAMDR is checked, the nutrient's share
 * of total caloric value is compared with that range. Otherwise Cantidad is compared with
 * Recomendado and Maximo. The analysis is fixed at construction, and callers set the other
 * properties afterwards.
 */
using System;
using System.Collections.Generic;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.Vistas;

namespace EvleLia
{
    public class ValorNutrienteAmdr 
    {
        // Del análisis químico
        CIACQuimica _cq;

       
        /// <summary>
        /// Como da el analisis quimico
        /// </summary>
        public decimal? Cantidad {get;set;}

        /// <summary>
        /// Percentage used by the non-AMDR paths; it is set by callers and never assigned within
        /// this class.
        /// </summary>
        public decimal Adecuacion { get; set; }
        /// <summary>
        /// Solo para lineales.   Cantidad dada por el Analisis QUimico dividida por la recomendación.    Valdría 1.0 si se cubiciera la ingestión al 100%
        /// Valores de 0 a 2 (max 200%)
        /// </summary>
        public decimal? FactorCalidad { get; set; }

        /// <summary>
        /// Máxima cantidad recomendada en g por día del nutriente
        /// </summary>
        public decimal? Maximo { get; set; }

        /// <summary>
        /// Nutriente en base de datos.   Si es null no es un nutriente.
        /// </summary>
        public CNutriente Nutriente { get; set; }

        /// <summary>
        /// Cantidad recomendada  en g por día del nutriente
        /// </summary>
        public decimal? Recomendado { get; set; }

        public CIACQuimica Cq { get => _cq; }

        /// <summary>
        /// Read from the project configuration on every access, so toggling the setting changes the
        /// next tooltip or label without rebuilding this object.
        /// </summary>
        bool EsAlertasAmdr => Configuracion.Proyecto.UsarAlertasAMDR.Checked;

        public string Tooltip
        {
            get
            {

                // With no Cantidad there is no tooltip at all. Elsewhere, G29 formatting prints
                // the decimals without trailing zeros.
                if (Cantidad == null) return "";

                string unidad = this.Nutriente?.Unidad ?? "";

                string s2 = "";
                string s = "";

                CAuxValorCalorico val;
                decimal vctValue, vctMin, vctMax;

                // The null-conditional chain yields a null range when there is no analysis or no
                // adequacy object, which sends control to the recommendation branch below.
                DatosGrupo.Amdr amdrNutriente = Cq?.GetIAdecuacion()?.Recomendaciones.Amdr((int)Nutriente.Nut); 
                var rango = amdrNutriente?.Rango();
                bool UsarAmdr() => !string.IsNullOrEmpty(rango) && EsAlertasAmdr;

                if (UsarAmdr())
                {
                    val = Cq.ValorCaloricoAmdr();
                    vctValue = val.ValorCalorico(Nutriente.Nut);
                    // AMDR limits are held as fractions and scaled to percent to match vctValue; a
                    // missing limit becomes 0.
                    vctMin = amdrNutriente.Minimo.GetValueOrDefault() * 100;
                    vctMax = amdrNutriente.Maximo.GetValueOrDefault() * 100;

                    switch (vctValue)
                    {

                        // Below the minimum, the remaining amount is the nutrient's value scaled
                        // by the missing fraction. With Minimo 0.10 (10%), a share of 8% and a
                        // value of 40, this gives 40 × (1 − 8/10) = 8 before RedondearResiduo.
                        case var _ when vctValue < vctMin:

                            decimal diffMin = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (1 - vctValue / vctMin));
                            s = $"{Environment.NewLine}▼ {diffMin:G29} {unidad} restante";

                            break;
                        // The excess case needs a positive maximum, so a missing Maximo means no
                        // upper limit in the tooltip. With Maximo 0.35 (35%), a share of 42% and a
                        // value of 60, the excess is 60 × (42/35 − 1) = 12.
                        case var _ when vctMax > 0 && vctValue > vctMax:

                            decimal diffMax = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (vctValue / vctMax - 1));
                            s = $"{Environment.NewLine}▲ {diffMax:G29} {unidad} encima";
                            break;
                    }

                    return $"Aporte de {Cantidad:G29} {unidad}{Environment.NewLine}{vctValue:N1} Cubierto el {vctValue:N1}% VCT"
                           + Environment.NewLine + "AMDR " + rango + s;

                }



                s2 = $"Aporte de {Cantidad:G} {unidad}{Environment.NewLine} - Cubierto el {Adecuacion:N1}%";


                if (Recomendado != null)
                {
                    s2 += $" de {Recomendado} {unidad} recomendado";

                    // Subtraction binds tighter than ??, so this is (Recomendado − Cantidad) ?? 0,
                    // and Cantidad is non-null here. A positive result is the amount still
                    // missing.
                    decimal newValue = Recomendado.Value - Cantidad ?? 0;
                    decimal diff = MathUtil.RedondearResiduo(newValue);

                    switch (diff)
                    {
                        case decimal d when d == 0:
                            break;

                        case decimal d when d > 0:
                            s2 += $"\n - {diff:G29} {unidad} restante";
                            break;

                        case decimal d when d < 0:

                            // A surplus adds text only when a non-zero Maximo exists and Cantidad
                            // exceeds it. The amount shown is measured over Maximo, not over
                            // Recomendado: Recomendado 50, Maximo 60 and Cantidad 70 give "10
                            // encima".
                            if (Maximo != null && Maximo != 0)
                            {
                                var newMaximoValue = Cantidad.Value - Maximo.Value;
                                if (newMaximoValue > 0)
                                {
                                    s2 += $"\n - {Math.Abs(newMaximoValue):G29} {unidad} encima";

                                }

                            }

                            break;

                    }


                }
                return s2;

            }
        }

        /// <summary>
        /// All AMDR lookups go through this analysis. When it is null, the range lookup yields null
        /// and only the recommendation comparisons apply.
        /// </summary>
        public ValorNutrienteAmdr(CIACQuimica cq) { _cq = cq; }

        /// <summary>
        /// Builds a label with the amount, then a percentage, plus an optional line with a ▼
        /// shortfall or ▲ excess. A nutrient with no Cantidad shows only the percentage; an entry
        /// with no Nutriente also shows the amount when one is present.
        /// </summary>
        public override string ToString()
        {


            if (Nutriente == null)
            {
                if (Cantidad == null)
                    return $"{Adecuacion:N1}%";
                else
                    return $"{Cantidad:G}{Environment.NewLine}{Adecuacion:N1}%";

            }

            if (Cantidad == null)
            {
                return $"{Adecuacion:N1}%";

            }


            string s = "";
            // unidad stays empty in this method, so the labels carry no unit text.
            string unidad = "";

            DatosGrupo.Amdr amdrNutriente = Cq?.GetIAdecuacion()?.Recomendaciones.Amdr((int)Nutriente.Nut);
            var rango = amdrNutriente?.Rango();
            bool UsarAmdr()=> !string.IsNullOrEmpty(rango) && EsAlertasAmdr;

            if (UsarAmdr())
            {

                var val = Cq.ValorCaloricoAmdr();
                decimal vctValue = val.ValorCalorico(Nutriente.Nut);
                decimal vctMin = amdrNutriente.Minimo.GetValueOrDefault() * 100;
                decimal vctMax = amdrNutriente.Maximo.GetValueOrDefault() * 100;


                switch (vctValue)
                {

                    case var _ when vctValue < vctMin:

                        decimal diffMin = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (1 - vctValue / vctMin));
                        // The ,-16 alignment left-justifies the number in a 16-character field,
                        // padding it on the right.
                        s = $"{Environment.NewLine}▼ {diffMin,-16:G29}{unidad}";

                        break;
                    case var _ when vctMax > 0 && vctValue > vctMax:
                        
                        decimal diffMax = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (vctValue / vctMax - 1));
                        s = $"{Environment.NewLine}▲ {diffMax,-16:G29}{unidad}";
                        break;
                }



                // On the AMDR path the second line shows the caloric share rather than Adecuacion.
                return $"{Cantidad:G}{unidad}{Environment.NewLine}{vctValue:N1}%"
                       + s;
                       
            }

            if (Recomendado == null)
            {
                return $"{Cantidad:G}{unidad}{Environment.NewLine}{Adecuacion:N1}%"
                       + s;
            }

            decimal newValue = Recomendado.Value - Cantidad ?? 0;
            decimal diff = MathUtil.RedondearResiduo(newValue);

            switch (diff)
            {
                case decimal d when d == 0:
                    break;

                case decimal d when d > 0:
                    s = $"{Environment.NewLine}▼ {diff:G}{unidad}";
                    break;

                case decimal d when d < 0:

                    // When Maximo is missing or zero, an amount over Recomendado gets no arrow.
                    if (Maximo != null && Maximo != 0)
                    {
                        var newMaximoValue = Cantidad.Value - Maximo.Value;
                        if (newMaximoValue > 0)
                        {
                            s = $"{Environment.NewLine}▲ {newMaximoValue:G}{unidad}";

                        }

                    }
                    break;

            }

            return $"{Cantidad:G}{unidad}{Environment.NewLine}{Adecuacion:N1}%"
                   + s;
        }

        /// <summary>
        /// Returns the amount, a percentage, a status code and a difference. The status is NA when
        /// there is nothing to assess or no Recomendado, INAD for a shortfall, EXC for an excess
        /// and ADE otherwise; it is empty for entries without a Nutriente. On the AMDR path the
        /// percentage slot carries the caloric share.
        /// </summary>
        public (decimal cantidad, decimal adecuacion, string estadoAdecuacion, decimal diferencia) CalcularAdecuacion()
        {

            string s = "";
           

            decimal diff = 0;


            if (Nutriente == null)
            {
                if (Cantidad == null)
                    return (0, 0, "NA", 0);
                else
                    return (Cantidad.GetValueOrDefault(), Adecuacion, "", 0);

            }

            if (Cantidad == null)
            {
                return (0,0,"NA",0);

            }


           


            DatosGrupo.Amdr amdrNutriente = Cq?.GetIAdecuacion()?.Recomendaciones.Amdr((int)Nutriente.Nut);
            var rango = amdrNutriente?.Rango();
            bool UsarAmdr() => !string.IsNullOrEmpty(rango) && EsAlertasAmdr;

            if (UsarAmdr())
            {

                var val = Cq.ValorCaloricoAmdr();
                decimal vctValue = val.ValorCalorico(Nutriente.Nut);
                decimal vctMin = amdrNutriente.Minimo.GetValueOrDefault() * 100;
                decimal vctMax = amdrNutriente.Maximo.GetValueOrDefault() * 100;
               

                switch (vctValue)
                {

                    case var _ when vctValue < vctMin:

                        // diff is the positive amount still needed, computed the same way as in
                        // Tooltip.
                        diff = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (1 - vctValue / vctMin));
                        s = "INAD";

                        break;
                    case var _ when vctValue > vctMax:

                        // Without a maximum any positive share is excess, with no amount over it.
                        if (vctMax > 0)
                            diff = MathUtil.RedondearResiduo(val.Valor(Nutriente.Nut) * (vctValue / vctMax - 1));
                        s = "EXC";
                        break;
                    default:
                        s = "ADE";
                        break;
                }


                return (Cantidad.GetValueOrDefault(), vctValue, s, diff);


            }

            if (Recomendado == null)
            {

                return (Cantidad.GetValueOrDefault(), Adecuacion, "NA", 0);
            }

            decimal newValue = Recomendado.Value - Cantidad ?? 0;
            diff = MathUtil.RedondearResiduo(newValue);

            // Here diff keeps its sign: positive for a shortfall, negative when Cantidad exceeds
            // Recomendado. For example, Recomendado 50 and Cantidad 70 return −20.
            switch (diff)
            {
                case decimal d when d == 0:
                    s = "ADE";
                    break;

                case decimal d when d > 0:
                    s = "INAD";
                    break;

                case decimal d when d < 0:

                    // A surplus over Recomendado is EXC only when Cantidad also exceeds a non-zero
                    // Maximo; without a Maximo, any amount over Recomendado is EXC. ToString shows
                    // no arrow in that case.
                    if (Maximo != null && Maximo != 0)
                    {
                        var newMaximoValue = Cantidad.Value - Maximo.Value;
                        if (newMaximoValue > 0)
                        {
                            s = "EXC";

                        }
                        else
                            s = "ADE";
                    }
                    else
                        s = "EXC";
                    break;

            }

            return (Cantidad.GetValueOrDefault(), Adecuacion, s, diff);
        }
    }
}
