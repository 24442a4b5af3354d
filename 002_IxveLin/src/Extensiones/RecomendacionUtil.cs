/*
 * Helpers for AMDR ranges and adequacy lookups on analysis results. They provide a background
 * brush that grades a value against a min–max range, the project switch that picks which caloric
 * percentage set is compared, and resolution of an IAdecuacion from the result or its plan.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;
using IxveLin.Vistas;
using System;
using System.Drawing;

namespace IxveLin.Extensiones
{
    public static class RecomendacionUtil
    {
        /// <summary>
        /// Determina si el AMDR se calcula sobre la sumatoria
        /// </summary>
        public static bool EsAmdrSumatoria
        {
            get
            {
                return Configuracion.Proyecto.UsarAMDRSumatoria.Checked;
            }
        }

        public static Brush ColorAmdr(decimal valor, decimal? minimo, decimal? maximo)
        {
            // Missing bounds count as 0, and the bounds are ordered, so swapped inputs behave the
            // same; the bounds are scaled by 100 before comparing. For example, 0.45 and 0.65 with
            // valor 50 give green, 40 gives salmon and 70 gives yellow. Equal bounds, including
            // both 0, give white.
            decimal min = Math.Min(minimo.GetValueOrDefault(), maximo.GetValueOrDefault());
            decimal max = Math.Max(minimo.GetValueOrDefault(), maximo.GetValueOrDefault());

            if (min == 0m && max == 0m)
            {
                return Brushes.White;
            }

            if (min == max)
            {
                return Brushes.White;
            }

            if (valor < min * 100m)
            {
                return Brushes.LightSalmon;
            }

            if (valor >= min * 100m && valor <= max * 100m)
            {
                return Brushes.LightGreen;
            }

            return Brushes.Yellow;
        }

        public static Brush ColorAmdr(decimal valor, IxveLin.Clases.DatosGrupo.Amdr amdr)
        {
            return ColorAmdr(valor, amdr.Minimo, amdr.Maximo);
        }

        public static CAuxValorCalorico ValorCaloricoAmdr(this CIACQuimica cq)
        {
            if (!EsAmdrSumatoria)
            {
                return cq.PorVctTotal;
            }

            return cq.PorVctSumatoria;
        }

        public static CIAAdecuacion GetAdecuacion(this CIACQuimica cq)
        {
            return GetIAdecuacion(cq)?.Adecuacion;
        }

        public static IAdecuacion GetIAdecuacion(this CIACQuimica cq)
        {
            // The result itself is used when it implements IAdecuacion; otherwise the plan MPUtil
            // finds for it is used. GetAdecuacion yields null when this returns null.
            return cq as IAdecuacion ?? MPUtil.GetPlanAlimentacion(cq);
        }
    }
}
