/*
 * Builds an ADO.NET DataSet of flat tables from a menu tree so the rows can be read as parent and
 * child records. CrearStructura must run first: it creates one table per tree level plus summary
 * tables, each holding every name in Variables.ListaVariablesTodas as a column, and links them by
 * ID and ID_FK relations. CargarDatos then walks the tree depth-first through nested Cargar*
 * loops. Per-level cursor fields pick the current node, and global counters number the rows so
 * that each child's ID_FK equals its parent's ID. For a CIAMenus root it also groups plans by
 * description and writes per-week averages of the adequacy rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IxveLin.ItemArbol;
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using VelvaTix;
using MenusPlus.Reportes.Menus;
using IxveLin;

namespace MenusPlus.Reportes.Menus
{
	/// <summary>
	/// The cursor and counter fields are reset only per level inside the loaders, not at the start
	/// of CargarDatos. A second load on the same instance therefore continues from where the first
	/// one ended.
	/// </summary>
	public class ReporteBase
	{
		/// <summary>
		/// Per-level positions inside the current parent node. A value of -1 makes the matching
		/// *Actual accessor return null. Each loader resets its own cursor to 0 after its loop, so
		/// the next sibling parent starts again at its first child.
		/// </summary>
		private int iPlan = 0;
		private int iComida = 0;
		private int iPreparacion = 0;
		private int iAlimento = 0;
		private int iNivel4 = 0;
		private int iNivel5 = 0;
		private int iNivel6 = 0;
		private int iNivel7 = 0;
		private int iNivel8 = 0;
		private int iNivel9 = 0;

		/// <summary>
		/// Running row numbers across the whole load, used as the ID of each row written to a level
		/// table. A child row takes the parent's counter as its ID_FK. This matches only because
		/// the parent counter is incremented after its children are loaded.
		/// </summary>
		private int iGComida = 0;
		private int iGPreparacion = 0;
		private int iGAlimento = 0;
		private int iGNivel4 = 0;
		private int iGNivel5 = 0;
		private int iGNivel6 = 0;
		private int iGNivel7 = 0;
		private int iGNivel8 = 0;
		private int iGNivel9 = 0;
		private int iGAlimentoFuente = 0;
		private int iGAlimentoTotal = 0;
		/// <summary>
		/// These two are not changed anywhere in this class, so every Recomendacion and Adecuacion
		/// row gets ID 0.
		/// </summary>
		private int iRecomendacion = 0;
		private int iAdecuacion = 0;

		/// <summary>
		/// Root of the tree. With the parameterless constructor it stays null and CargarDatos
		/// writes nothing.
		/// </summary>
		public CIACQuimica Menu { get; set; }
		/// <summary>
		/// Meal list that ComidaActual indexes. CargarDatosMenu replaces it for each plan, so the
		/// Comida to Nivel9 accessors always refer to the plan being loaded.
		/// </summary>
		public CIACQuimica FListaComidas;

		/// <summary>
		/// Holds the tables and relations built by CrearStructura. Every loader reads its target
		/// table from here by name.
		/// </summary>
		public DataSet Estructura;

        public ReporteBase()
        {
             
        }

        public ReporteBase(CIACQuimica menu) {
            this.Menu = menu;
        }

		public CIAItemArbol PlanActual()
		{
			// If Menu is null, Menu?.Nodos.Count is a null int?, and the comparison is false, so
			// null is returned. With 3 plan nodes, iPlan = 3 also returns null, which ends the
			// plan loop in CargarDatosTablaMAIN.
			if (iPlan == -1)
				return null;
			else if (iPlan < Menu?.Nodos.Count)
				return Menu.Nodos[iPlan];
			else
				return null;
		}

		/// <summary>
		/// Same bounds rule as PlanActual, applied to FListaComidas. The meal chain starts here,
		/// not at PlanActual.
		/// </summary>
		public CIAItemArbol ComidaActual()
		{
			if (iComida == -1)		        
				return null;
			else if (iComida < FListaComidas?.Nodos.Count)
                return FListaComidas.Nodos[iComida];
			else
				return null;
		}

		public CIAItemArbol PreparacionActual()
		{
            if (iPreparacion == -1)
                return null;

            if (ComidaActual() == null)
                return null;

			// ComidaActual is evaluated up to three times here, once each for the null check, the
			// count and the fetch. Each of those calls re-reads the cursor, so the result depends
			// only on the current field values.
			if (iPreparacion < Configuracion.NodosCount(ComidaActual()))
				return Configuracion.Nodo(ComidaActual(), iPreparacion);
			else
				return null;
		}

		public CIAItemArbol AlimentoActual()
		{
			if (iAlimento == -1)
				return null;

            if (PreparacionActual() == null)
                return null;

			// A null PreparacionActual yields null here, so a missing level anywhere above stops
			// the whole chain below it.
			if (iAlimento < Configuracion.NodosCount(PreparacionActual()))
				return Configuracion.Nodo(PreparacionActual(), iAlimento);
			else
				return null;
		}

		public CIAItemArbol Nivel4Actual()
		{
			if (iNivel4 == -1)
				return null;

            if (AlimentoActual() == null)
                return null;

			if (iNivel4 < Configuracion.NodosCount(AlimentoActual()))
				return Configuracion.Nodo(AlimentoActual(), iNivel4);
			else
				return null;
		}

		public CIAItemArbol Nivel5Actual()
		{
            // Each deeper accessor re-walks the chain from the meal down and calls its parent
            // accessor up to three times. The cost therefore grows with depth on every call.
            if ((iNivel5 == -1) || (Nivel4Actual() == null))
                return null;

            if (iNivel5 < Configuracion.NodosCount(Nivel4Actual()))
                return Configuracion.Nodo(Nivel4Actual(), iNivel5);
			else
				return null;
		}

		public CIAItemArbol Nivel6Actual()
		{
            if ((iNivel6 == -1) || (Nivel5Actual() == null))
                return null;

            if (iNivel6 < Configuracion.NodosCount(Nivel5Actual()))
                return Configuracion.Nodo(Nivel5Actual(), iNivel6);
			else
				return null;
		}

		public CIAItemArbol Nivel7Actual()
		{
            if ((iNivel7 == -1) || (Nivel6Actual() == null))
                return null;

            if (iNivel7 < Configuracion.NodosCount(Nivel6Actual()))
                return Configuracion.Nodo(Nivel6Actual(), iNivel7);
			else
				return null;
		}

		public CIAItemArbol Nivel8Actual()
		{
            if ((iNivel8 == -1) || (Nivel7Actual() == null))
                return null;

            if (iNivel8 < Configuracion.NodosCount(Nivel7Actual()))
                return Configuracion.Nodo(Nivel7Actual(), iNivel8);
			else
				return null;
		}

		public CIAItemArbol Nivel9Actual()
		{
            if ((iNivel9 == -1) || (Nivel8Actual() == null))
                return null;

            if (iNivel9 < Configuracion.NodosCount(Nivel8Actual()))
                return Configuracion.Nodo(Nivel8Actual(), iNivel9);
			else
				return null;
        }

		/// <summary>
		/// Same lookup as Valor, but the text is returned through the ref parameter. The previous
		/// ReplaceText is overwritten, including with a null result.
		/// </summary>
		public void Analizar(String TagString, ref string ReplaceText, CIAItemArbol AElemento)
        {
            ReplaceText = Variables.VariableAsString(TagString, AElemento);
 		}

        public string Valor(string TagString, CIAItemArbol AElemento)
        {
            return Variables.VariableAsString(TagString, AElemento);
        }

        /// <summary>
        /// Every table gets the variable columns first and ID and ID_FK last. All are string-typed,
        /// because Columns.Add(name) defaults to string.
        /// </summary>
        public DataTable CrearTabla(string nombreTabla)
        {
            DataTable tabla = new DataTable(nombreTabla);

            AgregarColumnas(tabla);

            tabla.Columns.Add("ID", typeof(string));
            tabla.Columns.Add("ID_FK", typeof(string));

            return tabla;
        }

        /// <summary>
        /// Must run before CargarDatos, which reads every table by name from Estructura.
        /// </summary>
        public void CrearStructura()
        {
            DataSet ds = new DataSet();
            //Nivel
            ds.Tables.Add(CrearTabla("Comida"));
            ds.Tables.Add(CrearTabla("Preparacion"));
            ds.Tables.Add(CrearTabla("Alimento"));
            ds.Tables.Add(CrearTabla("Nivel4"));
            ds.Tables.Add(CrearTabla("Nivel5"));
            ds.Tables.Add(CrearTabla("Nivel6"));
            ds.Tables.Add(CrearTabla("Nivel7"));
            ds.Tables.Add(CrearTabla("Nivel8"));
            ds.Tables.Add(CrearTabla("Nivel9"));
            ds.Tables.Add(CrearTabla("MAIN"));
            ds.Tables.Add(CrearTabla("Total"));
            ds.Tables.Add(CrearTabla("Recomendacion"));
            ds.Tables.Add(CrearTabla("Adecuacion"));
            ds.Tables.Add(CrearTabla("TotalFuente"));

            // TotalFuente, added just above, gets no relation in AgregarRelaciones, so its rows
            // carry only the -1 markers.
            ds.Tables.Add(CrearTabla("AlimentoFuente"));
            ds.Tables.Add(CrearTabla("AlimentoTotal"));
            AgregarRelaciones(ds);

            Estructura = ds;
        }

        public void AgregarRelaciones(DataSet ds)
        {
            AgregarRelacion(ds, "MAIN", "Comida"); 
            AgregarRelacion(ds, "MAIN", "Total");
            AgregarRelacion(ds, "MAIN", "Adecuacion");
            AgregarRelacion(ds, "MAIN", "Recomendacion");
            AgregarRelacion(ds, "Comida", "Preparacion");
            AgregarRelacion(ds, "Preparacion", "Alimento");
            AgregarRelacion(ds, "Alimento", "Nivel4");
            AgregarRelacion(ds, "Alimento", "AlimentoFuente");
            AgregarRelacion(ds, "Alimento", "AlimentoTotal");
            AgregarRelacion(ds, "Nivel4", "Nivel5"); 
            AgregarRelacion(ds, "Nivel5", "Nivel6"); 
            AgregarRelacion(ds, "Nivel6", "Nivel7");
            AgregarRelacion(ds, "Nivel7", "Nivel8");
            AgregarRelacion(ds, "Nivel8", "Nivel9");
        }

        public void AgregarRelacion(DataSet ds, string tableName1, string tableName2)
        {
            // Adding this relation to the DataSet creates a unique constraint on the parent ID
            // column and a foreign-key constraint on the child ID_FK column. Parent rows therefore
            // have to be added before their children, and parent IDs must not repeat.
            DataRelation relation = new DataRelation("fk_" + tableName1 + '_' + tableName2, 
                                                    ds.Tables[tableName1].Columns["ID"],
                                                    ds.Tables[tableName2].Columns["ID_FK"]);
            ds.Relations.Add(relation);
        }

        public void CargarDatos()
        {
            // Both tests use `is`, so a null Menu or an unknown node type loads nothing. The
            // CIAMenus branch loads every plan inside CargarDatosTablaMAIN and then builds the
            // weekly averages.
            if (Menu is CIAMenus)
            {
                CargarDatosTablaMAIN(true);
                CargarDtosReporte();
            }

            if (Menu is CIACustomMenu) { 
                CargarDatosTablaMAIN(false);
                CargarDatosMenu(Menu as CIACustomMenu);
            }
        }

        public void CargarDatosMenu(CIACustomMenu menuActual)
        {
            // Sorted before the TotalFuente rows below are written, so those rows come out in name
            // order.
            menuActual.Alimentos.OrdenarPorNombre();

            //Lista de comidas para iterar
            FListaComidas = menuActual.Cliente;

            //Total
            CargarDatosTablaAdicionales("Total", menuActual.Cliente, -1, iPlan);

            //Total recomendacion
            CargarDatosTablaAdicionales("Recomendacion", menuActual.Recomendaciones, iRecomendacion, iPlan);

            //Total adecuacion
            CargarDatosTablaAdicionales("Adecuacion", menuActual.Adecuacion, iAdecuacion, iPlan);

            // Writes one TotalFuente row per food node. Each has both keys set to -1.
            for (int i = 0, n = menuActual.Alimentos.Nodos.Count; i < n; i++)
            {
                CargarDatosTablaAdicionales("TotalFuente", menuActual.Alimentos.Nodos[i]);
            }

            // Depends on FListaComidas having been set above for this plan.
            CargarComida();
        }

        public void CargarDatosTabla(string nombreTabla, CIAItemArbol cab, int id, int idFk)
        {
            DataTable tabla = Estructura.Tables[nombreTabla];
            DataRow row = tabla.NewRow();
            try
            {
                // Keys are written as text to match the string-typed ID columns used by the
                // relations.
                row["ID"] = id.ToString();
                row["ID_FK"] = idFk.ToString();

                foreach (DataColumn dc in tabla.Columns)
                {
                    if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK")) {
                        // A null variable value leaves the cell empty, as in the other loaders.
                        object value = Variables.VariableAsVariant(dc.ColumnName, cab);
                        // A null value leaves the cell as DBNull instead of writing an empty
                        // string.
                        if (value != null)
                            row[dc.ColumnName] = value.ToString();
                    }
                }

                // Throws if the row breaks a relation constraint, for example when no parent row
                // has this ID_FK. The catch logs the exception and the row is not added.
                tabla.Rows.Add(row);    
            }
            catch(Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
         }

        public void CargarDatosTablaAdicionales(string tableName, object obj, int id, int idFK)
        { 
            DataTable tabla = Estructura.Tables[tableName];
            DataRow row = tabla.NewRow();
            try
            {
                // The int is stored through the string-typed column, so it lands as text.
                // Comparisons in Select and in the relations then match the string keys from the
                // other loaders.
                row["ID"] = id;
                row["ID_FK"] = idFK;

                foreach (DataColumn dc in tabla.Columns)
                {
                    if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK"))
                    {
                        object value = Variables.VariableAsVariant(dc.ColumnName, obj);
                        if (value != null)
                        {
                            row[dc.ColumnName] = value.ToString();
                        }
                    }
                }

                tabla.Rows.Add(row);
            }
            catch (Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
        }

        public void CargarDatosTablaAdicionales(string tableName, object obj)
        {
            DataTable tabla = Estructura.Tables[tableName];
            DataRow row = tabla.NewRow();
            try
            {
                // These rows are not tied to any parent by the -1 keys.
                row["ID"] = "-1";
                row["ID_FK"] = "-1";

                foreach (DataColumn dc in tabla.Columns)
                {
                    if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK"))
                    {
                        object value = Variables.VariableAsVariant(dc.ColumnName, obj);
                        if (value != null)
                        {
                            row[dc.ColumnName] = value.ToString();
                        }
                    }
                }

                tabla.Rows.Add(row);
            }
            catch (Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
        }
        public void CargarDatosTablaAlimentoFuente(string nombreTabla, CIAItemArbol cab, int id, int idFk)
        {
            DataTable tabla = Estructura.Tables[nombreTabla];
            DataRow row = tabla.NewRow();
            try
            {
                row["ID"] = id.ToString();
                row["ID_FK"] = idFk.ToString();
                foreach (DataColumn dc in tabla.Columns)
                {
                    if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK")) {
                        // FuenteAsVariant returns "" when the node is not a CIACustomCliente,
                        // which writes an empty string. A null result leaves the cell as DBNull.
                        string valor = FuenteAsVariant(dc.ColumnName, cab);
                        if(valor != null)
                        {
                            row[dc.ColumnName] = valor;           
                        }                        
                    }
                }
                tabla.Rows.Add(row);
            }
            catch (Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
        }
        public void CargarDatosTablaAlimentoTotal(string nombreTabla, CIAItemArbol cab, int id, int idFk)
        {
            DataTable tabla = Estructura.Tables[nombreTabla];
            DataRow row = tabla.NewRow();
            try
            {
                row["ID"] = id.ToString();
                row["ID_FK"] = idFk.ToString();
                foreach (DataColumn dc in tabla.Columns)
                {
                    if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK")) {
                        // Same rules as the source loader, but the values are read from the
                        // client's Servidor object.
                        string valor = ServidorVariant(dc.ColumnName, cab);                        
                        if (valor != null)
                        {
                            row[dc.ColumnName] = valor;
                        }
                    }
                }
                tabla.Rows.Add(row);
            }
            catch (Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
        }


        public void CargarDatosTablaMAIN(bool isRaiz)
        {
           // Custom-menu path: it writes a single MAIN row keyed by iPlan (0 on a fresh instance)
           // with no DESCRIPCION. CargarDatos then loads that same menu.
           if(!isRaiz)
            {

                DataTable tabla = Estructura.Tables["MAIN"];
                DataRow row = tabla.NewRow();
                try
                {
                    row["ID"] = iPlan;
                    row["ID_FK"] = "-1";
                }
                catch (Exception ex)
                {
                    VelvaTix.LogUtil.AgregarError(ex);
                }
                // Rows.Add is outside the try, so a failure here reaches the caller.
                tabla.Rows.Add(row);
                return;
            }
           
            DataTable tabla1 = Estructura.Tables["MAIN"];

            try
            {
                // The loop ends when PlanActual returns null, which happens once iPlan passes the
                // last node. Each MAIN row is added before its plan's data so that the child rows'
                // ID_FK values find their parent.
                for (CIAItemArbol menu = PlanActual(); menu != null; menu = PlanActual())
                {
                    DataRow row = tabla1.NewRow();
                    row["ID"] = iPlan;
                    row["ID_FK"] = "-1";
                    object descripcion = Variables.VariableAsVariant("DESCRIPCION", menu);
                    if (descripcion != null)
                        row["DESCRIPCION"] = descripcion.ToString();
                    tabla1.Rows.Add(row);
                    // A plan node that is not a CIACustomMenu becomes null here. Reading its
                    // Alimentos then throws, and the outer catch logs it and stops loading the
                    // remaining plans.
                    CargarDatosMenu(menu as CIACustomMenu);


                    iPlan++;
                }
            }
            catch(Exception ex)
            {
                VelvaTix.LogUtil.AgregarError(ex);
            }
        }

        public void CargarComida()
        {
            for (CIAItemArbol Comida = ComidaActual(); Comida != null; Comida = ComidaActual())
            {
                // ID_FK is the plan number, matching the ID of that plan's MAIN row.
                CargarDatosTabla("Comida", Comida, iGComida, iPlan);

                CargarPreparacion();
                // Counters go up only after the children are loaded. For example, the first meal
                // gets ID 0, its preparations get ID_FK 0, and only then does iGComida become 1.
                iComida++;
                iGComida++;
            }

            // Resetting here lets the next plan's meal list start at index 0.
            iComida = 0;
        }

        public void CargarPreparacion()
        {
            for (CIAItemArbol Preparacion = PreparacionActual(); Preparacion != null; Preparacion = PreparacionActual())
            {
                CargarDatosTabla("Preparacion", Preparacion, iGPreparacion, iGComida);

                CargarAlimento();

                iPreparacion++;
                iGPreparacion++;
            }

            iPreparacion = 0;
        }

        public void CargarAlimento()
        {
            for (CIAItemArbol Alimento = AlimentoActual(); Alimento != null; Alimento = AlimentoActual())
            {
                CargarDatosTabla("Alimento", Alimento, iGAlimento, iGPreparacion);
                // AlimentoFuente and AlimentoTotal rows use their own counters for ID and the
                // food's global number as ID_FK, so each food gets one of each.
                CargarDatosTablaAlimentoFuente("AlimentoFuente", Alimento, iGAlimentoFuente, iGAlimento);
                CargarDatosTablaAlimentoTotal("AlimentoTotal", Alimento, iGAlimentoTotal, iGAlimento);

                // Incremented before CargarNivel4, which does not use these counters.
                iGAlimentoFuente++;
                iGAlimentoTotal++;
                CargarNivel4();

                iAlimento++;
                iGAlimento++;
            }

            iAlimento = 0;
        }

        public void CargarNivel4()
        {
            for (CIAItemArbol Nivel4 = Nivel4Actual(); Nivel4 != null; Nivel4 = Nivel4Actual())
            {
                CargarDatosTabla("Nivel4", Nivel4, iGNivel4, iGAlimento);

                CargarNivel5();
                iNivel4++;
                iGNivel4++;
            }

            iNivel4 = 0;
        }

        public void CargarNivel5()
        {
            for (CIAItemArbol Nivel5 = Nivel5Actual(); Nivel5 != null; Nivel5 = Nivel5Actual())
            {
                CargarDatosTabla("Nivel5", Nivel5, iGNivel5, iGNivel4);

                CargarNivel6();
                iNivel5++;
                iGNivel5++;
            }

            iNivel5 = 0;
        }

        public void CargarNivel6()
        {
            for (CIAItemArbol Nivel6 = Nivel6Actual(); Nivel6 != null; Nivel6 = Nivel6Actual())
            {
                CargarDatosTabla("Nivel6", Nivel6, iGNivel6, iGNivel5);

                CargarNivel7();
                iNivel6++;
                iGNivel6++;
            }

            iNivel6 = 0;
        }

        public void CargarNivel7()
        {
            for (CIAItemArbol Nivel7 = Nivel7Actual(); Nivel7 != null; Nivel7 = Nivel7Actual())
            {
                CargarDatosTabla("Nivel7", Nivel7, iGNivel7, iGNivel6);

                CargarNivel8();
                iNivel7++;
                iGNivel7++;
            }

            iNivel7 = 0;
        }

        public void CargarNivel8()
        {
            for (CIAItemArbol Nivel8 = Nivel8Actual(); Nivel8 != null; Nivel8 = Nivel8Actual())
            {
                CargarDatosTabla("Nivel8", Nivel8, iGNivel8, iGNivel7);

                CargarNivel9();
                iNivel8++;
                iGNivel8++;
            }

            iNivel8 = 0;
        }

        public void CargarNivel9()
        {
            for (CIAItemArbol Nivel9 = Nivel9Actual(); Nivel9 != null; Nivel9 = Nivel9Actual())
            {
                CargarDatosTabla("Nivel9", Nivel9, iGNivel9, iGNivel8);
                
                iNivel9++;
                iGNivel9++;
            }

            iNivel9 = 0;
        }

        /// <summary>
        /// Returns "" for a non-client node but null when the variable has no value. Callers write
        /// the first and skip the second.
        /// </summary>
        public string FuenteAsVariant(string campo, CIAItemArbol ia)
        {
            CIACustomCliente cliente = ia as CIACustomCliente;

            if(cliente == null)
            {
                return "";
            }
            return Variables.VariableAsVariant(campo, cliente.FuenteCQ)?.ToString();
        }

        public string ServidorVariant(string campo, CIAItemArbol ia)
        {
            CIACustomCliente cliente = ia as CIACustomCliente;

            if (cliente == null)
            {
                return "";
            }

            // Servidor is read without a null check and passed straight to the variable lookup.
            CIACustomServidor server = cliente.Servidor;

            return Variables.VariableAsVariant(campo, server)?.ToString();
        }

        public void AgregarColumnas(DataTable tabla)
        {
            // Clearing first means the table ends up with exactly the variable list, in its order,
            // before callers append their own columns.
            tabla.Columns.Clear();

            foreach (string column in Variables.ListaVariablesTodas)
            {             
                tabla.Columns.Add(column);
            }
            
        }

        public void CargarDtosReporte()
        {
            // Both extra tables take their variable columns from AgregarColumnas, which lets the
            // loop below copy values across by column name. TEMP is refilled for each week.
            Estructura.Tables.Add(CrearTablaRepMenus());
            Estructura.Tables.Add(CrearTablaTemp());
            List<string> semanas = ObtenerSemanas();
            foreach (string semana in semanas)
            {
                DataTable t = Estructura.Tables["PromedioAdecuaciones"];
                DataRow row = t.NewRow();
                // Single quotes are doubled so a description containing a quote stays a valid
                // string literal in the Select filter expression.
                DataRow[] m = Estructura.Tables["MAIN"].Select("DESCRIPCION" + " = '" + semana.Replace("'", "''") + "'");
                if(m.Count() != 0)
                {
                    foreach (var filer in m)
                    {
                        // Picks the Adecuacion rows whose ID_FK matches this plan's MAIN ID. Each
                        // plan normally has one such row from CargarDatosMenu.
                        DataRow[] query = Estructura.Tables["Adecuacion"].Select("ID_FK" + " = '" + filer["ID"] + "'");
                        if(query.Count() != 0)
                        {
                            DataTable t1 = Estructura.Tables["TEMP"];
                            DataRow row1 = t1.NewRow();
                            foreach (DataColumn dc in t.Columns)
                            {
                                if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK") && !dc.ColumnName.Equals("SEMANA") && !dc.ColumnName.Equals("PROMEDIO")) {
                                    // Text that fails decimal.TryParse counts as 0, and DBNull
                                    // cells are skipped. An empty sequence sums to 0, so every
                                    // variable cell in the TEMP row is filled.
                                    decimal valor = query.AsEnumerable().Where(x => x[dc.ColumnName] != System.DBNull.Value)
                                        .Sum(x =>
                                        {
                                            decimal numero;
                                            bool tryParse = decimal.TryParse(x[dc.ColumnName].ToString(), out numero);
                                            return tryParse ? numero : Convert.ToDecimal(0);
                                        });
                                    row1[dc.ColumnName] = MathUtil.TruncarDecimal(valor);
                                }
                            }
                            t1.Rows.Add(row1);
                        }
                    }
                    // A week whose plans have no Adecuacion rows gets no output row, and TEMP
                    // stays empty for the next week.
                    if(Estructura.Tables["TEMP"].Rows.Count != 0)
                    {
                        row["SEMANA"] = semana.ToString();
                        foreach (DataColumn dc in t.Columns)
                        {
                            if (!dc.ColumnName.Equals("ID") && !dc.ColumnName.Equals("ID_FK") && !dc.ColumnName.Equals("SEMANA") && !dc.ColumnName.Equals("PROMEDIO")) {
                                // Averages the per-plan sums for this week. For example, two plans
                                // with 80 and 90 in a column give 85 before
                                // MathUtil.TruncarDecimal is applied.
                                decimal a = Estructura.Tables["TEMP"].AsEnumerable().Where(x => x[dc.ColumnName] != System.DBNull.Value)
                                    .Average(x => {
                                        decimal numero;
                                        bool tryParse = decimal.TryParse(x[dc.ColumnName].ToString(), out numero);
                                        return tryParse ? numero : Convert.ToDecimal(0);
                                    });
                                row[dc.ColumnName] = MathUtil.TruncarDecimal(a);                            
                            }
                        }
                        t.Rows.Add(row);
                        // TEMP is replaced with a fresh table so the next week averages only its
                        // own plans.
                        Estructura.Tables.Remove(Estructura.Tables["TEMP"]);
                        Estructura.Tables.Add(CrearTablaTemp());
                    }                   
                }
            }
        }

        public DataTable CrearTablaRepMenus()
        {
            DataTable tabla = new DataTable("PromedioAdecuaciones");

            AgregarColumnas(tabla);
            tabla.Columns.Add("SEMANA", typeof(string));
            tabla.Columns.Add("PROMEDIO", typeof(string));
            return tabla;
        }

        public DataTable CrearTablaTemp()
        {
            DataTable tabla = new DataTable("TEMP");

            AgregarColumnas(tabla);
            tabla.Columns.Add("ID", typeof(string));
            tabla.Columns.Add("ID_FK", typeof(string));
            return tabla;
        }

        public List<string> ObtenerSemanas()
        {
            List<string> list = new List<string>();
            foreach (DataRow row in Estructura.Tables["MAIN"].Rows)
            {
                // A DBNull description turns into "" and is skipped, as are duplicates.
                string name = row["DESCRIPCION"].ToString();
                if (name != "" && list.Where(o => o == name).FirstOrDefault() == null)
                    list.Add(name);
            }

            // Weeks are processed in the default string order of their descriptions, not in MAIN
            // row order.
            List<string> nuevaLista = list.OrderBy(o => o).ToList();

            return nuevaLista;
        }

        


	}
}
