/*
 * Presents anthropometric indices as rows whose value, z-score and percentile come from delegates
 * rather than from stored data. DatosIndices.CargarIndices builds the fixed set of rows, keeps
 * each row in a named field and in the list itself, and wires the value delegates to properties of
 * the attached ControlPersona. The z-score and percentile delegates turn a row's Indice into an
 * Indicator with ToIndicator and read that score from ControlPersona.AnthroResult. The arm rows
 * that derive from other rows recompute their value from those rows on every read.
 */
using VelvaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxveLin.Antro.Indices
{
    public class DatoIndice
    {
        public Indice Indice { get; set; }
        public string Nombre { get; set; }
        public string Interpretación { get; set; }
        /// <summary>
        /// Each read runs CalcularValor anew. A write goes to CambiarValor and is dropped when that
        /// delegate is not set, as for PesoTalla and the derived arm rows.
        /// </summary>
        public decimal Valor { get { return CalcularValor(); } set { CambiarValor?.Invoke(value); } }
        /// <summary>
        /// Null when no delegate is set, or when the row's Indice has no Indicator.
        /// </summary>
        public decimal? PuntajeZ => CalcularPuntajeZ?.Invoke(this);
        public decimal? Percentil => CalcularPercentil?.Invoke(this);

        /// <summary>
        /// CargarIndices sets these delegates per row. CalcularValor is required, because Valor
        /// invokes it without a null check.
        /// </summary>
        public Func<decimal> CalcularValor;
        public Action<decimal> CambiarValor;
        public Func<DatoIndice, decimal?> CalcularPuntajeZ;
        public Func<DatoIndice, decimal?> CalcularPercentil;
        /// <summary>
        /// PesoLongitud and PesoTalla map to separate charts here, while ToIndicator folds both
        /// into one score; the arm rows and any unlisted Indice return null.
        /// </summary>
        public GraphIndicator? ToGraphIndicator()
        {
            switch (Indice)
            {
                case Indice.PesoEdad:
                    return GraphIndicator.Weight4Age;
     
                case Indice.PesoLongitud:
                    return GraphIndicator.Weight4Length;

                case Indice.TallaEdad:
                    return GraphIndicator.LengthOrHeight4Age;
            
                case Indice.PesoTalla:
                    return GraphIndicator.Weight4Height;

                case Indice.IMC_Edad:
                    return GraphIndicator.BMI4Age;

                case Indice.PerimetroCerfalicoEdad:
                    return GraphIndicator.HC4Age;

                case Indice.PerimetroBraquialEdad:
                    return GraphIndicator.MUAC4Age;

                case Indice.TricepsEdad:
                    return GraphIndicator.TSF4Age;

                case Indice.SubescapularEdad:
                    return GraphIndicator.SSF4Age;

                case Indice.CircunferenciaBrazo:
                    return null;

                case Indice.CircuanferenciaMuscularBrazo:
                    return null;

                case Indice.AreaBrazo:
                    return null;

                case Indice.AreaMuscularBrazo:
                    return null;

                case Indice.AreaGrasaBrazo:
                    return null;

                case Indice.AreaMuscularBrazoLibreHueso:
                    return null;
            }
            return null;
        }
        /// <summary>
        /// PesoLongitud and PesoTalla both map to Weight4LengthOrHeight, so both rows read the same
        /// score.
        /// </summary>
        public Indicator? ToIndicator()
        {

            switch (Indice)
            {
                case Indice.PesoEdad:
                    return Indicator.Weight4Age;

                case Indice.PesoLongitud:
                    return Indicator.Weight4LengthOrHeight;

                case Indice.TallaEdad:
                    return Indicator.LengthOrHeight4Age;

                case Indice.PesoTalla:
                    return Indicator.Weight4LengthOrHeight;

                case Indice.IMC_Edad:
                    return Indicator.BMI4Age;

                case Indice.PerimetroCerfalicoEdad:
                    return Indicator.HC4Age;

                case Indice.PerimetroBraquialEdad:
                    return Indicator.MUAC4Age;

                case Indice.TricepsEdad:
                    return Indicator.TSF4Age;

                case Indice.SubescapularEdad:
                    return Indicator.SSF4Age;

                case Indice.CircunferenciaBrazo:
                    return null;

                case Indice.CircuanferenciaMuscularBrazo:
                    return null;

                case Indice.AreaBrazo:
                    return null;

                case Indice.AreaMuscularBrazo:
                    return null;

                case Indice.AreaGrasaBrazo:
                    return null;

                case Indice.AreaMuscularBrazoLibreHueso:
                    return null;
            }
            return null;

        }
      
    }
    /// <summary>
    /// The named fields and the list items are the same objects, so a row reached by its field or
    /// through Buscar is one instance.
    /// </summary>
    public class DatosIndices : List<DatoIndice>
    {
        public DatoIndice PesoEdad;
        public DatoIndice TallaEdad;
        public DatoIndice PesoTalla;
        public DatoIndice IMC_Edad;
        public DatoIndice TricepsEdad;
        public DatoIndice SubescapularEdad;
        public DatoIndice CircunferenciaBrazo;
        public DatoIndice CircuanferenciaMuscularBrazo;
        public DatoIndice AreaBrazo;
        public DatoIndice AreaMuscularBrazo;
        public DatoIndice AreaGrasaBrazo;
        public DatoIndice AreaMuscularBrazoLibreHuezo;
        public DatoIndice PerimetroCerfalicoEdad;
        public DatoIndice PerimetroBraquialEdad;
        /// <summary>
        /// Every delegate reads this at call time, so it may be set after CargarIndices but must be
        /// set before any Valor, PuntajeZ or Percentil is read.
        /// </summary>
        public ControlPersona ControlPersona;
        /// <summary>
        /// AddRange appends, so a second call adds another full set of rows and repoints the named
        /// fields to the new ones, while Buscar still returns rows from the first set.
        /// </summary>
        public void CargarIndices()
        {
            PesoEdad = new DatoIndice()
            {
                Indice = Indice.PesoEdad,
                Nombre = "Peso para la Edad (kg)",
                CalcularValor = () => ControlPersona.Peso,
                CambiarValor = (valor) => ControlPersona.Peso = valor,
                CalcularPercentil = CalcularPercentil,
                   CalcularPuntajeZ = CalcularPuntajeZ
            };
            // Reads the same Peso as PesoEdad and has no CambiarValor, so writes to its Valor are
            // ignored.
            PesoTalla = new DatoIndice()
            {
                Indice = Indice.PesoTalla,
                Nombre = "Peso para la Talla (kg)",
                CalcularValor = () => ControlPersona.Peso,
                CalcularPercentil = CalcularPercentil,
                CalcularPuntajeZ = CalcularPuntajeZ
            };
            TallaEdad = new DatoIndice()
            {
                Indice = Indice.TallaEdad,
                Nombre = "Talla para la Edad (cm)",
                CalcularValor = () => ControlPersona.Talla,
                CambiarValor = (valor) => ControlPersona.Talla = valor,
                CalcularPercentil = CalcularPercentil,
                   CalcularPuntajeZ = CalcularPuntajeZ
            };

            IMC_Edad = new DatoIndice()
            {
                Indice = Indice.IMC_Edad,
                Nombre = "IMC para la Edad",
                CalcularValor = () => ControlPersona.IMC,
                CambiarValor = (valor) => ControlPersona.IMC = valor,
                CalcularPercentil = CalcularPercentil,
                CalcularPuntajeZ = CalcularPuntajeZ
            };
            // A missing skinfold reads as 0 through GetValueOrDefault, and that 0 also feeds the
            // arm muscle rows derived from it.
            TricepsEdad = new DatoIndice()
            {
                Indice = Indice.TricepsEdad,
                Nombre = "Pliegue Tríceps (T mm)",
                CalcularValor = () => ControlPersona.ValoracionAntro.Pliegues.Triceps.GetValueOrDefault(),
                CambiarValor =  (valor) => ControlPersona.ValoracionAntro.Pliegues.Triceps= valor,
                CalcularPercentil=CalcularPercentil,
                CalcularPuntajeZ=CalcularPuntajeZ
            };
            SubescapularEdad = new DatoIndice()
            {
                Indice = Indice.SubescapularEdad,
                Nombre = "Pliegue subescapular (mm)",
                CalcularValor = () => ControlPersona.ValoracionAntro.Pliegues.Subescapular.GetValueOrDefault(),
                CambiarValor =  (valor) => ControlPersona.ValoracionAntro.Pliegues.Subescapular = valor,
                CalcularPercentil=CalcularPercentil,
                CalcularPuntajeZ=CalcularPuntajeZ
            };
            PerimetroCerfalicoEdad = new DatoIndice()
            {
                Indice = Indice.PerimetroCerfalicoEdad,
                Nombre = "Perímetro cefálico (cm)",
                CalcularValor = () => ControlPersona.ValoracionAntro.Perimetros.Cefalico.GetValueOrDefault(),
                CambiarValor = (valor) => ControlPersona.ValoracionAntro.Perimetros.Cefalico = valor,
                CalcularPercentil=CalcularPercentil,
                CalcularPuntajeZ=CalcularPuntajeZ

            };
            PerimetroBraquialEdad = new DatoIndice()
            {
                Indice = Indice.PerimetroBraquialEdad,
                Nombre = "Perímetro medio de brazo(cm)",
                CalcularValor = () => ControlPersona.ValoracionAntro.Perimetros.BraquialMedio.GetValueOrDefault(),
                CambiarValor = (valor) => ControlPersona.ValoracionAntro.Perimetros.BraquialMedio = valor,
                CalcularPercentil=CalcularPercentil,
                CalcularPuntajeZ=CalcularPuntajeZ

            };

            // Has no z-score or percentile delegates, so its PuntajeZ and Percentil are null; the
            // rows after it derive from its value.
            CircunferenciaBrazo = new DatoIndice()
            {
                Indice = Indice.CircunferenciaBrazo,
                Nombre = "Circunferencia del brazo (C mm)",
                CalcularValor = () => ControlPersona.ValoracionAntro.Perimetros.Brazo.GetValueOrDefault(),
                CambiarValor = (valor) => ControlPersona.ValoracionAntro.Perimetros.Brazo = valor
            };
            // C − π·T: with C = 250 and T = 10 it gives 250 − 31.42 = 218.58. It reads
            // TricepsEdad.Valor, so an empty triceps gives CM = C.
            CircuanferenciaMuscularBrazo = new DatoIndice()
            {
                Indice = Indice.CircuanferenciaMuscularBrazo,
                Nombre = "Circunferencia muscular del brazo (CM mm)",
                CalcularValor = () => CircunferenciaBrazo.Valor - TricepsEdad.Valor * 3.14159265358979M
            };
            // C² / (4π), the area of a circle from its circumference: C = 250 gives 62500 / 12.566
            // ≈ 4973.6.
            AreaBrazo = new DatoIndice()
            {
                Indice = Indice.AreaBrazo,
                Nombre = "Área del brazo (A mm2 )",
                CalcularValor = () => CircunferenciaBrazo.Valor * CircunferenciaBrazo.Valor / 12.5663706143592M
            };
            // Same formula applied to CM: CM = 218.58 gives about 47777 / 12.566 ≈ 3802.1.
            AreaMuscularBrazo = new DatoIndice()
            {
                Indice = Indice.AreaMuscularBrazo,
                Nombre = "Área muscular del brazo (M mm 2 )",
                CalcularValor = () => CircuanferenciaMuscularBrazo.Valor * CircuanferenciaMuscularBrazo.Valor / 12.5663706143592M
            };
            // A − M, so the numbers above give about 4973.6 − 3802.1 = 1171.5.
            AreaGrasaBrazo = new DatoIndice()
            {
                Indice = Indice.AreaGrasaBrazo,
                Nombre = "Área grasa del brazo (F mm2)",
                CalcularValor = () => AreaBrazo.Valor - AreaMuscularBrazo.Valor
            };
            AreaMuscularBrazoLibreHuezo = new DatoIndice()
            {
                Indice = Indice.AreaMuscularBrazoLibreHueso,
                Nombre = "Área muscular del brazo libre de hueso (H cm2)",
                CalcularValor = () => 0M,
            };
            // This is the list's enumeration order; Buscar returns the first row with a given
            // Indice.
            var datos = new List<DatoIndice>() { PesoEdad, PesoTalla, TallaEdad, IMC_Edad, PerimetroCerfalicoEdad,PerimetroBraquialEdad,TricepsEdad,SubescapularEdad, CircunferenciaBrazo,CircuanferenciaMuscularBrazo,AreaBrazo,AreaMuscularBrazo,AreaGrasaBrazo,AreaMuscularBrazoLibreHuezo};
            AddRange( datos);
        }

        /// <summary>
        /// Null for rows whose Indice has no Indicator. Otherwise it returns the result's stored
        /// score for that Indicator, with no check of whether that score is known.
        /// </summary>
        private decimal? CalcularPuntajeZ(DatoIndice dato)
        {
            var indicador = dato.ToIndicator();
            if (!indicador.HasValue) return null;
            else
                return ControlPersona.AnthroResult.GetZScore(indicador.Value);
        }
        /// <summary>
        /// Same path as CalcularPuntajeZ, ending in GetPercentile.
        /// </summary>
        private decimal? CalcularPercentil(DatoIndice dato)
        {
            var indicador = dato.ToIndicator();
            if (!indicador.HasValue) return null;
            else
                return ControlPersona.AnthroResult.GetPercentile(indicador.Value);
        }

        /// <summary>
        /// Null if CargarIndices has not run or if no row has that Indice.
        /// </summary>
        public DatoIndice Buscar(Indice indice)
        {
            return this.FirstOrDefault(d => d.Indice == indice);
        }
        public void Guardar(CAttribParser parser)
        {

        }
        public void Cargar(CAttribParser parser)
        { 
        }
    }
}
