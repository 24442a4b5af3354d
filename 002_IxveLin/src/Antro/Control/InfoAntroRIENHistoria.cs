/*
 * Exposes a ValoracionAntro to a property grid, using the same categories and captions as
 * InfoAntroRIEN. It keeps no data of its own, only the wrapped reference. Each getter and setter
 * forwards straight to that object, so grid edits change the valuation immediately, and IMC and
 * TMB show whatever it reports.
 */
using System.ComponentModel;

namespace IxveLin.Antro.Control
{
    public class InfoAntroRIENHistoria
    {
        [Browsable(false)]
        ValoracionAntro ValoracionAntro;
        private const string categoria = "(Valoración)";
        /// <summary>
        /// The given instance is wrapped, not copied. Passing null makes every later property
        /// access throw NullReferenceException.
        /// </summary>
        public InfoAntroRIENHistoria(ValoracionAntro valoracionAntro)
        {
            this.ValoracionAntro = valoracionAntro;
        }

        [Category(categoria)]
        [DisplayName("Actividad Física")]
        public ActividadFisica ActividadFisica
        {
            get
            {
                return this.ValoracionAntro.ActividadFisica;
            }
            set
            {
                this.ValoracionAntro.ActividadFisica = value;
            }
        }

        [Category(categoria)]
        [DisplayName("Género")]
        public Genero Genero
        {
            get
            {
                return this.ValoracionAntro.Genero;
            }
            set
            {
                this.ValoracionAntro.Genero = value;
            }
        }

        [Category(categoria)]
        [DisplayName("Edad (años-meses-dias)")]
        [Description("Digite la edad por los años-meses-días")]
        [System.ComponentModel.TypeConverter(typeof(IxveLin.Converter.EdadConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public Edad Edad
        {
            get
            {
                return this.ValoracionAntro.Edad;
            }
            set
            {
                // A null value is ignored, and the parts are copied into the valuation's existing
                // Edad object rather than replacing it, so other holders of that object see the
                // change.
                if (value == null) return;
                this.ValoracionAntro.Edad.Años = value.Años;
                this.ValoracionAntro.Edad.Meses = value.Meses;
                this.ValoracionAntro.Edad.Dias = value.Dias;
            }
        }

        [Category("Medidas")]
        [DisplayName("Peso (kg)")]
        public decimal Peso
        {
            get
            {
                return this.ValoracionAntro.Peso;
            }
            set
            {
                this.ValoracionAntro.Peso = value;
            }
        }
        [Category("Medidas")]
        [DisplayName("Peso deseado (kg)")]
        public System.Nullable<decimal> PesoDeseado
        {
            get
            {
                return this.ValoracionAntro.PesoDeseado;
            }
            set
            {
                this.ValoracionAntro.PesoDeseado = value;
            }
        }
        [Category("Medidas")]
        [DisplayName("Talla (m)")]
        public decimal Talla
        {
            get
            {
                return this.ValoracionAntro.Talla;
            }
            set
            {
                this.ValoracionAntro.Talla = value;
            }
        }

        [Category("Mujer - en gestación")]
        [DisplayName("Trimestre")]
        public Gestacion Gestacion
        {
            get
            {
                return this.ValoracionAntro.Gestacion;
            }
            set
            {
                this.ValoracionAntro.Gestacion = value;
            }
        }
        [Category("Mujer - en gestación")]
        [DisplayName("Adición de energía")]
        [Description("Trimestres de cantidad adcional de energía requerida para una ganancia promedio de 12 kg")]
        public AdicionEnergiaGestante AdicionEnergiaGestante
        {
            get
            {
                return this.ValoracionAntro.AdicionEnergiaGestante;
            }
            set
            {
                this.ValoracionAntro.AdicionEnergiaGestante = value;
            }
        }


        [Category("Mujer - en lactancia")]
        [DisplayName("Periodo")]
        public PeriodoLactancia PeriodoLactancia
        {
            get
            {
                return this.ValoracionAntro.PeriodoLactancia;
            }
            set
            {
                this.ValoracionAntro.PeriodoLactancia = value;
            }
        }
        [Category("Mujer - en lactancia")]
        [DisplayName("Estado nutricional")]
        public EstadoNutricionalLactancia EstadoNutricionalLactancia
        {
            get
            {
                return this.ValoracionAntro.EstadoNutricionalLactancia;
            }
            set
            {
                this.ValoracionAntro.EstadoNutricionalLactancia = value;
            }
        }

        [Category("Niño - lactante")]
        [DisplayName("Forma de alimentación")]
        public Alimentacion AlimentacionBebe
        {
            get
            {
                return this.ValoracionAntro.AlimentacionBebe;
            }
            set
            {
                this.ValoracionAntro.AlimentacionBebe = value;
            }
        }

        
        /// <summary>
        /// IMC and TMB are read-only here; any recalculation belongs to ValoracionAntro, and
        /// setting Peso or Talla through this wrapper is what changes its inputs.
        /// </summary>
        [Category("Indicador")]
        [Description("índice de Masa Corporal -IMC")]
        public decimal IMC
        {
            get
            {
                return this.ValoracionAntro.IMC;
            }
        }
        [Category("Indicador")]
        [Description("Tasa Metabólica Basal -TMB")]
        public decimal TMB
        {
            get
            {
                return this.ValoracionAntro.TMB;
            }
        }
    }
}
