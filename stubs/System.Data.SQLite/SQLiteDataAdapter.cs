// Stand-in for the System.Data.SQLite library, written from this program's callers; hands on to Microsoft.Data.Sqlite.
using System.Data.Common;

namespace System.Data.SQLite
{
    /// <summary>
    /// Adaptador de System.Data; Fill toma los tipos de columna de SQLiteDataReader.GetFieldType.
    /// </summary>
    public class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter()
        {
        }

        public SQLiteDataAdapter(SQLiteCommand cmd)
        {
            SelectCommand = cmd;
        }

        public SQLiteDataAdapter(string commandText, SQLiteConnection connection)
            : this(new SQLiteCommand(commandText, connection))
        {
        }

        public new SQLiteCommand SelectCommand
        {
            get { return (SQLiteCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
