using System;
using System.IO;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.BD;

namespace Tests.IxveLin
{
    /// <summary>
    /// Abre la base de alimentos que genera la compilación como lo hace el programa (ConexionDBase)
    /// y crea proyectos nuevos. Las pruebas que la usan van en la colección "BaseDatos".
    /// </summary>
    static class BaseIxveLin
    {
        public static void Abrir()
        {
            if (Configuracion.ConexionAQ != null)
                return;
            Configuracion.BaseDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Alimentos.db");
            new SQLiteDataSet().CreateConnection();
            new ConexionDBase();
        }

        public static CProyectoMenus NuevoProyecto()
        {
            Abrir();
            var proyecto = new CProyectoMenus();
            Configuracion.Proyecto = proyecto;
            return proyecto;
        }

        /// <summary>
        /// Plan "Lunes" con un almuerzo de 100 g netos de arroz blanco (360 kcal y 6,7 g de
        /// proteína por 100 g) y 50 g de pechuga de pollo (120 kcal y 22,5 g por 100 g).
        /// </summary>
        public static CIAPlanAlimentacion PlanConAlmuerzo(CProyectoMenus proyecto, out CIAContenedorDieta almuerzo)
        {
            var plan = proyecto.AgregarPlanAlimentacion("Lunes");
            almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(almuerzo);
            global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", 100m, true);
            global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "E001", 50m, true);
            plan.AnalizarContenedor();
            return plan;
        }

        public static string ArchivoTemporal(string extension) =>
            Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }
}
