using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.BD;
using IxveLin.Extensiones;
using TormeRa.Clases.Opciones;

namespace TormeRa
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada. El primer argumento, si lo hay, es un proyecto (.mns) que se abre al
        /// mostrar la ventana principal.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += FormMenusPlus.Application_ThreadException;

            Iniciar();

            var archivo = args.Length > 0 ? Path.GetFullPath(args[0]) : "";
            Application.Run(new FormMenusPlus(archivo));
        }

        /// <summary>
        /// Lo que se prepara antes de abrir la ventana principal: ubicación de los archivos, proxy
        /// y base de alimentos con sus listas de referencia.
        /// </summary>
        internal static void Iniciar()
        {
            AsignarUbicacionArchivos();
            Proxy.OpcionesProxy.Cargar().Aplicar();
            new SQLiteDataSet().CreateConnection();
            new ConexionDBase();
            // Tablas de referencia antropométricas (LMS de la OMS), de solo lectura.
            Antro.DBHelper.Ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Antro.db");
            Antro.Global.Init(Antro.DBHelper.Ruta, 0, "NA", false);
        }

        /// <summary>
        /// La base de alimentos y las plantillas se instalan junto al programa; los archivos que el
        /// usuario modifica (alimentos personalizados, medidas, factores y métodos de cocción,
        /// precios) están donde indican las opciones de MenusPlus.
        /// </summary>
        internal static void AsignarUbicacionArchivos()
        {
            var dirPrograma = AppDomain.CurrentDomain.BaseDirectory;
            var opciones = OpcionesMenusPlus.Instance;
            Configuracion.BaseDatos = Path.Combine(dirPrograma, "Datos", "Alimentos.db");
            Configuracion.PathPlantillas = Path.Combine(dirPrograma, "Plantillas");
            Configuracion.ArchivoPathGraficos = opciones.GetUbicacionArchivos("Graficos.xml");
            Configuracion.ArchivoAlimentosEstandar = opciones.GetUbicacionArchivos("AlimentosEstandar.est");
            Configuracion.ArchivoMedidas = opciones.GetUbicacionArchivos("Medidas.ini");
            Configuracion.ArchivoFactorCocido = opciones.GetUbicacionArchivos("FactorCocido.ini");
            Configuracion.ArchivoMetodosCoccion = opciones.GetUbicacionArchivos("MetodosCoccion.ini");
            CProyectoMenus._ArchivoFavoritos = opciones.GetUbicacionArchivos("PreparacionesPersonalizadas.mns");
            opciones.ValidarDirectorioSistema("Precios");
        }
    }
}
