/*
 * Holds nutrient recommendations for age groups and turns them into display text and intake
 * targets. A GrupoGlobal holds GrupoEtario2 subgroups, and each subgroup holds one Antropometria2
 * for a man and one for a woman. Each of these three levels owns an InfoMacro for energy and
 * macronutrient ranges and an InfoMicro for micronutrient tables. A non-null InadecuacionObjetivo
 * set at any level is pushed down this tree until every InformacionPG recomputes the shift that
 * brings its intake distribution to the accepted share below its reference. GrupoUtil formats
 * these objects into cell text, and NutrienteCualitativo grades single intakes and picks which
 * child to report.
 */
using IxveLin.Antro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Builds the multi-line text shown for one nutrient id, reading InfoMacro for macronutrients
    /// and InfoMicro for micronutrients.
    /// </summary>
    public static class GrupoUtil
    {

        /// <summary>
        /// Id 1 is read as energy and formatted from the group totals; any other id is looked up
        /// among the macronutrient recommendations.
        /// </summary>
        public static String GetMacro(InfoMacro m, Int32 idN)
        {
            if (idN == 1) return GetEnergia(m);
            return GetMacro2(m, idN);
        }

        private static String GetMacro2(InfoMacro m, Int32 idN)
        {
            if (m == null || m.Recomendaciones.Count == 0) return "";
            // A macronutrient column the table does not hold (sugars) is shown empty too.
            if (!m.Recomendaciones.TryGetValue(idN, out RecomendacionRIEN r)) return "";

            if (String.IsNullOrWhiteSpace(r.AMDR)) return "";
            // The text before the dash pairs with ValorMinimo and the text after it with
            // ValorMaximo. For example, AMDR "10-35" with minimum 50 and maximum 175 begins "50 -
            // 10%", then "175 - 35%" on the next line.
            string[] rangos = r.AMDR.Split('-');
            // The intake line is added only for a nonzero intake, and it shows the intake's share
            // of energy from GetPorcentajeIngesta.
            string aux = r.IngestaActual == 0 ? "" : $"\n\nIA: {r.IngestaActual:0.00} ({GetPorcentajeIngesta(m, idN):0.00}%)";
            return $"{r.ValorMinimo} - {rangos[0]}%" + $"\n{r.ValorMaximo} - {rangos[1]}%" + aux;
        }

        /// <summary>
        /// Converts the current protein, fat or carbohydrate intake to kilocalories with the 4, 9
        /// and 4 kcal per gram factors and returns it as a percentage of Energia. For example, 50 g
        /// of protein gives 200 kcal, which is 10 when Energia is 2000. Other ids, and a zero
        /// Energia, give 0.
        /// </summary>
        public static Decimal GetPorcentajeIngesta(InfoMacro m, Int32 idN)
        {
            // Keys 2, 5 and 10 are read before the id is checked, so the table must hold all three
            // for any call to succeed.
            Decimal prote = m.Recomendaciones[2].IngestaActual * 4;
            Decimal lipi = m.Recomendaciones[5].IngestaActual * 9;
            Decimal carbos = m.Recomendaciones[10].IngestaActual * 4;
            Decimal energia = m.Energia;
            Decimal total = 0;

            switch ((enumMacroNutriente)idN)
            {
                case enumMacroNutriente.Proteinas: total = prote; break;
                case enumMacroNutriente.Grasas: total = lipi; break;
                case enumMacroNutriente.Carbohidratos: total = carbos; break;
                default: break;
            }

            return energia == 0 ? 0 : (total * 100) / energia;
        }

        /// <summary>
        /// Shows daily energy and energy per kilogram; the intake energy line is appended only once
        /// the Ingesta list has been assigned.
        /// </summary>
        private static String GetEnergia(InfoMacro m)
        {
            string textoEnergia = $"{m.Energia} DÍA\n{m.KCalKgDia} Kcal/Kg/Día";
            string textoIngesta = m.Ingesta == null ? "" : $"\n\n{m.IngestaEnergia:0.00}";
            return textoEnergia + textoIngesta;
        }

        /// <summary>
        /// Formats EAR, UL, current intake and base inadequacy, then the target intake and the
        /// inadequacy now chosen, all from the first InformacionPG with this id.
        /// </summary>
        private static String GetMicroEAR(InfoMicro m, Int32 idN)
        {
            if (m == null || m.InformacionPG.Count == 0) return "";
            InformacionPG ear = m.InformacionPG.FirstOrDefault(f => f.IdNutriente == idN); ;

            if (ear == null) return "";
            return $"{ear.EAR} EAR\n{ear.UL} UL\n{ear.IngestaActual} Ingesta\n  {ear.PorcentajeInadecuacionBase}% Inadecuación\n" +
                $"\n{ear.ValorObjetivo} Objetivo\n  {ear.PorcentajeInadecuacion} % Inadecuación";
        }

        /// <summary>
        /// Gives the minimum value and UL of the entry stored under the id, or blank text when the
        /// table is empty or lacks the id.
        /// </summary>
        private static String GetMicroNoEAR(InfoMicro m, Int32 idN)
        {
            if (m == null || m.RecomendacionesNoEAR.Count == 0) return "";

            Boolean existe = m.RecomendacionesNoEAR.ContainsKey(idN);

            if (!existe) return "";
            RecomendacionRIEN ear = m.RecomendacionesNoEAR[idN];

            return $"{ear.ValorMinimo} Min\n{ear.UL} UL";
        }

        /// <summary>
        /// Same layout as GetMicroNoEAR, but read from the general Recomendaciones table.
        /// </summary>
        private static String GetMicroGeneral(InfoMicro m, Int32 idN)
        {
            if (m == null || m.Recomendaciones.Count == 0) return "";

            Boolean existe = m.Recomendaciones.ContainsKey(idN);

            if (!existe) return "";
            RecomendacionRIEN ear = m.Recomendaciones[idN];

            return $"{ear.ValorMinimo} Min\n{ear.UL} UL";
        }


        /// <summary>
        /// Chooses the layout by where the nutrient is found: the EAR list first, then the non-EAR
        /// table, and otherwise the general table. The argument m must not be null, because its
        /// InformacionPG is read directly.
        /// </summary>
        public static String GetMicro(InfoMicro m, Int32 idN)
        {
            Func<InformacionPG, Boolean> del = (i) => i.IdNutriente == idN;
            InformacionPG info = m.InformacionPG.FirstOrDefault(del);

            if (info != null) return GetMicroEAR(m, idN);

            // The non-EAR match compares each entry's IdNutriente, while GetMicroNoEAR then reads
            // by key, so text appears only when the key and IdNutriente agree.
            List<KeyValuePair<Int32, RecomendacionRIEN>> obtNoEAR = m.RecomendacionesNoEAR.Where(i => i.Value.IdNutriente == idN).ToList();

            if (obtNoEAR.Count > 0) return GetMicroNoEAR(m, idN);

            return GetMicroGeneral(m, idN);
        }

        /// <summary>
        /// Only exactly 18.5 and 21 map to their own members; any other value, such as 0 or 20,
        /// maps to IMC_24_9. This is the reverse of the Antropometria2.IMCObjetivo setter.
        /// </summary>
        public static EnumIMCObjetivo GetEnumIMCObjetivo(decimal val)
        {
            if (val == 18.5m) return EnumIMCObjetivo.IMC_18_5;
            if (val == 21) return EnumIMCObjetivo.IMC_21;            
            return EnumIMCObjetivo.IMC_24_9;
        }
    }

    /// <summary>
    /// Top of the recommendation tree: an age range with its GrupoEtario2 subgroups and its own
    /// macro and micro information.
    /// </summary>
    public class GrupoGlobal : IInfoRecomendacion
    {

        [DisplayName("Edad Mínima(años-meses-dias)"), Description("Digite la edad por los años-meses-días"), TypeConverter(typeof(IxveLin.Converter.EdadConverter)), RefreshProperties(RefreshProperties.All)]
        public IxveLin.Antro.Edad EdadMinima { get; set; } = new IxveLin.Antro.Edad();

        [DisplayName("Edad Máxima(años-meses-dias)"), Description("Digite la edad por los años-meses-días"), TypeConverter(typeof(IxveLin.Converter.EdadConverter)), RefreshProperties(RefreshProperties.All)]
        public IxveLin.Antro.Edad EdadMaxima { get; set; } = new IxveLin.Antro.Edad();

        public string Nombre { get; set; }

        /// <summary>
        /// Builds a label from the EdadAM text of both age limits.
        /// </summary>
        private string GetNombre() => $"Grupo {EdadMinima.EdadAM} - {EdadMaxima.EdadAM}";

        public bool EsMacro { get; set; }

        public InfoMacro InfoMacro { get; set; }

        public List<GrupoEtario2> Subgrupos { get; set; } = new List<GrupoEtario2>();

        /// <summary>
        /// Source and target BMI are fixed text, the same for every group.
        /// </summary>
        public String Fuente => "RIEN";

        public String IMCObjetivo => "21";

        /// <summary>
        /// The value is stored on this group's InfoMicro. A non-null value is also copied to each
        /// subgroup, whose setter passes it on to its people, while null stops here.
        /// </summary>
        public decimal? InadecuacionObjetivo
        {
            get => InfoMicro.InadecuacionObjetivo;
            set
            {
                InfoMicro.InadecuacionObjetivo = value;

                if (value == null) return;
                Subgrupos.ForEach(i => i.InadecuacionObjetivo = value);
            }
        }

        public InfoMicro InfoMicro { get; set; } = new InfoMicro();


        /// <summary>
        /// EsMacro is kept and passed to the new InfoMacro, and the micro information starts out
        /// marked valid.
        /// </summary>
        public GrupoGlobal(bool esMacro)
        {
            EsMacro = esMacro;
            InfoMacro = new InfoMacro(esMacro);
            InfoMicro.EsValido = true;
        }
    }

    /// <summary>
    /// Subgroup inside a GrupoGlobal, holding one Antropometria2 per gender and a flag that leaves
    /// the subgroup out.
    /// </summary>
    public class GrupoEtario2 : IxveLin.Antro.GrupoEtario, IInfoRecomendacion
    {
        /// <summary>
        /// Hides the inherited member of the same name. Hombre and Mujer depend on the constructor
        /// adding the man at index 0 and the woman at index 1.
        /// </summary>
        public new List<Antropometria2> Antropometrias2 { get; set; } = new List<Antropometria2>();

        public InfoMicro InfoMicro { get; set; } = new InfoMicro();

        public GrupoGlobal Contenedor2 { get; set; }

        public Boolean Descartado { get; set; }

        /// <summary>
        /// Activo is the inverse view of Descartado, and both read and write one stored flag.
        /// </summary>
        public Boolean Activo { get => !Descartado; set => Descartado = !value; }


        public ConfigRecMacro Config { get; set; }

        public decimal Factor { get; set; }

        public InfoMacro InfoMacro { get; set; }

        public Antropometria2 Hombre => Antropometrias2[0];

        public Antropometria2 Mujer => Antropometrias2[1];

        public String Fuente => "RIEN";

        public String IMCObjetivo => "21";

        /// <summary>
        /// Stores the value on InfoMicro and pushes a non-null value to both Antropometria2
        /// entries, which then recalculate their targets.
        /// </summary>
        public decimal? InadecuacionObjetivo
        {
            get => InfoMicro.InadecuacionObjetivo;
            set
            {
                InfoMicro.InadecuacionObjetivo = value;

                if (value == null) return;
                Antropometrias2.ForEach(i => i.InadecuacionObjetivo = value);
            }
        }

        /// <summary>
        /// Creates the man first and the woman second, so the list order matches Hombre and Mujer,
        /// and sets both counts to 1.
        /// </summary>
        public GrupoEtario2(GrupoGlobal contenedor, bool esMacro)
        {
            Antropometrias2.Add(new Antropometria2(this, esMacro) { Genero = Genero.Hombre });
            Antropometrias2.Add(new Antropometria2(this, esMacro) { Genero = Genero.Mujer });

            Contenedor2 = contenedor;
            InfoMacro = new InfoMacro(esMacro);
            CantidadHombres = 1;
            CantidadMujeres = 1;
        }

        public void Actualizar() { }

    }

    /// <summary>
    /// Starts with tables in use, a target BMI of 21 and the SchofieldConPeso formula.
    /// </summary>
    public class ConfigRecMacro
    {
        public Boolean UsaTablas { get; set; } = true;
        public decimal IMCObjetivo { get; set; } = 21;
        public EnumFormulaRIEN Formula { get; set; } = EnumFormulaRIEN.SchofieldConPeso;
    }

    /// <summary>
    /// One person of a subgroup; several properties here only forward to its own InfoMacro and
    /// InfoMicro.
    /// </summary>
    public class Antropometria2 : IxveLin.Antro.Control.ValoracionAntro, IInfoRecomendacion
    {
        [Browsable(false)]
        public bool EsMacro { get; set; }

        [Browsable(false)]
        public GrupoEtario2 Contenedor2 { get; set; }

        [Browsable(false)]
        public InfoMacro InfoMacro { get; set; }

        [Browsable(false)]
        public EnGestacion EsGestante { get; set; }


        [Browsable(false)]
        public EnLactancia EsLactante { get; set; }

        [DisplayName("Factor de Estrés")]
        public decimal? FactorEstres { get => InfoMacro.FactorEstres; set => InfoMacro.FactorEstres = value ?? 1; }

        [Browsable(false), TypeConverter(typeof(IxveLin.Converter.PorcentajeDecimalConverter))]
        public decimal? InadecuacionObjetivo
        {
            get => InfoMicro.InadecuacionObjetivo;
            set
            {
                InfoMicro.InadecuacionObjetivo = value;

                if (value == null) return;
                // Each InformacionPG shifts its percentiles so that the chosen percent of people
                // fall below its reference; an entry with zero base inadequacy ignores the call.
                InfoMicro.InformacionPG.ForEach(i => i.SetInadecuacionAceptable((decimal)value));
            }
        }

        public FuenteCalculoEnergia Fuente { get => InfoMacro.Fuente; set => InfoMacro.Fuente = value; }

        /// <summary>
        /// Maps between the enum and the decimal BMI in InfoMacro; setting an unlisted member
        /// leaves the stored value unchanged.
        /// </summary>
        public EnumIMCObjetivo IMCObjetivo
        {
            get => GrupoUtil.GetEnumIMCObjetivo(InfoMacro.IMCObjetivo);
            set
            {
                switch (value)
                {
                    case EnumIMCObjetivo.IMC_18_5: InfoMacro.IMCObjetivo = 18.5M; break;
                    case EnumIMCObjetivo.IMC_21: InfoMacro.IMCObjetivo = 21; break;
                    case EnumIMCObjetivo.IMC_24_9: InfoMacro.IMCObjetivo = 24.9M; break;
                    default: break;
                }
            }
        }

        [Browsable(false)]
        public InfoMicro InfoMicro { get; set; } = new InfoMicro();

        /// <summary>
        /// Each person starts with a new InfoMacro carrying the seven default macronutrient
        /// entries.
        /// </summary>
        public Antropometria2(GrupoEtario2 contenedor, bool esMacro)
        {
            Contenedor2 = contenedor;
            EsMacro = esMacro;
            InfoMacro = new InfoMacro(esMacro);
        }
    }

    /// <summary>
    /// Energy figures and macronutrient recommendations for one group or one person.
    /// </summary>
    public class InfoMacro
    {
        public decimal Energia { get; set; }

        public decimal KCalKgDia { get; set; }


        public decimal IMCObjetivo { get; set; }

        /// <summary>
        /// 1 (no stress) until set, as Antropometria2.FactorEstres gives for a cleared value, so
        /// the energy of a group's person can be calculated.
        /// </summary>
        public decimal? FactorEstres { get; set; } = 1;

        public FuenteCalculoEnergia Fuente { get; set; }

        public decimal IngestaEnergia { get; set; }

        /// <summary>
        /// Read-only; the constructor fills it with one entry per listed nutrient, keyed by the
        /// nutrient's enum value.
        /// </summary>
        public Dictionary<Int32, RecomendacionRIEN> Recomendaciones { get; }
        public List<KeyValuePair<IxveLin.Antro.Control.ValoracionAntro, Dictionary<Int32, decimal>>> Ingesta { get; set; }

        public InfoMacro(bool esMacro)
        {
            Recomendaciones = new Dictionary<Int32, RecomendacionRIEN>();
            eq(enumMacroNutriente.Proteinas);
            eq(enumMacroNutriente.Grasas);
            eq(enumMacroNutriente.Ac_Grasos_Monoinsaturados);
            eq(enumMacroNutriente.Colesterol);
            eq(enumMacroNutriente.Fibra);
            eq(enumMacroNutriente.Agua);
            eq(enumMacroNutriente.Carbohidratos);
        }


        /// <summary>
        /// Adds one empty recommendation keyed by the enum value and named after the member.
        /// Dictionary.Add throws on a repeated key, so each member can be added only once.
        /// </summary>
        private void eq(enumMacroNutriente _n)
        {
            int idN = (int)_n;
            RecomendacionRIEN r = new RecomendacionRIEN { IdNutriente = idN, Nombre = _n.ToString() };
            Recomendaciones.Add(idN, r);
        }
    }

    /// <summary>
    /// Micronutrient tables: nutrients with an EAR go in InformacionPG, and the others go in the
    /// two recommendation dictionaries.
    /// </summary>
    public class InfoMicro
    {
        public Boolean EsValido { get; set; }

        public Dictionary<Int32, RecomendacionRIEN> Recomendaciones { get; } = new Dictionary<Int32, RecomendacionRIEN>();

        public Dictionary<Int32, RecomendacionRIEN> RecomendacionesNoEAR { get; } = new Dictionary<Int32, RecomendacionRIEN>();
        public List<KeyValuePair<IxveLin.Antro.Control.ValoracionAntro, Dictionary<Int32, decimal>>> Ingesta { get; set; }

        public List<InformacionPG> InformacionPG { get; set; } = new List<InformacionPG>();

        public decimal? InadecuacionObjetivo { get; set; }
    }

    public class GrupoRecomendaciones
    {
        public string Grupo { get; set; }
        public Int32 EdadMinima { get; set; }
        public Int32 EdadMaxima { get; set; }
        public List<GrupoRIEN> GruposRIEN { get; set; } = new List<GrupoRIEN>();
    }

    /// <summary>
    /// Data for one group: weights, counts and usual-intake lists split by gender. Hombres and
    /// Mujeres start with their gender already set.
    /// </summary>
    public class GrupoRIEN : RangoGrupo
    {
        public Decimal PesoGrupo { get; set; }
        public List<Dictionary<Int32, Decimal>> IngestaUsualHombres { get; set; }
        public List<Dictionary<Int32, Decimal>> IngestaUsualMujeres { get; set; }
        public List<Dictionary<Int32, Decimal>> IngestaUsual { get; set; }
        public Decimal PesoHombres { get; set; }
        public Decimal PesoMujeres { get; set; }
        public Int32 CantidadHombres { get; set; }
        public Int32 CantidadMujeres { get; set; }
        public AntroGrupoRIEN Hombres { get; set; } = new AntroGrupoRIEN { Genero = Genero.Hombre };
        public AntroGrupoRIEN_Mujer Mujeres { get; set; } = new AntroGrupoRIEN_Mujer { Genero = Genero.Mujer };
    }

    /// <summary>
    /// Intake distribution of one nutrient against its EAR or UL: percentiles, the share of people
    /// short of the reference, and the shift that would reach an accepted share.
    /// </summary>
    public class InformacionPG
    {
        /// <summary>
        /// IdNutriente
        /// </summary>
        public int IdNutriente { get; set; }

        /// <summary>
        /// Descripción del nutriente
        /// </summary>
        public string Nutriente { get; set; }

        public Decimal IngestaActual { get; set; }

        public Decimal Inadecuacion { get; set; }

        public Decimal ValorObjetivo { get; set; }

        public Decimal PorcentajeInadecuacion { get; set; }

        public decimal PorcentajeInadecuacionBase { get; set; }

        public Decimal EAR { get; set; }

        public Decimal UL { get; set; }

        /// <summary>
        /// True compares intakes with EAR and shifts them up; false compares them with UL and
        /// shifts them down.
        /// </summary>
        public Boolean EsLimiteInferior { get; set; } = true;

        public Double Promedio { get; set; }

        public List<PercentilPG> InfoPercentiles { get; set; } = new List<PercentilPG>();

        /// <summary>
        /// Raw intake list kept for recalculating percentiles and changes; it is the caller's list
        /// itself, not a copy.
        /// </summary>
        private List<double> _IngestaActual = new List<double>();

        public InformacionPG() { }

        /// <summary>
        /// EsLimiteInferior, EAR and UL must be set before ProcesarNutriente runs, because it reads
        /// them. The list must not be empty: Average throws on an empty sequence, and GetPercentile
        /// indexes the first element.
        /// </summary>
        public InformacionPG(int idNutriente, string nutriente, List<double> ingestaActual, decimal ear, decimal ul, Boolean esLimiteInferior = true)
        {
            IdNutriente = idNutriente;
            Nutriente = nutriente;
            EsLimiteInferior = esLimiteInferior;
            // IngestaActual stays the median of the raw list, while ProcesarNutriente later
            // replaces ValorObjetivo with the median of the nine percentiles.
            IngestaActual = ValorObjetivo = GetMedian(ingestaActual);
            _IngestaActual = ingestaActual;
            EAR = ear;
            UL = ul;
            Promedio = ingestaActual.Average();
            ProcesarNutriente();
        }

        /// <summary>
        /// Works like the constructor, but keeps the current EsLimiteInferior and Promedio.
        /// </summary>
        public void Inicializar(int idNutriente, string nutriente, List<double> ingestaActual, Decimal ear, Decimal ul)
        {
            IdNutriente = idNutriente;
            Nutriente = nutriente;
            IngestaActual = ValorObjetivo = GetMedian(ingestaActual);
            _IngestaActual = ingestaActual;
            EAR = ear;
            UL = ul;
            ProcesarNutriente();
        }

        public void SetInadecuacionAceptable(decimal inadAceptable)
        {
            // SE MODIFICA LA VARIABLE __IADECUACION__ Y SE RECALCULAN VALORES
            if (PorcentajeInadecuacionBase == 0) return;
            // The accepted share is a percent from 0 to 100, because GetPercentile divides it by
            // 100.
            PorcentajeInadecuacion = inadAceptable;
            double refe = Convert.ToDouble(EsLimiteInferior ? EAR : UL);
            // Example: intakes 100, 200, 300, 400 and 500, EAR 250, and 10 accepted. The 10th
            // percentile is 140, so the change is 110 and every target becomes its intake plus
            // 110. ValorObjetivo then becomes 300 + 110 = 410. If the percentile is already above
            // the reference, the change is negative and the targets go down.
            Decimal result = GetCambio(_IngestaActual, refe, inadAceptable);
            SetCambio(InfoPercentiles, result);
            List<double> nuevos = InfoPercentiles.Select(s => (double)s.IngestaObjetivo).ToList();
            ValorObjetivo = GetMedian(nuevos);
        }

        private void ProcesarNutriente()
        {
            CargarPercentiles(InfoPercentiles, _IngestaActual);
            double refe = Convert.ToDouble(EsLimiteInferior ? EAR : UL);
            // Base and current inadequacy start out equal; SetInadecuacionAceptable later changes
            // only the current one.
            PorcentajeInadecuacion = PorcentajeInadecuacionBase = GetPorcentajeInadecuacion(_IngestaActual, refe);
            List<double> nuevos = InfoPercentiles.Select(s => (double)s.IngestaActual).ToList();
            // The nine percentiles never decrease, so their median is the 50th percentile,
            // truncated.
            ValorObjetivo = GetMedian(nuevos);
        }

        /// <summary>
        /// Replaces any earlier rows with the nine fixed percentiles, each intake truncated by
        /// PercentilPG.
        /// </summary>
        private void CargarPercentiles(List<PercentilPG> p, IEnumerable<double> ingestaUsual)
        {
            p.Clear();
            List<Int32> percentiles = new List<Int32> { 2, 5, 10, 25, 50, 75, 90, 95, 99 };
            percentiles.ForEach(i => p.Add(new PercentilPG(i, Convert.ToDecimal(GetPercentile(ingestaUsual, i)))));
        }


        /// <summary>
        /// Steps through the whole percentiles 0 to 99 and returns the first whose intake reaches
        /// the reference, or 100 when none does. With intakes 100 to 500 in steps of 100 and EAR
        /// 250, the 37th percentile is 248 and the 38th is 252, so the result is 38.
        /// </summary>
        private decimal GetPorcentajeInadecuacion(IEnumerable<double> ingestaActualNutriente, double ear)
        {
            int i = 0;

            for (; i < 100; i++)
            {
                if (GetPercentile(ingestaActualNutriente, i) >= ear) break;
            }

            return i;
        }

        private void SetCambio(List<PercentilPG> p, Decimal cambio)
        {
            p.ForEach(i =>
            {
                // A lower limit adds the change to intakes, and an upper limit subtracts it, by
                // the same amount.
                i.IngestaObjetivo = EsLimiteInferior
                    ? MathUtil.TruncarDecimal(i.IngestaActual + cambio)
                    : MathUtil.TruncarDecimal(i.IngestaActual - cambio);
                // Every row records the same change, whatever its percentile.
                i.Cambio = cambio;
            });
        }

        private Decimal GetCambio(IEnumerable<double> ingestaActualNutriente, double ear, decimal porcentajeInadecuacionAceptable)
        {
            // The percentile at the accepted share is taken from the raw list, not from the
            // nine-row table.
            double p = GetPercentile(ingestaActualNutriente, Convert.ToDouble(porcentajeInadecuacionAceptable));
            // The sign is set so that SetCambio moves the acceptable percentile onto the
            // reference for either limit.
            return Convert.ToDecimal(EsLimiteInferior ? ear - p : p - ear);
        }

        /// <summary>
        /// Interpolates linearly between sorted values at position p/100 times (n - 1), working on
        /// a sorted copy so the caller's order is kept. For 10, 20, 30 and 40 at p = 25, position
        /// 0.75 gives 10 x 0.25 + 20 x 0.75 = 17.5. A single value returns itself, and p = 100
        /// returns the last value.
        /// </summary>
        private Double GetPercentile(IEnumerable<double> seq, Double percentile)
        {
            percentile /= 100;
            var elements = seq.ToArray();
            Array.Sort(elements);
            double realIndex = percentile * (elements.Length - 1);
            int index = (int)realIndex;
            double frac = realIndex - index;
            if (index + 1 < elements.Length)
                return elements[index] * (1 - frac) + elements[index + 1] * frac;
            else
                return elements[index];
        }

        /// <summary>
        /// Empty input gives 0. An even count averages the two middle values, so 3, 1, 4, 2 gives
        /// 2.5 before truncation.
        /// </summary>
        private Decimal GetMedian(IEnumerable<Double> numbers)
        {
            if (numbers.Count() == 0) return 0;
            int count = numbers.Count();
            int half = numbers.Count() / 2;
            IOrderedEnumerable<double> sorter = numbers.OrderBy(n => n);
            double value;

            if (count % 2 == 0)
            {
                value = (sorter.ElementAt(half) +
                       sorter.ElementAt(half - 1)) / 2;
            }
            else
            {
                value = sorter.ElementAt(half);
            }

            return MathUtil.TruncarDecimal(Convert.ToDecimal(value));
        }


        /// <summary>
        /// Drops each row whose intake is not below the next row's, which keeps the highest
        /// percentile of every run of equal intakes, plus the last row. If P2, P5 and P10 are all
        /// 50 and P25 is 60, only P10 of the first three stays. An empty table gives an empty list.
        /// </summary>
        public List<PercentilPG> GetInfoPercentiles()
        {
            // FILTRAR LOS PERCENTILES QUE TIENEN LA MISMA COINCIDENCIA EN EL RESULTADO
            List<PercentilPG> ej = new List<PercentilPG>();
            Int32 lc = InfoPercentiles.Count();

            for (int i = 0; i < lc; i++)
            {
                PercentilPG actual = InfoPercentiles[i];
                if (i == lc - 1) { ej.Add(actual); break; }
                if (actual.IngestaActual < InfoPercentiles[i + 1].IngestaActual) ej.Add(actual);
            }

            return ej;
        }
    }

    public class MacroNut
    {
        public string Nutriente { get; set; }
        public int IdNutriente { get; set; }
        public decimal IngestaActual { get; set; }
        public string AMDR { get; set; }
        public decimal AMDR_Min { get; set; }
        public decimal AMDR_Max { get; set; }
    }

    /// <summary>
    /// Grades one nutrient intake against a reference chosen by Tipo, and as a parent chooses among
    /// its Hijos.
    /// </summary>
    public class NutrienteCualitativo : RecomendacionRIEN
    {
        public string Conclusion { get; set; }
        public TipoNutEvaluacion Tipo { get; set; }
        public Decimal Valor => GetValor();

        /// <summary>
        /// Returns the reference that matches Tipo; None and any unlisted type give 0.
        /// </summary>
        public Decimal GetValor()
        {
            switch (Tipo)
            {
                case TipoNutEvaluacion.EAR: return EAR;
                case TipoNutEvaluacion.AI: return AI;
                case TipoNutEvaluacion.UL: return UL;
                case TipoNutEvaluacion.IngestaAceptable: return IngestaAceptable;
                default: return 0;
            }
        }

        /// <summary>
        /// For EAR there are three bands: below EAR, from EAR through RDA inclusive, and above RDA.
        /// An intake exactly at RDA falls in the middle band. AI and UL split at their own value,
        /// and other types give an empty string.
        /// </summary>
        public string GetConclusion()
        {
            switch (Tipo)
            {
                case TipoNutEvaluacion.EAR:
                    if (IngestaActual < EAR) return "Necesita mejorarse";
                    if (IngestaActual >= EAR && IngestaActual <= RDA) return "Necesita ser mejorada";
                    if (IngestaActual >= RDA) return "Ingesta adecuada";
                    break;

                case TipoNutEvaluacion.AI:
                    if (IngestaActual >= AI) return "Ingesta adecuada";
                    if (IngestaActual < AI) return "Indeterminado";
                    break;

                case TipoNutEvaluacion.UL:
                    if (IngestaActual < UL) return "Probablemente segura";
                    if (IngestaActual >= UL) return "Riesgo potencial";
                    break;

                default: break;
            }

            return "";
        }

        public List<NutrienteCualitativo> Hijos { get; set; } = new List<NutrienteCualitativo>();

        /// <summary>
        /// Copies the shared recommendation values only; Conclusion, Tipo and Hijos keep their
        /// current values.
        /// </summary>
        public override void Copiar(RecomendacionRIEN origen)
        {
            Nombre = origen.Nombre;
            GrupoEdad = origen.GrupoEdad;
            ValorMinimo = origen.ValorMinimo;
            ValorReferenciaMinimo = origen.ValorReferenciaMinimo;
            ValorMaximo = origen.ValorMaximo;
            IdNutriente = origen.IdNutriente;
            IngestaActual = origen.IngestaActual;
            IngestaAceptable = origen.IngestaAceptable;            
            EAR = origen.EAR;
            RDA = origen.RDA;
            AI = origen.AI;
            UL = origen.UL;
            Fuente = origen.Fuente;
        }

        /// <summary>
        /// Grades every child and keeps those whose conclusion contains Necesita, Indeterminado or
        /// Riesgo. If any child is flagged, the result is the last flagged child named nutActual,
        /// or an empty string when that child is not flagged. If none is flagged, the result is the
        /// named child's conclusion, or null when no child has that name.
        /// </summary>
        public String GetConclusion(String nutActual)
        {
            List<KeyValuePair<string, string>> pendientes = Hijos
                .Select(h => new KeyValuePair<string, string>(h.Nombre, h.GetConclusion())).ToList()
                .Where(i => i.Value.Contains("Necesita") || i.Value.Contains("Indeterminado") || i.Value.Contains("Riesgo"))
                .ToList();

            if (pendientes.Count > 0)
            {
                String conclusion = "";
                pendientes.ForEach(i =>
                {
                    if (i.Key == null) return;
                    if (i.Key.Equals(nutActual)) conclusion = i.Value;
                });

                if (conclusion.Length > 0) return conclusion;
            }
            else return Hijos.FirstOrDefault(i => i?.Nombre?.Equals(nutActual) == true)?.GetConclusion();

            return "";
        }

        /// <summary>
        /// Picks the first UL child and the first None or AI child, and returns null when there is
        /// no None or AI child. An AI child is compared with its own value. Otherwise this node's
        /// AI decides, or its RDA when AI is 0. Above AI, or at or above RDA, the UL child is
        /// returned, falling back to the other child. With RDA 90 and an intake of 100, the UL
        /// child is chosen.
        /// </summary>
        public NutrienteCualitativo GetInfoEvaluacion()
        {
            NutrienteCualitativo nextUL = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.UL);
            NutrienteCualitativo nextAR = Hijos.FirstOrDefault(i => i.Tipo == TipoNutEvaluacion.None || i.Tipo == TipoNutEvaluacion.AI);

            if (nextAR == null) return null;
            if (nextAR.Tipo == TipoNutEvaluacion.AI) return IngestaActual <= nextAR.GetValor() ? nextAR : nextUL ?? nextAR;

            Decimal ai = this.AI, rda = this.RDA;

            if (ai > 0) return IngestaActual <= ai ? nextAR : nextUL ?? nextAR;
            return IngestaActual >= rda ? nextUL ?? nextAR : nextAR;
        }
    }

    /// <summary>
    /// One percentile row: the current intake, the target after the change, and the change applied.
    /// </summary>
    public class PercentilPG
    {
        public Int32 Percentil { get; set; }
        public decimal IngestaActual { get; set; }
        public decimal IngestaObjetivo { get; set; }
        public decimal Cambio { get; set; }
        /// <summary>
        /// Uses the invariant N format, which gives two decimals with comma grouping, and adds a +
        /// only to positive values. So 1234.5 shows as +1,234.50 and 0 shows as 0.00.
        /// </summary>
        public string CambioF { get { string aux = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:N}", Cambio); return Cambio > 0 ? "+" + aux : aux; } }

        public PercentilPG() { }
        /// <summary>
        /// Every property holds a value type, so the shallow copy shares no mutable state with the
        /// original.
        /// </summary>
        public PercentilPG Clonar() => (PercentilPG)this.MemberwiseClone();

        public PercentilPG(int percentil, Decimal ingestaActual)
        {
            Percentil = percentil;
            IngestaActual = MathUtil.TruncarDecimal(ingestaActual);
        }
    }

    /// <summary>
    /// Weights for one age, with one entry per Add call; the same gender can be added more than
    /// once.
    /// </summary>
    public class PesoBebe
    {
        public int Edad { get; set; }
        public List<KeyValuePair<Genero, decimal>> PesoGenero { get; set; } = new List<KeyValuePair<Genero, decimal>>();

        public PesoBebe(int edad)
        {
            Edad = edad;
        }

        public void Add(Genero g, decimal p)
        {
            PesoGenero.Add(new KeyValuePair<Genero, decimal>(g, p));
        }
    }
}
