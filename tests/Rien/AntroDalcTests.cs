/*
 * Checks that the anthropometric reference database opens under the application's BD folder and
 * answers a query through AntroDalc's shared connection.
 */
using System;
using System.IO;
using MPDalc.Antro;
using Xunit;

namespace Tests.Rien
{
    public class AntroDalcTests
    {
        [Fact]
        public void A9_ConexionALaBaseAntropometrica()
        {
            // La base de referencia se instala en la carpeta de datos de la aplicación (BD/Antro.db).
            var dalc = AntroDalc.Instancia;
            Assert.EndsWith(Path.Combine("BD", "Antro.db"), dalc.Ruta);
            Directory.CreateDirectory(Path.GetDirectoryName(dalc.Ruta));
            // The bundled copy overwrites any file already at Ruta, so every run queries the same
            // data.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Antro.db"), dalc.Ruta, true);

            AntroDalc.Conexion.Open();
            try
            {
                var cmd = AntroDalc.Conexion.CreateCommand();
                cmd.CommandText = "select M from AnthroRef_Weight4Age where Sex = 0 and Age = 0";
                Assert.Equal(3.3464, Convert.ToDouble(cmd.ExecuteScalar()));
            }
            finally
            {
                // The connection is closed in finally, so a failing assertion still leaves the
                // shared connection shut.
                AntroDalc.Conexion.Close();
            }
        }
    }
}
