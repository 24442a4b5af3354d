// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// Lector que, como System.Data.SQLite, da a cada columna el tipo .NET de su tipo declarado
    /// (INT es Int32, INTEGER es Int64, REAL es Double, NUMERIC es Decimal, TEXT es String...).
    /// Una columna sin tipo declarado (una expresión) toma el tipo del valor guardado en la primera
    /// fila, u Object si allí es NULL. El tipo de cada columna se fija en la primera consulta.
    /// </summary>
    public class SQLiteDataReader : DbDataReader
    {
        private static readonly Dictionary<string, Type> TiposDeclarados = CrearTipos();

        private readonly SqliteDataReader _interno;

        private Type[] _tipos;

        internal SQLiteDataReader(SqliteDataReader interno)
        {
            _interno = interno;
        }

        private static Dictionary<string, Type> CrearTipos()
        {
            var d = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            void Agregar(Type t, params string[] nombres) { foreach (string n in nombres) d[n] = t; }
            Agregar(typeof(long), "INTEGER", "BIGINT", "INT64", "LONG", "COUNTER", "IDENTITY", "UINT64", "ULONG");
            Agregar(typeof(int), "INT", "INT32", "MEDIUMINT", "UINT", "UINT32");
            Agregar(typeof(short), "SMALLINT", "INT16", "UINT16");
            Agregar(typeof(byte), "TINYINT", "UINT8");
            Agregar(typeof(bool), "BIT", "BOOL", "BOOLEAN", "LOGICAL", "YESNO");
            Agregar(typeof(double), "REAL", "DOUBLE", "FLOAT", "DOUBLE PRECISION");
            Agregar(typeof(float), "SINGLE");
            Agregar(typeof(decimal), "NUMERIC", "DECIMAL", "MONEY", "CURRENCY", "SMALLMONEY");
            Agregar(typeof(string), "TEXT", "VARCHAR", "NVARCHAR", "CHAR", "NCHAR", "NTEXT", "CLOB", "STRING", "MEMO", "NOTE", "LONGTEXT", "LONGVARCHAR", "VARCHAR2", "NVARCHAR2");
            // "BLOB" no está: Microsoft.Data.Sqlite lo da también para un NULL sin tipo declarado.
            Agregar(typeof(byte[]), "BINARY", "VARBINARY", "IMAGE", "GENERAL", "OLEOBJECT");
            Agregar(typeof(DateTime), "DATE", "DATETIME", "SMALLDATE", "TIME", "TIMESTAMP", "DATETIME2");
            Agregar(typeof(Guid), "GUID", "UNIQUEIDENTIFIER");
            return d;
        }

        public override Type GetFieldType(int ordinal)
        {
            if (_tipos == null) _tipos = new Type[FieldCount];
            if (_tipos[ordinal] == null)
            {
                Type t;
                // The declared type is looked up exactly as SQLite reports it, so a type written
                // with a size such as VARCHAR(50) misses the table and gives Object here, whereas
                // System.Data.SQLite maps it by its base name, giving String in that case.
                _tipos[ordinal] = TiposDeclarados.TryGetValue(_interno.GetDataTypeName(ordinal).Trim(), out t) ? t : typeof(object);
            }
            return _tipos[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            if (_interno.IsDBNull(ordinal)) return DBNull.Value;
            Type t = GetFieldType(ordinal);
            if (t == typeof(long)) return _interno.GetInt64(ordinal);
            if (t == typeof(int)) return _interno.GetInt32(ordinal);
            if (t == typeof(short)) return _interno.GetInt16(ordinal);
            if (t == typeof(byte)) return _interno.GetByte(ordinal);
            if (t == typeof(bool)) return _interno.GetBoolean(ordinal);
            if (t == typeof(double)) return _interno.GetDouble(ordinal);
            if (t == typeof(float)) return _interno.GetFloat(ordinal);
            if (t == typeof(decimal)) return _interno.GetDecimal(ordinal);
            if (t == typeof(string)) return _interno.GetString(ordinal);
            if (t == typeof(DateTime)) return _interno.GetDateTime(ordinal);
            if (t == typeof(Guid)) return _interno.GetGuid(ordinal);
            return _interno.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override int Depth => _interno.Depth;

        public override int FieldCount => _interno.FieldCount;

        public override bool HasRows => _interno.HasRows;

        public override bool IsClosed => _interno.IsClosed;

        public override int RecordsAffected => _interno.RecordsAffected;

        public override bool Read() => _interno.Read();

        public override bool NextResult()
        {
            _tipos = null;
            return _interno.NextResult();
        }

        public override void Close() => _interno.Close();

        public override string GetName(int ordinal) => _interno.GetName(ordinal);

        public override int GetOrdinal(string name) => _interno.GetOrdinal(name);

        public override string GetDataTypeName(int ordinal) => _interno.GetDataTypeName(ordinal);

        // Como en SQLite, una columna fuera de la consulta se lee como NULL.
        public override bool IsDBNull(int ordinal) => ordinal >= FieldCount || _interno.IsDBNull(ordinal);

        public override bool GetBoolean(int ordinal) => _interno.GetBoolean(ordinal);

        public override byte GetByte(int ordinal) => _interno.GetByte(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
            => _interno.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override char GetChar(int ordinal) => _interno.GetChar(ordinal);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
            => _interno.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override DateTime GetDateTime(int ordinal) => _interno.GetDateTime(ordinal);

        public override decimal GetDecimal(int ordinal) => _interno.GetDecimal(ordinal);

        public override double GetDouble(int ordinal) => _interno.GetDouble(ordinal);

        public override float GetFloat(int ordinal) => _interno.GetFloat(ordinal);

        public override Guid GetGuid(int ordinal) => _interno.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => _interno.GetInt16(ordinal);

        public override int GetInt32(int ordinal) => _interno.GetInt32(ordinal);

        public override long GetInt64(int ordinal) => _interno.GetInt64(ordinal);

        public override string GetString(int ordinal) => _interno.GetString(ordinal);

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        /// <summary>Esquema de Microsoft.Data.Sqlite con DataType según el tipo declarado.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable esquema = _interno.GetSchemaTable();
            for (int i = 0; i < esquema.Rows.Count && i < FieldCount; i++)
                esquema.Rows[i][SchemaTableColumn.DataType] = GetFieldType(i);
            return esquema;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _interno.Dispose();
            base.Dispose(disposing);
        }
    }
}
