/*
 * Builds the main window's table of commands. IniciarAcciones fills Acciones group by group with
 * AccionGui entries, each pairing display text with an OnEjecutar delegate and up to three
 * buttons; a few controls get plain event handlers instead. The editor module's commands reach the
 * same table through OnAgregarAccion. The remaining methods are what these entries call: the RIEN
 * query guard, saving and loading named recommendations in a per-user XML file, and the
 * number-format combos. For those combos, the _mostrandoFormatoNumero flag separates showing the
 * project's format from changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using TormeRa.Ayuda;
using TormeRa.Controles;

namespace TormeRa
{
    /// <summary>
    /// Acciones de la ventana principal: archivo, ayuda y licencia, además de las vistas,
    /// configuración y personalización (FormMenusPlus.cs, region AccionesGUI).
    /// </summary>
    public partial class FormMenusPlus
    {
        /// <summary>
        /// Each group runs once in this order and assigns its entries by key. If a later group used
        /// a key already set, it would replace that entry rather than add a second one.
        /// </summary>
        public override void IniciarAcciones()
        {
            AccionesArchivo();
            AccionesAyuda();
            AccionesVer();
            AccionesConfiguracion();
            AccionesPersonalizar();
            AccionesHerramientas();
            AccionesRIEN();
            AccionesVista();
        }

        /// <summary>
        /// Las acciones que registra un módulo (el editor de menús) también se pueden ejecutar
        /// desde la ventana principal.
        /// </summary>
        internal void OnAgregarAccion(AccionGui accion)
        {
            ((Dictionary<AccionMenusPlus, AccionGui>)Acciones)[accion.AccionMenusPlus] = accion;
            // The entry is stored under the action's own AccionMenusPlus key, so forwarding the
            // same key twice overwrites it instead of duplicating it. The cast requires Acciones
            // to be that dictionary type at run time. DoAgregarAccion then receives the same
            // object, which is already in the table.
            Acciones.DoAgregarAccion(accion);
        }

        /// <summary>
        /// File commands. Every lambda ignores its three arguments, except ImportarExcel and
        /// ImportarMenusPlus, which receive the action itself (a).
        /// </summary>
        private void AccionesArchivo()
        {
            Acciones[AccionMenusPlus.NuevoProyecto] = new AccionGui
            {
                Nombre = "Nuevo proyecto",
                Titulo = "Nuevo",
                Descripcion = "Crea un proyecto de menús nuevo.",
                OnEjecutar = (a, o, e) => MostrarPanelNuevo(),
                Boton1 = btnNuevo2
            };

            Acciones[AccionMenusPlus.Abrir] = new AccionGui
            {
                Nombre = "Abrir proyecto",
                Titulo = "Abrir",
                Descripcion = "Abre un proyecto de menús (.mns).",
                OnEjecutar = (a, o, e) => AbrirProyecto(),
                Boton1 = miAbrirProyecto
            };

            // Save and Save as share Guardar and differ only in the flag: false here, true for
            // GuardarComo below.
            Acciones[AccionMenusPlus.Guardar] = new AccionGui
            {
                Nombre = "Guardar proyecto",
                Titulo = "Guardar",
                Descripcion = "Guarda el proyecto de menús.",
                OnEjecutar = (a, o, e) => Guardar(false),
                Boton1 = miGuardarProyecto,
                Boton2 = btnGuardar2
            };

            Acciones[AccionMenusPlus.GuardarComo] = new AccionGui
            {
                Nombre = "Guardar proyecto como",
                Titulo = "Guardar como",
                Descripcion = "Guarda el proyecto de menús con otro nombre.",
                OnEjecutar = (a, o, e) => Guardar(true),
                Boton1 = miGuardarProyectoComo
            };

            // Backup passes the file type as its string name, while restore below passes the
            // TTipoArchivo value itself; both use TTipoArchivo.Menus.
            Acciones[AccionMenusPlus.BackupProyecto] = new AccionGui
            {
                Nombre = "Copia de seguridad del proyecto",
                Titulo = "Copia de seguridad",
                Descripcion = "Crea una copia de seguridad del proyecto.",
                OnEjecutar = (a, o, e) => CopiaSeguridad(TTipoArchivo.Menus.ToString()),
                Boton1 = btnBackupProyecto
            };

            Acciones[AccionMenusPlus.RestaurarProyecto] = new AccionGui
            {
                Nombre = "Restaurar copia de seguridad del proyecto",
                Titulo = "Restaurar",
                Descripcion = "Abre un proyecto desde una de sus copias de seguridad.",
                OnEjecutar = (a, o, e) => RestaurarCopiaSeguridad(TTipoArchivo.Menus),
                Boton1 = btnRestaurarProyecto
            };

            // Both import entries hand the AccionGui object to their handler, unlike the other
            // file commands.
            Acciones[AccionMenusPlus.ImportarExcel] = new AccionGui
            {
                Nombre = "Importar menús desde Excel",
                Titulo = "Importar",
                Descripcion = "Importa un ciclo de menús desde un archivo de Excel.",
                OnEjecutar = (a, o, e) => ImportarExcel(a),
                Boton1 = btnImportarExcel
            };

            Acciones[AccionMenusPlus.ImportarMenusPlus] = new AccionGui
            {
                Nombre = "Volver a utilizar menús",
                Titulo = "Volver a utilizar menús",
                Descripcion = "Agrega al proyecto los menús de otro proyecto.",
                OnEjecutar = (a, o, e) => ImportarMenusPlus(a),
                Boton1 = btnImportarArchivo
            };

            // ExportarProyecto and GenerarReportes (in AccionesHerramientas) both open
            // MostrarGenerarReportes. This entry is bound to three buttons; the other one has
            // none.
            Acciones[AccionMenusPlus.ExportarProyecto] = new AccionGui
            {
                Nombre = "Generar reportes",
                Titulo = "Generar reportes",
                Descripcion = "Genera los reportes de los menús desde las plantillas.",
                OnEjecutar = (a, o, e) => MostrarGenerarReportes(),
                Boton1 = miExportarMenus2,
                Boton2 = btnExportar,
                Boton3 = btnGenerarReportes
            };
        }

        /// <summary>
        /// Help and license commands. Several of them open a web page through
        /// WebUtil.EjecutarNavegador rather than a window of the program.
        /// </summary>
        private void AccionesAyuda()
        {
            Acciones[AccionMenusPlus.Registrar] = new AccionGui
            {
                Nombre = "Registrar licencia",
                Titulo = "Registrar",
                Descripcion = "Instala la licencia del programa.",
                OnEjecutar = (a, o, e) => EjecutarLicencia(),
                Boton1 = btnRegistrar
            };

            Acciones[AccionMenusPlus.Actualizar] = new AccionGui
            {
                Nombre = "Buscar actualizaciones",
                Titulo = "Buscar actualizaciones",
                Descripcion = "Consulta si hay una versión más reciente del programa.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/actualizaciones"),
                Boton1 = btnActualizar
            };

            // Opens the same page as Actualizar but has no button of its own, so it is reached
            // through its key.
            Acciones[AccionMenusPlus.pcosVerActualizaciones] = new AccionGui
            {
                Nombre = "Ver actualizaciones",
                Titulo = "Ver actualizaciones",
                Descripcion = "Muestra las novedades de la versión disponible.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/actualizaciones")
            };

            // The message is built each time the command runs, so it reflects the license state at
            // that moment. For example, with Validar.EsTrial true the second line reads "Licencia:
            // versión de evaluación"; otherwise it shows TipoLicencia.Nombre.
            Acciones[AccionMenusPlus.AcercaDe] = new AccionGui
            {
                Nombre = "Acerca de MenusPlus",
                Titulo = "Acerca de...",
                Descripcion = "Versión y licencia del programa.",
                OnEjecutar = (a, o, e) => FormUtil.MensajeOK(
                    $"MenusPlus {Application.ProductVersion}\r\nLicencia: {(Validar.EsTrial ? "versión de evaluación" : TipoLicencia.Nombre)}", "Acerca de MenusPlus"),
                Boton1 = btnAcercaDe,
                Boton2 = btnAcercaDe2
            };

            Acciones[AccionMenusPlus.SitioWeb] = new AccionGui
            {
                Nombre = "Sitio web",
                Titulo = "Sitio web",
                Descripcion = "Abre el sitio web del programa.",
                OnEjecutar = (a, o, e) => SitioWebCyteTro(),
                Boton1 = btnSitioWeb
            };

            Acciones[AccionMenusPlus.Manual] = new AccionGui
            {
                Nombre = "Manual de usuario",
                Titulo = "Manual",
                Descripcion = "Abre el manual de usuario.",
                OnEjecutar = (a, o, e) => MostrarManualUsuario(),
                Boton1 = btnManualUsuario
            };

            Acciones[AccionMenusPlus.CentroSoporte] = new AccionGui
            {
                Nombre = "Centro de soporte",
                Titulo = "Centro de soporte",
                Descripcion = "Abre el centro de soporte en línea.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/soporte"),
                Boton1 = btnCentroSoporte
            };

            Acciones[AccionMenusPlus.Videos] = new AccionGui
            {
                Nombre = "Videos",
                Titulo = "Videos",
                Descripcion = "Videos de uso del programa.",
                OnEjecutar = (a, o, e) => VideosCyteTro(),
                Boton1 = btnVideos
            };
        }

        /// <summary>
        /// Three table entries without buttons, then five buttons wired directly with Click
        /// handlers. Those five are not in Acciones, so they cannot be run by key.
        /// </summary>
        private void AccionesHerramientas()
        {
            Acciones[AccionMenusPlus.GenerarReportes] = new AccionGui
            {
                Nombre = "Reportes de menús",
                Titulo = "Reportes",
                Descripcion = "Genera los reportes de los menús desde las plantillas.",
                OnEjecutar = (a, o, e) => MostrarGenerarReportes()
            };

            Acciones[AccionMenusPlus.ReportePersonas] = new AccionGui
            {
                Nombre = "Reporte de la persona",
                Titulo = "Reporte de persona",
                Descripcion = "Genera el reporte de la persona actual desde las plantillas de personas.",
                OnEjecutar = (a, o, e) => MostrarReportePersonas()
            };

            // Reads the VerGrupos value from the menu tree of Trabajo.ControlMenus when the
            // command runs, not when it is registered, and passes it to Trabajo.VerGrupos.
            Acciones[AccionMenusPlus.AnalizarCompararGrupos] = new AccionGui
            {
                Nombre = "Comparar grupos de personas",
                Titulo = "Comparar grupos",
                Descripcion = AyudaContextual.VerGrupos,
                OnEjecutar = (a, o, e) => Trabajo.VerGrupos(Trabajo.ControlMenus.ManArbol.VerGrupos)
            };

            btnArchivosGenerados.Click += (s, e) => MostrarArchivosGenerados();
            btnCarpetaPlantillas.Click += (s, e) => AbrirCarpetaReportes();
            btnEditorPlantillas.Click += (s, e) => ConfigurarDiseñadorReportes();
            btnHistoriaNutricional.Click += (s, e) => VerHistoriaNutricional();
            btnGraficoNutricional.Click += (s, e) =>
            {
                // The dialog is modeless and owned by this window. The Visible check keeps a
                // second click from showing it again while it is open.
                if (!dlgGraficoNutricional.Visible) dlgGraficoNutricional.Show(this);
                // The item is assigned on every click, even when the dialog was already open, so
                // the chart follows the current selection.
                dlgGraficoNutricional.GraficoNutricional.ItemArbol = ItemArbol;
            };
        }
            /// <summary>
            /// RIEN commands. Recomendaciones shows every group of the project, while the query,
            /// planning and assistant entries work from the selected element.
            /// </summary>
            private void AccionesRIEN()
        {
            Acciones[AccionMenusPlus.Recomendaciones] = new AccionGui
            {
                Nombre = "Recomendaciones de los grupos de personas",
                Titulo = "Recomendaciones",
                Descripcion = "Recomendaciones de energía y nutrientes de cada grupo de personas del proyecto.",
                OnEjecutar = (a, o, e) => MostrarRecomendaciones(),
                Boton1 = btnRecomendaciones
            };

            // This lambda always passes true, so through this entry ConsultarRIEN always runs as a
            // group query.
            Acciones[AccionMenusPlus.RienConsulta] = new AccionGui
            {
                Nombre = "Consultar las RIEN",
                Titulo = "RIEN",
                Descripcion = "Consulta las Recomendaciones de Ingesta de Energía y Nutrientes (RIEN) del grupo o de la persona del elemento seleccionado.",
                OnEjecutar = (a, o, e) => ConsultarRIEN(true),
                Boton1 = btnRecomendaciones2,
                Boton2 = btnRienConsultar
            };

            Acciones[AccionMenusPlus.CalcularRIEN] = new AccionGui
            {
                Nombre = "Planeación con las RIEN",
                Titulo = "Planeación",
                Descripcion = "Calcula las recomendaciones de la persona o de los grupos a partir de la antropometría y de la ingesta.",
                OnEjecutar = (a, o, e) => PlaneacionRIEN(),
                Boton1 = btnEvaluacion
            };

            Acciones[AccionMenusPlus.RienAsistente] = new AccionGui
            {
                Nombre = "Asistente de planeación por grupos",
                Titulo = "Asistente",
                Descripcion = "Planeación RIEN por grupos paso a paso: subgrupos, antropometría e ingesta, información por subgrupo, evaluación de la ingesta, planeación y resultado.",
                OnEjecutar = (a, o, e) => AsistentePlaneacionGrupos(),
                Boton1 = btnRienAsistente
            };
            // Runs after the four RIEN entries above are in Acciones and before the save and load
            // entries are added.
            ConfigurarBotonRIEN();

            Acciones[AccionMenusPlus.RecomendacionesGuardar] = new AccionGui
            {
                Nombre = "Guardar recomendaciones",
                Titulo = "Guardar",
                Descripcion = "Guarda con un nombre las recomendaciones de un grupo del elemento seleccionado.",
                OnEjecutar = (a, o, e) => GuardarRecomendacionesElemento(),
                Boton1 = btnGuardarRec
            };

            Acciones[AccionMenusPlus.RecomendacionesCargar] = new AccionGui
            {
                Nombre = "Cargar recomendaciones",
                Titulo = "Cargar",
                Descripcion = "Carga en un grupo del elemento seleccionado unas recomendaciones guardadas.",
                OnEjecutar = (a, o, e) => CargarRecomendacionesElemento(),
                Boton1 = btnRecCargar
            };
        }

        /// <summary>
        /// Consulta (grupos) o planeación (personas y grupos con antropometría e ingesta) con las
        /// RIEN, sobre el elemento seleccionado del editor de menús.
        /// </summary>
        private void ConsultarRIEN(bool esConsultaGrupo)
        {
            // The null-conditional covers both cases: no editor module, and a module with nothing
            // selected. Either way the user is asked to pick a menu, week or visit, and nothing is
            // calculated.
            if (ManejadorMenus?.ItemArbol == null)
            {
                FormUtil.MensajeAlerta("Seleccione un menú, una semana o una visita del proyecto", "RIEN");
                return;
            }
            // The first argument is null, and the query-or-planning flag is passed through
            // unchanged.
            ControlSeleccion.CalcularRecomendaciones(null, esConsultaGrupo);
        }

        /// <summary>
        /// Only a file name. MPUtil.ArchivoLocalUser turns it into the per-user path that
        /// GuardarRecomendacionesElemento reads and rewrites as a whole.
        /// </summary>
        private const string ArchivoRecomendaciones = "Recomendaciones.xml";

        /// <summary>
        /// Recomendaciones de los grupos del elemento seleccionado; sin elemento, las del proyecto.
        /// </summary>
        private DatosGrupo[] DatosGruposSeleccionados() =>
            (_ItemArbol == null ? null : MPUtil.DatosGrupos(_ItemArbol)) ?? Proyecto.DatosGrupos;

        /// <summary>
        /// Appends one named set of recommendations to the saved list. The whole list is read, the
        /// dialog shows it together with the project's group names, and on OK the chosen group's
        /// Objetivos are copied as key/value pairs. The full list is then written back.
        /// </summary>
        private void GuardarRecomendacionesElemento()
        {
            // Taken before the dialog opens, so the values saved are those of the element that was
            // selected when the command started.
            var datosGrupos = DatosGruposSeleccionados();
            var archivo = MPUtil.ArchivoLocalUser(ArchivoRecomendaciones);
            // A null result, such as when nothing has been saved yet, becomes an empty list. That
            // way the dialog and the Add below always have a list to work on.
            var guardadas = MPUtil.DeSerializeObject<List<ConfigRecomendaciones>>(archivo) ?? new List<ConfigRecomendaciones>();
            using (var dlg = new DlgGuardarRecomendacion
                   {
                       Recomendaciones = guardadas,
                       Grupos = Proyecto.GruposEtarios.Select(g => g.Nombre).ToList()
                   })
            {
                // Cancel returns here, before the serialization below, so the file is left as it
                // was.
                if (dlg.MostrarDialogo() != DialogResult.OK) return;
                // dlg.GrupoEtario is used directly as an index into datosGrupos, so the code
                // relies on the names built from Proyecto.GruposEtarios and the DatosGrupo array
                // being in the same order. For example, choosing the second name copies
                // datosGrupos[1].Objetivos. Add always appends, so a new entry is added even when
                // its name matches an existing one.
                guardadas.Add(new ConfigRecomendaciones
                {
                    Nombre = dlg.Nombre,
                    Recomendaciones = datosGrupos[dlg.GrupoEtario].Objetivos
                        .Select(s => new KeyValueRecomendacion<int, Objetivo>(s.Key, s.Value)).ToList()
                });
            }
            // Writes the full list, the old entries plus the new one, replacing the file's
            // content.
            MPUtil.SerializeObject(guardadas, archivo);
        }

        /// <summary>
        /// Loads saved recommendations into one group of the selected element, either merging them
        /// into its Objetivos or replacing them. It then marks the project modified and redraws the
        /// recommendations tree.
        /// </summary>
        private void CargarRecomendacionesElemento()
        {
            // Resolved before the dialog, with the same fallback to the project's groups when
            // nothing is selected.
            var datosGrupos = DatosGruposSeleccionados();
            using (var dlg = new FormImportarMisRecomendaciones
                   {
                       Grupos = Proyecto.GruposEtarios.Select(g => g.Nombre).ToList()
                   })
            {
                if (dlg.MostrarDialogo() != DialogResult.OK) return;
                var recomendaciones = dlg.Recomendaciones;
                // Cancel, a null list or an empty list all leave the group untouched and skip
                // marking the project as modified.
                if (recomendaciones == null || recomendaciones.Count == 0) return;
                // Same index rule as when saving: the position of the chosen group name selects
                // the DatosGrupo.
                var datos = datosGrupos[dlg.GrupoEtario];
                // Example: with Objetivos {1: A, 2: B} and loaded {2: C, 3: D}, adding gives {1:
                // A, 2: B + C, 3: D}, while replacing gives {2: C, 3: D}.
                if (dlg.EsAgregar)
                    foreach (var r in recomendaciones)
                    {
                        // An existing key is combined through the Objetivo + operator and the
                        // result is stored back; a missing key is added as loaded.
                        if (datos.Objetivos.ContainsKey(r.Key)) datos.Objetivos[r.Key] += r.Value;
                        else datos.Objetivos.Add(r.Key, r.Value);
                    }
                else
                    datos.Objetivos = recomendaciones.ToDictionary(x => x.Key, x => x.Value);
            }
            // Reached only after the group was actually changed. The project is flagged before the
            // tree is refreshed.
            ProyectoModificado();
            ActualizarArbolRecomendaciones();
        }

        /// <summary>
        /// Controles de la vista que no son botones de acción: semana del ciclo, formato de
        /// número, lista de precios en uso, cerrar el ciclo y la configuración de internet.
        /// </summary>
        private void AccionesVista()
        {
            // El botón de cerrar del ciclo vuelve a la vista de detalles.
            Acciones[AccionMenusPlus.CerrarCiclo] = new AccionGui
            {
                Nombre = "Cerrar el ciclo de menús",
                Titulo = "Cerrar ciclo",
                Descripcion = AyudaContextual.VerProyecto,
                OnEjecutar = (a, o, e) => ActivarModo(AccionMenusPlus.MostrarDetalle)
            };

            // A plain Click handler, not a table entry.
            btnConfigurarInternet.Click += (s, e) => ConfigurarProxy();

            // "Todas" (el primer elemento) muestra el ciclo de todo el proyecto.
            comboCiclos.SelectedIndexChanged += (s, e) =>
            {
                // Returns while the combo's SuspendLayout flag is set, while the cycle view has no
                // tree yet, or when the selection is cleared. This keeps filling or emptying the
                // combo from changing the shown cycle.
                if (comboCiclos.SuspendLayout || ControlCiclo?.ManArbol == null || comboCiclos.SelectedItem == null) return;
                // An item that is not a CIACustomContenedor, such as the first "Todas" entry,
                // makes the as-cast null, and the cycle falls back to Proyecto.Planes.
                ControlCiclo.ManArbol.ContenedorCiclo = comboCiclos.SelectedItem as CIACustomContenedor ?? Proyecto.Planes;
            };

            // La lista de precios elegida en la barra de estado es la que se usa.
            cboxPrecios.SelectedIndexChanged += (s, e) =>
            {
                // Same SuspendLayout guard as the cycle combo, plus a check for a null selection.
                if (cboxPrecios.SuspendLayout || cboxPrecios.SelectedItem == null) return;
                // When the list box already holds this very object, nothing is assigned, so the
                // list box raises no redundant selection change.
                if (ReferenceEquals(ControlListadosPrecios.lboxPrecios.SelectedItem, cboxPrecios.SelectedItem)) return;
                // The status bar combo only drives the list box in ControlListadosPrecios.
                ControlListadosPrecios.lboxPrecios.SelectedItem = cboxPrecios.SelectedItem;
            };

            // Las casillas de fuentes de alimentos (Proyecto y barra de estado) marcan los mismos
            // filtros que el panel de búsqueda.
            switchPersonalizado.Command = chkPersonalizado.Command = ckFuentePersonalizados;
            // Assignment runs right to left: the check box gets the command first, and the switch
            // receives the result of that assignment, which is the same object. All six lines
            // follow this pattern.
            switch2018.Command = chk2018.Command = ckFuenteIcbf2018;
            switch2015.Command = chk2015.Command = ckFuenteIcbf2015;
            switch2005.Command = chk2005.Command = ckFuenteIcbf2005;
            switch1978.Command = chk1978.Command = ckFuenteIcbf1978;
            switchUsda.Command = chkUsda.Command = ckFuenteUsdaSr28;

            // Formato de número: decimales que se muestran (redondeo) y decimales con que se
            // calcula (truncar); se guardan con el proyecto.
            MostrarFormatoNumero();
            // Each combo passes its own setter, so one handler serves both: rounding writes
            // MathUtil.DisplayDigits and truncation writes MathUtil.TruncateDigits.
            cboxRedondear.SelectedIndexChanged += (s, e) => CambiarFormatoNumero(cboxRedondear, d => MathUtil.DisplayDigits = d);
            cboxTruncar.SelectedIndexChanged += (s, e) => CambiarFormatoNumero(cboxTruncar, d => MathUtil.TruncateDigits = d);
            // Only enables or disables the truncation combo. The value already in
            // MathUtil.TruncateDigits is not changed here.
            checkTruncar.CheckedChanged += (s, e) => cboxTruncar.Enabled = checkTruncar.Checked;
        }

        /// <summary>
        /// True only while MostrarFormatoNumero sets the combos. The SelectedItem assignments there
        /// raise the same SelectedIndexChanged events as a user's choice, and this flag lets
        /// CambiarFormatoNumero ignore them.
        /// </summary>
        private bool _mostrandoFormatoNumero;

        /// <summary>
        /// Los combos muestran el formato del proyecto (al iniciar y al abrir o crear uno) sin
        /// cambiarlo.
        /// </summary>
        private void MostrarFormatoNumero()
        {
            // Without the flag, showing an opened project's format would flag that project as
            // modified and reload its trees.
            _mostrandoFormatoNumero = true;
            try
            {
                Seleccionar(cboxRedondear, MathUtil.DisplayDigits);
                Seleccionar(cboxTruncar, MathUtil.TruncateDigits);
            }
            finally
            {
                // Reset in finally, so an exception while selecting cannot leave every later user
                // change ignored.
                _mostrandoFormatoNumero = false;
            }
            // Matches by text. For example, with DisplayDigits = 2, the item whose Value converts
            // to "2" is selected. If no item matches, FirstOrDefault yields null and the combo is
            // left with no selection.
            void Seleccionar(ComboBoxItem combo, int digitos) =>
                combo.SelectedItem = combo.Items.OfType<DevComponents.Editors.ComboItem>()
                    .FirstOrDefault(i => Convert.ToString(i.Value) == digitos.ToString());
        }

        /// <summary>
        /// Shared handler for both number-format combos. The global MathUtil value changes even
        /// with no project open, but a project is flagged and its trees reloaded only when one is
        /// open.
        /// </summary>
        private void CambiarFormatoNumero(ComboBoxItem combo, Action<int> asignar)
        {
            if (_mostrandoFormatoNumero) return;
            // Returns without any change when the selection is not a ComboItem or its Value does
            // not parse as an integer. For example, a Value of "2" gives 2, while text like "dos"
            // is ignored.
            if (!(combo.SelectedItem is DevComponents.Editors.ComboItem item) || !int.TryParse(Convert.ToString(item.Value), out var digitos)) return;
            asignar(digitos);
            // Example: choosing 3 in the rounding combo sets DisplayDigits to 3. With a project
            // open, the project is then flagged as modified and RecargarArboles redraws the trees
            // with the new digits.
            if (Proyecto == null) return;
            Proyecto.Modificado = true;
            RecargarArboles();
        }
    }
}
