/*
 * Exposes a menu or a single food plan to a FlexCel report as named virtual tables: plans, meals,
 * preparations, foods and five deeper levels, plus single-row nutrition tables and per-week
 * adequacy tables. Each NodoVirtualDataSource forwards its row-count, value, row-value, move-first
 * and move-next callbacks to the shared Do* handlers, which pick behaviour by table name. The
 * cursor state lives in each source's Indice and in a few integer indexes. The *Actual properties
 * turn that state into the current tree node by walking down from the plan, and moving a level
 * rewinds every level below it. The constructor must analyse the data, create the sources and then
 * rewind MAIN before CargarNodos hands the sources to the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IxveLin;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Repositorios;
using FlexCel.Report;
using MenusPlus.Reportes.Tablas;
using TormeRa.Reportes;

namespace MenusPlus.Reportes.Menus
{
    /// <summary>
    /// Acts as the report's data layer: the report engine reaches it only through the events wired
    /// in AsignarEventos, and Dispose releases the node sources it created.
    /// </summary>
    public class RepositorioReporte : IDisposable
    {
        /// <summary>
        /// Supplies the selected age groups and the project used by the group tables and group
        /// lookups.
        /// </summary>
        private readonly ReporteWizard _wizard;

        #region Variables

        /// <summary>
        /// Index into the current plan's Alimentos.Nodos for the TotalFuente table; it is set to 0
        /// whenever MAIN or TotalFuente is rewound and is incremented by TotalFuente's move-next.
        /// </summary>
        int                                       iTotalFuente;
        /// <summary>
        /// Current row of PromedioAdecuaciones, used as an index into the sorted week list from
        /// GetSemanas; it also chooses the week that PlanesSemana resolves.
        /// </summary>
        int iRepAdecuacion;
        /// <summary>
        /// Current row of AdecuacionesSemana, used as an index into PlanesSemana for the week
        /// selected by iRepAdecuacion.
        /// </summary>
        int iRepAdecuaionesSemana;
        #endregion

        #region Propiedades

        /// <summary>
        /// MenuP ("Menu") and Plan ("MAIN") are separate sources, but every handler treats the two
        /// names as one case and reads or writes Plan.Indice, so they share a single cursor.
        /// </summary>
        public NodoVirtualDataSource               MenuP;
        public NodoVirtualDataSource               Plan;
        public NodoVirtualDataSource               Comida;
        /// <summary>
        /// Comida through Nivel9 form a chain in which each Indice is relative to the node chosen
        /// by the level above; see the *Actual properties.
        /// </summary>
        public NodoVirtualDataSource               Preparacion;
        public NodoVirtualDataSource               Alimento;
        public NodoVirtualDataSource               Nivel4;
        NodoVirtualDataSource                      Nivel5;
        NodoVirtualDataSource                      Nivel6;
        NodoVirtualDataSource                      Nivel7;
        NodoVirtualDataSource                      Nivel8;
        NodoVirtualDataSource                      Nivel9;
        /// <summary>
        /// Single-row sources that read from the current plan's Cliente, Recomendaciones and
        /// Adecuacion, or from one entry of its Alimentos.
        /// </summary>
        NodoVirtualDataSource       Total;
        NodoVirtualDataSource       Recomendacion;
        NodoVirtualDataSource       RecomendacionMax;

        NodoVirtualDataSource       InterpretacionRec;
        NodoVirtualDataSource       Adecuacion;
        NodoVirtualDataSource       TotalFuente;
        NodoVirtualDataSource       AlimentoFuente;
        NodoVirtualDataSource       AlimentoTotal;

        /// <summary>
        /// PromedioAdecuaciones has one row per distinct week; AdecuacionesSemana has one row per
        /// plan of the week that PromedioAdecuaciones currently points to.
        /// </summary>
        NodoVirtualDataSource RepPromedioAdecuacion;
        NodoVirtualDataSource RepAdecuacionesSemana;
        /// <summary>
        /// The *MP sources read the same kinds of data as Total and Recomendacion, but from
        /// MinutaPatron rather than from the current plan.
        /// </summary>
        NodoVirtualDataSource TotalMP;
        NodoVirtualDataSource RecomendacionMP;
        NodoVirtualDataSource RecomendacionMaxMP;

        /// <summary>
        /// Cache key for _planesSemana: the week whose plan indexes were last computed by
        /// PlanesSemana.
        /// </summary>
        string semanaActual = "";

        /// <summary>
        /// Both sugar tables read their values from the Data of the state that raises the event
        /// (see DataSetValor), not from a cursor kept here.
        /// </summary>
        NodoVirtualDataSource AzucaresTotales;
        NodoVirtualDataSource AzucaresAñadidos;

        /// <summary>
        /// Filled on the first call to GetSemanas and reused afterwards, so plans or weeks changed
        /// after that call are not reflected.
        /// </summary>
        List<string> lst_Semanas;

        /// <summary>
        /// Meals container of the current plan (MenuActual.Cliente). It is set when MAIN is rewound
        /// or advanced, and ComidaActual indexes into its Nodos.
        /// </summary>
        CIACQuimica FListaComidas;

        /// <summary>
        /// Plan indexes for semanaActual, computed by GetPlan.
        /// </summary>
        List<int> _planesSemana;


        #endregion

        #region Metodos Privados


        /// <summary>
        /// Averages one adequacy column for the week at iRepAdecuacion. ObtAdecuaciones collects a
        /// (week, text) pair for each plan of each week, the pairs for this week are parsed to
        /// decimal with unparsable text counted as 0, and the mean goes through
        /// MathUtil.TruncarDecimal. Example: the week's plans hold "80", "N/D" and "100", which
        /// become 80, 0 and 100, so the average is 60. As a side effect the call leaves Plan.Indice
        /// and the MAIN cursor wherever ObtAdecuaciones and GetPlan stopped.
        /// </summary>
        decimal getPromAdecuacion(string columna)
        {
            decimal i;

            var datos = ObtAdecuaciones(columna);

            // decimal.TryParse uses the current culture, so the decimal separator in the stored
            // text must match it for the value to count as a number.
            var valor = MathUtil.TruncarDecimal((from x in datos
                                      where x.Key == GetSemanas()[iRepAdecuacion]
                                      select decimal.TryParse(x.Value.ToString(), out i) ? i : Convert.ToDecimal(0)).Average());
            return valor;
        }

        /// <summary>
        /// A SEMANA column, matched without regard to case, yields the week label itself; any other
        /// column yields the weekly average of that adequacy column.
        /// </summary>
        object GetValorPA(string columna)
        {
            if (string.Compare(columna, "SEMANA", true) == 0)
            {
                return getSemana();
            }
            return getPromAdecuacion(columna);
        }

        /// <summary>
        /// Week label of the current PromedioAdecuaciones row.
        /// </summary>
        string getSemana()
        {
            return GetSemanas()[iRepAdecuacion];
        }

        /// <summary>
        /// Builds the week list by walking MAIN from the first row and reading each plan's SEMANA.
        /// Null values are skipped, duplicates are removed and the labels are sorted as strings, so
        /// "S10" sorts before "S2". The result is cached in lst_Semanas.
        /// </summary>
        List<string> GetSemanas()
        {
            if (lst_Semanas != null)
            {
                return lst_Semanas;
            }
            // Rewinding MAIN also reloads FListaComidas and sets every lower level and
            // iTotalFuente back to 0.
            DoMoveFirst(this, new StringEventArgs("MAIN"));
            TablaEventArgs rowcount = new TablaEventArgs("MAIN");
            DoRowCount(this, rowcount);
            int num = rowcount.NumeroRegistros;
            List<string> retorno = new List<string>();
            // Rows are counted from 1, and MoveNext is skipped after the last row so that
            // Plan.Indice ends on the last plan instead of one past it.
            for (int row = 1; row <= num; row++)
            {
                // When Menu is not a CIAMenus, PlanActual is Menu itself for any index; DoRowCount
                // reports one row in that case, so the loop reads SEMANA once.
                object itemobject = Variables.VariableAsVariant("SEMANA", PlanActual, false);
                if (itemobject != null)
                {
                    retorno.Add(itemobject.ToString());
                }
                if (row != num)
                {
                    DoMoveNext(this, new StringEventArgs("MAIN"));
                }
            }
            // Distinct runs before sorting, so each label appears once in PromedioAdecuaciones.
            lst_Semanas = retorno.Distinct().ToList();
            lst_Semanas = lst_Semanas.OrderBy(o => o).ToList();
            return lst_Semanas;
        }

        /// <summary>
        /// Returns (week, adequacy text) pairs for column: for each week it gets the plan indexes
        /// from GetPlan, points Plan at each plan and reads column from that plan's Adecuacion. A
        /// week with several plans gives several pairs under the same key, which getPromAdecuacion
        /// averages.
        /// </summary>
        List<KeyValuePair<string, string>> ObtAdecuaciones(string columna)
        {
            List<string> semanas = GetSemanas();
            List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string, string>>();

            foreach (string item in semanas)
            {
                List<int> planes = GetPlan(item);
                foreach (int d in planes)
                {
                    // Setting Plan.Indice directly makes PlanActual and MenuActual resolve to that
                    // plan, but unlike DoMoveNext it does not refresh FListaComidas or rewind the
                    // levels below.
                    Plan.Indice = d;
                    CIAAdecuacion adecuacion = MenuActual.Adecuacion;
                    string itemObj = Variables.VariableAsVariant(columna, adecuacion, false).ToString();
                    ret.Add(new KeyValuePair<string, string>(item, itemObj));
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the indexes of plans whose SEMANA equals semana, ignoring case. Like GetSemanas,
        /// it rewinds and walks the MAIN cursor, and it leaves it on the last plan.
        /// </summary>
        List<int> GetPlan(string semana)
        {
            DoMoveFirst(this, new StringEventArgs("MAIN"));
            TablaEventArgs rowcount = new TablaEventArgs("MAIN");
            DoRowCount(this, rowcount);
            int num = rowcount.NumeroRegistros;
            List<int> planrutas = new List<int>();

            for (int row = 1; row <= num; row++)
            {
                object itemobject = Variables.VariableAsVariant("SEMANA", PlanActual, false);
                if (itemobject != null)
                {
                    string response = itemobject.ToString();
                    if (string.Compare(semana, response, true) == 0)
                    {
                        planrutas.Add(Plan.Indice);
                    }
                }

                if (row != num)
                {
                    DoMoveNext(this, new StringEventArgs("MAIN"));
                }
            }

            return planrutas;
        }

        /// <summary>
        /// Recomputes the plan list only when the week under iRepAdecuacion changes, so
        /// AdecuacionesSemana follows whichever week PromedioAdecuaciones is on. Example: while
        /// iRepAdecuacion stays on "S1", repeated reads reuse the cached indexes; when it moves to
        /// "S2", GetPlan runs once again.
        /// </summary>
        List<int> PlanesSemana
        {
            get
            {
                string semana = GetSemanas()[iRepAdecuacion];
                if (semana != semanaActual)
                {
                    semanaActual = semana;
                    _planesSemana= GetPlan(semana);
                }
                return _planesSemana;
            }
        }

        /// <summary>
        /// Reads one cell of AdecuacionesSemana. It first points Plan at the
        /// iRepAdecuaionesSemana-th plan of the current week. NOMBREMENU returns the plan's NOMBRE
        /// as text, or an empty string when that is null. Other columns come from the plan's
        /// Adecuacion: a missing Adecuacion or value gives 0, numeric text gives a truncated
        /// decimal, and any other text is returned unchanged. Example: "92.456" goes through
        /// TruncarDecimal, while "N/D" stays "N/D".
        /// </summary>
        object GetValAdecuacionSemana(string columna)
        {
            decimal i;
            i = default;
            Plan.Indice = PlanesSemana[iRepAdecuaionesSemana];
            // This comparison is case-sensitive, unlike the SEMANA check in GetValorPA.
            if (columna.Equals("NOMBREMENU"))
            {
                return Variables.VariableAsVariant("NOMBRE", PlanActual, false)?.ToString() ?? string.Empty;
            }

            CIAAdecuacion adecuacion = MenuActual.Adecuacion;
            if (adecuacion == null)
            {
                return Convert.ToDecimal(0);
            }

            object itemobject = Variables.VariableAsVariant(columna, adecuacion, false);
            if (itemobject == null)
            {
                return Convert.ToDecimal(0);
            }
            return decimal.TryParse(itemobject.ToString(), out i)
                ? MathUtil.TruncarDecimal(Convert.ToDecimal(itemobject))
                : itemobject.ToString();
        }

        /// <summary>
        /// Number of plans in the current week, or 0 if PlanesSemana is null.
        /// </summary>
        int RowCountAdecuacionesSemana()
        {
            return PlanesSemana?.Count ?? 0;
        }

        #endregion

        #region Inicializadores

        /// <summary>
        /// The order matters here. Actualizar analyses the servers first. IniciarNodos must create
        /// Plan and the level sources before DoMoveFirst touches their Indice. The MAIN rewind then
        /// sets FListaComidas for the first plan. MinutaPatron is assigned last, so it is still
        /// null during these steps.
        /// </summary>
        public RepositorioReporte(ReporteWizard wizard, CIACQuimica menu)
        {
            _wizard = wizard;
            Menu = menu;
            Actualizar(menu);
            IniciarNodos();
            // With a null menu no rewind happens, and the indexes keep the initial values set by
            // NodoVirtualDataSource.
            if (menu != null)
            {
                DoMoveFirst(this, new StringEventArgs("MAIN"));
            }
            MinutaPatron = MPUtil.GetMinutaPatron();
        }

        CIACQuimica Menu { get; set; }
        
       
        private CIACQuimica MinutaPatron { get; set; }
        /// <summary>
        /// Resolves the current plan from Plan.Indice. An index of -1 or a null Menu gives null.
        /// For a CIAMenus it gives the child at the index, or null if the index is past the end.
        /// For any other Menu it gives Menu itself whatever the index, which matches the one row
        /// DoRowCount reports for that case.
        /// </summary>
        private CIAItemArbol PlanActual
        {
            get
            {
                return
                    Plan.Indice == -1
                        ? null
                        : Menu == null
                            ? null
                            : Menu is CIAMenus
                                ? Plan.Indice >= Menu.Nodos.Count
                                    ? null
                                    : Menu.Nodos[Plan.Indice]
                            : Menu;
            }
        }
        /// <summary>
        /// Null when the current plan is not a CIACustomMenu; most single-row tables dereference it
        /// inside the handlers' try blocks.
        /// </summary>
        private CIACustomMenu MenuActual
        {
            get { return PlanActual as CIACustomMenu; }
        }

        /// <summary>
        /// Bounds-checks Comida.Indice against FListaComidas; a null list counts as 0 nodes, so any
        /// index then gives null.
        /// </summary>
        CIAItemArbol ComidaActual
        {
            get
            {
                return Comida.Indice == -1
                    ? null
                    : Comida.Indice >= (FListaComidas?.Nodos.Count ?? 0)
                        ? null
                        : FListaComidas.Nodos[Comida.Indice];
            }
        }

        /// <summary>
        /// Takes the Preparacion.Indice-th child of the current meal through
        /// Configuracion.NodoPesoNeto, the same lookup that DoRowCount counts with
        /// NodosCountPesoNeto.
        /// </summary>
        CIAItemArbol PreparacionActual
        {
            get
            {
                if (Preparacion.Indice == -1)
                {
                    return null;
                }

                CIAItemArbol parent = ComidaActual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Preparacion.Indice);
            }
        }

        CIAItemArbol AlimentoActual
        {
            get
            {
                if (Alimento.Indice == -1)
                {
                    return null;
                }
                CIAItemArbol parent = PreparacionActual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Alimento.Indice);
            }
        }

        /// <summary>
        /// Nivel4Actual through Nivel9Actual repeat this pattern one level deeper each. A -1 index
        /// or a null ancestor at any level makes that level and all levels below it resolve to
        /// null.
        /// </summary>
        CIAItemArbol Nivel4Actual
        {
            get
            {
                if (Nivel4.Indice == -1)
                {
                    return null;
                }

                CIAItemArbol parent = AlimentoActual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel4.Indice);
            }
        }

        CIAItemArbol Nivel5Actual
        {
            get
            {
                if (Nivel5.Indice == -1)
                {
                    return null;
                }
                CIAItemArbol parent = Nivel4Actual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel5.Indice);
            }
        }

        CIAItemArbol Nivel6Actual
        {
            get
            {
                if (Nivel6.Indice == -1)
                {
                    return null;
                }

                CIAItemArbol parent = Nivel5Actual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel6.Indice);
            }
        }

        CIAItemArbol Nivel7Actual
        {
            get
            {
                if (Nivel7.Indice == -1)
                {
                    return null;
                }

                CIAItemArbol parent = Nivel6Actual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel7.Indice);
            }
        }

        CIAItemArbol Nivel8Actual
        {
            get
            {
                if (Nivel8.Indice == -1)
                {
                    return null;
                }
                CIAItemArbol parent = Nivel7Actual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel8.Indice);
            }
        }

        CIAItemArbol Nivel9Actual
        {
            get
            {
                if (Nivel9.Indice == -1)
                {
                    return null;
                }
                CIAItemArbol parent = Nivel8Actual;
                return parent == null ? (CIAItemArbol)null : Configuracion.NodoPesoNeto(parent, Nivel9.Indice);
            }
        }

        /// <summary>
        /// Calls AnalizarContenedor on each CIACustomServidor among the Alimentos of each plan in a
        /// CIAMenus, or of the single CIAPlanAlimentacion. Other types are left alone. Any
        /// exception is swallowed, so the report goes on with whatever analysis finished before the
        /// failure.
        /// </summary>
        void Actualizar(CIACQuimica datos)
        {
            try
            {
                if (datos is CIAMenus)
                {
                    foreach (CIAPlanAlimentacion plan in datos.Nodos.OfType<CIAPlanAlimentacion>())
                    {
                        foreach (CIACustomServidor servidor in plan.Alimentos.Nodos.OfType<CIACustomServidor>())
                        {
                            servidor.AnalizarContenedor();
                        }
                    }
                }
                else if (datos is CIAPlanAlimentacion plan1)
                {
                    foreach (CIACustomServidor servidor in plan1.Alimentos.Nodos.OfType<CIACustomServidor>())
                    {
                        servidor.AnalizarContenedor();
                    }
                }
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Creates the group tables and all node sources and wires each one's events back to this
        /// class. The local menuActual is null, so the sources are created with a null reference;
        /// the handlers resolve their data through the *Actual properties and the cursors.
        /// </summary>
        void IniciarNodos()
        {
            CIACQuimica menuActual = null;

            NodoVirtualDataSource CrearNodo(CIACQuimica referencia, string nombre, ValorActualDelegate valorActual)
            {
                NodoVirtualDataSource nodo = new NodoVirtualDataSource(null, referencia, null, nombre);
                AsignarEventos(nodo.State);
                return nodo;
            }

            // Attaches the delegate as OnValorActual; it is used for the two sugar sources.
            NodoVirtualDataSource CrearNodoConValor(CIACQuimica referencia, string nombre, ValorActualDelegate valorActual)
            {
                NodoVirtualDataSource nodo = new NodoVirtualDataSource(null, referencia, null, nombre) { OnValorActual = valorActual };
                AsignarEventos(nodo.State);
                return nodo;
            }

            GruposDs =              CrearGruposDataSource("Grupo");
            Grupos2Ds =             CrearGruposDataSource("Grupo2");
            MenuP =                 CrearNodo(menuActual, "Menu", null);
            Plan =                  CrearNodo(menuActual, "MAIN", null);
            Comida =                CrearNodo(menuActual, "Comida", null);
            Preparacion =           CrearNodo(menuActual, "Preparacion", null);
            Alimento =              CrearNodo(menuActual, "Alimento", null);
            Nivel4 =                CrearNodo(menuActual, "Nivel4", null);
            Nivel5 =                CrearNodo(menuActual, "Nivel5", null);
            Nivel6 =                CrearNodo(menuActual, "Nivel6", null);
            Nivel7 =                CrearNodo(menuActual, "Nivel7", null);
            Nivel8 =                CrearNodo(menuActual, "Nivel8", null);
            Nivel9 =                CrearNodo(menuActual, "Nivel9", null);
            Total =                 CrearNodo(menuActual, "Total",
                                        () => (CIAItemArbol)menuActual);
            AsignarEventos(Total.State);
            Recomendacion =         CrearNodo(menuActual, "Recomendacion",
                                        () => MenuActual.Recomendaciones);
            RecomendacionMax = CrearNodo(menuActual, "RecomendacionMax", () => MenuActual.Recomendaciones);
            InterpretacionRec =     CrearNodo(menuActual, "InterpretacionRec",
                                        () => MenuActual.Recomendaciones);
            Adecuacion =            CrearNodo(menuActual, "Adecuacion",
                                        () => MenuActual.Adecuacion);
            TotalFuente =           CrearNodo(menuActual, "TotalFuente",
                                        () => MenuActual.Alimentos.Nodos[iTotalFuente]);
            AlimentoFuente =        CrearNodo(menuActual, "AlimentoFuente", null);
            AlimentoTotal =         CrearNodo(menuActual, "AlimentoTotal", null);
            RepPromedioAdecuacion = new NodoVirtualDataSource(null, menuActual, null, "PromedioAdecuaciones");
            // Adds SEMANA explicitly, because this table's values come from GetValorPA rather than
            // from a tree node's variables.
            RepPromedioAdecuacion.Tabla.Columns.Add("SEMANA", typeof(string));
            AsignarEventos(RepPromedioAdecuacion.State);
            RepAdecuacionesSemana = new NodoVirtualDataSource(null, menuActual, null, "AdecuacionesSemana");
            // Adds NOMBREMENU explicitly; GetValAdecuacionSemana answers it with the plan's
            // NOMBRE.
            RepAdecuacionesSemana.Tabla.Columns.Add("NOMBREMENU", typeof(string));
            AsignarEventos(RepAdecuacionesSemana.State);
            TotalMP = new NodoVirtualDataSource(null, menuActual, null, "TotalMP");
            AsignarEventos(TotalMP.State);
            RecomendacionMP = new NodoVirtualDataSource(null, menuActual, null, "RecomendacionMP");
            AsignarEventos(RecomendacionMP.State);
            RecomendacionMaxMP = new NodoVirtualDataSource(null, menuActual, null, "RecomendacionMaxMP");
            AsignarEventos(RecomendacionMaxMP.State);
            // Looks up a diet container named "Azucares totales" in the current plan's Dieta; the
            // result is null when the plan is not a CIAPlanAlimentacion.
            AzucaresTotales =       CrearNodoConValor(menuActual, "AzucaresTotales",
                                        () => (MenuActual as CIAPlanAlimentacion)?.Dieta.BuscarPorNombre(@"Azucares totales", true, true) as CIAContenedorDieta);
            AsignarEventos(AzucaresTotales.State);
            AzucaresAñadidos =      CrearNodoConValor(menuActual, "AzucaresAñadidos",
                                        () => (MenuActual as CIAPlanAlimentacion)?.Dieta.BuscarPorNombre(@"Azucares añadidos", true, true) as CIAContenedorDieta);
            AsignarEventos(AzucaresAñadidos.State);
        }

        /// <summary>
        /// All sources share these five handlers, which is why each handler switches on the table
        /// name carried by the event args.
        /// </summary>
        void AsignarEventos(NodoVirtualDataSourceState nodo)
        {
            nodo.OnRowCount += DoRowCount;
            nodo.OnGetValue += DoGetValue;
            nodo.OnGetValueRow += DoGetValueRow;
            nodo.OnMoveFirst += DoMoveFirst;
            nodo.OnMoveNext += DoMoveNext;
        }

        /// <summary>
        /// Registers each source under the name the template uses. These names must match the case
        /// labels in the Do* handlers exactly, because C# string switches are case-sensitive. It
        /// also sets NOMBRE_GRUPO from the project's current group.
        /// </summary>
        public void CargarNodos(FlexCelReport reporte)
        {
            reporte.AddTable("Grupo", GruposDs);
            reporte.AddTable("Grupo2", Grupos2Ds);
            
            reporte.AddTable("Menu", MenuP);
            reporte.AddTable("MAIN", Plan);
            
            reporte.AddTable("Comida", Comida);
            reporte.AddTable("Preparacion", Preparacion);
            reporte.AddTable("Alimento", Alimento);
            reporte.AddTable("Nivel4", Nivel4);
            reporte.AddTable("Nivel5", Nivel5);
            reporte.AddTable("Nivel6", Nivel6);
            reporte.AddTable("Nivel7", Nivel7);
            reporte.AddTable("Nivel8", Nivel8);
            reporte.AddTable("Nivel9", Nivel9);
            reporte.AddTable("Total", Total);
            reporte.AddTable("Recomendacion", Recomendacion);
            reporte.AddTable("RecomendacionMax", RecomendacionMax);
            reporte.AddTable("InterpretacionRec", InterpretacionRec);
            reporte.AddTable("Adecuacion", Adecuacion);
            reporte.AddTable("TotalFuente", TotalFuente);
            reporte.AddTable("AlimentoFuente", AlimentoFuente);
            reporte.AddTable("AlimentoTotal", AlimentoTotal);
            reporte.AddTable("PromedioAdecuaciones", RepPromedioAdecuacion);
            reporte.AddTable("AdecuacionesSemana", RepAdecuacionesSemana);
            
            reporte.AddTable("TotalMP", TotalMP);
            reporte.AddTable("RecomendacionMP", RecomendacionMP);
            reporte.AddTable("RecomendacionMaxMP", RecomendacionMaxMP);
            reporte.SetValue("NOMBRE_GRUPO", Configuracion.Proyecto.GrupoActual.Nombre);
            reporte.AddTable("AzucaresTotales", AzucaresTotales);
            reporte.AddTable("AzucaresAñadidos", AzucaresAñadidos);
        }

        #endregion

        #region Eventos de los nodos

        /// <summary>
        /// Row counts per table. MAIN and Menu count the children of a CIAMenus, or give 1 row for
        /// a single plan. Comida counts FListaComidas, and each deeper level counts the peso-neto
        /// children of the node currently selected one level up. Summary tables give 1, TotalFuente
        /// gives the current plan's food count (or 0), and the two adequacy tables give the week
        /// and plan counts. Unknown names give 0.
        /// </summary>
        void DoRowCount(object sender, TablaEventArgs e)
        {
            string name = e.NombreTabla;

            int NumeroRegistros()
            {
                switch (name)
                {
                    case "MAIN":
                    case "Menu":
                        return Menu is CIAMenus
                            ? Configuracion.NodosCount(Menu)
                            : 1;
                    case "Comida":
                        return Configuracion.NodosCount(FListaComidas);
                    case "Preparacion":
                        return Configuracion.NodosCountPesoNeto(ComidaActual);
                    case "Alimento":
                        return Configuracion.NodosCountPesoNeto(PreparacionActual);
                    case "Nivel4":
                        return Configuracion.NodosCountPesoNeto(AlimentoActual);
                    case "Nivel5":
                        return Configuracion.NodosCountPesoNeto(Nivel4Actual);
                    case "Nivel6":
                        return Configuracion.NodosCountPesoNeto(Nivel5Actual);
                    case "Nivel7":
                        return Configuracion.NodosCountPesoNeto(Nivel6Actual);
                    case "Nivel8":
                        return Configuracion.NodosCountPesoNeto(Nivel7Actual);
                    case "Nivel9":
                        return Configuracion.NodosCountPesoNeto(Nivel8Actual);
                    case "Total":
                        return 1;
                    case "Recomendacion":
                        return 1;
                    case "RecomendacionMax":
                        return 1;
                    case "InterpretacionRec":
                        return 1;
                    case "Adecuacion":
                        return 1;
                    case "TotalFuente":
                        return MenuActual?.Alimentos.Nodos.Count ?? 0;
                    case "AlimentoFuente":
                        return 1;
                    case "AlimentoTotal":
                        return 1;
                    case "PromedioAdecuaciones":
                        // The first call to GetSemanas walks and rewinds MAIN, which moves the
                        // plan cursor as a side effect.
                        return GetSemanas().Count;
                    case "AdecuacionesSemana":
                        return RowCountAdecuacionesSemana();
                    case "TotalMP":
                        return 1;
                    case "RecomendacionMP":
                        return 1;
                    case "RecomendacionMaxMP":
                        return 1;
                    case "AzucaresTotales":
                        return 1;
                    case "AzucaresAñadidos":
                        return 1;
                    default:
                        return 0;
                }
            }
            e.NumeroRegistros = NumeroRegistros();
        }

        /// <summary>
        /// Value of a column at the current cursor. NombreCol maps the column number to a name, and
        /// Variables.VariableAsVariant reads that variable from the node selected by the cursors.
        /// Most results go through ValorNodo, but Total, TotalFuente and TotalMP return the variant
        /// as is. Any exception yields null, so a missing plan or an out-of-range index shows up as
        /// an empty cell instead of stopping the report.
        /// </summary>
        void DoGetValue(object sender, ColumnaEventArgs e)
        {
            string name = e.Tabla;
            int column = e.Columna;

            object GetValue()
            {
                try
                {
                    // Null when MinutaPatron is not a CIACustomMenu; the ?. calls below then pass
                    // a null node on to VariableAsVariant.
                    CIACustomMenu minutapatron = MinutaPatron as CIACustomMenu;
                    switch (name)
                    {
                        case "MAIN":
                        case "Menu":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Plan, column), PlanActual, false).ValorNodo();
                        case "Comida":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Comida, column), ComidaActual, false).ValorNodo();
                        case "Preparacion":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Preparacion, column), PreparacionActual, false).ValorNodo();
                        case "Alimento":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Alimento, column), AlimentoActual, false).ValorNodo();
                        case "Nivel4":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel4, column), Nivel4Actual, false).ValorNodo();
                        case "Nivel5":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel5, column), Nivel5Actual, false).ValorNodo();
                        case "Nivel6":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel6, column), Nivel6Actual, false).ValorNodo();
                        case "Nivel7":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel7, column), Nivel7Actual, false).ValorNodo();
                        case "Nivel8":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel8, column), Nivel8Actual, false).ValorNodo();
                        case "Nivel9":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel9, column), Nivel9Actual, false).ValorNodo();
                        case "Total":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Total, column), MenuActual.Cliente, false);
                        case "Recomendacion":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Recomendacion, column), MenuActual.Recomendaciones, false).ValorNodo();
                        case "RecomendacionMax":
                            // Same source as Recomendacion; only the boolean argument differs.
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMax, column), MenuActual.Recomendaciones, true).ValorNodo();
                        case "InterpretacionRec":
                            // InterpretacionRec reads the same Recomendaciones node with the extra
                            // "Interpretacion" argument.
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(InterpretacionRec, column), MenuActual.Recomendaciones, false, "Interpretacion").ValorNodo();
                        case "Adecuacion":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Adecuacion, column), MenuActual.Adecuacion, false).ValorNodo();
                        case "TotalFuente":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(TotalFuente, column), MenuActual.Alimentos.Nodos[iTotalFuente], false);
                        case "AlimentoFuente":
                            return ReporteUtil.FuenteAsVariant(ReporteUtil.NombreCol(AlimentoFuente, column), AlimentoActual);
                        case "AlimentoTotal":
                            return ReporteUtil.ServidorAsVariant(ReporteUtil.NombreCol(AlimentoTotal, column), AlimentoActual);
                        case "PromedioAdecuaciones":
                            return GetValorPA(ReporteUtil.NombreCol(RepPromedioAdecuacion, column));
                        case "AdecuacionesSemana":
                            return GetValAdecuacionSemana(ReporteUtil.NombreCol(RepAdecuacionesSemana, column));
                        case "TotalMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(TotalMP, column), minutapatron?.Cliente, false);
                        case "RecomendacionMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMP, column), minutapatron?.Recomendaciones, false).ValorNodo();
                        case "RecomendacionMaxMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMaxMP, column), minutapatron?.Recomendaciones, true).ValorNodo();
                        case "AzucaresTotales":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(AzucaresTotales, column), DataSetValor(sender), false).ValorNodo();
                        case "AzucaresAñadidos":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(AzucaresAñadidos, column), DataSetValor(sender), false).ValorNodo();
                        default:
                            return null;
                    }
                }
                catch
                {
                }
                return null;
            }
            e.Valor = GetValue();
        }



        /// <summary>
        /// Data of the sender when it is a NodoVirtualDataSourceState, otherwise null.
        /// </summary>
        CIACustomContenedor DataSetValor(object sender)
        {
            return (sender as NodoVirtualDataSourceState)?.Data;
        }

        /// <summary>
        /// Random-access read. For the tree tables it first sets that level's Indice (or the
        /// matching integer cursor) to the requested row, so the shared cursor used by DoGetValue
        /// and by the deeper levels moves too. Unlike DoMoveNext, it does not rewind the levels
        /// below or refresh FListaComidas. Unlike DoGetValue, it returns the variants without
        /// applying ValorNodo. Exceptions yield null.
        /// </summary>
        void DoGetValueRow(object sender, FilaColumnaEventArgs e)
        {
            string name = e.Tabla;
            int row = e.Fila;
            int column = e.Columna;

            object GetValueRow()
            {
                try
                {
                    switch (name)
                    {
                        case "MAIN":
                        case "Menu":
                            // Only Plan.Indice changes here, so FListaComidas keeps pointing at
                            // the meals of the plan chosen by the last MAIN move.
                            Plan.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Plan, column), PlanActual, false);
                        case "Comida":
                            Comida.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Comida, column), ComidaActual, false);
                        case "Preparacion":
                            Preparacion.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Preparacion, column), PreparacionActual, false);
                        case "Alimento":
                            Alimento.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Alimento, column), AlimentoActual, false);
                        case "Nivel4":
                            Nivel4.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel4, column), Nivel4Actual, false);
                        case "Nivel5":
                            Nivel5.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel5, column), Nivel5Actual, false);
                        case "Nivel6":
                            Nivel6.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel6, column), Nivel6Actual, false);
                        case "Nivel7":
                            Nivel7.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel7, column), Nivel7Actual, false);
                        case "Nivel8":
                            Nivel8.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel8, column), Nivel8Actual, false);
                        case "Nivel9":
                            Nivel9.Indice = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Nivel9, column), Nivel9Actual, false);
                        case "Total":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Total, column), MenuActual.Cliente, false);
                        case "Recomendacion":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Recomendacion, column), MenuActual.Recomendaciones, false);
                        case "RecomendacionMax":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMax, column), MenuActual.Recomendaciones, true);
                        case "InterpretacionRec":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(InterpretacionRec, column), MenuActual.Recomendaciones, false, "Interpretacion");
                        case "Adecuacion":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(Adecuacion, column), MenuActual.Adecuacion, false);
                        case "TotalFuente":
                            iTotalFuente = row;
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(TotalFuente, column), MenuActual.Alimentos.Nodos[iTotalFuente], false);
                        case "AlimentoFuente":
                            return ReporteUtil.FuenteAsVariant(ReporteUtil.NombreCol(AlimentoFuente, column), AlimentoActual);
                        case "AlimentoTotal":
                            return ReporteUtil.ServidorAsVariant(ReporteUtil.NombreCol(AlimentoTotal, column), AlimentoActual);
                        case "PromedioAdecuaciones":
                            // Changing this row also changes the week that PlanesSemana resolves
                            // for AdecuacionesSemana.
                            iRepAdecuacion = row;
                            return GetValorPA(ReporteUtil.NombreCol(RepPromedioAdecuacion, column));
                        case "AdecuacionesSemana":
                            iRepAdecuaionesSemana = row;
                            return GetValAdecuacionSemana(ReporteUtil.NombreCol(RepAdecuacionesSemana, column));
                        case "TotalMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(TotalMP, column), (MinutaPatron as CIACustomMenu)?.Cliente, false);
                        case "RecomendacionMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMP, column), (MinutaPatron as CIACustomMenu)?.Recomendaciones, false);
                        case "RecomendacionMaxMP":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(RecomendacionMaxMP, column), (MinutaPatron as CIACustomMenu)?.Recomendaciones, true);
                        case "AzucaresTotales":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(AzucaresTotales, column), DataSetValor(sender), false);
                        case "AzucaresAñadidos":
                            return Variables.VariableAsVariant(ReporteUtil.NombreCol(AzucaresAñadidos, column), DataSetValor(sender), false);
                        default:
                            return null;
                    }
                }
                catch
                {
                }
                return null;
            }
            e.Valor = GetValueRow();
        }

        /// <summary>
        /// Rewinds a table. Each tree level sets itself and all deeper levels to 0, and MAIN or
        /// Menu also reloads FListaComidas and resets iTotalFuente. The integer-cursor tables reset
        /// their own index. Names with nothing to reset fall through unchanged.
        /// </summary>
        void DoMoveFirst(object sender, StringEventArgs e)
        {
            string nombre = e.Value;
            switch (nombre)
            {
                case "MAIN":
                case "Menu":
                    Plan.Indice = 0;
                    // Read after Plan.Indice is set to 0, so it holds the first plan's meals, or
                    // null if that plan is not a CIACustomMenu.
                    FListaComidas = MenuActual?.Cliente;
                    Comida.Indice = 0;
                    Preparacion.Indice = 0;
                    Alimento.Indice = 0;
                    Nivel4.Indice = 0;
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    iTotalFuente = 0;
                    break;
                case "Comida":
                    Comida.Indice = 0;
                    Preparacion.Indice = 0;
                    Alimento.Indice = 0;
                    Nivel4.Indice = 0;
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Preparacion":
                    Preparacion.Indice = 0;
                    Alimento.Indice = 0;
                    Nivel4.Indice = 0;
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Alimento":
                    Alimento.Indice = 0;
                    Nivel4.Indice = 0;
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel4":
                    Nivel4.Indice = 0;
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel5":
                    Nivel5.Indice = 0;
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel6":
                    Nivel6.Indice = 0;
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel7":
                    Nivel7.Indice = 0;
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel8":
                    Nivel8.Indice = 0;
                    Nivel9.Indice = 0;
                    break;
                case "Nivel9":
                    Nivel9.Indice = 0;
                    break;
                case "Total":
                    break;
                case "Recomendacion":
                    break;
                case "RecomendacionMax":
                    break;
                case "Adecuacion":
                    break;
                case "TotalFuente":
                    iTotalFuente = 0;
                    break;
                case "AlimentoFuente":
                    break;
                case "AlimentoTotal":
                    break;
                case "PromedioAdecuaciones":
                    iRepAdecuacion = 0;
                    break;
                case "AdecuacionesSemana":
                    iRepAdecuaionesSemana = 0;
                    break;
            }
        }

        /// <summary>
        /// Advances a table and then rewinds the level directly below through DoMoveFirst, so
        /// children restart at 0 under the new parent. Example: Comida going from 2 to 3 sets
        /// Preparacion through Nivel9 back to 0; the Recomendacion, RecomendacionMax and Adecuacion
        /// rewinds change nothing, because their DoMoveFirst cases are empty.
        /// </summary>
        void DoMoveNext(object sender, StringEventArgs e)
        {
            void MoveFirst(string nombre)
            {
                DoMoveFirst(this, new StringEventArgs(nombre));
            }
            string nombre = e.Value;
            switch (nombre)
            {
                case "MAIN":
                case "Menu":
                    Plan.Indice++;
                    // When the new plan is not a CIACustomMenu, for example one past the last
                    // plan, FListaComidas and the lower cursors keep the previous plan's values.
                    if (MenuActual != null)
                    {
                        FListaComidas = MenuActual.Cliente;
                        // Rewinding Comida cascades to all levels below it, and rewinding
                        // TotalFuente restarts the food index for the new plan.
                        MoveFirst("Comida");
                        MoveFirst("TotalFuente");
                    }
                    break;
                case "Comida":
                    Comida.Indice++;
                    MoveFirst("Preparacion");
                    MoveFirst("Recomendacion");
                    MoveFirst("RecomendacionMax");
                    MoveFirst("Adecuacion");
                    break;
                case "Preparacion":
                    Preparacion.Indice++;
                    MoveFirst("Alimento");
                    break;
                case "Alimento":
                    Alimento.Indice++;
                    MoveFirst("Nivel4");
                    break;
                case "Nivel4":
                    Nivel4.Indice++;
                    MoveFirst("Nivel5");
                    break;
                case "Nivel5":
                    Nivel5.Indice++;
                    MoveFirst("Nivel6");
                    break;
                case "Nivel6":
                    Nivel6.Indice++;
                    MoveFirst("Nivel7");
                    break;
                case "Nivel7":
                    Nivel7.Indice++;
                    MoveFirst("Nivel8");
                    break;
                case "Nivel8":
                    Nivel8.Indice++;
                    MoveFirst("Nivel9");
                    break;
                case "Nivel9":
                    Nivel9.Indice++;
                    break;
                case "Total":
                    break;
                case "Recomendacion":
                    break;
                case "RecomendacionMax":
                    break;
                case "Adecuacion":
                    break;
                case "TotalFuente":
                    iTotalFuente++;
                    break;
                case "AlimentoFuente":
                    break;
                case "AlimentoTotal":
                    break;
                case "PromedioAdecuaciones":
                    iRepAdecuacion++;
                    break;
                case "AdecuacionesSemana":
                    iRepAdecuaionesSemana++;
                    break;
            }
        }

        #endregion

        #region Creador de datasource especiales

        /// <summary>
        /// Builds a group table with NOMBRE and BENEFICIARIOS columns, bound to the wizard.
        /// </summary>
        private GrupoTabla CrearGruposDataSource(string aTableName)
        {
            return new GrupoTabla(aTableName, null, _wizard) { Columnas = { "NOMBRE", "BENEFICIARIOS" } };
        }

        /// <summary>
        /// Maps a row number to the selected group's name, finds that name's index in the project's
        /// age groups, and returns the group at that index.
        /// </summary>
        private GrupoEtario GetGrupoEtario(int fila)
        {
            string grupo = _wizard.GruposSeleccionados[fila];
            int indice = _wizard.Proyecto.GruposEtarios.Indice(grupo);
            return _wizard.Proyecto.GruposEtarios[indice];
        }

        #endregion

        #region Dataset

        public GrupoTabla GruposDs;
        public GrupoTabla Grupos2Ds;

        /// <summary>
        /// Makes the group at indiceGrupoActual current. The index is looked up in
        /// Configuracion.Proyecto's list and applied to both that project and the wizard's project,
        /// and then the change is announced.
        /// </summary>
        void SeleccionarGrupoActual()
        {
            string grupoetario = _wizard.GruposSeleccionados[indiceGrupoActual];
            int indice = Configuracion.Proyecto.GruposEtarios.Indice(grupoetario);
            Configuracion.Proyecto.IndiceGrupoActual = indice;
            _wizard.Proyecto.IndiceGrupoActual = indice;
            _wizard.Proyecto.NotificarCambioGrupos();
        }

        #endregion

        #region Arreglos

        /// <summary>
        /// Snapshot of the report tables. The group tables are built fresh through CrearTabla,
        /// while the node tables are returned as the sources hold them.
        /// </summary>
        public DataTable[] TablasReporte()
        {
            return new[]
                       {
                           GruposDs.CrearTabla(),
                           Grupos2Ds.CrearTabla(),
                           MenuP.Tabla,
                           Plan.Tabla,
                           Adecuacion.Tabla,
                           Recomendacion.Tabla,
                           Comida.Tabla,
                           Preparacion.Tabla,
                           Alimento.Tabla,
                           Nivel4.Tabla,
                           Nivel5.Tabla,
                           Nivel6.Tabla,
                           Nivel7.Tabla,
                           Nivel8.Tabla,
                           Nivel9.Tabla
                       };
        }

        /// <summary>
        /// Index into _wizard.GruposSeleccionados that is read by SeleccionarGrupoActual.
        /// </summary>
        int indiceGrupoActual;

        #endregion

        #region Destructor

        /// <summary>
        /// Releases the node sources listed below only when called with true; the false path does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Plan.Dispose();
                Comida.Dispose();
                Preparacion.Dispose();
                Alimento.Dispose();
                Nivel4.Dispose();
                Nivel5.Dispose();
                Nivel6.Dispose();
                Nivel7.Dispose();
                Nivel8.Dispose();
                Nivel9.Dispose();
                Total.Dispose();
                Recomendacion.Dispose();
                RecomendacionMax.Dispose();
                InterpretacionRec.Dispose();
                Adecuacion.Dispose();
                TotalFuente.Dispose();
                AlimentoFuente.Dispose();
                AlimentoTotal.Dispose();

                RepPromedioAdecuacion.Dispose();
                RepAdecuacionesSemana.Dispose();
                TotalMP.Dispose();
                RecomendacionMP.Dispose();
                RecomendacionMaxMP.Dispose();
                AzucaresTotales.Dispose();
                AzucaresAñadidos.Dispose();
            }
        }


        /// <summary>
        /// Runs the disposing path and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
