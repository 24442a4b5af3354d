/*
 * Holds eight skinfold measurements in millimetres, each nullable so that an unmeasured fold stays
 * null. Setters raise PropertyChanged through the base class, but Cargar writes the fields
 * directly, so loading raises no notifications. Guardar and Cargar use the property names as keys,
 * and ToString joins the measured values with semicolons.
 */
using VelvaTix;
using IxveLin.Clases;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxveLin.Antro
{
    public class Pliegues : NotifyPropertyChanged
    {

        /// <summary>
        /// DatosIndices reads this for its triceps row and, through that row, for the arm muscle
        /// and fat rows; null reads there as 0.
        /// </summary>
        private decimal? _triceps;
        [DisplayName("Tríceps A – O (mm)")]
        public decimal? Triceps
        {
            get { return _triceps; }
            set
            {

                _triceps = value;
                // Raises the notification even when the value has not changed.
                OnPropertyChanged(nameof(Triceps));
            }
        }

        /// <summary>
        /// DatosIndices reads this for its subescapular row, with null read as 0.
        /// </summary>
        private decimal? _subescapular;

        [DisplayName("Subescapular (mm)")]
        public decimal? Subescapular
        {
            get { return _subescapular; }
            set
            {

                _subescapular = value;
                OnPropertyChanged(nameof(Subescapular));
            }
        }

        private decimal? _biceps;
        [DisplayName("Bíceps (mm)")]
        public decimal? Biceps
        {
            get { return _biceps; }
            set
            {

                _biceps = value;
                OnPropertyChanged(nameof(Biceps));
            }
        }

        private decimal? _suprailiaco;
        [DisplayName("Suprailíaco (mm)")]
        public decimal? Suprailiaco
        {
            get { return _suprailiaco; }
            set
            {

                _suprailiaco = value;
                OnPropertyChanged(nameof(Suprailiaco));
            }
        }

        private decimal? _supraespinal;
        [DisplayName("Supraespinal (mm)")]
        public decimal? Supraespinal
        {
            get { return _supraespinal; }
            set
            {

                _supraespinal = value;
                OnPropertyChanged(nameof(Supraespinal));
            }
        }

        private decimal? _abdominal;
        [DisplayName("Abdominal (mm)")]
        public decimal? Abdominal
        {
            get { return _abdominal; }
            set
            {

                _abdominal = value;
                OnPropertyChanged(nameof(Abdominal));
            }
        }

        private decimal? _muslo;
        [DisplayName("Muslo (mm)")]

        public decimal? Muslo
        {
            get { return _muslo; }
            set
            {

                _muslo = value;
                OnPropertyChanged(nameof(Muslo));
            }
        }

        private decimal? _pierna;
        [DisplayName("Pierna (mm)")]

        public decimal? Pierna
        {
            get { return _pierna; }
            set
            {

                _pierna = value;
                OnPropertyChanged(nameof(Pierna));
            }
        }

        /// <summary>
        /// Lists the present values in a fixed order (Abdominal, Biceps, Muslo, Pierna,
        /// Subescapular, Supraespinal, Suprailiaco, Triceps) and skips nulls without a placeholder,
        /// so Biceps 5 with Triceps 12 gives "5;12". Values use the current culture's number
        /// format, so 12.5 may appear as 12,5.
        /// </summary>
        public override string ToString()
        {
            List<string> lista = new List<string>();
            void Agregar(decimal? v)
            {
                if (v.HasValue)
                    lista.Add(v.Value.ToString());
            }
            Agregar(Abdominal);
            Agregar(Biceps);
            Agregar(Muslo);
            Agregar(Pierna);
            Agregar(Subescapular);
            Agregar(Supraespinal);
            Agregar(Suprailiaco);
            Agregar(Triceps);
            if (lista.Count == 0)
                return "";
            return string.Join(";", lista);
        }

        /// <summary>
        /// Writes all eight values under their property names, nulls included.
        /// </summary>
        public void Guardar(VelvaTix.CAttribParser parser)
        {
            parser.GuardarProp(this.Triceps, nameof(Triceps));
            parser.GuardarProp(this.Subescapular, nameof(Subescapular));
            parser.GuardarProp(this.Biceps, nameof(Biceps));
            parser.GuardarProp(this.Suprailiaco, nameof(Suprailiaco));
            parser.GuardarProp(this.Supraespinal, nameof(Supraespinal));
            parser.GuardarProp(this.Abdominal, nameof(Abdominal));
            parser.GuardarProp(this.Muslo, nameof(Muslo));
            parser.GuardarProp(this.Pierna, nameof(Pierna));
        }
        /// <summary>
        /// Assigns the backing fields, so no PropertyChanged is raised and bound views do not see
        /// the loaded values until they refresh. The keys must match the ones Guardar writes.
        /// </summary>
        public void Cargar(VelvaTix.CAttribParser parser)
        {
            this._triceps = parser.ReadDecimal(nameof(Triceps));
            this._subescapular = parser.ReadDecimal(nameof(Subescapular));
            this._biceps = parser.ReadDecimal(nameof(Biceps));
            this._suprailiaco = parser.ReadDecimal(nameof(Suprailiaco));
            this._supraespinal = parser.ReadDecimal(nameof(Supraespinal));
            this._abdominal = parser.ReadDecimal(nameof(Abdominal));
            this._muslo = parser.ReadDecimal(nameof(Muslo));
            this._pierna = parser.ReadDecimal(nameof(Pierna));

        }


    }
}
