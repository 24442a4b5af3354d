/*
 * Models the intake evaluation of one nutrient at two levels. An individual record holds one
 * reference type (EAR, AI, UL or an AMDR bound) together with its value and z-scores. A parent
 * groups these records as Hijos and carries the RIEN recommendation. It also picks which child
 * stands for the nutrient: by AMDR z-scores for macronutrients, or by comparing mean intake with
 * the reference for micronutrients.
 */
using IxveLin.Clases.RIEN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxveLin.Clases
{
    public class NutrienteEvaluacionIndividuo : NutrienteEvaluacionBase
    {
        public decimal ValorReferencia { get; set; }
        /// <summary>
        /// MacroMin and MacroMax take their bound from InfoMacro, so InfoMacro must be set for
        /// those types; every other type returns ValorReferencia.
        /// </summary>
        public decimal ValorRef => GetValor();
        public decimal DERequerimiento { get; set; }

        public NutrienteEvaluacionIndividuo()
        {
        }

        public NutrienteEvaluacionIndividuo(int id, string nombre, decimal valorReferencia, TipoNutEvaluacion tipo)
        {
            IdNutriente = id;
            Nutriente = nombre;
            ValorReferencia = valorReferencia;
            Tipo = tipo;
        }

        /// <summary>
        /// Overwrites this record's fields in place from origen; Clonar copies the same set of
        /// fields into a new instance.
        /// </summary>
        public void Copiar(NutrienteEvaluacionIndividuo origen)
        {
            this.Interpretacion = origen.Interpretacion;
            this.Conclusion = origen.Conclusion;
            this.DEIntra = origen.DEIntra;
            this.DERequerimiento = origen.DERequerimiento;
            this.IdNutriente = origen.IdNutriente;
            this.InfoMacro = origen.InfoMacro;
            this.IngestaPromedio = origen.IngestaPromedio;
            this.NumeroDias = origen.NumeroDias;
            this.Nutriente = origen.Nutriente;
            this.PuntajeZ = origen.PuntajeZ;
            this.PuntajeZMax = origen.PuntajeZMax;
            this.PuntajeZMin = origen.PuntajeZMin;
            this.Tipo = origen.Tipo;
            this.ValorReferencia = origen.ValorReferencia;
        }

        public NutrienteEvaluacionIndividuo Clonar()
        {
            return new NutrienteEvaluacionIndividuo()
            {
                Interpretacion = Interpretacion,
                Conclusion = Conclusion,
                DEIntra = DEIntra,
                DERequerimiento = DERequerimiento,
                IdNutriente = IdNutriente,
                InfoMacro = InfoMacro,
                IngestaPromedio = IngestaPromedio,
                NumeroDias = NumeroDias,
                Nutriente = Nutriente,
                PuntajeZ = PuntajeZ,
                PuntajeZMax = PuntajeZMax,
                PuntajeZMin = PuntajeZMin,
                Tipo = Tipo,
                ValorReferencia = ValorReferencia,
            };
        }

        private decimal GetValor()
        {
            switch (Tipo)
            {
                case TipoNutEvaluacion.MacroMin:
                    return InfoMacro.ValorMinimo;

                case TipoNutEvaluacion.MacroMax:
                    return InfoMacro.ValorMaximo;

                default:
                    return ValorReferencia;
            }
        }
    }

    public class NutrienteEvaluacionPadre : NutrienteEvaluacionBase
    {
        public RecomendacionRIEN InfoNutRIEN { get; set; }
        public EnumMetodoEvaluacion MetodoEvaluacion { get; set; }

        public List<NutrienteEvaluacionIndividuo> Hijos { get; set; } = new List<NutrienteEvaluacionIndividuo>();

        public NutrienteEvaluacionPadre()
        {

        }

        public decimal IngestaPromedioText { get; set; }

        /// <summary>
        /// Projected share (%) of usual intakes below the AMDR minimum and above its maximum.
        /// </summary>
        public decimal ProyInadecuacionMin { get; set; }
        public decimal ProyInadecuacionMax { get; set; }

        /// <summary>
        /// GetInfoMicro reads AI and RDA from InfoNutRIEN when the chosen child is EAR. A parent
        /// built with the parameterless constructor therefore needs InfoNutRIEN assigned before
        /// that call.
        /// </summary>
        public NutrienteEvaluacionPadre(RecomendacionRIEN infoNutRIEN)
        {
            InfoNutRIEN = infoNutRIEN;
            IdNutriente = infoNutRIEN.IdNutriente;
            Nutriente = infoNutRIEN.Nombre;

        }

        /// <summary>
        /// Returns null when InfoMacro has no AMDR text; any non-blank text splits into at least
        /// one part. With no MacroMin child, it returns the MacroMax child, which may be null. A
        /// negative min z wins, then a missing max returns the min, then a positive max z wins.
        /// When both lie inside, the bound nearer to its limit wins: min z 0.5 and max z -1.2 give
        /// 0.5 &lt; 1.2, so the min child is returned. All these tests use PuntajeZ, not
        /// PuntajeZMin or PuntajeZMax.
        /// </summary>
        public NutrienteEvaluacionIndividuo GetInfoMacro()
        {
            var valores = string.IsNullOrWhiteSpace(InfoMacro.AMDR) ? new string[] { } : InfoMacro.AMDR.Split('-');
            if (valores.Length > 0)
            {
                var infoMin = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.MacroMin);
                var infoMax = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.MacroMax);
                if (infoMin == null)
                    return infoMax;
                if (infoMin.PuntajeZ < 0)
                    return infoMin;
                if (infoMax == null)
                    return infoMin;
                if (infoMax.PuntajeZ > 0)
                    return infoMax;
                if (infoMin.PuntajeZ < Math.Abs(infoMax.PuntajeZ))
                    return infoMin;
                return infoMax;
            }
            return null;
        }

        /// <summary>
        /// Uses the first UL child and the first EAR or AI child, and returns null when there is no
        /// EAR or AI child. For an AI child, intake at or below its value returns that child;
        /// otherwise the UL child is returned if one exists. For an EAR child, a positive AI in
        /// InfoNutRIEN is the cut-off, and intake at or below it keeps the EAR child. Without a
        /// positive AI, only intake strictly below the RDA keeps the EAR child: with RDA 90, intake
        /// 90 and a UL present, the UL child is returned.
        /// </summary>
        public NutrienteEvaluacionIndividuo GetInfoMicro()
        {
            var infoUl = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.UL);
            var infoRda = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.EAR || i.Tipo == TipoNutEvaluacion.AI);
            if (infoRda != null)
            {
                if (infoRda.Tipo == TipoNutEvaluacion.AI)
                {
                    if (IngestaPromedio <= infoRda.ValorReferencia)
                        return infoRda;
                    if (infoUl != null)
                        return infoUl;
                    return infoRda;
                }
                var dato = InfoNutRIEN.AI;
                var valorReferencia = InfoNutRIEN.RDA;
                if (dato > 0)
                {
                    if (IngestaPromedio <= dato)
                        return infoRda;
                    if (infoUl != null)
                        return infoUl;
                    return infoRda;
                }
                if (IngestaPromedio < valorReferencia)
                    return infoRda;
                if (infoUl != null)
                    return infoUl;
                return infoRda;
            }
            return null;
        }
    }
}
