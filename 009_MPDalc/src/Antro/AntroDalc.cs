/*
 * Holds one shared AntroDalc object and a static SQLite connection to the Antro.db file resolved
 * under the application data folder. The first read of Instancia, under a lock, builds the object
 * and calls CreateConnection, which only constructs the connection object and logs rather than
 * throws on failure.
 */
using System;
using System.Data.SQLite;
using IxveLin.Extensiones;
using VelvaTix;


namespace MPDalc.Antro
{
    public class AntroDalc
    {
        #region SingleTon
        private static AntroDalc _instancia;

        private static object _locker = new object();

        public string Ruta { get { return MPUtil.ArchivoAppData("BD", "Antro.db"); } }

        public AntroDalc()
        {
        }

        public static AntroDalc Instancia
        {
            get
            {
                lock (_locker)
                {
                    // Checked inside the lock so concurrent first callers create only one
                    // instance.
                    if (_instancia == null)
                    {
                        try
                        {
                            _instancia = new AntroDalc();
                            _instancia.CreateConnection();
                        }
                        catch { }
                    }
                    return _instancia;
                }
            }
        }

        public static SQLiteConnection Conexion = null;
        public void CreateConnection()
        {

            try
            {
                if (Conexion == null)
                {
                    // Built once per process, with pooling off, UTF-16 text and read-only access;
                    // later calls reuse this same static object.
                    Conexion = new SQLiteConnection(string.Format("Data Source={0};Pooling=false;UseUTF16Encoding=True;Read Only=True;Password=<db-password>", Ruta));
                }

            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
        }


        #endregion
    }
}
