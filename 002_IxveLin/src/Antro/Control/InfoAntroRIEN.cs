/*
 * Holds one person's anthropometric data for editing in a property grid, where the Category and
 * DisplayName attributes set the grouping and labels. The Peso, Talla and Genero setters recompute
 * the read-only IMC and TMB indicators at once, so every consumer reads them fresh from the
 * backing fields. Copiar copies another instance through the same setters. Cargar and Guardar move
 * the stored fields to and from a CAttribParser under matching keys, and the two derived
 * indicators are not stored.
 */
using VelvaTix;
using IxveLin.Antro;
using IxveLin.Converter;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxveLin.Antro.Control
{
    public class InfoAntroRIEN
    {
        /// <summary>
        /// Browsable(false) hides this flag from the property grid; only Copiar, Cargar and Guardar
        /// carry it.
        /// </summary>
        [Browsable(false)]
        public bool EsConsultaGrupos { get; set; }
        private Gestacion _gestacion;
        private PeriodoLactancia _periodoLactancia;
        private EstadoNutricionalLactancia _estadoNutricionalLactancia;
        private AdicionEnergiaGestante _adicionEnergiaGestante;
        private Alimentacion _alimentacionBebe;
        private decimal _peso;
        private decimal _talla;
        private ActividadFisica _actividadFisica;
        /// <summary>
        /// This instance is created once and never replaced: the Edad setter, Copiar and Cargar all
        /// write into it, so a reference taken from the getter stays current.
        /// </summary>
        private Edad _edad = new Edad();
        /// <summary>
        /// With NoAplica, GetTMB falls through to 0 until Mujer or Hombre is chosen.
        /// </summary>
        private Genero _genero = Antro.Genero.NoAplica;
        private decimal _imc;
        private decimal _tmb;
        private const string categoria = "(Valoración)";

        [Category("Mujer - en gestación")]
        [DisplayName("Trimestre")]
        public Gestacion Gestacion
        {
            get { return _gestacion; }
            set { _gestacion = value; }
        }
        [Category("Mujer - en lactancia")]
        [DisplayName("Periodo")]
        public PeriodoLactancia PeriodoLactancia
        {
            get { return _periodoLactancia; }
            set { _periodoLactancia = value; }
        }
        [Category("Mujer - en lactancia")]
        [DisplayName("Estado nutricional")]
        public EstadoNutricionalLactancia EstadoNutricionalLactancia
        {
            get { return _estadoNutricionalLactancia; }
            set { _estadoNutricionalLactancia = value; }
        }
        [Category("Mujer - en gestación")]
        [DisplayName("Adición de energía")]
        [Description("Trimestres de cantidad adcional de energía requerida para una ganancia promedio de 12 kg")]
        public AdicionEnergiaGestante AdicionEnergiaGestante
        {
            get { return _adicionEnergiaGestante; }
            set { _adicionEnergiaGestante = value; }
        }
        [Category("Niño - lactante")]
        [DisplayName("Forma de alimentación")]
        public Alimentacion AlimentacionBebe
        {
            get { return _alimentacionBebe; }
            set { _alimentacionBebe = value; }
        }

        /// <summary>
        /// EdadConverter lets the grid edit the age as text, and RefreshProperties.All makes the
        /// grid re-read every property after the age changes.
        /// </summary>
        [Category(categoria)]
        [DisplayName("Edad (años-meses-dias)")]
        [Description("Digite la edad por los años-meses-días")]
        [TypeConverter(typeof(EdadConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public Edad Edad
        {
            get {
                return _edad;
            }
            set
            {
                // A null value is ignored and the current age is kept, and the parts are copied
                // into the existing instance. A new age does not recompute TMB; TMB picks it up
                // only at the next Peso, Talla or Genero assignment.
                if (value == null) return;
                _edad.Años = value.Años;
                _edad.Meses = value.Meses;
                _edad.Dias = value.Dias;
            }
        }
        [Category("Medidas")]
        [DisplayName("Peso (kg)")]
        public decimal Peso
        {
            get { return _peso; }
            set
            {
                _peso = value;
                // Each weight change recomputes IMC and TMB at once, so the indicator getters need
                // no separate refresh call.
                RecalcularIndicadores();
            }
        }
        [Category("Medidas")]
        [DisplayName("Talla (m)")]
        public decimal Talla
        {
            get { return _talla; }
            set
            {
                _talla = value;
                RecalcularIndicadores();
            }
        }

        [Category(categoria)]
        [DisplayName("Actividad física")]
        public ActividadFisica ActividadFisica
        {
            get { return _actividadFisica; }
            set { _actividadFisica = value; }
        }
        [Category(categoria)]
        [DisplayName("Género")]
        public Genero Genero
        {
            get { return _genero; }
            set
            {
                _genero = value;
                RecalcularIndicadores();
            }
        }
        /// <summary>
        /// IMC and TMB have no setters and change only through RecalcularIndicadores.
        /// </summary>
        [Category("Indicador")]
        [Description("Índice de masa corporal -IMC")]
        public decimal IMC
        {
            get { return _imc; }
        }
        [Category("Indicador")]
        [Description("Tasa metabólica basal -TMB")]
        public decimal TMB
        {
            get { return _tmb; }
        }

        private decimal GetTMB()
        {
            // A zero or negative height or weight gives 0. Example: a woman of 60 kg, 1.60 m and
            // 30 years gets 600 + 1000 − 150 − 161 = 1289 before TruncarDecimal, and a man with
            // the same data gets 1455; any other Genero returns 0.
            if (_talla <= 0) return 0;
            if (_peso <= 0) return 0;            
            switch (Genero)
            {
                case Genero.Mujer:
                    return MathUtil.TruncarDecimal((10 * Peso) + (625m*Talla) - (5*(decimal)Edad.Años) - 161);
                case Genero.Hombre:
                    return MathUtil.TruncarDecimal((10 * Peso) + (625m*Talla) - (5*(decimal)Edad.Años) + 5);
            }
            return 0;
        }
        private decimal GetIMC()
        {
            // A zero height is replaced by 1 so the division cannot fail, which makes IMC equal
            // the weight. Example: 70 kg and 1.75 m give 70 / 3.0625 ≈ 22.857 before truncation.
            decimal X = (_talla == 0) ? 1m : _talla;
            decimal imc = (_peso / (X * X));
            return MathUtil.TruncarDecimal(imc);
        }
        private void RecalcularIndicadores()
        {
            _imc = GetIMC();
            _tmb = GetTMB();
        }

        public void Copiar(InfoAntroRIEN origen)
        {
            this.ActividadFisica = origen.ActividadFisica;
            this.AdicionEnergiaGestante = origen.AdicionEnergiaGestante;
            this.AlimentacionBebe = origen.AlimentacionBebe;
            // This assignment runs the Edad setter, which resets the parts of the existing age
            // from a fresh Edad, and the next line fills them from origen. The age is therefore
            // copied before Genero, Peso and Talla, whose setters recompute the indicators.
            this.Edad = new Edad();
            this.Edad.Copiar(origen.Edad);
            this.EsConsultaGrupos = origen.EsConsultaGrupos;
            this.EstadoNutricionalLactancia = origen.EstadoNutricionalLactancia;
            this.Genero = origen.Genero;
            this.Gestacion = origen.Gestacion;
            this.PeriodoLactancia=origen.PeriodoLactancia;
            // Peso and Talla are copied last, so the final recomputation in the Talla setter sees
            // every copied value, including the age.
            this.Peso=origen.Peso;
            this.Talla=origen.Talla;
        }

        public void Cargar(CAttribParser parser)
        {
            // Loading writes the backing fields directly, bypassing the setters, so IMC and TMB
            // keep their previous values until Peso, Talla or Genero is next assigned. Each enum
            // is cast from the stored int, with 0 when the key is absent, and the key names must
            // match Guardar exactly.
            _genero = (Genero)parser.ReadInt("_genero", 0);
            parser.CargarProp(ref _peso, "_peso");
            parser.CargarProp(ref _talla, "_talla");
            Edad.Cargar(parser, "edad");
            _gestacion = (Gestacion)parser.ReadInt("Gestacion", 0);
            _adicionEnergiaGestante = (AdicionEnergiaGestante)parser.ReadInt("AdicionEnergiaGestante", 0);
            _periodoLactancia = (PeriodoLactancia)parser.ReadInt("PeriodoLactancia", 0);
            _estadoNutricionalLactancia = (EstadoNutricionalLactancia)parser.ReadInt("EstadoNutricionalLactancia", 0);
            _alimentacionBebe = (Alimentacion)parser.ReadInt("_alimentacionBebe", 0);
            _actividadFisica = (ActividadFisica)parser.ReadInt("_actividadFisica", 0);
            EsConsultaGrupos = parser.ReadBool("EsConsultaGrupos", false);
        }

        public void Guardar(CAttribParser parser)
        {
            // The keys mirror Cargar one for one, and the age is written through Edad.Guardar
            // under the same "edad" name that Cargar reads.
            parser.GuardarProp((int)_genero, "_genero", 0);
            parser.GuardarProp(_peso, "_peso");
            parser.GuardarProp(_talla, "_talla");
            Edad.Guardar(parser, "edad");
            parser.GuardarProp((int)Gestacion, "Gestacion", 0);
            parser.GuardarProp((int)AdicionEnergiaGestante, "AdicionEnergiaGestante", 0);
            parser.GuardarProp((int)PeriodoLactancia, "PeriodoLactancia", 0);
            parser.GuardarProp((int)EstadoNutricionalLactancia, "EstadoNutricionalLactancia", 0);
            parser.GuardarProp((int)_alimentacionBebe, "_alimentacionBebe", 0);
            parser.GuardarProp((int)_actividadFisica, "_actividadFisica", 0);
            parser.WriteBool("EsConsultaGrupos",EsConsultaGrupos);
        }


    }
}
