// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// Conexión a un archivo SQLite. La cadena de conexión de System.Data.SQLite se traduce a la de
    /// Microsoft.Data.Sqlite: Data Source, Read Only y Pooling se conservan; UseUTF16Encoding,
    /// Password, Max Database Size y demás se descartan (la base no está cifrada).
    /// </summary>
    public class SQLiteConnection : DbConnection
    {
        static SQLiteConnection()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        private string _connectionString = "";

        internal SqliteConnection Interna { get; } = new SqliteConnection();

        /// <summary>Transacción abierta con BeginTransaction, que los comandos usan sin asignarla.</summary>
        internal SQLiteTransaction TransaccionActiva;

        public SQLiteConnection()
        {
        }

        public SQLiteConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? "";
                Interna.ConnectionString = Traducir(_connectionString);
            }
        }

        private static string Traducir(string cadena)
        {
            var origen = new DbConnectionStringBuilder { ConnectionString = cadena };
            var destino = new SqliteConnectionStringBuilder();
            foreach (string clave in origen.Keys)
            {
                string valor = Convert.ToString(origen[clave]);
                switch (clave.Replace(" ", "").ToLowerInvariant())
                {
                    case "datasource":
                        // System.Data.SQLite toma la barra invertida como separador de carpetas.
                        destino.DataSource = valor.Replace('\\', IO.Path.DirectorySeparatorChar);
                        break;
                    case "readonly":
                        if (bool.Parse(valor)) destino.Mode = SqliteOpenMode.ReadOnly;
                        break;
                    case "pooling":
                        destino.Pooling = bool.Parse(valor);
                        break;
                }
            }
            return destino.ConnectionString;
        }

        public override string Database => "main";

        public override string DataSource => Interna.DataSource;

        public override string ServerVersion => Interna.ServerVersion;

        public override ConnectionState State => Interna.State;

        public override void ChangeDatabase(string databaseName)
        {
            Interna.ChangeDatabase(databaseName);
        }

        /// <summary>Como en System.Data.SQLite, abrir una conexión ya abierta es un error.</summary>
        public override void Open()
        {
            if (State != ConnectionState.Closed)
                throw new InvalidOperationException("La conexión ya está abierta.");
            Interna.Open();
        }

        public override void Close()
        {
            TransaccionActiva = null;
            Interna.Close();
        }

        public new SQLiteCommand CreateCommand()
        {
            return new SQLiteCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            TransaccionActiva = new SQLiteTransaction(this, Interna.BeginTransaction(isolationLevel));
            return TransaccionActiva;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TransaccionActiva = null;
                Interna.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
