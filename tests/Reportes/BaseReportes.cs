/*
 * Builds the shared fixture for the report tests: a project with one or two age groups and two
 * weekday menus, a wizard with every menu and group selected, a new temporary folder per call, and
 * helpers that open a workbook and turn a sheet into text rows. NuevoProyecto has to come first,
 * because Wizard reads the groups and plans from the project when it fills the selections and then
 * calls RecargarProyecto. Filas is the form in which all the tests compare sheets: one string per
 * row, with the non-empty cells joined by "|". Validador answers the wizard's permission checks
 * from one flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;
using MenusPlus.Domain.Activacion;
using MenusPlus.Domain.Tipos;
using MenusPlus.Reportes.Menus;
using Tests.IxveLin;

namespace Tests.Reportes
{
    /// <summary>
    /// A small project for the reports: groups "Preescolar" and "Escolar", week "Semana 1" with
    /// menus "Lunes" and "Martes"; each has an "Almuerzo" with the preparation "Arroz con pollo"
    /// holding 100 g of rice (A001) and, on Monday, 50 g of chicken (E001).
    /// </summary>
    static class BaseReportes
    {
        /// <summary>
        /// Templates are read from the test output directory, and Plantilla adds the "Otros"
        /// subfolder and the extension, so Plantilla("Consolidado") gives
        /// &lt;base&gt;/Plantillas/Otros/Consolidado.xlsx.
        /// </summary>
        public static string Plantillas => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plantillas");

        public static string Plantilla(string nombre) => Path.Combine(Plantillas, "Otros", nombre + ".xlsx");

        public static CProyectoMenus NuevoProyecto(bool dosGrupos = true)
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            // A static setting, so it stays in force for every test that runs afterwards in the
            // same process.
            Configuracion.PathPlantillas = Plantillas;
            // The base project already holds one group, and renaming it gives the reports a known
            // group name.
            proyecto.GruposEtarios[0].Nombre = "Preescolar";
            if (dosGrupos)
            {
                proyecto.GruposEtarios.Add(new GrupoEtario { Nombre = "Escolar", Beneficiarios = 30 });
                // The recommendations are rebuilt only when the group list grows, but
                // NotificarCambioGrupos runs in both cases.
                proyecto.ConstruirRecomedacionesGrupo();
            }
            proyecto.NotificarCambioGrupos();
            // Monday gets rice and chicken, Tuesday only rice, so each serving weighs 150 g on
            // Monday and 100 g on Tuesday in the weight assertions.
            Menu(proyecto, "Lunes", true);
            Menu(proyecto, "Martes", false);
            return proyecto;
        }

        private static void Menu(CProyectoMenus proyecto, string nombre, bool conPollo)
        {
            var plan = proyecto.AgregarPlanAlimentacion(nombre);
            plan.NombreSemana = "Semana 1";
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(almuerzo);
            var preparacion = new CIAContenedorDieta { Nombre = "Arroz con pollo" };
            almuerzo.Asociar(preparacion);
            // The created food is discarded through out _, and the tests reach it later through
            // the preparation's nodes.
            MPUtil.CrearAlimentoDummy(preparacion, out _, 0, "A001", 100m, true);
            if (conPollo) MPUtil.CrearAlimentoDummy(preparacion, out _, 0, "E001", 50m, true);
            // Analysis runs once after both foods are in place, so the menu totals include both of
            // them.
            plan.AnalizarContenedor();
        }

        /// <summary>The wizard as the report dialog sets it up: every menu and group selected.</summary>
        public static ReporteWizard Wizard(CProyectoMenus proyecto, string plantilla, bool permitir = true)
        {
            // With permitir false, Validador reports the trial maximum as reached and refuses
            // every action.
            var wizard = new ReporteWizard(new Validador(permitir))
            {
                Plantilla = plantilla,
                GruposSeleccionados = proyecto.GruposEtarios.Select(g => g.Nombre).ToList(),
                MenusSeleccionados = proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().ToList(),
            };
            // The map is empty, so no meal time is mapped yet; a test that needs a mapping calls
            // RecargarProyecto again.
            wizard.RecargarProyecto(new Dictionary<string, string>());
            return wizard;
        }

        public static string Carpeta()
        {
            // The "N" format gives 32 hex digits with no dashes, so every call gets its own empty
            // folder and tests can assert exact file listings. The folder is not removed
            // afterwards.
            var carpeta = Path.Combine(Path.GetTempPath(), "reportes_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        public static XlsFile Abrir(string archivo)
        {
            var xls = new XlsFile(true);
            xls.Open(archivo);
            return xls;
        }

        /// <summary>Texts of the active sheet, row by row, empty cells left out.</summary>
        public static List<string> Filas(XlsFile xls)
        {
            var filas = new List<string>();
            for (int r = 1; r <= xls.RowCount; r++)
            {
                // Math.Max(1, …) reads at least column 1, so an empty row still adds "" and row r
                // of the sheet stays at index r - 1 of the list.
                var celdas = Enumerable.Range(1, Math.Max(1, xls.ColCountInRow(r)))
                    .Select(c => xls.GetCellValue(r, c)).Where(v => v != null && v.ToString() != "")
                    .Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                filas.Add(string.Join("|", celdas));
            }
            return filas;
        }

        internal class Validador : IValidar
        {
            private readonly bool _permitir;
            public Validador(bool permitir) { _permitir = permitir; }
            /// <summary>
            /// This check is inverted: refusing permission means the trial limit counts as reached.
            /// </summary>
            public bool EsMaximoMenusTrial(int cantMenusImportar = 0) => !_permitir;
            public bool ValidarAccion(AccionMenusPlus accion, bool mostrarMensaje = true) => _permitir;
        }
    }
}
