/*
 * Runs SQL text over the SQLite connection taken from IxveLin.BD.SQLiteDataSet.Conexion and hands
 * the reader to caller-supplied delegates. Each query method fetches that connection again, opens
 * it, runs the command and closes the connection in a finally block, even when reading or mapping
 * throws. Two overloads loop over the rows themselves, while the parameterised overload passes the
 * reader to its delegate only once. Dispose disposes the stored connection and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;


namespace MPDalc
{
    public class DBManager: IDisposable
    {
        SQLiteConnection _conexion;

        /// <summary>
        /// Any exception is passed to VelvaTix.LogUtil.AgregarError and not rethrown, so _conexion
        /// keeps whatever value it had before.
        /// </summary>
        public void CreateConnection()
        {
            try
            {
                _conexion = IxveLin.BD.SQLiteDataSet.Conexion;
            }
            catch (Exception e)
            {
                VelvaTix.LogUtil.AgregarError(e);
            }
        }

        public void EjecutarConsulta(ObtenerDatosDelegate obtenerDatos, string consulta)
        {
            this.CreateConnection();
            
            _conexion.Open();       

            var command = _conexion.CreateCommand();
            command.CommandText = consulta;
           
            try
            {
                using (SQLiteDataReader data = command.ExecuteReader())
                {
                    while (data.Read())
                    {
                        // The null check sits inside the loop, so with a null delegate every row
                        // is still read and then discarded.
                        if (obtenerDatos != null)
                            obtenerDatos(data);
                    }
                }
            }
            finally
            {
                _conexion.Close();
            }

        }

        public List<T> EjecutarConsulta<T>(ObtenerDatosDelegate2<T> obtenerDatos, string consulta)
        {
            this.CreateConnection();

            _conexion.Open();

            var command = _conexion.CreateCommand();
            command.CommandText = consulta;

            // Starts empty, so a query that returns no rows gives an empty list rather than null.
            List<T> lstResultado = new List<T>();

            try
            {
                using (SQLiteDataReader data = command.ExecuteReader())
                {
                    while (data.Read())
                        lstResultado.Add(obtenerDatos(data));
                }   
            }
            finally
            {
                _conexion.Close();
            }

            return lstResultado;
        }

        public T EjecutarConsulta<T>(ObtenerDatosDelegate2<T> obtenerDatos, string consulta, List<KeyValuePair<string, object>> lstParameters)
        {
            this.CreateConnection();

            _conexion.Open();

            try
            {
                var cmd = _conexion.CreateCommand();
                cmd.CommandText = consulta;

                //parametros SQL
                lstParameters.ForEach((i) =>
                    {
                    cmd.Parameters.AddWithValue(i.Key, i.Value);
                });

                    using (var data = cmd.ExecuteReader())
                    {
                        // The delegate gets the reader before any Read, so it must call Read
                        // itself; the reader is disposed before the finally closes the connection.
                        return obtenerDatos(data);
                    }
            }
            finally
            {
                _conexion?.Close();
            }


        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_conexion != null)
                {
                    _conexion.Dispose();
                    // Clearing the field makes a second Dispose call do nothing.
                    _conexion = null;
                }
            }
        }
    }
}
