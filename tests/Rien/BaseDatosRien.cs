using System;
using System.IO;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.BD;

namespace Tests.Rien
{
    /// <summary>
    /// Abre la base de alimentos que genera la compilación (Datos/Alimentos.db, con 20_rien.sql)
    /// como lo hace el programa: ruta en Configuracion.BaseDatos y conexión compartida de
    /// SQLiteDataSet. Las pruebas que la usan van en la colección "BaseDatos".
    /// </summary>
    static class BaseDatosRien
    {
        public static void Abrir()
        {
            if (SQLiteDataSet.Conexion != null)
                return;
            Configuracion.BaseDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Alimentos.db");
            new RIENRepository().CreateConnection();
        }

        /// <summary>
        /// Valoración sin ControlPersona, como las crea el cálculo RIEN.
        /// </summary>
        public static ValoracionAntro Persona(Genero genero, int años, decimal peso, decimal talla,
            ActividadFisica af = ActividadFisica.Moderada_1_75, int meses = 0)
        {
            return new ValoracionAntro
            {
                Genero = genero,
                Edad = new Edad { Años = años, Meses = meses },
                Peso = peso,
                Talla = talla,
                ActividadFisica = af
            };
        }
    }
}
