/*
 * Wraps access to a SQLite database file whose path comes from the configuration, through one
 * static connection that every instance shares. Each query method creates the connection if it
 * does not exist yet, opens it, runs its SQL and closes it in a finally block, so no call leaves
 * it open for the next. Select fills a reused DataSet and returns its first table.
 * CargarTipoCampos reads column names and type names through Select, and CrearCampos turns them
 * into TField objects keyed by column name. Insert writes each DataTable row with a parameterized
 * INSERT, and Dispose closes and clears the shared connection for all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using VelvaTix;

namespace IxveLin.BD
{
    /// <summary>
    /// Clase que realiza la conexion e interaccion con la base de datos
    /// </summary>
    public class SQLiteDataSet : TDataSet, IDisposable
    {
        /// <summary>
        /// Conexion
        /// </summary>
        public static SQLiteConnection Conexion;

        /// <summary>
        /// Referencia a tabla
        /// </summary>
        protected string IdTabla { get; set; } = "";
        /// <summary>
        /// Nombre de la tabla
        /// </summary>
        protected string NombreTabla { get; set; } = "";

        /// <summary>
        /// Adaptador de interaccion con la base de datos
        /// </summary>
        private SQLiteDataAdapter DataAdapter;
        /// <summary>
        /// Dataset
        /// </summary>
        private DataSet DataSet = new DataSet();

        /// <summary>
        /// Campos
        /// </summary>
        public Dictionary<string, TField> Campos;
        /// <summary>
        /// Registros
        /// </summary>
        public List<Dictionary<string, TField>> Registros;
        /// <summary>
        /// Tipo de campos
        /// </summary>
        public List<string[]> TipoCampos;

        /// <summary>
        /// Ruta is read from the configuration once, at construction, so a later configuration
        /// change does not reach an instance that already exists.
        /// </summary>
        public SQLiteDataSet()
        {
            Ruta = AnalisisQuimico.Configuracion.BaseDatos;
        }

        /// <summary>
        /// Propiedad para establecer la ruta del almacenamiento
        /// </summary>
        public string Ruta { get; set; }

        /// <summary>
        /// Crear conexion
        /// </summary>
        public void CreateConnection()
        {
            try
            {
                // Only the first call across all instances builds the connection, using that
                // instance's Ruta; later instances reuse it even if their own Ruta differs.
                if (Conexion == null)
                {
                    Conexion = new SQLiteConnection("Data Source=" + Ruta + ";Pooling=false;UseUTF16Encoding=True;Read Only=True;Password=DB_PASSWORD_PLACEHOLDER");
                }

            }
            catch (Exception ex) { LogUtil.AgregarError(ex); }
        }

        /// <summary>
        /// Ejecuta un comando que no devuelve datos
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(String commandText)
        {
            // Conexion must already exist and be open here, because unlike the other query methods
            // this one neither creates nor opens it.
            var command = Conexion.CreateCommand();
            command.CommandText = commandText;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Realiza la consulta y entrega cada registro leido al delegado
        /// </summary>
        /// <param name="oc"></param>
        /// <param name="consulta"></param>
        public void Select2(DoCargarDato oc, string consulta)
        {
            CreateConnection();
            // Open runs before the try, so if opening throws, the finally block's Close is not
            // reached.
            Conexion.Open();
            try
            {
                // An empty query defaults to reading every row of NombreTabla.
                if (consulta == "") consulta = "select * from " + NombreTabla;
                SQLiteCommand cmd = new SQLiteCommand(consulta, Conexion);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // With a null delegate the rows are still read one by one and simply
                        // discarded.
                        if (oc != null)
                        {
                            oc(myReader);
                        }
                    }
                }
            }
            finally
            {
                Conexion.Close();
            }
        }

        /// <summary>
        /// Cargar tipo datos para todos los campos
        /// </summary>
        public List<string[]> CargarTipoCampos()
        {
            List<string[]> L = new List<string[]>();

            //obtner el tipo de campos
            DataColumnCollection DT = Select("Select * from " + NombreTabla + " where rowid = 1;").Columns;
            // Each column yields a two-element array of column name and .NET type name, which
            // CrearCampos matches against names such as "Int64" or "String".
            foreach (DataColumn dc in DT)
            {
                string[] VVal = new string[2];
                VVal[0] = dc.ColumnName;
                VVal[1] = dc.DataType.Name;
                L.Add(VVal);
            }

            return L;
        }
        
        /// <summary>
        /// Realiza la consulta que retorna el resultado en DataSet
        /// </summary>
        /// <param name="consulta">consulta sql</param>
        /// <returns></returns>
        public DataTable Select(string consulta = "")
        {
            try
            {
                CreateConnection();
                Conexion.Open();
                // An empty query defaults to every row of NombreTabla.
                if (consulta == "") consulta = "select * from " + NombreTabla + " ;";
                DataAdapter = new SQLiteDataAdapter(consulta, Conexion);
                // Reset clears the tables left by the previous call, so Tables[0] is this query's
                // result; the returned table belongs to this shared DataSet and is cleared again
                // by the next Select on the same instance.
                DataSet.Reset();
                DataAdapter.Fill(DataSet);
                // If the query produced no result table, null is returned and callers must check
                // for it.
                if (DataSet.Tables.Count > 0)
                {
                    return DataSet.Tables[0];
                }

                return null;
            }
            finally
            {
                Conexion.Close();
            }
        }

        /// <summary>
        /// Realiza la consulta por id para devolver los datos en un datatable 
        /// </summary>
        /// <param name="pId">Indice referencia de la tabla</param>
        /// <returns></returns>
        public DataTable SelectById(int pId)
        {
            if (IdTabla == "") throw new Exception("Debe definir el id de la tabla");

            return null;
        }

        /// <summary>
        /// Inserta los datos en la tabla
        /// </summary>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public bool Insert(DataTable dtInfo)
        {
            try
            {
                CreateConnection();
                Conexion.Open();
                // One INSERT command is built and run per row, each with its own parameter
                // collection.
                int iCont = dtInfo.Rows.Count;
                for (int i = 0; i < iCont; i++)
                {
                    string cmd = "";
                    string CADENA = "";
                    String VAL = "";
                    using (SQLiteCommand command = Conexion.CreateCommand())
                    {
                        int iParam = 0;
                        foreach (DataColumn dc in dtInfo.Columns)
                        {
                            // The column named IdTabla is left out of both the column list and the
                            // value list.
                            if (dc.ColumnName != IdTabla)
                            {
                                if (CADENA != "") CADENA += ",";
                                CADENA = CADENA + dc.ColumnName;
                                if (VAL != "") VAL += ",";
                                // Parameters are numbered only over included columns; for columns
                                // Id, Nombre, Peso with IdTabla "Id" the text becomes "INSERT INTO
                                // T (Nombre,Peso ) VALUES(@p0,@p1)".
                                string nombreParam = "@p" + iParam.ToString(CultureInfo.InvariantCulture);
                                iParam++;
                                VAL += nombreParam;
                                command.Parameters.AddWithValue(nombreParam, dtInfo.Rows[i][dc.ColumnName]);
                            }
                        }
                        cmd = "INSERT INTO " + NombreTabla + " (" + CADENA + " ) VALUES(" + VAL + ")";
                        command.CommandText = cmd;
                        command.ExecuteNonQuery();
                    }
                }
                Conexion.Close();
            }
            catch (Exception ex) { LogUtil.AgregarError(ex); return false; }
            finally
            {
                if (Conexion != null) Conexion.Close();
            }
            // True is returned only when every row was inserted without an exception; any failure
            // is logged and false is returned instead.
            return true;
        }
        /// <summary>
        /// Rebuilds Campos from the column types: Int16, Int32 and Int64 map to TIntegerField,
        /// String to TStringField, Double to TDecimalField, and a column of any other type gets no
        /// entry.
        /// </summary>
        public void CrearCampos()
        {
            TipoCampos = CargarTipoCampos();
            Campos = new Dictionary<string, TField>();

            foreach (string[] asString in TipoCampos)
            {
                TField campo;
                switch (asString[1])
                {
                    case "Int16":
                        campo = new TIntegerField();
                        Campos.Add(asString[0], campo);
                        break;
                    case "Int32":
                        campo = new TIntegerField();
                        Campos.Add(asString[0], campo);
                        break;
                    case "Int64":
                        campo = new TIntegerField();
                        Campos.Add(asString[0], campo);
                        break;
                    case "String":
                        campo = new TStringField();
                        Campos.Add(asString[0], campo);
                        break;
                    case "Double":
                        campo = new TDecimalField();
                        Campos.Add(asString[0], campo);
                        break;
                }
            }
        }

        /// <summary>
        /// Because Conexion is static, disposing any instance closes and clears the connection for
        /// every instance; the next CreateConnection then builds a new one.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // free managed resources
                DataSet.Dispose();
                if (Conexion != null)
                {
                    Conexion.Close();
                    Conexion = null;
                }
                if (DataAdapter != null)
                {
                    DataAdapter.Dispose();
                    DataAdapter = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that cleanup is done, so a derived finalizer is not
            // needed for this instance.
            GC.SuppressFinalize(this);
        }

        protected DataTable EjecutarConsulta(string query, List<KeyValuePair<string, object>> lstParameters)
        {
            try
            {
                CreateConnection();
                Conexion.Open();
                SQLiteCommand cmd = Conexion.CreateCommand();
                cmd.CommandText = query;
                // Each key/value pair becomes a named parameter whose key must match a name used
                // in the query text.
                lstParameters.ForEach(i => cmd.Parameters.AddWithValue(i.Key, i.Value));
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                // A fresh DataSet is made per call, so unlike Select the returned table is not
                // reset by later calls.
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }

                return null;
            }
            finally
            {
                Conexion.Close();
            }
        }

        /// <summary>
        /// Leer un decimal
        /// </summary>
        /// <param name="r"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        protected decimal GetDecimal(DataRow r, string f)
        {
            // A null field yields 0; otherwise the value is converted with the invariant culture,
            // so a stored string "3.5" becomes 3.5 whatever the system culture.
            if (!r.IsNull(f))
            {
                return Convert.ToDecimal(r[f], CultureInfo.InvariantCulture);
            }
            return 0;
        }
    }
}
