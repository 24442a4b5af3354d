using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace TormeRa
{
    /// <summary>
    /// Subgrupo de planeación: un rango de edad y un género con la ingesta de sus individuos,
    /// sus recomendaciones y los análisis de inadecuación por nutriente.
    /// </summary>
    public class SubGrupoPlaneacion
    {
        public Guid IdSubGrupo { get; } = Guid.NewGuid();

        public int EdadMinima { get; set; }

        public int EdadMaxima { get; set; }

        public Genero Genero { get; set; }

        /// <summary>
        /// "a" años, "m" meses
        /// </summary>
        public string TipoEdad { get; set; }

        /// <summary>
        /// Individuos del subgrupo con su ingesta por nutriente
        /// </summary>
        public IEnumerable<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> Info { get; set; }

        public List<RecomendacionRIEN> Recomendaciones { get; set; }

        /// <summary>
        /// Recomendación de cada nutriente con la ingesta de cada individuo
        /// </summary>
        public IEnumerable<KeyValuePair<RecomendacionRIEN, List<decimal>>> InfoNutriente { get; set; }

        public List<VariabilidadIntraindividual> DEIntra { get; set; } = new List<VariabilidadIntraindividual>();

        public decimal ReqEnergia { get; set; }

        public decimal IngestaEnergia { get; set; }

        public List<NutrienteEvaluacionPadre> EvalAMDR { get; set; } = new List<NutrienteEvaluacionPadre>();

        /// <summary>
        /// Método corte EAR, datos importados
        /// </summary>
        public List<MetCorteEAR> AnalisisMCE { get; } = new List<MetCorteEAR>();

        /// <summary>
        /// Método de probabilidad, datos importados
        /// </summary>
        public List<MetProbabilidad> AnalisisMP { get; } = new List<MetProbabilidad>();

        /// <summary>
        /// Método corte EAR, copia sobre la que se planea
        /// </summary>
        public List<MetCorteEAR> AnalisisMCEPlaneacion { get; } = new List<MetCorteEAR>();

        /// <summary>
        /// Método de probabilidad, copia sobre la que se planea
        /// </summary>
        public List<MetProbabilidad> AnalisisMPPlaneacion { get; } = new List<MetProbabilidad>();

        public SubGrupoPlaneacion(int edadMinima, int edadMaxima, Genero genero,
            IEnumerable<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> info,
            List<RecomendacionRIEN> recomendaciones, string tipoEdad)
        {
            EdadMinima = edadMinima;
            EdadMaxima = edadMaxima;
            Genero = genero;
            Info = info.ToList();
            Recomendaciones = recomendaciones;
            TipoEdad = tipoEdad;
        }

        public int NroIndividuos => Info.Count();

        public string GetNombre()
        {
            var genero = Genero == Genero.Hombre ? "Hombres" : "Mujeres";
            var unidad = TipoEdad == "m" ? "meses" : "años";
            return $"{genero} {EdadMinima} - {EdadMaxima} {unidad} ({NroIndividuos})";
        }

        public RecomendacionRIEN GetRecomendacionById(int idNutriente)
        {
            return InfoNutriente?.FirstOrDefault(i => i.Key != null && i.Key.IdNutriente == idNutriente).Key;
        }

        public void ClearAnalisis()
        {
            AnalisisMCE.Clear();
            AnalisisMP.Clear();
            AnalisisMCEPlaneacion.Clear();
            AnalisisMPPlaneacion.Clear();
        }

        public void SetAnalisisMCE(int idNutriente, string nombre, List<double> ingesta, decimal ear, decimal ul)
        {
            AnalisisMCE.Add(new MetCorteEAR { IdNutriente = idNutriente, DetalleAnalisis = new InformacionPG(idNutriente, nombre, ingesta, ear, ul) });
            AnalisisMCEPlaneacion.Add(new MetCorteEAR { IdNutriente = idNutriente, DetalleAnalisis = new InformacionPG(idNutriente, nombre, ingesta, ear, ul) });
        }

        public void SetAnalisisMP(int idNutriente, List<MetProbabilidad> raw, List<MetProbabilidad> test)
        {
            AnalisisMP.Add(new MetProbabilidad { IdNutriente = idNutriente, DetalleAnalisis = raw });
            AnalisisMPPlaneacion.Add(new MetProbabilidad { IdNutriente = idNutriente, DetalleAnalisis = test });
        }
    }

    /// <summary>
    /// Análisis por el método de corte EAR de un nutriente
    /// </summary>
    public class MetCorteEAR
    {
        public int IdNutriente { get; set; }

        public InformacionPG DetalleAnalisis { get; set; }

        public VariabilidadIntraindividual DEIntra { get; set; }
    }

    /// <summary>
    /// Método de probabilidad: como análisis de un nutriente lleva el detalle por nivel de
    /// ingesta; como detalle, un nivel de ingesta con su número de individuos.
    /// </summary>
    public class MetProbabilidad
    {
        public int IdNutriente { get; set; }

        public List<MetProbabilidad> DetalleAnalisis { get; set; } = new List<MetProbabilidad>();

        /// <summary>
        /// Porcentaje (o fracción) de individuos con ingesta inadecuada
        /// </summary>
        public decimal InadecuacionProbabilidad { get; set; }

        public VariabilidadIntraindividual DEIntra { get; set; }

        public decimal NivelIngesta { get; set; }

        public int NroIndividuos { get; set; }

        public decimal ProbInadecuacion { get; set; }

        /// <summary>
        /// Número esperado de individuos con ingesta inadecuada en este nivel
        /// </summary>
        public decimal NroEsperado => NroIndividuos * ProbInadecuacion;
    }

    /// <summary>
    /// Nutriente del árbol de planeación con sus subgrupos
    /// </summary>
    public class NutrientePlaneacion
    {
        public string Nombre { get; set; }

        public int IdNutriente { get; set; }

        public List<NodoSubgrupo> SubgruposNodos { get; set; } = new List<NodoSubgrupo>();
    }

    /// <summary>
    /// Subgrupo bajo un nutriente; sus hijos son los nodos de análisis
    /// </summary>
    public class NodoSubgrupo
    {
        public int IdNutriente { get; set; }

        public string Nombre { get; set; }

        public Guid IdGrupo { get; set; }

        public SubGrupoPlaneacion Subgrupo { get; set; }

        public bool Activo { get; set; } = true;

        public List<NodoAnalisis> Analisis { get; set; }

        public NodoSubgrupo(int idNutriente, string nombre, Guid idGrupo, SubGrupoPlaneacion subgrupo, bool esMacro)
        {
            IdNutriente = idNutriente;
            Nombre = nombre;
            IdGrupo = idGrupo;
            Subgrupo = subgrupo;

            Analisis = esMacro
                ? new List<NodoAnalisis>
                {
                    new EvalMacro { Nombre = "Evaluación AMDR", IdNutriente = idNutriente, IdGrupo = idGrupo, Subgrupo = subgrupo },
                    new EvalInter { Nombre = "Proyección de inadecuación", IdNutriente = idNutriente, IdGrupo = idGrupo, Subgrupo = subgrupo }
                }
                : new List<NodoAnalisis>
                {
                    new EvalMicro { Nombre = "Evaluación", IdNutriente = idNutriente, IdGrupo = idGrupo, Subgrupo = subgrupo }
                };
        }
    }

    /// <summary>
    /// Nodo de análisis de un nutriente en un subgrupo
    /// </summary>
    public class NodoAnalisis
    {
        public string Nombre { get; set; }

        public int IdNutriente { get; set; }

        public Guid IdGrupo { get; set; }

        public SubGrupoPlaneacion Subgrupo { get; set; }
    }

    /// <summary>
    /// Evaluación AMDR de un macronutriente en el subgrupo; ingesta, AMDR y puntaje z se leen
    /// del subgrupo.
    /// </summary>
    public class EvalMacro : NodoAnalisis
    {
        public decimal? Ingesta => Subgrupo?.GetRecomendacionById(IdNutriente)?.IngestaActual;

        public string AMDR => Subgrupo?.GetRecomendacionById(IdNutriente)?.AMDR;

        public double? PuntajeZ => Subgrupo?.EvalAMDR.FirstOrDefault(i => i.IdNutriente == IdNutriente)?.PuntajeZ;

        public string Conclusion => Inadecuacion?.Conclusion;

        public ConclusionIngestaUsual Inadecuacion { get; set; }
    }

    public class EvalInter : NodoAnalisis
    {
        public string ProyInadecuacionMin { get; set; }

        public string ProyInadecuacionMax { get; set; }
    }

    public class EvalMicro : NodoAnalisis
    {
        public string EAR { get; set; }

        public string UL { get; set; }

        public decimal Ingesta { get; set; }

        public string Inadecuacion { get; set; }
    }
}
