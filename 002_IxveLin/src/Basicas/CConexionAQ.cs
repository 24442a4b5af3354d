/*
 * Loads the application's reference data from database tables into in-memory lists: nutrients, a
 * food-group tree, food-composition sources, and weight and volume units. CConexionAQ holds eight
 * TDataSet fields and the lists built from them, but its constructor creates only the empty lists.
 * ConexionDBase then assigns concrete tables to those fields and calls Iniciar, which reads the
 * tables through the public properties, so the tables must be set before Iniciar runs.
 * CListaVirtual routes its public accessors to abstract methods, and Nut exposes two fixed sets of
 * nutrients.
 */
using System.Collections.Generic;
using IxveLin.Extensiones;
using IxveLin.AnalisisQuimico;
using IxveLin.BD;
using IxveLin.Repositorios;
namespace IxveLin.Basicas
{
    /// <summary>
    /// Conexión entre la aplicación y los servidores
    /// sólo es creada una única vez  e recomendable usar
    /// <see cref="IxveLin.AnalisisQuimico.Configuracion.ConexionAQ"/> directamente
    /// </summary>
    public class CConexionAQ
    {
        #region Campos
        /// <summary>
        /// These table fields stay null in CConexionAQ itself; a subclass has to assign them,
        /// because Iniciar dereferences every one of them through its property.
        /// </summary>
        protected TDataSet F_tbNutrientes;
        protected TDataSet F_tbGruposAlimentos;
        protected TDataSet F_tbMedPeso;
        protected TDataSet F_tbMedVolumen;
        protected TDataSet FAlimentosTb;
        protected TDataSet FFuentesAlimentosTb;
        protected TDataSet FFuentesRecomendacionesTb;
        protected TDataSet FRecomendacionesTb;


        /// <summary>
        /// These are filled by Iniciar from the tables above; until then they are empty lists
        /// created by the constructor.
        /// </summary>
        protected LGruposAlimentos FGruposAlimentos;
        /// <summary>
        /// Stays null until Iniciar runs, so GrupoRaiz returns null before loading.
        /// </summary>
        protected CGrupoAlimentos FGrupoRaiz;
        protected LNutrientes FNutrientes;
        protected LTablasCQ FTablasCQ;
        protected LUnidadesMedidaPeso FMedidasPeso;
        protected LUnidadesMedidaVolumen FMedidasVolumen;
        protected RIENRepository _RIENRepository;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates only the empty lists and the repository; the table fields are left for the
        /// subclass to assign.
        /// </summary>
        public CConexionAQ()
            : base()
        {
            FGruposAlimentos = new LGruposAlimentos();
            FNutrientes = new LNutrientes();
            FTablasCQ = new LTablasCQ();
            FMedidasPeso = new LUnidadesMedidaPeso();
            FMedidasVolumen = new LUnidadesMedidaVolumen();
            _RIENRepository = new RIENRepository(true);
            FGrupoRaiz = null;
        }
        #endregion

        #region Campos Publicos
        public TDataSet tbNutrientes
        {
            get { return F_tbNutrientes; }
        }

        public TDataSet tbGruposAlimentos
        {
            get { return F_tbGruposAlimentos; }
        }

        public TDataSet tbMedPeso
        {
            get { return F_tbMedPeso; }
        }

        public TDataSet tbMedVolumen
        {
            get { return F_tbMedVolumen; }
        }

        public TDataSet AlimentosTb
        {
            get { return FAlimentosTb; }
        }

        public TDataSet FuentesAlimentosTb
        {
            get { return FFuentesAlimentosTb; }
        }

        public TDataSet FuentesRecomendacionesTb
        {
            get { return FFuentesRecomendacionesTb; }
        }

        public TDataSet RecomendacionesTb
        {
            get { return FRecomendacionesTb; }
        }

        public LNutrientes Nutrientes
        {
            get { return FNutrientes; }
        }

        public LGruposAlimentos GruposAlimentos
        {
            get { return FGruposAlimentos; }
        }

        public CGrupoAlimentos GrupoRaiz
        {
            get { return FGrupoRaiz; }
        }

        // Lo principal de los FuentesCQ
        public LTablasCQ TablasCQ
        {
            get { return FTablasCQ; }
        }

        public LUnidadesMedidaPeso MedidasPeso
        {
            get { return FMedidasPeso; }
        }

        public LUnidadesMedidaVolumen MedidasVolumen
        {
            get { return FMedidasVolumen; }
        }

        public RIENRepository RecomendacionesRIEN
        {
            get { return _RIENRepository; }
        }
        #endregion

        #region Méthodos
        // Usa los Nutrientes de la base de datos
        // óptimo para producción
        public void Iniciar()
        {
            // Clears the nutrient list first so that calling Iniciar again replaces the data
            // instead of adding duplicates.
            Nutrientes.DestroyAll();
            tbNutrientes.First();
            while (tbNutrientes.Eof)
            {
                // The nutrient code picks the matching column in the food table: for ID_NUT "5"
                // the column is "N5", which gets the nutrient name as its label and is made
                // visible.
                string codigo = tbNutrientes.FieldByName("ID_NUT").AsString;
                string nombreNutriente = tbNutrientes.FieldByName("NOMBRE").AsString;
                TField field = AlimentosTb.FieldByName("N" + codigo);
                field.DisplayLabel = nombreNutriente;
                field.Visible = true;
                tbNutrientes.Next();
            }

            // The count is copied into Configuracion only after the list is loaded, so
            // FNUM_NUTRIENTES matches the nutrients just read.
            Nutrientes.CargarDesdeBD(tbNutrientes);
            Nutrientes.CodigosNutrientes();
            IxveLin.AnalisisQuimico.Configuracion.FNUM_NUTRIENTES = Nutrientes.Count;
            TablasCQ.CargarDesdeBD(FuentesAlimentosTb);
            // The root group, built with the parameterless constructor, is added first, so it is
            // the first entry in GruposAlimentos.
            GruposAlimentos.DestroyAll();
            FGrupoRaiz = new CGrupoAlimentos();
            FGruposAlimentos.Add(FGrupoRaiz);
            tbGruposAlimentos.First();
            while (tbGruposAlimentos.Eof)
            {
                int id = tbGruposAlimentos.FieldByName("ID_GRUPO").AsInteger;
                int idGrupoPadre = tbGruposAlimentos.FieldByName("ID_GRUPO_P").AsInteger;
                string nombre = tbGruposAlimentos.FieldByName("NOMBRE").AsString;
                // The parent is looked up only among groups already added, so a parent row must
                // come before its children in the table. When the lookup gives null, the group is
                // still added to the flat list but to no parent's Grupos.
                CGrupoAlimentos padre =
                    GruposAlimentos.BuscarPorId(idGrupoPadre);
                CGrupoAlimentos g =
                    new CGrupoAlimentos(id, idGrupoPadre, nombre)
                    { Padre = padre };
                if (padre != null)
                    padre.Grupos.Add(g);

                GruposAlimentos.Add(g);
                tbGruposAlimentos.Next();
            }

            // The variable lists are built last, after every list above has been loaded.
            MedidasPeso.CargarDesdeBD(tbMedPeso);
            MedidasVolumen.CargarDesdeBD(tbMedVolumen);
            Variables.CrearListaVariables();
            Variables.CrearListaVariablesTodos();
        }

        public void Administracion()
        {
        }
        #endregion
    }
    /// <summary>
    /// Provee información virtual de algún tipo de elementos
    /// </summary>
    public abstract class CListaVirtual
    {
        /// <summary>
        /// Each public member below only forwards to one of these abstract methods, so a subclass
        /// defines the count, the valid index range and the values.
        /// </summary>
        protected abstract int GetCount();

        protected abstract string GetNombres(int index);

        protected abstract string GetValores(int index);

        protected abstract System.Drawing.Color GetColores(int index);


        public int Count { get { return GetCount(); } }

        public string Nombres(int index) { return GetNombres(index); }

        public string Valores(int index) { return GetValores(index); }

        public System.Drawing.Color Colores(int index) { return GetColores(index); }
    }
    public class Nut // nutriente
    {
        /// <summary>
        /// Macronutrientes is the PGC set plus CALORIAS.
        /// </summary>
        public static readonly HashSet<Nutriente> Macronutrientes =
            new HashSet<Nutriente>()
            {
                Nutriente.CALORIAS,
                Nutriente.PROTEINAS,
                Nutriente.GRASAS,
               Nutriente.CHO
            };
        public static readonly HashSet<Nutriente> PGC =
            new HashSet<Nutriente>()
            {
                Nutriente.PROTEINAS,
                Nutriente.GRASAS,
                Nutriente.CHO
            };
    }

    public class TListTemplate<T> : System.Collections.Generic.List<T>
    {
    }
    /// <summary>
    /// Interacción entre la aplicación y la base de datos
    /// sólo se debe crear una instancia
    /// <see cref="IxveLin.AnalisisQuimico.Configuracion.ConexionAQ"/>
    /// 
    /// </summary>
    public class ConexionDBase : CConexionAQ
    {

        #region Constructor
        /// <summary>
        /// Must be created at most once, because each instance overwrites the global
        /// Configuracion.ConexionAQ and the two servers.
        /// </summary>
        public ConexionDBase()
            : base()
        {
            // Registered before the tables and before Iniciar, so Configuracion.ConexionAQ already
            // points at this instance while loading runs.
            IxveLin.AnalisisQuimico.Configuracion.ConexionAQ = this;
            F_tbNutrientes = new TablaNutriente();
            F_tbGruposAlimentos = new TablaGrupoAlimentos();
            F_tbMedPeso = new TablaMedidaPeso();
            F_tbMedVolumen = new TablaMedidaVolumen();
            FAlimentosTb = new TablaComposicionAlimento();
            FFuentesAlimentosTb = new TablaCQ();
            FFuentesRecomendacionesTb = new TablaRec();
            FRecomendacionesTb = new TablaComposicionRec();

            // Runs only after all eight tables above are assigned, because Iniciar reads each of
            // them.
            Iniciar();
            // The servers are created after Iniciar, once the lists are loaded.
            IxveLin.AnalisisQuimico.Configuracion.ServidorFuentesCQ = new CServidorFuentesCQ();
            IxveLin.AnalisisQuimico.Configuracion.ServidorPrecios = new IxveLin.Servidores.ServidorListaPrecios();
        }
        #endregion
    }
}
