/*
 * Holds a person's anthropometric inputs (sex, weight in kg, height in m, age, physical activity
 * and infant feeding), with categories and display names for a property-grid editor. Two read-only
 * values are recomputed on each read: a body mass index and a basal metabolic rate. Both return 0
 * when weight or height is not positive.
 */
using IxveLin.Annotations;
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IxveLin.Antro
{
    [TypeConverter(typeof(ControlPersonaConverter))]
    public class AntroGrupoRIEN : IDisposable, ICloneable, INotifyPropertyChanged
    {
        private Genero _genero;
        private decimal _peso;
        private decimal _talla;
        private ActividadFisica _actividadFisica;
        private int _mesEmbarazo;
        private int _mesLactante;
        private Alimentacion _alimentacionBebe;


        /// <summary>
        /// Edad is created here so that a new instance already has an age object for TMB to read
        /// Edad.Años from.
        /// </summary>
        public AntroGrupoRIEN()
        {
            this.Edad = new Edad();
        }

        [Category("Niño - lactante")]
        [DisplayName("Forma de alimentación")]
        public Alimentacion AlimentacionBebe
        {
            get
            {
                return _alimentacionBebe;
            }
            set
            {
                _alimentacionBebe = value;
            }
        }

        [Category("Medidas")]
        [DisplayName("Edad (años-meses-dias)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public Edad Edad { get; set; }

        /// <summary>
        /// Hidden from the property grid, so the sex has to be set in code; it selects which TMB
        /// constant applies.
        /// </summary>
        [Browsable(false)]
        public Genero Genero
        {
            get
            {
                return _genero;
            }
            set
            {
                _genero = value;
            }
        }

        [Category("Medidas")]
        [DisplayName("Peso (kg)")]
        public decimal Peso
        {
            get
            {
                return _peso;
            }
            set
            {
                _peso = value;
            }
        }

        [Category("Medidas")]
        [DisplayName("Talla (m)")]
        public decimal Talla
        {
            get
            {
                return _talla;
            }
            set
            {
                _talla = value;
            }
        }

        [Category("Medidas")]
        [DisplayName("Actividad física")]
        public ActividadFisica ActividadFisica { get { return _actividadFisica; } set { _actividadFisica = value; } }

        public void Dispose()
        {
        }

        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Eventos

        #region Propiedades

        /// <summary>
        /// MemberwiseClone copies field values only, so any reference-type members end up shared
        /// between the original and the clone.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public decimal IMC
        {
            get
            {
                // Example: Peso 70 and Talla 1.75 give 70 / 3.0625 ≈ 22.86. A non-positive measure
                // returns 0 instead of dividing by zero.
                if (Talla <= 0) return 0;
                if (Peso <= 0) return 0;
                return (Peso / (Talla * Talla));
            }
        }

        public decimal TMB
        {
            get
            {
                if (Talla <= 0) return 0;
                if (Peso <= 0) return 0;
                // Height is converted to centimetres, and only the final constant differs by sex:
                // −161 for Mujer, +5 for Hombre. Example: Hombre, 70 kg, 1.75 m, 30 years gives
                // 700 + 1093.75 − 150 + 5 = 1648.75.
                switch (Genero)
                {
                    case Genero.Mujer:
                        return ((10 * Peso) + (decimal)6.25 * (Talla * 100) - 5 * Edad.Años - 161);
                    case Genero.Hombre:
                        return ((10 * Peso) + (decimal)6.25 * (Talla * 100) - 5 * Edad.Años + 5);
                }
                // Any Genero value other than Mujer or Hombre yields 0, the same result as invalid
                // measures.
                return 0;
            }
        }

        #endregion Propiedades
    }
}
