/*
 * Builds Excel reports from menu data by filling FlexCel templates, and can first rebuild an
 * internal copy of the selected menus to report on. GenerarReporte reads the template's type set
 * and dispatches to one of three paths: a single workbook, a loop over the selected groups, or one
 * workbook with one tab per menu. Every path ends in GenerarReporteConsecutivo, which fills one
 * template. The calls share the `_xlsPlantilla` template slot and the current group index, which
 * is held both in Configuracion and in Proyecto. RecargarProyecto must run before generation for
 * Menus to point at the rebuilt copy.
 */
#region

using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using FlexCel.Core;
using FlexCel.Report;
using FlexCel.XlsAdapter;
using MenusPlus.Domain.Activacion;
using MenusPlus.Domain.Tipos;
using MenusPlus.Reportes.Tipos;
using TormeRa;
using TormeRa.Reportes;
using TormeRa.Reportes.Menus;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VCLClasses;


#endregion

namespace MenusPlus.Reportes.Menus
{
    public class ReporteWizard : ReporteWizardBase
    {
        #region Fields

        /// <summary>
        /// Consulted only before saving a ListaMercado report.
        /// </summary>
        private IValidar _validar;

        #endregion

        #region Constructors

        public ReporteWizard(IValidar validar)
        {
            _validar = validar;
            // Proyecto is the internal project that RecargarProyecto refills and whose group flags
            // GenerarReporte clears.
            Proyecto = MPUtil.CrearProyectoInterno(true);
        }

        #endregion

        #region Properties

        public List<string> GruposSeleccionados { get; set; }
        public List<CIAPlanAlimentacion> MenusSeleccionados { get; set; }

        public CIACQuimica Menus { get; set; }

        public CProyectoMenus Proyecto;

        public List<ParametroListaMercado> ParametrosListaMercado { get; set; }

        public TipoReporte TipoReporte { get; set; } = TipoReporte.Consolidado;

        #endregion

        #region Methods

        /// <summary>
        /// The first element of the template's type set picks the path. ListaMercado, CicloMinuta
        /// and AlimentosUtilizados go straight to a single workbook, and Consecutivo loops over the
        /// groups. Consolidado and ConsolidadoMenu only switch both flags off and fall through to
        /// the group-count check, as does any type not listed. With `guardar` false nothing is
        /// written, so a preview skips the ListaMercado permission check.
        /// </summary>
        public override ExcelFile GenerarReporte(string path, bool guardar)
        {
            _xlsPlantilla = null;
            try
            {
                var tipoPlantilla = ReporteUtil.GetTipoPlantilla(Plantilla, out _xlsPlantilla);
                // Defaults for every type except the consolidated ones, which override both flags
                // below.
                Configuracion.Reportes.QuitarElementoEnCero = true;
                Configuracion.Reportes.GenerarTodosLosGrupos = true;
                switch (tipoPlantilla.First())
                {
                    case TipoPlantilla.ListaMercado:
                        if (!guardar || _validar.ValidarAccion(AccionMenusPlus.ReporteListaMercado, true))
                        {
                            return GenerarReporteConsecutivo(path, Menus, guardar, tipoPlantilla);
                        }

                        // Reached only when saving and ValidarAccion refuses the action.
                        throw new ReporteException();
                    case TipoPlantilla.CicloMinuta:
                    case TipoPlantilla.AlimentosUtilizados:
                        // Los tipos de plantilla se encargan de generar los datos grupo por grupo
                        return GenerarReporteConsecutivo(path, Menus, guardar, tipoPlantilla);
                    case TipoPlantilla.Consecutivo:
                        return GenerarReporteGeneral(path, tipoPlantilla, guardar);

                    case TipoPlantilla.Consolidado:
                    case TipoPlantilla.ConsolidadoMenu:
                        Configuracion.Reportes.QuitarElementoEnCero = false;
                        Configuracion.Reportes.GenerarTodosLosGrupos = false;
                        break;
                }

                // With a single group the tabbed workbook is built directly and the file name gets
                // no group suffix, since the name passed is empty.
                if (Configuracion.Proyecto.GruposCount == 1)
                {
                    var currentContenedor = this.Menus as CIAMenus ?? this.Menus.Contenedor;
                    return GenerarReporteEnPestanas(path, currentContenedor, "", guardar, tipoPlantilla);
                }

                return GenerarReporteGeneral(path, tipoPlantilla, guardar);
            }
            finally
            {
                _xlsPlantilla = null;
                foreach (var cGrupo in Proyecto.GruposEtarios)
                {
                    cGrupo.EstaRecargado = false;
                }
            }
        }

        /// <summary>
        /// Inserts the group before the lower-cased extension, for example "C:\r\Rep.XLSX" with
        /// grupo "A" gives "C:\r\Rep-A.xlsx". An empty grupo only lower-cases the extension.
        /// </summary>
        private string getNewNameFile(string pathFile, string grupo)
        {
            var ext = Path.GetExtension(pathFile).ToLower();
            var fileName = Path.GetFileNameWithoutExtension(pathFile);
            if (grupo == "")
            {
                return Path.Combine(Path.GetDirectoryName(pathFile), fileName + ext);
            }
            return Path.Combine(Path.GetDirectoryName(pathFile), fileName + "-" + grupo + ext);
        }

        /// <summary>
        /// Produces one report per selected group and returns the last workbook, or null if
        /// GruposSeleccionados is empty. The current group index is saved first so it can be
        /// restored after the loop.
        /// </summary>
        private ExcelFile GenerarReporteGeneral(string path, HashSet<TipoPlantilla> tipoPlantilla, bool guardar)
        {
            var currentContenedor = this.Menus as CIAMenus ?? this.Menus.Contenedor;
            int indexGrupo = Configuracion.Proyecto.IndiceGrupo;
            var total = 0;
            ExcelFile xls = null;
            foreach (var grupo in GruposSeleccionados)
            {
                // The group's position is written both to Configuracion and to Proyecto, and
                // NotificarCambioGrupos is called so the template data follows the new group.
                total = Configuracion.Proyecto.GruposEtarios.Indice(grupo);
                Configuracion.Proyecto.IndiceGrupoActual = total;
                Proyecto.IndiceGrupoActual = total;
                Proyecto.NotificarCambioGrupos();
                var gruponame = grupo;
                // When not all groups are generated, the output is named "Consolidado" and the
                // second break below ends the loop after this first group.
                if (!Configuracion.Reportes.GenerarTodosLosGrupos) gruponame = "Consolidado";
                if (tipoPlantilla.First() == TipoPlantilla.Consecutivo)
                {
                    string fullName = path.ModificarNombre(gruponame);
                    xls = GenerarReporteConsecutivo(fullName, (CIACQuimica)Menus, guardar, tipoPlantilla);
                }
                else
                {
                    xls = GenerarReporteEnPestanas(path, currentContenedor, gruponame, guardar, tipoPlantilla);
                }
                // A preview needs only one workbook, so the loop stops after the first group.
                if (!guardar)
                {
                    break;
                }

                if (!Configuracion.Reportes.GenerarTodosLosGrupos)
                {
                    break;
                }
            }

            // Only the Configuracion index is restored, and Proyecto keeps the last group's index.
            Configuracion.Proyecto.IndiceGrupoActual = indexGrupo;
            return xls;
        }

        /// <summary>
        /// Combines menu reports into one workbook with one sheet per menu, or, for
        /// ConsolidadoMenu, a single report built from the container's first node.
        /// </summary>
        private ExcelFile GenerarReporteEnPestanas(string path, CIACustomContenedor contenedor, string grupo,
            bool guardar, HashSet<TipoPlantilla> tipoPlantilla)
        {
            ExcelFile xlsPath = new XlsFile(true);
            ExcelFile xlsTmp;
            var firstSave = false;
            int activeSheetCount = 0;
            var tabsNames = new Dictionary<string, string>();
            // Makes sheet names short and unique. A name longer than 28 chars keeps its first 10
            // chars plus "..." plus its last 14 (28-1-13), so 27 chars in all. A repeat gets "
            // (1)", " (2)" and so on until it is not yet in tabsNames.
            string GetName(string name)
            {
                const int maxLonName = 28;
                const int maxInicial = 10;
                const string mas = "...";
                if (name.Length > maxLonName)
                {
                    var ini = name.Substring(0, maxInicial);
                    var fin = name.Substring(name.Length - (maxLonName - 1 - (maxInicial + mas.Length)));
                    name = ini + mas + fin;
                }
                var result = name;
                var i = 0;
                while (tabsNames.Keys.Contains(result))
                {
                    result = name + $" ({++i})";
                }
                tabsNames.Add(result, result);
                return result;
            }
            if (tipoPlantilla.Contains(TipoPlantilla.ConsolidadoMenu))
            {
                xlsTmp = GenerarReporteConsecutivo("", contenedor.Nodos[0] as CIACQuimica, false, tipoPlantilla);
                xlsPath = xlsTmp;
            }
            else
            {
                // Each CIACQuimica node is rendered on its own. A failure shows an error dialog
                // and skips that menu, so it gets no tab. If every menu fails, the empty XlsFile
                // created above is what is returned or saved.
                foreach (CIACQuimica tc in contenedor.Nodos.OfType<CIACQuimica>().ToList())
                {
                    try
                    {
                        xlsTmp = GenerarReporteConsecutivo("", tc, false, tipoPlantilla);
                        // Formulas are frozen to values before the sheet is kept or copied into
                        // the combined workbook.
                        xlsTmp.ConvertFormulasToValues(true);
                        if (!firstSave)
                        {
                            // The first successful workbook becomes the combined one itself.
                            // ++activeSheetCount makes its first sheet active so it can be
                            // renamed.
                            xlsPath = xlsTmp;
                            xlsPath.ActiveSheet = ++activeSheetCount;
                            xlsPath.SheetName = GetName(tc.Tag != null ? tc.Tag.ToString() : tc.Nombre);
                            firstSave = true;
                        }
                        else
                        {
                            // Copies sheet 1 of the new workbook to position SheetCount+1, which
                            // appends it after the existing tabs, then activates it so SheetName
                            // renames that copy.
                            var sheetActive = xlsPath.SheetCount + 1;
                            xlsPath.InsertAndCopySheets(1, sheetActive, 1, xlsTmp);
                            xlsPath.ActiveSheet = sheetActive;
                            xlsPath.SheetName = GetName(tc.Tag != null ? tc.Tag.ToString() : tc.Nombre);
                        }
                    }
                    catch (Exception e)
                    {
                        FormUtil.MensajeError(e.Message, "Error al Exportar a Excel");
                    }
                }
                // Leaves the first tab selected when the file is opened.
                xlsPath.ActiveSheet = 1;
            }
            if (guardar)
            {
                var gName = string.IsNullOrEmpty(grupo) ? "" : grupo;
                string fullName = path.ModificarNombre(gName);
                GuardarEnDisco(xlsPath, fullName);
            }
            return xlsPath;
        }

        /// <summary>
        /// Fills a single template and saves it to `path` only when `guardar` is true. The
        /// `plantilla` argument overrides the Plantilla property. ListaMercado, CicloMinuta and
        /// AlimentosUtilizados work on the whole CIAMenus container (Menus itself when it has no
        /// Contenedor) and ignore `data`. Only the default branch uses `data`, through `repos`.
        /// </summary>
        private ExcelFile GenerarReporteConsecutivo(string path, CIACQuimica data, bool guardar,
            HashSet<TipoPlantilla> tipoPlantilla, string plantilla = null)
        {
            var repos = new RepositorioReporte(this, data);
            var file = plantilla ?? Plantilla;
            ExcelFile xls;
            var plantillas = tipoPlantilla.First();
            switch (plantillas)
            {
                case TipoPlantilla.ListaMercado:
                    var rep = new RepListaMercado { ReporteWizard = this };
                    var fullMenus = Menus.Contenedor == null ? (CIAMenus)Menus : (CIAMenus)Menus.Contenedor;
                    xls = rep.CreateReport(file, fullMenus, GruposSeleccionados, guardar);
                    break;
                case TipoPlantilla.CicloMinuta:
                    using (var reporte = new FlexCelReport())
                    {
                        var cilcos = Menus.Contenedor == null ? (CIAMenus)Menus : (CIAMenus)Menus.Contenedor;
                        // A type set that also contains CicloMinutaConsolidado selects the
                        // consolidated variant. Both variants load their data into `reporte`,
                        // which is then run over the template opened from `file`.
                        if (tipoPlantilla.Contains(TipoPlantilla.CicloMinutaConsolidado))
                        {
                            var repCiclos = new MenusPlus.Reportes.Menus.CicloMinutas.RepCicloMinutasConsolidado(cilcos);
                            repCiclos.ProcessTemp(cilcos, reporte, GruposSeleccionados);
                        }
                        else
                        {
                            var repCiclos = new MenusPlus.Reportes.Menus.CicloMinutas.RepCicloMinutas(cilcos);
                            repCiclos.ProcessTemp(cilcos, reporte, GruposSeleccionados);
                        }
                        var repFormato = new XlsFile(true);
                        repFormato.Open(file);
                        reporte.Run(repFormato);
                        xls = repFormato;
                    }

                    break;
                case TipoPlantilla.AlimentosUtilizados:
                    var repAlimentos = new MenusPlus.Reportes.Menus.Alimentos.RepAlimentos(Menus.Contenedor == null ? (CIAMenus)Menus : (CIAMenus)Menus.Contenedor);
                    xls = repAlimentos.GenerarReporte(file);
                    break;
                default:
                    // The generic path: the template slot set by GetTipoPlantilla is preprocessed
                    // against the project's nutrients, and the repository then loads the nodes of
                    // `data` as report sources. DeleteEmptyRanges removes ranges that got no rows.
                    var preProcesador = new PreProcesarPlantilla(_xlsPlantilla);
                    var xlsTmp1 = preProcesador.Procesar(file, Configuracion.Proyecto.Nutrientes);
                    using (var reporte0 = new FlexCelReport())
                    {
                        repos.CargarNodos(reporte0);
                        reporte0.DeleteEmptyRanges = true;
                        reporte0.Run(xlsTmp1);
                    }
                    xls = xlsTmp1;
                    break;
            }

            if (!guardar)
            {
                return xls;
            }
            GuardarEnDisco(xls, path);
            return xls;
        }

        /// <summary>
        /// Writes one file per menu per selected group into the folder `path` and returns how many
        /// reports succeeded. The `xls` ref receives the last workbook. Failed menus show an error
        /// and are not counted. With `guardar` false, both loops stop after the first successful
        /// report.
        /// </summary>
        private int GenerarReporteEnBloque(string path,
            bool guardar, ref ExcelFile xls)
        {
            var tipoPlantilla = ReporteUtil.GetTipoPlantilla(Plantilla, out _xlsPlantilla);
            string fileName = "";
            // Works from Menus when it is a CIAMenus, otherwise from its container.
            CIACustomContenedor tc = Menus as CIAMenus;
            tc ??= Menus.Contenedor;

            var total = 0;
            var indexGrupo = Configuracion.Proyecto.IndiceGrupo;
            var grupoIndex = 0;
            var lstGrupos = new TStringList();
            foreach (var grupo in Configuracion.Proyecto.GruposEtarios)
            {
                lstGrupos.Add(grupo.Nombre);
            }
            foreach (var grupo in GruposSeleccionados)
            {
                grupoIndex = Configuracion.Proyecto.GruposEtarios.Indice(grupo);
                Configuracion.Proyecto.IndiceGrupoActual = grupoIndex;
                Proyecto.IndiceGrupoActual = grupoIndex;
                var cantMenus = tc.Nodos.Count;
                for (var index = 0; index < cantMenus; index++)
                {
                    var menuActual = tc.Nodos[index] as CIACQuimica;
                    // Builds "<path>\<menu name>.xlsx" and then alters it with the group and
                    // MPUtil.GetTimeFile(), so repeated runs and different groups do not reuse a
                    // name.
                    fileName = path + @"\" + menuActual.Nombre + ".xlsx";
                    fileName = fileName.ModificarNombre(grupo + "-" + MPUtil.GetTimeFile());
                    try
                    {
                        xls = GenerarReporteConsecutivo(fileName, menuActual, guardar, tipoPlantilla);
                    }
                    catch (Exception e)
                    {
                        FormUtil.MensajeError(e.Message, "Error al Exportar a Excel");
                        continue;
                    }
                    total++;
                    if (!guardar)
                    {
                        break;
                    }
                }
                if (!guardar)
                {
                    break;
                }
            }
            // Only the Configuracion group index is put back after the loops.
            Configuracion.Proyecto.IndiceGrupoActual = indexGrupo;
            return total;
        }


        /// <summary>
        /// Collects the distinct keys of every CIAContenedorDieta under each plan's Cliente and
        /// skips other node kinds. A key is the name passed through GetStringBase with accents
        /// removed, and the dictionary stores each key as its own value. The result is meant for
        /// BorrarTiemposComida.
        /// </summary>
        public Dictionary<string, string> GetTiemposComida(List<CIAPlanAlimentacion> proyecto)
        {
            Dictionary<string, string> tiemposC = new Dictionary<string, string>();
            foreach (var item in proyecto)
            {
                item.Cliente.Nodos.ForEach(tc =>
                {
                    if (!(tc is CIAContenedorDieta currMenu))
                    {
                        return;
                    }
                    var keyname = StrUtil.QuitarAcentos(StrUtil.GetStringBase(currMenu.Nombre));
                    if (!tiemposC.Keys.Contains(keyname))
                    {
                        tiemposC.Add(keyname, keyname);
                    }
                });
            }
            return tiemposC;
        }

        /// <summary>
        /// For each menu, removes every CIAContenedorDieta whose key (built the same way as in
        /// GetTiemposComida) is in `dTiemposC`. Then removes each server under Alimentos that no
        /// longer has clients.
        /// </summary>
        public void BorrarTiemposComida(CIAMenus proyecto, Dictionary<string, string> dTiemposC)
        {
            foreach (var item in proyecto.Nodos.Cast<CIACustomMenu>().ToList())
            {
                // Matches are gathered first and deleted afterwards, so Cliente.Nodos is not
                // changed while ForEach walks it.
                List<CIAItemArbol> lstBorrar = new List<CIAItemArbol>();
                item.Cliente.Nodos.ForEach(tc =>
                {
                    if (!(tc is CIAContenedorDieta currMenu))
                    {
                        return;
                    }
                    var keyname = StrUtil.QuitarAcentos(StrUtil.GetStringBase(currMenu.Nombre));
                    if (dTiemposC.Keys.Contains(keyname))
                    {
                        lstBorrar.Add(tc);
                    }
                });
                lstBorrar.ForEach(b =>
                {
                    item.Cliente.Borrar(b);
                });
                // The empty servers are also collected before BorrarServidor is called, for the
                // same reason.
                var lstborraContenedor = new List<CIACustomServidor>();
                foreach (CIACustomServidor cTempContenedor in item.Alimentos.Nodos)
                {
                    if (cTempContenedor.Clientes.Count == 0)
                    {
                        lstborraContenedor.Add(cTempContenedor);
                    }
                }
                foreach (var cTempDrop in lstborraContenedor)
                {
                    item.Alimentos.BorrarServidor(cTempDrop);
                }
            }
        }

        /// <summary>
        /// Rebuilds Proyecto.Planes from MenusSeleccionados, strips the containers named in
        /// `tiemposC`, and points Menus at the rebuilt copy. EstaCargando stays true during the
        /// rebuild and is reset even if copying throws.
        /// </summary>
        public void RecargarProyecto(Dictionary<string, string> tiemposC)
        {
            try
            {
                Configuracion.EstaCargando = true;
                Proyecto.Planes.BorrarTodos();
                CIAMenus proyecto = Proyecto.Planes;
                foreach (
                    CIAItemArbol origen in
                        MenusSeleccionados.ToList().Cast<CIAItemArbol>())
                {
                    // CopiarPegar is expected to append the copy, so the Tag is copied onto the
                    // last node. GenerarReporteEnPestanas prefers Tag over Nombre when naming
                    // sheets.
                    origen.CopiarPegar(proyecto);
                    if (proyecto.Nodos.Count > 0)
                    {
                        proyecto.Nodos[proyecto.Nodos.Count - 1].Tag = origen.Tag;
                    }
                }
                BorrarTiemposComida(proyecto, tiemposC);
            }
            finally
            {
                Configuracion.EstaCargando = false;
            }
            // Runs only after a successful rebuild, because an exception in the try block skips
            // both this notification and the reassignment of Menus.
            Proyecto.NotificarCambioGrupos();
            Menus = Proyecto.Planes;
        }

        #endregion
    }
}
