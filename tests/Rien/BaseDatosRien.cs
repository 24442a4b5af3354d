using System;
using System.IO;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.BD;
using IxveLin.Basicas;
using IxveLin;

namespace Tests.Rien
{
    /// <summary>
    /// Abre la base de alimentos que genera la compilación (Datos/Alimentos.db, con 20_rien.sql)
    /// como lo hace el programa: ruta en Configuracion.BaseDatos, conexión compartida de
    /// SQLiteDataSet y ConexionDBase. Las pruebas que la usan van en la colección "BaseDatos".
    /// </summary>
    static class BaseDatosRien
    {
        public static void Abrir() => Tests.IxveLin.BaseIxveLin.Abrir();

        /// <summary>
        /// Proyecto nuevo cuya lista de nutrientes son los ids dados.
        /// </summary>
        public static void Proyecto(params int[] nutrientes)
        {
            Configuracion.Proyecto = new CProyectoMenus(false);
            Configuracion.Proyecto.Nutrientes.Clear();
            foreach (var id in nutrientes)
                Configuracion.Proyecto.Nutrientes.Add(new CNutriente(id, ((Nutriente)id).ToString(), ((Nutriente)id).ToString(), ""));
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
