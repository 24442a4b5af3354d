/*
 * Provides a single shared SQLite connection, helpers that run SQL after substituting named
 * parameters directly into the command text, and conversions from database values to nullable
 * types. Global.Init must run first: it calls DBHelper.Init, which builds the connection string
 * and opens the connection, then optionally fills the reference-tables cache. Every query helper
 * goes through GetNewConnection and so reuses that one connection until Global.Exit disposes it.
 * Global also holds the no-data label and small mappings between Gender, bool and indicator enums.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using IxveLin.Antro.Indices;
using DevComponents.DotNetBar;

namespace TormeRa.Antro {

    internal static class DBHelper
    {
        public const string DBNULL = "NULL";

        public static readonly NumberFormatInfo DBNUMBERFORMAT = NumberFormatInfo.InvariantInfo;
        public static readonly DateTimeFormatInfo DBDATETIMEFORMAT = DateTimeFormatInfo.InvariantInfo;

        private static string _dbFileName;
        private static string _dbConnectionString;
        private static IDbConnection _currentConnection;

        public static string Ruta;

        /// <summary>
        /// A null password is replaced by the default one. Opening the connection here makes a bad
        /// file or password fail at startup rather than at the first query.
        /// </summary>
        public static void Init(string dbFileName, string password = null, int dbMaxSize = 0)
        {
            _dbFileName = dbFileName;
            _dbConnectionString = String.Format(CultureInfo.InvariantCulture, "Data Source={0};Password={1};Max Database Size={2};Persist Security Info=False;Pooling=false;UseUTF16Encoding=True;Read Only=True;", _dbFileName, password ?? "YOUR_DB_PASSWORD", dbMaxSize);
            GetNewConnection();
        }

        public static IDbTransaction GetNewTransaction(out IDbConnection con)
        {
            con = GetNewConnection();
            return con.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Returns one shared connection that is created lazily and reopened when closed. Callers
        /// must not dispose it, which is why ExecuteDataset disposes only its command. If Init was
        /// never called, the connection string is built from Ruta instead.
        /// </summary>
        public static IDbConnection GetNewConnection()
        {

            if (_currentConnection == null)
            {
                _currentConnection = new SQLiteConnection(_dbConnectionString ?? "Data Source=" + Ruta + ";Pooling=false;UseUTF16Encoding=True;Read Only=True;Password=YOUR_DB_PASSWORD");
            }
            if (_currentConnection.State == ConnectionState.Closed)
            {
                // A disposed or reset connection can have an empty string, so the one from Init is
                // restored before opening.
                if (_currentConnection.ConnectionString.Length == 0)
                {
                    _currentConnection.ConnectionString = _dbConnectionString;
                }
                _currentConnection.Open();
            }
            return _currentConnection;
        }

        public static void DisposeConnection()
        {
            if (_currentConnection != null)
            {
                _currentConnection.Close();
                _currentConnection.Dispose();
                _currentConnection = null;
            }
        }

        public static IDbDataAdapter GetNewDataAdapter()
        {
           return new SQLiteDataAdapter();
        }

        /// <summary>
        /// Fills a new DataSet with every result set returned by the command. Parameters are
        /// written into the SQL text before the adapter runs it.
        /// </summary>
        public static DataSet ExecuteDataset(string commandText, XParam[] parameters)
        {
            DataSet ds = new DataSet();
            using (IDbCommand com = GetNewConnection().CreateCommand())
            {
                IDbDataAdapter adap = GetNewDataAdapter();
                com.CommandText = commandText;
                AddParamToCommand(com, parameters);
                adap.SelectCommand = com;
                adap.Fill(ds);
            }
            return ds;
        }

        public static object ExecuteScalar(string commandText, XParam[] parameters)
        {
            using (IDbCommand com = GetNewConnection().CreateCommand())
            {
                com.CommandText = commandText;
                AddParamToCommand(com, parameters);
                return com.ExecuteScalar();
            }
        }

        /// <summary>
        /// Creates the command on the transaction's own connection so that it runs inside that
        /// transaction.
        /// </summary>
        public static object ExecuteScalar(IDbTransaction trx, string commandText, XParam[] parameters)
        {
            using (IDbCommand com = trx.Connection.CreateCommand())
            {
                com.Transaction = trx;
                com.CommandText = commandText;
                AddParamToCommand(com, parameters);
                return com.ExecuteScalar();
            }
        }

        public static void ExecuteNonQuery(IDbTransaction trx, string commandText, XParam[] parameters)
        {
            using (IDbCommand com = trx.Connection.CreateCommand())
            {
                com.Transaction = trx;
                com.CommandText = commandText;
                AddParamToCommand(com, parameters);
                com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Unboxing to decimal works only if the scalar is a boxed decimal. Any other boxed type
        /// throws InvalidCastException, and the fallback then casts it to SqlDecimal.
        /// </summary>
        public static int GetDBIdentity(IDbTransaction trx)
        {
             object id = ExecuteScalar(trx, "select @@identity", null);
             try
             {
                 return Decimal.ToInt32((decimal)id);
             }
             catch (InvalidCastException)
             {
                 return (int)((System.Data.SqlTypes.SqlDecimal)id).Value;
             }
        }

        private static void AddParamToCommand(IDbCommand com, XParam[] parameters)
        {
            if (parameters == null || parameters.Length == 0) return;

            int currentP = parameters.GetUpperBound(0);
            ArrayList processed = new ArrayList(parameters.Length);

            do
            {
                if (processed.Contains(currentP) || IsPrefixOfPending(parameters, processed, currentP))
                {
                    if (currentP == parameters.GetLowerBound(0))
                        currentP = parameters.GetUpperBound(0);
                    else
                        currentP -= 1;
                }
                else
                {
                    com.CommandText = com.CommandText.Replace(parameters[currentP].Name, parameters[currentP].ValueToDBString());
                    processed.Add(currentP);

                    if (currentP == parameters.GetLowerBound(0))
                        currentP = parameters.GetUpperBound(0);
                    else
                        currentP -= 1;
                }
            } while (processed.Count < parameters.Length);
        }

        /// <summary>
        /// Only strictly longer names block, so no two parameters can block each other and the loop
        /// always ends.
        /// </summary>
        private static bool IsPrefixOfPending(XParam[] parameters, ArrayList processed, int index)
        {
            for (int i = parameters.GetLowerBound(0); i <= parameters.GetUpperBound(0); i++)
            {
                if (i != index && !processed.Contains(i) && parameters[i].Name.Length > parameters[index].Name.Length && parameters[i].Name.Contains(parameters[index].Name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// DBNull maps to null, and any other value is converted with the invariant culture. The
        /// same rule holds for the other GetNullable methods.
        /// </summary>
        public static bool? GetNullableBool(object value)
        {
            return value == DBNull.Value ? (bool?)null : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static int? GetNullableInt(object value)
        {
            return value == DBNull.Value ? (int?)null : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static decimal? GetNullableDecimal(object value)
        {
            return value == DBNull.Value ? (decimal?)null : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static DateTime? GetNullableDateTime(object value)
        {
            return value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        public static string GetNullableString(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns user wildcards into SQL LIKE wildcards, for example "Ana*?" becomes "Ana%_". Null
        /// stays null.
        /// </summary>
        public static string ReplaceWildcards(string s)
        {
            return s?.Replace('*', '%').Replace('?', '_');
        }
    }


    /// <summary>
    /// Holds the New, Save and Cancel commands of a document so they can be handed around as one
    /// set.
    /// </summary>
    public class DocumentCommands
    {
        private Command _New;
        private Command _Save;
        private Command _Cancel;

        public Command New { get => _New; set => _New = value; }
        public Command Save { get => _Save; set => _Save = value; }
        public Command Cancel { get => _Cancel; set => _Cancel = value; }
    }

    public static class Global
    {
        // Constants
        public const string DATETIME_SYSTEMFORMAT = "dd-MM-yyyy HH:mm:ss";
        public static decimal DECIMALNaN = new decimal(-1, -1, -1, true, (byte)0);
        public static readonly DateTime UNDEFINEDDATE = DateTime.MinValue;
        public const int UNDEFINEDINT = int.MinValue;

        // Properties
        private static string _noDataLabel;

        public static string NoDataLabel => _noDataLabel;

        // Methods
        public static void Init(string dbFileName, int dbMaxSize, string noDataLabel, bool useReferenceTablesCache)
        {
            // The database must be ready before the reference-tables cache is built, so this call
            // comes first.
            DBHelper.Init(dbFileName);

            if (useReferenceTablesCache)
            {
                AnthroComputation.InitReferenceTablesCache();
            }

            _noDataLabel = noDataLabel;
        }

        public static void UpdateNoDataLabel(string newNoDataLabel)
        {
            _noDataLabel = newNoDataLabel;
        }

        /// <summary>
        /// Closes and releases the shared connection. A later query would open a new one.
        /// </summary>
        public static void Exit()
        {
            DBHelper.DisposeConnection();
        }

        /// <summary>
        /// Boy maps to false, Girl to true, and any other value to null. BoolToGender reverses this
        /// for non-null values.
        /// </summary>
        public static bool? GenderToBool(Gender sex)
        {
            switch (sex)
            {
                case Gender.Boy:
                    return false;
                case Gender.Girl:
                    return true;
            }
            return null;
        }

        public static Gender BoolToGender(bool sex)
        {
            return sex ? Gender.Girl : Gender.Boy;
        }

        /// <summary>
        /// Weight4Height is renamed explicitly. Every other value is cast by its number, so the two
        /// enums must keep matching underlying values.
        /// </summary>
        public static Indicator GraphIndicatorToIndicator(GraphIndicator graphInd)
        {
            return graphInd == GraphIndicator.Weight4Height ? Indicator.Weight4LengthOrHeight : (Indicator)graphInd;
        }

        /// <summary>
        /// The separator is added only when the builder already has text, and null values are
        /// skipped. Appending "a" and then "b" with ", " gives "a, b".
        /// </summary>
        public static void StringAppendIfNotNull(System.Text.StringBuilder sb, object value, string separator)
        {
            if (value != null)
            {
                string sep = sb.Length > 0 ? separator : string.Empty;
                sb.Append(sep + value);
            }
        }
    }
}
