using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using TormeRa.Clases;
using OxyPlot;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.Controles.RIEN
{
    /// <summary>
    /// SubGrupoPlaneacion
    /// </summary>
    public class SubgrupoP
    {
        public string Nombre { get; set; }

        public string Nombre2 { get { return $"{Nombre} ({NroIndividuos})"; } }

        /// <summary>
        /// Total across sexes, read from the first entry of each sex's Data; throws if any sex has
        /// an empty Data list.
        /// </summary>
        public int NroIndividuos { get { return Generos.Sum(g => g.Data[0].NroIndividuos); } }

        public List<SGGenero> Generos { get; set; } = new List<SGGenero>();

        public List<NodoNutrientre> Nutrientes { get; set; } = new List<NodoNutrientre>();

        public SubgrupoP()
        {
            CrearNodos();
        }

        /// <summary>
        /// Ids 2, 5 and 10 are passed as given; only the energy node is flagged so that it gets no
        /// AMDR limit nodes.
        /// </summary>
        private void CrearNodos()
        {
            Nutrientes.Add(new NodoNutrientre("Calorías", 2, this, true));
            Nutrientes.Add(new NodoNutrientre("Proteínas", 2, this));
            Nutrientes.Add(new NodoNutrientre("Grasas", 5, this));
            Nutrientes.Add(new NodoNutrientre("Carbohidratos", 10, this));
        }
    }

    /// <summary>
    /// SubGrupoPlaneacion - Genero
    /// </summary>
    public class SGGenero
    {
        public Genero Genero { get; set; }

        /// <summary>
        /// Nodos sobre la ingesta de uno de los macronutrientes (Calorias, Proteinas, Grasas, Carbohidratos)
        /// Grasas, Carbohidratos -> AMDR inf/sup, AMDR, puntaje z, conclusión
        /// Calorias y proteínas -> surge, conclusión
        /// </summary>
        public List<NodoDetalle> Nodos { get; set; }

        public string Nombre { get { return Genero == Genero.Hombre ? "Hombres" : "Mujeres"; } }

        public string Nombre2 { get { return $"{Nombre} ({NroIndividuos})"; } }

        /// <summary>
        /// Requires Data to be set and non-empty; it is never initialised here, so reading this
        /// before assignment throws.
        /// </summary>
        public int NroIndividuos { get { return Data[0].NroIndividuos; } }

        public List<SubGrupoPlaneacion> Data { get; set; }

        public SubgrupoP Contenedor { get; set; }

        /// <summary>
        /// NutxNodo
        /// </summary>
        public Dictionary<int, NodoInformacion> NodosInfo { get; set; } = new Dictionary<int, NodoInformacion>();

        public List<NodoNutrientre> Nutrientes { get; set; } = new List<NodoNutrientre>();

        /// <summary>
        /// Detail nodes are created before the nutrient nodes; both lists point back to this
        /// instance rather than to a SubgrupoP.
        /// </summary>
        public SGGenero()
        {
            CargarNodos();

            CrearNutrientes();
        }

        private void CargarNodos()
        {
            Nodos = new List<NodoDetalle>()
            {
                new NodoDetalle("Ingesta", EnumTipoDato.Ingesta, this),
                new NodoDetalle("AMDR", EnumTipoDato.AMDR, this),
                new NodoDetalle("Puntaje Z", EnumTipoDato.PuntajeZ, this),
                new NodoDetalle("Conclusión", EnumTipoDato.Conclusion, this)
            };
        }

        private void CrearNutrientes()
        {
            // Same nutrients and ids as SubgrupoP, but linked through contenedorGenero, so their
            // Contenedor stays null.
            Nutrientes.Add(new NodoNutrientre("Calorías", 2, contenedorGenero: this, esCalorias: true));
            Nutrientes.Add(new NodoNutrientre("Proteínas", 2, contenedorGenero: this));
            Nutrientes.Add(new NodoNutrientre("Grasas", 5, contenedorGenero: this));
            Nutrientes.Add(new NodoNutrientre("Carbohidratos", 10, contenedorGenero: this));
        }
    }

    /// <summary>
    /// Macronutriente - ingesta, AMDR, puntaje z, conclusión
    /// </summary>
    public class NodoDetalle
    {
        public string Nombre { get; set; }

        public EnumTipoDato Tipo { get; set; }

        public SGGenero Contenedor { get; set; }

        /// <summary>
        /// Exactly one of the two owners is expected to be set: Contenedor for sex-level detail
        /// nodes, Contenedor2 for AMDR limit nodes of a nutrient.
        /// </summary>
        public NodoNutrientre Contenedor2 { get; set; }

        public NodoDetalle(string nombre, EnumTipoDato tipo, SGGenero contenedor = null, NodoNutrientre contenedor2 = null)
        {
            Nombre = nombre;
            Tipo = tipo;
            Contenedor = contenedor;
            Contenedor2 = contenedor2;
        }
    }

    public class NodoInformacion
    {
        public decimal Energia { get; set; }

        public decimal EnergiaReq { get; set; }

        /// <summary>
        /// Ingesta percentil 50 AQ
        /// </summary>
        public decimal Ingesta { get; set; }

        public string AMDR { get; set; }

        /// <summary>
        /// Puntaje z
        /// </summary>
        public double PuntajeZ { get; set; }

        public string Conclusion { get; set; }

        public ConclusionIngestaUsual Conclusion2 { get; set; }
    }

    /// <summary>
    /// Macronutriente
    /// </summary>
    public class NodoNutrientre
    {
        public string Nombre { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Nodos sobre la ingesta de uno de los macronutrientes (Calorias, Proteinas, Grasas, Carbohidratos)
        /// Grasas, Carbohidratos -> AMDR inf/sup, AMDR, puntaje z, conclusión
        /// Calorias y proteínas -> surge, conclusión
        /// </summary>
        public List<NodoDetalle> Nodos { get; set; }

        /// <summary>
        /// Nodo general que contiene los grupos de población dirgido (Hombres y mujeres)
        /// </summary>
        public SubgrupoP Contenedor { get; set; }

        /// <summary>
        /// Nodo donde se contienen los nutrientes y sus nodos técnicos (Hombres y mujeres)
        /// </summary>
        public SGGenero ContenedorGenero { get; set; }

        /// <summary>
        /// Límites AMDR, solo para grasas y carbohidratos
        /// </summary>
        public List<NodoDetalle> LimitesAMDR { get; set; }

        /// <summary>
        /// Either contenedor or contenedorGenero is given depending on which level creates the
        /// node; the other stays null.
        /// </summary>
        public NodoNutrientre(string nombre, int id, SubgrupoP contenedor = null, bool esCalorias = false, SGGenero contenedorGenero = null)
        {
            Nombre = nombre;
            Id = id;
            Contenedor = contenedor;
            ContenedorGenero = contenedorGenero;
            CargarLimites(esCalorias);
        }

        /// <summary>
        /// Energy has no acceptable range, so LimitesAMDR stays null for it; callers must check for
        /// null before iterating.
        /// </summary>
        private void CargarLimites(bool esCalorias)
        {
            if (esCalorias)
            {
                return;
            }

            LimitesAMDR = new List<NodoDetalle>()
            {
                new NodoDetalle("Límite inferior AMDR", EnumTipoDato.AMDRmin, null, this),
                new NodoDetalle("Límite superior AMDR", EnumTipoDato.AMDRmax, null, this)
            };
        }

        /// <summary>
        /// Not called from the constructor, so Nodos stays null for every node built here.
        /// </summary>
        private void CargarNodos(bool esCalorias)
        {
            if (esCalorias)
            {
                return;
            }

            Nodos = new List<NodoDetalle>()
            {
                new NodoDetalle("Ingesta", EnumTipoDato.Ingesta, contenedor2: this),
                new NodoDetalle("AMDR", EnumTipoDato.AMDR, contenedor2: this),
                new NodoDetalle("Puntaje Z", EnumTipoDato.PuntajeZ, contenedor2: this),
                new NodoDetalle("Conclusión", EnumTipoDato.Conclusion, contenedor2: this)
            };
        }
    }
}
