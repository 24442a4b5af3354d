// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteTransaction : DbTransaction
    {
        private readonly SQLiteConnection _conexion;

        internal SqliteTransaction Interna { get; }

        internal SQLiteTransaction(SQLiteConnection conexion, SqliteTransaction interna)
        {
            _conexion = conexion;
            Interna = interna;
        }

        /// <summary>
        /// This still returns the connection after Commit or Rollback, whereas System.Data.SQLite
        /// gives null once the transaction has ended.
        /// </summary>
        protected override DbConnection DbConnection => _conexion;

        public override IsolationLevel IsolationLevel => Interna.IsolationLevel;

        public override void Commit()
        {
            Interna.Commit();
            Terminar();
        }

        public override void Rollback()
        {
            Interna.Rollback();
            Terminar();
        }

        private void Terminar()
        {
            if (_conexion.TransaccionActiva == this) _conexion.TransaccionActiva = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Interna.Dispose();
                Terminar();
            }
            base.Dispose(disposing);
        }
    }
}
