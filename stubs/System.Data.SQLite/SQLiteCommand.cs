// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteCommand : DbCommand
    {
        private readonly SqliteCommand _interno = new SqliteCommand();
        private readonly SQLiteParameterCollection _parametros = new SQLiteParameterCollection();
        private SQLiteConnection _conexion;
        private SQLiteTransaction _transaccion;

        public SQLiteCommand()
        {
        }

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            CommandText = commandText;
            _conexion = connection;
        }

        public override string CommandText
        {
            get { return _interno.CommandText; }
            set { _interno.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return _interno.CommandTimeout; }
            set { _interno.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _interno.CommandType; }
            set { _interno.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SQLiteConnection Connection
        {
            get { return _conexion; }
            set { _conexion = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _conexion; }
            set { _conexion = (SQLiteConnection)value; }
        }

        public new SQLiteParameterCollection Parameters => _parametros;

        protected override DbParameterCollection DbParameterCollection => _parametros;

        protected override DbTransaction DbTransaction
        {
            get { return _transaccion; }
            set { _transaccion = (SQLiteTransaction)value; }
        }

        public override void Cancel()
        {
            _interno.Cancel();
        }

        public override void Prepare()
        {
            Preparar().Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SQLiteParameter();
        }

        /// <summary>
        /// Pasa conexión, transacción y parámetros al comando de Microsoft.Data.Sqlite. La
        /// transacción abierta en la conexión se usa aunque el llamador no la asigne.
        /// </summary>
        private SqliteCommand Preparar()
        {
            if (_conexion == null)
                throw new InvalidOperationException("El comando no tiene conexión.");
            _interno.Connection = _conexion.Interna;
            _interno.Transaction = (_transaccion ?? _conexion.TransaccionActiva)?.Interna;
            _interno.Parameters.Clear();
            foreach (SQLiteParameter p in _parametros)
                _interno.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
            return _interno;
        }

        public override int ExecuteNonQuery()
        {
            return Preparar().ExecuteNonQuery();
        }

        /// <summary>Primera columna de la primera fila, o null si no hay filas.</summary>
        public override object ExecuteScalar()
        {
            using (SQLiteDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new SQLiteDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SQLiteDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SQLiteDataReader(Preparar().ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _interno.Dispose();
            base.Dispose(disposing);
        }
    }
}
