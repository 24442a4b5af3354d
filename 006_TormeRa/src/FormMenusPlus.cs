/*
 * Main window logic: it starts the application, loads and imports menu projects, rebuilds the menu
 * and cycle trees, and registers the ribbon commands. Form load queues CargarFase1, which creates
 * the working and favorites projects, hooks their events, builds the menu handler and trees, and
 * finally opens any file given at start. The Application.Idle handler refreshes the ribbon
 * whenever the project's static modification stamp is newer than FechaActualizado. Most steps
 * share the same state: the project reached through Proyecto, the embedded ManejadorMenus form,
 * the Trabajo area and the current module. Commands are AccionGui entries in Acciones, keyed by
 * AccionMenusPlus, each tying a handler to its buttons and shortcuts.
 */
using IxveLin;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.App;
using MenusPlus.Domain.Tipos;
using MenusPlus.Reportes;
using TormeRa.Acciones;
using TormeRa.Controles;
using TormeRa.Importar.Menus;
using TormeRa.Paneles;
using TormeRa.ProyectoMenus;
using EvleLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar.Metro.Docking.Windows;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using FlexCel.Report;
using static IxveLin.AnalisisQuimico.Configuracion;
using static IxveLin.Extensiones.MPUtil;
using static TormeRa.ArbolUtil;
using MenusPlus.Domain;
using IniFiles.Net;
using System.IO.Pipes;
using System.Net.Mail;
using System.Net.Sockets;
using System.Xml.Linq;
using VelvaTix;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using FlexCel.Core;
using Infralution.Licensing.Forms;
using DevComponents.DotNetBar.Controls;
using System.Runtime.Remoting;
using DevComponents.Editors;
using Application = System.Windows.Forms.Application;
using IxveLin.Utilidades;
using TormeRa.Ayuda;
using IxveLin.Clases;
using TormeRa.Clases;
using Infralution.Controls.VirtualTree;

namespace TormeRa
{
    public partial class FormMenusPlus : FormPrincipal
    {
        #region Mensajes

        /// <summary>
        /// Puts a status message on the btnLicencia ribbon button. Nothing is shown once the form
        /// is disposed, or whenever notIfUpdateAvailable is true.
        /// </summary>
        private void DisplayMessageCore(string msg, bool isLink, bool bold, bool notIfUpdateAvailable)
        {
            if (IsDisposed || notIfUpdateAvailable) return;
            // The text is wrapped in <b> markup, which the DotNetBar item draws as bold text.
            if (bold) msg = $"<b>{msg}</b>";
            btnLicencia.Text = msg;
            // Repainting the shell right away makes the new button text show without waiting for
            // the next paint.
            metroShell1.Refresh();
        }


        /// <summary>
        /// A click on the message link opens the license flow.
        /// </summary>
        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EjecutarLicencia();
        }

        private void UpdateMessagePosition()
        {
        }


    #endregion
        #region Propiedades y eventos

        /// <summary>
        /// Container that CrearManejadorMenus adds the embedded menu handler form to.
        /// </summary>
        private Control _contenedorManejadorMenus => Trabajo;

        [Browsable(false)]
        public string ImagenAreaTrabajo { get; }

        [Browsable(false)]
        public bool EsCambioDirectoMenu { get; set; }
        /// <summary>
        /// True only while the current module is the menu handler page.
        /// </summary>
        internal bool EsModuloManejadorMenus => ModuloActual is PageManejadorMenus;

        [Browsable(false)]
        public DateTime FechaActualizado { get; set; }

        /// <summary>
        /// Single selection in the tree. Setting it updates every consumer in turn: the nutrition
        /// chart, the properties panel, the handler's root and its notes, then the selection bar
        /// and tab.
        /// </summary>
        [Browsable(false)]
        public CIAItemArbol ItemArbol
        {
            get { return _ItemArbol; }
            set
            {
                _ItemArbol = value;
                AsignarGraficoNutricionalItemArbol(value);
                Trabajo.Propiedades.ItemArbol = value;
                // A single selection and a list selection are exclusive, so the list is cleared
                // here. The ListadoItemArbol setter clears this field the same way.
                _listadoItemArbol = null;
                ManejadorMenus.AsignarRaiz(value.BuscarElementoRaiz());
                // Notes come from the first cast that matches. A Semana or Persona item supplies
                // its own notes, then a ControlPersona does, and any other item uses its
                // GetPlanAlimentacion() result.
                ManejadorMenus.AsignarNotas((INotas)(value as Semana) ?? value as Persona ?? (INotas)(value as ControlPersona) ?? value.GetPlanAlimentacion());

                ControlSeleccion.ActualizarInterfaz();
                ActualizarTabSeleccionado();
            }
        }

        /// <summary>
        /// Forwards the item to the nutrition chart only while that dialog exists. A closed dialog
        /// is skipped without error.
        /// </summary>
        void AsignarGraficoNutricionalItemArbol(CIAItemArbol valor)
        {
            if(dlgGraficoNutricional is not null)
                dlgGraficoNutricional.GraficoNutricional.ItemArbol = valor;
        }

        /// <summary>
        /// Multi-selection. The chart is cleared first and then shows the first list element. For
        /// example, [A, B] charts A, while an empty or null list leaves the chart cleared.
        /// </summary>
        [Browsable(false)]
        public List<CIAItemArbol> ListadoItemArbol
        {
            get { return _listadoItemArbol; }
            set
            {
                _listadoItemArbol = value;
                _ItemArbol = null;
                AsignarGraficoNutricionalItemArbol(null);
                Trabajo.Propiedades.ListadoItemArbol = value;
                var a = _listadoItemArbol?.FirstOrDefault();
                if (a is not null)
                    AsignarGraficoNutricionalItemArbol(a);
                ControlSeleccion.ActualizarInterfaz();
                ActualizarTabSeleccionado();
            }
        }

        /// <summary>
        /// Null whenever the current module is any other page.
        /// </summary>
        internal PageManejadorMenus ModuloManejadorMenus => ModuloActual as PageManejadorMenus;

        /// <summary>
        /// The setter goes through SetModuloActual, which also docks and shows the page.
        /// </summary>
        [Browsable(false)]
        public FormPage ModuloActual
        {
            get { return _ModuloActual; }
            set { SetModuloActual(value); }
        }

        internal ucAgregar ControlAgregar { get; set; }

        #endregion

        #region Imagenes

        private void ImagenesMenu()
        {
        }

        #endregion
        #region Importar
        /// <summary>
        /// Imports a menu cycle through a dialog. Each guard returns early: the trial menu limit,
        /// whether the current module can be closed, then the work environment. Cancelling the
        /// dialog leaves the trees untouched. On success the trees and tabs are rebuilt and the
        /// view switches to menu management. Errors are reported and not rethrown.
        /// </summary>
        private void ImportarExcel(AccionGui accionGui)
        {
            try
            {
                // The backstage is closed first, so the dialog opens over the work area.
                CerrarBackstage();
                if (!Validar.EsMaximoMenusTrial()) return;
                if (!CargarManejadorMenus()) return;
                if (!AmbienteTrabajo()) return;
                using (var dlg = new DlgImportarCicloMenu())
                    if (dlg.MostrarDialogo() == DialogResult.Cancel) return;
                // true also rebuilds the menu handler's editor along with the cycle tree.
                RecostruirArboles(true);
                ConstruirPestañasMenus();
                ManejadorMenus?.ProyectoModificado(false);
                ModuloGestionMenus();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Importar Menús");
            }
        }

        /// <summary>
        /// Actualiza los arboles Ciclo y Manejador de Tramagesticiones de los menús
        /// </summary>
        public void RecostruirArboles(bool manejadorMenus = false)
        {
            // The editor is rebuilt before the cycle reloads. Layout stays suspended while the
            // cycle and columns load, and the finally block resumes it even if CargarCiclo throws.
            RecostruirEditorMenus(manejadorMenus);
            try
            {
                controlMenuActual.ManArbol?.Arbol.SuspendLayout();
                ControlCiclo.CargarCiclo();
                controlMenuActual.ManArbol?.RecargarColumnas();
            }
            finally
            {
                controlMenuActual.ManArbol?.Arbol.ResumeLayout();
            }
            // The full rebuild runs after layout resumes, so the tree lays out once with the new
            // data.
            controlMenuActual.ManArbol?.RebuildAll(true);
            // ControlAgregar must already exist here. It is not null-checked.
            ControlAgregar.ActualizarComidas();
        }

        /// <summary>
        /// Merges another project file into the current one, with the same guards as the Excel
        /// import. An empty file name means the picker was cancelled.
        /// </summary>
        private void ImportarMenusPlus(AccionGui accionGui)
        {
            try
            {
                if (!Validar.EsMaximoMenusTrial()) return;
                if (!CargarManejadorMenus()) return;
                if (!AmbienteTrabajo()) return;
                var nombreArchivo = FormUtil.SeleccionarArchivo("Abrir", FiltroProyecto);
                if (nombreArchivo == "") return;
                ImportarProyecto(nombreArchivo);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Importar Alimentos");
            }
        }

        /// <summary>
        /// False both when Personas() returns null and when it returns an empty sequence.
        /// </summary>
        internal static bool HayPersonas => MPUtil.Personas()?.Any() ?? false;

        /// <summary>
        /// Loads the file into a separate CProyectoMenus and then attaches each of its plan nodes
        /// to the current project. It returns false if the file can't be opened or the plan count
        /// passes the trial limit. For example, a file with three plans calls
        /// EsMaximoMenusTrialImportar(3). Exceptions are not caught here; they reach the caller.
        /// </summary>
        internal bool ImportarProyecto(string nombreArchivo)
        {
            try
            {
                // The flag stays false while the file is read and merged. The finally block
                // restores true on every exit path, including the early false returns and thrown
                // exceptions.
                Configuracion.InicializarVariablesConfiguracion = false;
                var proyecto = new CProyectoMenus();
                if (!AbrirArchivoProyecto(proyecto, nombreArchivo)) return false;
                if (!Validar.EsMaximoMenusTrialImportar(proyecto.Planes.Nodos.Count)) return false;
                // Nodes are attached one by one through Asociar, not replaced, so the plans
                // already in the project remain.
                proyecto.Planes.Nodos.ForEach(i => Proyecto.Planes.Asociar(i));
                Proyecto.Modificado = true;
                ConstruirPestañasMenus();
                
                // Its bool result is ignored. The import counts as done even if the current module
                // refuses to close.
                CargarManejadorMenus();
                return true;
            }
            finally
            {
                Configuracion.InicializarVariablesConfiguracion = true;
            }
        }

        #endregion
        /// <summary>
        /// Second startup stage, queued from form load. The order matters. Custom foods, measures
        /// and cooked factors load before the projects exist. The projects are created and their
        /// events hooked before CrearNuevoProyecto runs. The tree and menu handler are built before
        /// the recent and favorite items and the default meals are set.
        /// </summary>
        private void CargarFase1()
        {
            CargarAlimentosPersonalizados();
            CargarMedidas();
            CargarFactorCocido();
            // Two separate projects are created: the working one, and a favorites one flagged
            // EsFavoritos. DoAgregarAlimento_AbrirProyecto picks between them.
            Configuracion.Proyecto = new CProyectoMenus();
            Configuracion.ProyectoFavoritos = new CProyectoMenus { EsFavoritos = true };
            Proyecto.OnActualizarOpcGuardar += ActualizarEstadoBtnGuardar;
            // This is an assignment, so it replaces any earlier OnActualizarInterfaz handler. Each
            // plan update then pumps pending window messages.
            Proyecto.Planes.OnActualizarInterfaz = (o, args) => Application.DoEvents();
            Proyecto.OnRegistrarCambio += OnRegistrarCambio;
            Proyecto.OnCambioMenuActual += OnCambioMenuActual;
            Proyecto.OnActualizarProyecto += OnActualizarProyecto;
            
            // The handler is added only when none is registered yet. If another handler already
            // exists, DoAgregarAlimento is not attached, and a repeated call does not subscribe it
            // twice.
            if (Configuracion.OnAgregarAlimento == null) Configuracion.OnAgregarAlimento += DoAgregarAlimento;
            CrearNuevoProyecto(false);
            ConstruirPestañasMenus();
            // Activated is hooked here, after the project exists, so the custom food checks have a
            // project to work on.
            Activated += FormMenusPlus_Activated;
            ControlCiclo.IniciarManejadorArbol();
            CargarGruposEtarios();
            CrearManejadorMenus();
            Proyecto.IniciarRecientesFavoritos();
            CargarPreparacionesPersonalizadas();
            MPUtil.AsignarComidasPorDefecto(Proyecto.Comidas);
            ControlAgregar.ControlAlimentos.IniciarBarraBusqueda();
            // These calls go through EjecutarAsincronico instead of running inline, so the
            // interface refresh is not done inside this method's body.
            EjecutarAsincronico(Application.DoEvents);
            EjecutarAsincronico(ActualizarInteface);
            CargarMetodosCoccion();
            // The initial file (if any) opens once the project above exists.
            EjecutarAsincronico(CargarArchivoInicial);
        }
        /// <summary>
        /// Refreshes the recent project list, the work area and the search tabs, then shows the
        /// menus module.
        /// </summary>
        void ActualizarInteface()
        {
            ProyectosRecientesCargar();
            Trabajo.ActualizarInterface();
            ControlAgregar.ConstruirPestañasBusqueda(this);
            MostrarModuloMenus();
            Application.DoEvents();
        }

        #region Eventos del form
        /// <summary>
        /// Load sequence: size controls, hook Idle, quit if the program is meant to close, register
        /// file-loading events for the food source and price servers, queue CargarFase1, await the
        /// charts, then check the license. The finally block clears Iniciando even after an error
        /// or an early exit.
        /// </summary>
        private async void FormMenusPlus_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlsSizeAndLocation();
                // Idle is unhooked in FormClosed. These two lines must stay paired, or the handler
                // keeps firing after the form closes.
                Application.Idle += ApplicationOnIdle;
                if (EsCerrarPrograma)
                {
                    Application.Exit();
                    return;
                }
                EventosCargueArchivo(Configuracion.ServidorFuentesCQ);
                EventosCargueArchivoPrecios(Configuracion.ServidorPrecios);
                // CargarFase1 is queued, not awaited, so the charts can start loading before the
                // second stage finishes.
                EjecutarAsincronico(CargarFase1);
                await CargarGraficos();
                ValidarLicencia();
            }
            catch (Exception ex)
            {
                DlgExcepcion.Mostrar("MenusPlus", ex);
            }
            finally
            {
                Iniciando = false;
            }
        }

        /// <summary>
        /// Runs once the window is first shown. It registers the auto-updater event, shows the
        /// stored license status and sets up the left bar, then runs auto-recovery and defers
        /// loading the price lists.
        /// </summary>
        private void FormMenusPlus_Shown(object sender, EventArgs e)
        {
            try
            {
                _estaCerrado = true;
                RegistrarEventoAutoUpdater();
                MostrarMensajeLicencia(_authenticatedLicenseStatus);
                inicializado = true;
                InciarBarraIzquierda();
                // With no initial file, the start environment is shown with the application menu
                // open. Otherwise the file is loaded at the end of CargarFase1.
                if (_archivoInicial == "")
                {
                    SeleccionarAmbienteInicio();
                    metroAppButton.Expanded = true;
                }

                EjecutarAutorecuperacion();
                // The price lists load later through EjecutarRetardado, with 1000 passed as the
                // delay.
                this.EjecutarRetardado(ControlListadosPrecios.CargarListasPrecios, 1000);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Show MenusPlus");
            }
        }

        /// <summary>
        /// Se llama cuando el usuario cambia de aplicación o hay un cuadro de diálogo de mensaje
        /// </summary>
        private void FormMenusPlus_Activated(object sender, EventArgs e)
        {
            // The guard flag is set on the first activation and nothing in this method resets it.
            // Both validations are queued with BeginInvoke, so they run after the activation event
            // finishes.
            if (_enActivated) return;
            _enActivated = true;
            BeginInvoke(new Action(ValidarAlimentosPersonalizados));
            BeginInvoke(new Action(ValidarPreparacionesPersonalizadas));
        }

        /// <summary>
        /// Asks to save when the project has changes. If GuardarProyecto returns false the close is
        /// cancelled. A null project counts as unmodified.
        /// </summary>
        private void FormMenusPlus_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (EsCerrarPrograma) return;
                if (Proyecto?.Modificado == true && !GuardarProyecto("Hay cambios pendientes en el proyecto actual. ¿Desea guardar los cambios?"))
                    e.Cancel = true;
                
            }
            catch (Exception ex)
            {
                // After an exception the close is cancelled unless the user picks Abort in the
                // exception dialog.
                e.Cancel = DlgExcepcion.Mostrar("MenusPlus", ex, false) != DialogResult.Abort;
                
            }
        }



        /// <summary>
        /// Detaches the Idle handler added in FormMenusPlus_Load.
        /// </summary>
        private void FormMenusPlus_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= ApplicationOnIdle;
            _estaCerrado = true;
        }
        #endregion

        /// <summary>
        /// Runs on every application Idle. The heavier refresh runs only when
        /// CProyectoMenus.FechaModificado is later than FechaActualizado. Setting FechaActualizado
        /// to now means later idles skip it until another change moves the stamp forward. The
        /// lighter updates after the if block run on every idle.
        /// </summary>
        private async void ApplicationOnIdle(object sender, EventArgs eventArgs)
        {
            CIAItemArbol elem = ItemArbol;// Menú en pantalla
            if (CProyectoMenus.FechaModificado > FechaActualizado)
            {
                // Save, save-as, export and backup are hidden while the project is new and shown
                // once it has been saved or loaded.
                miExportarMenus2.Visible =
                    btnBackupProyecto.Visible =
                        miGuardarProyectoComo.Visible =
                            miGuardarProyecto.Visible =
                                !EsNuevoProyecto;

                if (EsNuevoProyecto) ValidarSoloLectura();
                else ValidarSoloLectura();

                FechaActualizado = DateTime.Now;
                ValidarGuiBotonesItemSeleccionado();
                ActualizarTabSeleccionado();
                metroShell1.Refresh();
                ValidarGruposEdad();
                MostrarErroresEstructura();

                // The cycle combos are rebuilt only on this change path, not on every idle.
                CargarComboCiclos();
            }

            BotonesMetroShell();
            Orquestador.ActualizarAcciones(this);

            DoActualizarGUI();
            ValidarMostrandoPanel();
        }

        /// <summary>
        /// Semanas del proyecto en los combos del ciclo: al cargar (ConstruirPestañasMenus) y cuando
        /// la ventana queda inactiva tras un cambio.
        /// </summary>
        internal void CargarComboCiclos()
        {
            comboCiclos.SuspendLayout = true;
            comboCiclos.Items.Clear();
            // Only Semana nodes are listed; any other kind of plan node is skipped.
            var o = Proyecto.Planes.Nodos.OfType<Semana>().Cast<object>().ToList();
            o.Insert(0, "Todas");
            var itemsComboCiclos = o.ToArray();
            comboCiclos.Items.AddRange(itemsComboCiclos);
            ControlCiclo.AsignarCiclo(ControlCiclo?.ManArbol?.ContenedorCiclo);

            if (ControlEstadisticas != null)
            {
                ControlEstadisticas.comboCiclos.SuspendLayout = true;
                ControlEstadisticas.comboCiclos.Items.Clear();
                ControlEstadisticas.comboCiclos.Items.AddRange(itemsComboCiclos);
                ControlEstadisticas.AsignarCiclo();
                ControlEstadisticas.comboCiclos.SuspendLayout = false;
            }

            if (ControlAgregar != null)
            {
                ControlAgregar.ControlEstadisticas.comboCiclos.SuspendLayout = true;
                ControlAgregar.ControlEstadisticas.comboCiclos.Items.Clear();
                ControlAgregar.ControlEstadisticas.comboCiclos.Items.AddRange(itemsComboCiclos);
                ControlAgregar.ControlEstadisticas.AsignarCiclo();
                ControlAgregar.ControlEstadisticas.comboCiclos.SuspendLayout = false;
            }
            comboCiclos.SuspendLayout = false;
        }

        /// <summary>
        /// Handles unhandled UI-thread exceptions by sending them to telemetry and then showing the
        /// exception dialog. The exception is not rethrown here.
        /// </summary>
        internal static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            global::Telemetry.TrackException(e.Exception);
            DlgExcepcion.Mostrar("MenusPlus", e.Exception);
        }

        /// <summary>
        /// Ctrl plus the minus key opens the system menu through EjecutarAsincronico. The key is
        /// always passed on to the base class, so normal command processing still happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.OemMinus))
            {
                EjecutarAsincronico(() => btnMenuSistema.Expanded = true);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Inicio
        /// <summary>
        /// The search tab is selected but the left panel starts collapsed. The MostrarBuscar action
        /// later opens it on that tab.
        /// </summary>
        private void InciarBarraIzquierda()
        {
            tcIzquierda.SelectedTab = itemBuscar;
            splitTrabajo.Panel1Collapsed = true;
        }


        /// <summary>
        /// Area under the ribbon caption, inside the form borders. For example, a caption height of
        /// 30, a border with Left 1 and Horizontal 2, and an 800x600 form give x=1, y=32, width 798
        /// and height 567. The border values are truncated to int.
        /// </summary>
        internal Rectangle GetControlInicioBounds()
        {
            var metroTabStrip = metroShell1.MetroTabStrip;
            var y = metroTabStrip.GetCaptionHeight() + 2;
            var borderThickness = GetBorderThickness();
            return new Rectangle((int) borderThickness.Left, y, Width - (int) borderThickness.Horizontal,
                Height - y - 1);
        }

        #endregion


        /// <summary>
        /// Null when Trabajo is null.
        /// </summary>
        [Browsable(false)]
        public ucMenusPorComidas ControlCiclo => Trabajo?.ControlCiclo;

        /// <summary>
        /// Reads the cooking-method file as INI into a CMemIni and loads it into
        /// Configuracion.CoccionAlimentos. A missing file is skipped with no message, so the
        /// existing methods remain.
        /// </summary>
        static void CargarMetodosCoccion()
        {
            var arch = Configuracion.ArchivoMetodosCoccion;
            if (!File.Exists(arch)) return;
            var mem = new CMemIni();
            mem.LoadFromFile(arch);
            Configuracion.CoccionAlimentos.Cargar(mem);

        }

        #region Events

        public void OnCambioMenuActual(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Opens the file passed at startup. An empty path does nothing. A missing file shows an
        /// error and is not added to the recent list. Exceptions from CargarProyecto are not caught
        /// here.
        /// </summary>
        private void CargarArchivoInicial()
        {
            if (_archivoInicial != "")
            {
                if (!File.Exists(_archivoInicial))
                {
                    FormUtil.MensajeError("El archivo que esta tratando de abrir no existe.", "Abrir Proyecto");
                    return;
                }
                CargarProyecto(_archivoInicial);
                ProyectosRecienteAgregar(_archivoInicial);
            }
        }

        /// <summary>
        /// With exactly one age group, an active group comparison is switched off. CompararGrupos
        /// is cleared and the compare action runs. For example, GruposCount 1 and VerGrupos not
        /// equal to CompararGrupo.No leads to that action; any other count leaves the view
        /// unchanged.
        /// </summary>
        private void ValidarGruposEdad()
        {
            if (Proyecto?.GruposCount == 1)
            {
                if (Trabajo?.ControlMenus?.ManArbol != null)
                {
                    if (Trabajo?.ControlMenus?.ManArbol?.VerGrupos != CompararGrupo.No)
                    {
                        Trabajo.CompararGrupos = false;
                        Acciones[AccionMenusPlus.AnalizarCompararGrupos].Execute();
                    }
                }
            }
        }
        
        #region ItemMenu

        private void ValidarMostrandoPanel()
        {
        }

        internal void ActualizarTabSeleccionado()
        {
            if (metroAppButton.Expanded) return;
        }
        #endregion

        #region Responsive UI
        /// <summary>
        /// Reloads the recent list into both the menu list and the start page.
        /// </summary>
        private void ProyectosRecientesCargar()
        {
            tsMruList.CargarLista();
            controlInicio.ProyectosRecientesCargarInicio();
        }

        /// <summary>
        /// Adds the file to the recent list and then refreshes the start page, so both show the
        /// same entries.
        /// </summary>
        private void ProyectosRecienteAgregar(string archivoInicial)
        {
            tsMruList.AddRecentFileToMruList(archivoInicial);
            controlInicio.ProyectosRecientesCargarInicio();
        }
        /// <summary>
        /// Returns false and does nothing more when the current module refuses to close. Callers
        /// such as the import methods stop on false.
        /// </summary>
        internal bool CargarManejadorMenus()
        {
            if (!PuedoCerrarModuloActual()) return false;
            CrearManejadorMenus();
            return true;
        }
        /// <summary>
        /// Creates the menu handler form on first use, as a borderless child form docked at the
        /// bottom of Trabajo. The tree and action setup runs only at creation. Every call resets
        /// undo/redo and reloads the route and the trees.
        /// </summary>
        private void CrearManejadorMenus()
        {
            if(ManejadorMenus == null)
            {
                // TopLevel must be false before the form is added to a Controls collection;
                // WinForms rejects adding a top-level form as a child.
                ManejadorMenus = new()
                {
                    FormBorderStyle = FormBorderStyle.None,
                    TopLevel = false,
                    Dock = DockStyle.Bottom,
                    Height = 6
                };
                _contenedorManejadorMenus.Controls.Add(ManejadorMenus);
                ManejadorMenus.BringToFront();
                Trabajo.ControlMenus.IniciarManejadorArbol();
                ControlAgregar.IniciarAcciones();
            }
            ManejadorMenus.ResetDeshacerRehacer();
            Trabajo.ControlMenus.RecargarRuta();
            RecargarArboles();
        }
        /// <summary>
        /// Points the handler tree at Proyecto.Planes and refreshes it with layout suspended on all
        /// three trees. The finally block resumes all three even if the assignment throws.
        /// CargarCiclo is called directly, so ControlCiclo must exist by this point.
        /// </summary>
        public void RecargarArboles()
        {
            try
            {
                ManejadorMenus?.ManArbol?.Arbol.SuspendLayout();
                controlMenuActual.ManArbol?.Arbol.SuspendLayout();
                ControlCiclo?.ManArbol?.Arbol.SuspendLayout();
                ManejadorMenus?.ManArbol?.AsignarRaiz(Proyecto.Planes);
                ManejadorMenus?.ManArbol?.RefreshObject(null);
            }
            finally
            {
                ManejadorMenus?.ManArbol?.Arbol.ResumeLayout();
                controlMenuActual.ManArbol?.Arbol.ResumeLayout();
                ControlCiclo?.ManArbol?.Arbol.ResumeLayout();
            }
            controlMenuActual.ManArbol?.RebuildAll(true);
            ControlCiclo.CargarCiclo();

        }
        /// <summary>
        /// Devuelve verdadero si se puede cerrar el modulo, falso si no se puede hacer
        /// </summary>
        public bool PuedoCerrarModuloActual()
        {
            if(ModuloActual is null) return true;
            if (!ModuloActual.PuedoCerrarFormulario()) return false;
            EjecutarAsincronicoParams(DestruirFormulario, ModuloActual);
            ModuloActual = null;
            return true;

            // Closes the module only if it is a Form, then forces a garbage collection, waits for
            // finalizers and pumps messages.
            static void DestruirFormulario(object x)
            {
                if (x is not Form f) return;
                f?.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Application.DoEvents();
            }
        }


        #endregion
        #region CargarItem
        /// <summary>
        /// Selects the item in the menu handler. Any exception is caught and discarded, so a failed
        /// selection shows no message.
        /// </summary>
        public void CargarMenu(CIAItemArbol itemArbol)
        {
            try
            {
                var persona = itemArbol.GetPlanAlimentacion();
                ManejadorMenus.SeleccionarItem(itemArbol, "");
                itemArbol.BuscarElementoRaiz();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Closes the current module before the null check, so a null root still closes it. The
        /// CronometrarAccion scope times the load under "Cargar menú" and ends when the try block
        /// exits.
        /// </summary>
        public void CargarModuloRaiz(CIACustomContenedor raiz)
        {
            try
            {
                using var _ = CronometrarAccion("Cargar menú");
                if (!PuedoCerrarModuloActual()) return;
                if (raiz == null) return;
                Proyecto.AsignarRaizActual(raiz);
                CargarMenu(raiz);
            }
            catch (Exception)
            {
            }

        }
        #endregion


        private void miManualUsuario_Click(object sender, EventArgs e)
        {
            MostrarManualUsuario();
        }

        /// <summary>
        /// Opens the help file by relative name. A failure is shown as an error instead of being
        /// thrown.
        /// </summary>
        private void MostrarManualUsuario()
        {
            try
            {
                Help.ShowHelp(this, @"MenusPlus8.chm");
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Manual de usuario");
            }
        }

        #region Modulos
        /// <summary>
        /// Stores the page, then docks it to fill and shows it. A null page only clears the field.
        /// </summary>
        private void SetModuloActual(FormPage formPage)
        {
            _ModuloActual = formPage;
            if (_ModuloActual == null) return;
            formPage.Dock = DockStyle.Fill;
            formPage?.Show();
        }

        /// <summary>
        /// True only for the foods page and the configuration page.
        /// </summary>
        private bool EsModuloInicio(FormPage moduloActual)
        {
            if (moduloActual is PageAlimentos) return true;
            if (moduloActual is PageConfiguracion) return true;
            return false;
        }

        #endregion


        #region Eventos ribbon
        /// <summary>
        /// _esCambioAmbiente is false during this AmbienteTrabajo call and true afterwards.
        /// </summary>
        private void ValidarCambioAmbiente()
        {
            _esCambioAmbiente = false;
            AmbienteTrabajo();
            _esCambioAmbiente = true;
            Application.DoEvents();
        }

        public void MostrarAreaTrabajo()
        {
            // On the straight path ValidarCambioAmbiente leaves the flag true, so AmbienteTrabajo
            // runs a second time. It is skipped only if code run during that DoEvents clears the
            // flag.
            BeginInvoke(new Action(() =>
            {
                ValidarCambioAmbiente();
                if (_esCambioAmbiente) AmbienteTrabajo();
            }));
        }

        public void TrabajoProyecto()
        {
        }

        /// <summary>
        /// Switches to menu management and reselects a plan. If the handler has no current plan and
        /// the project has plans, the first node (Nodos[0]) is selected. Otherwise the handler's
        /// own plan is selected again.
        /// </summary>
        public void ModuloGestionMenus()
        {
            Application.DoEvents();
            EjecutarAsincronico(() =>
            {
                AmbienteTrabajo();
                Application.DoEvents();
                CIAPlanAlimentacion itemArbol = ManejadorMenus?.PlanAlimentacion;
                if (itemArbol is null && Configuracion.Proyecto.Planes.Nodos.Count > 0)
                    ManejadorMenus.SeleccionarItem(Configuracion.Proyecto.Planes.Nodos[0], "");
                else ManejadorMenus?.SeleccionarItem(itemArbol, "");
            });
        }
        #endregion


        /// <summary>
        /// Tries the food-source wizard first; OK returns the wizard's FuenteCQ. Otherwise it
        /// creates a custom food named nombre: a backup is taken, the standard foods are saved,
        /// CancelarAbrirProyecto is set and the result is confirmed. If creation fails, or an error
        /// occurs, it returns null.
        /// </summary>
        public CIAFuenteCQ DoAgregarAlimento(string nombre, bool importarCiclos, Guid id)
        {
            try
            {
                using (var w = new TWizardAgregarFuenteCQ { ImportarCiclos = importarCiclos, NombreFuenteCQ = nombre, TablasFuente = Principal.TablasFuenteAlm })
                {
                    if (w.MostrarDialogo() == DialogResult.OK)
                    {
                        return w.FuenteCQ;
                    }
                    if (!PageAlimentos.CrearAlimento(out var alimentoPersonalizado, nombre)) return null;
                    CrearBackupAlmEstandar();
                    GuardarAlimentosEstandar();
                    CancelarAbrirProyecto = true;
                    FormUtil.MensajeOK($"Se agregó el alimento personalizado '{alimentoPersonalizado.Nombre}'");
                    return alimentoPersonalizado;
                }
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.AllMessages(), "Agregar Alimento");
                return null;
            }
        }

        /// <summary>
        /// While a project is loading, it finds or adds a placeholder food with the given ID in the
        /// favorites or the working project. A second call with the same id returns the same node.
        /// </summary>
        public CIAFuenteCQ DoAgregarAlimento_AbrirProyecto(string nombre, bool importarCiclos, Guid id)
        {
            var proyecto = cargandoFavoritos 
                ? Configuracion.ProyectoFavoritos 
                : Proyecto;
            try
            {
                //Si ya el proyecto tiene el alimento entonces no hace nada
                var existente = proyecto.AlimentosProyecto.Nodos.FirstOrDefault(i => ((CIAAlimento)i).ID == id);
                if (existente is null)
                {
                    var nuevo = new CIAAlimento
                    {
                        Nombre = nombre,
                        Descripcion = "_Nuevo_",
                        FFechaPrecio = DateTime.Now
                    };
                    // The placeholder takes the requested id, so the lookup above finds it on
                    // later calls.
                    nuevo.SetID(id);
                    proyecto.AlimentosProyecto.Nodos.Add(nuevo);
                    return nuevo;
                }
                return (CIAFuenteCQ)existente;
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.AllMessages(), "Agregar Alimento");
                return null;
            }
        }

        /// <summary>
        /// esPrecios sets the dialog's EsPrecios flag. The dialog result is not used.
        /// </summary>
        public void ImportarAlimentosExcel(bool esPrecios = false)
        {
            try
            {
                using (var dlg = new DlgImportarAlimentos() { EsPrecios = esPrecios, })
                    dlg.MostrarDialogo();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Importar Alimentos Personalizados");
            }
        }

        /// <summary>
        /// Closing goes through FormMenusPlus_FormClosing, so pending changes are still prompted
        /// for.
        /// </summary>
        private void miSalir_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Designer-style setup that continues the large image list keys from index 173. It also
        /// builds the ribbon shell with its tabs and quick toolbar (save, undo, redo, license
        /// button), the File backstage attached to metroAppButton, and the Pending, More, Edit and
        /// Add menus. Both Exit items call miSalir_Click, the settings button calls
        /// btnLicencia_Click, and several groups start hidden. The rounding and truncation combos
        /// list 0 to 4 decimal positions as string values.
        /// </summary>
        private void InitializeComponentPart2()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
            this.ilLarge.Images.SetKeyName(173, "General-2-114.png");
            this.ilLarge.Images.SetKeyName(174, "General-2-115.png");
            this.ilLarge.Images.SetKeyName(175, "Files-01.png");
            this.ilLarge.Images.SetKeyName(176, "Files-02.png");
            this.ilLarge.Images.SetKeyName(177, "Files-03.png");
            this.ilLarge.Images.SetKeyName(178, "Files-04.png");
            this.ilLarge.Images.SetKeyName(179, "Files-05.png");
            this.ilLarge.Images.SetKeyName(180, "Files-06.png");
            this.ilLarge.Images.SetKeyName(181, "Files-07.png");
            this.ilLarge.Images.SetKeyName(182, "Files-08.png");
            this.ilLarge.Images.SetKeyName(183, "Files-09.png");
            this.ilLarge.Images.SetKeyName(184, "Files-10.png");
            this.ilLarge.Images.SetKeyName(185, "Files-11.png");
            this.ilLarge.Images.SetKeyName(186, "Files-12.png");
            this.ilLarge.Images.SetKeyName(187, "Files-13.png");
            this.ilLarge.Images.SetKeyName(188, "Files-14.png");
            this.ilLarge.Images.SetKeyName(189, "Files-15.png");
            this.ilLarge.Images.SetKeyName(190, "Files-31.png");
            this.ilLarge.Images.SetKeyName(191, "Files-41.png");
            this.ilLarge.Images.SetKeyName(192, "Files-98.png");
            this.ilLarge.Images.SetKeyName(193, "Design-11.png");
            this.ilLarge.Images.SetKeyName(194, "Design-12.png");
            this.ilLarge.Images.SetKeyName(195, "Design-13.png");
            this.ilLarge.Images.SetKeyName(196, "Design-14.png");
            this.ilLarge.Images.SetKeyName(197, "Design-15.png");
            this.ilLarge.Images.SetKeyName(198, "Design-16.png");
            this.ilLarge.Images.SetKeyName(199, "Design-17.png");
            this.ilLarge.Images.SetKeyName(200, "Design-18.png");
            this.ilLarge.Images.SetKeyName(201, "Design-20.png");
            this.ilLarge.Images.SetKeyName(202, "Design-22.png");
            this.ilLarge.Images.SetKeyName(203, "Design-23.png");
            this.ilLarge.Images.SetKeyName(204, "Design-25.png");
            this.ilLarge.Images.SetKeyName(205, "Design-29.png");
            this.ilLarge.Images.SetKeyName(206, "Design-30.png");
            this.ilLarge.Images.SetKeyName(207, "Design-32.png");
            this.ilLarge.Images.SetKeyName(208, "Design-33.png");
            this.ilLarge.Images.SetKeyName(209, "Design-34.png");
            this.ilLarge.Images.SetKeyName(210, "Design-35.png");
            this.ilLarge.Images.SetKeyName(211, "Design-37.png");
            this.ilLarge.Images.SetKeyName(212, "Design-38.png");
            this.ilLarge.Images.SetKeyName(213, "Design-39.png");
            this.ilLarge.Images.SetKeyName(214, "Design-40.png");
            this.ilLarge.Images.SetKeyName(215, "Design-47.png");
            this.ilLarge.Images.SetKeyName(216, "Design-48.png");
            this.ilLarge.Images.SetKeyName(217, "Design-49.png");
            this.ilLarge.Images.SetKeyName(218, "Design-50.png");
            this.ilLarge.Images.SetKeyName(219, "Design-51.png");
            this.ilLarge.Images.SetKeyName(220, "Design-52.png");
            this.ilLarge.Images.SetKeyName(221, "Design-53.png");
            this.ilLarge.Images.SetKeyName(222, "Design-54.png");
            this.ilLarge.Images.SetKeyName(223, "Design-63.png");
            this.ilLarge.Images.SetKeyName(224, "Design-73.png");
            this.ilLarge.Images.SetKeyName(225, "Design-74.png");
            this.ilLarge.Images.SetKeyName(226, "Design-76.png");
            this.ilLarge.Images.SetKeyName(227, "Design-77.png");
            this.ilLarge.Images.SetKeyName(228, "Design-82.png");
            this.ilLarge.Images.SetKeyName(229, "Design-83.png");
            this.ilLarge.Images.SetKeyName(230, "Design-84.png");
            this.ilLarge.Images.SetKeyName(231, "Design-85.png");
            this.ilLarge.Images.SetKeyName(232, "Design-88.png");
            this.ilLarge.Images.SetKeyName(233, "Design-89.png");
            this.ilLarge.Images.SetKeyName(234, "Design-96.png");
            this.ilLarge.Images.SetKeyName(235, "Design-97.png");
            this.ilLarge.Images.SetKeyName(236, "Household-03.png");
            this.ilLarge.Images.SetKeyName(237, "Household-21.png");
            this.ilLarge.Images.SetKeyName(238, "Household-22.png");
            this.ilLarge.Images.SetKeyName(239, "Household-25.png");
            this.ilLarge.Images.SetKeyName(240, "Household-31.png");
            this.ilLarge.Images.SetKeyName(241, "Household-32.png");
            this.ilLarge.Images.SetKeyName(242, "Household-46.png");
            this.ilLarge.Images.SetKeyName(243, "Household-49.png");
            this.ilLarge.Images.SetKeyName(244, "Household-50.png");
            this.ilLarge.Images.SetKeyName(245, "Household-51.png");
            this.ilLarge.Images.SetKeyName(246, "Household-66.png");
            this.ilLarge.Images.SetKeyName(247, "Household-67.png");
            this.ilLarge.Images.SetKeyName(248, "Household-74.png");
            this.ilLarge.Images.SetKeyName(249, "Household-75.png");
            this.ilLarge.Images.SetKeyName(250, "Household-76.png");
            this.ilLarge.Images.SetKeyName(251, "Household-77.png");
            this.ilLarge.Images.SetKeyName(252, "Household-78.png");
            this.ilLarge.Images.SetKeyName(253, "Household-79.png");
            this.ilLarge.Images.SetKeyName(254, "Household-80.png");
            this.ilLarge.Images.SetKeyName(255, "Household-81.png");
            this.ilLarge.Images.SetKeyName(256, "Household-94.png");
            this.ilLarge.Images.SetKeyName(257, "Household-99.png");
            this.ilLarge.Images.SetKeyName(258, "general-18.png");
            this.ilLarge.Images.SetKeyName(259, "general-56.png");
            this.ilLarge.Images.SetKeyName(260, "Files-81.png");
            this.ilLarge.Images.SetKeyName(261, "Files-35.png");
            this.ilLarge.Images.SetKeyName(262, "Files-60.png");
            this.ilLarge.Images.SetKeyName(263, "Actions-05.png");
            this.ilLarge.Images.SetKeyName(264, "Files-06.png");
            this.ilLarge.Images.SetKeyName(265, "Files-74.png");
            this.ilLarge.Images.SetKeyName(266, "Files-72.png");
            this.ilLarge.Images.SetKeyName(267, "General-2-21.png");
            this.ilLarge.Images.SetKeyName(268, "General-2-82.png");
            this.ilLarge.Images.SetKeyName(269, "Actions-56.png");
            this.ilLarge.Images.SetKeyName(270, "General-2-104.png");
            this.ilLarge.Images.SetKeyName(271, "Design-10.png");
            this.ilLarge.Images.SetKeyName(272, "Actions-85.png");
            this.ilLarge.Images.SetKeyName(273, "Interface-01.png");
            this.ilLarge.Images.SetKeyName(274, "Interface-77.png");
            this.ilLarge.Images.SetKeyName(275, "MenusPlus.png");
            this.ilLarge.Images.SetKeyName(276, "Actions-41.png");
            this.ilLarge.Images.SetKeyName(277, "Actions-42.png");
            this.ilLarge.Images.SetKeyName(278, "General-2-10.png");
            this.ilLarge.Images.SetKeyName(279, "Interface-48.png");
            this.ilLarge.Images.SetKeyName(280, "Actions-66.png");
            this.ilLarge.Images.SetKeyName(281, "Actions-63.png");
            this.ilLarge.Images.SetKeyName(282, "Actions-61.png");
            this.ilLarge.Images.SetKeyName(283, "calendar-alt.png");
            this.ilLarge.Images.SetKeyName(284, "Sorting.png");
            this.metroShell1.BackColor = System.Drawing.Color.White;
            this.metroShell1.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Black;
            this.metroShell1.BackgroundStyle.BorderBottomWidth = 1;
            this.metroShell1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell1.CanCustomize = false;
            this.metroShell1.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroShell1.CaptionVisible = true;
            this.metroShell1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroShell1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroShell1.ForeColor = System.Drawing.Color.Black;
            this.metroShell1.HelpButtonText = "AYUDA";
            this.metroShell1.HelpButtonVisible = false;
            this.metroShell1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.metroAppButton,
            this.buttonItem20,
            this.btnMenuSistema,
            this.btnEditar,
            this.btnMenuAgregar,
            this.btnAlimentosPer,
            this.btnPreparaciones3,
            this.btnPreciosAlimentos2,
            this.btnAlertas,
            this.labelItem25,
            this.btnPersonalizarMenu,
            this.btnProyecto,
            this.btnBiblioteca,
            this.btnConfiguracionProyecto,
            this.btnVisualizacion,
            this.btnAyuda});
            this.metroShell1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.metroShell1.Location = new System.Drawing.Point(1, 1);
            this.metroShell1.Name = "metroShell1";
            this.metroShell1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGuardar2,
            this.qatUndo,
            this.qatRedo,
            this.btnLicencia,
            this.labelItem12});
            this.metroShell1.SettingsButtonVisible = false;
            this.metroShell1.ShowIcon = false;
            this.metroShell1.Size = new System.Drawing.Size(1262, 66);
            this.metroShell1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.metroShell1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.metroShell1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.metroShell1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.metroShell1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.metroShell1.SystemText.QatDialogAddButton = "&Add >>";
            this.metroShell1.SystemText.QatDialogCancelButton = "Cancel";
            this.metroShell1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.metroShell1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.metroShell1.SystemText.QatDialogOkButton = "OK";
            this.metroShell1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatDialogRemoveButton = "&Remove";
            this.metroShell1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.metroShell1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.metroShell1.TabIndex = 29;
            this.metroShell1.TabStripFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroShell1.Text = "MenusPlus";
            this.metroShell1.TitleText = "MenusPlus";
            this.metroShell1.UseCustomizeDialog = false;
            this.metroShell1.SelectedTabChanged += new System.EventHandler(this.metroShell1_SelectedTabChanged);
            this.metroShell1.SettingsButtonClick += new System.EventHandler(this.btnLicencia_Click);
            this.metroShell1.HelpButtonClick += new System.EventHandler(this.metroShell1_HelpButtonClick);
            // 
            // metroAppButton
            // 
            this.metroAppButton.AutoExpandOnClick = true;
            this.metroAppButton.BackstageTab = this.superTabControl1;
            this.metroAppButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.metroAppButton.CanCustomize = false;
            this.metroAppButton.ImagePaddingHorizontal = 0;
            this.metroAppButton.ImagePaddingVertical = 0;
            this.metroAppButton.KeyTips = "A";
            this.metroAppButton.Name = "metroAppButton";
            this.metroAppButton.ShowSubItems = false;
            this.metroAppButton.Symbol = "57347";
            this.metroAppButton.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.metroAppButton.SymbolSize = 14F;
            this.metroAppButton.Text = "&Archivo";
            this.metroAppButton.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.metroAppButton_PopupOpen);
            this.metroAppButton.PopupShowing += new System.EventHandler(this.metroAppButton_PopupShowing);
            this.metroAppButton.Click += new System.EventHandler(this.metroAppButton_Click);
            // 
            // superTabControl1
            // 
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superTabControl1.BackColor = System.Drawing.Color.White;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.panelRecientes);
            this.superTabControl1.Controls.Add(this.panelComenzar);
            this.superTabControl1.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            this.superTabControl1.ForeColor = System.Drawing.Color.Black;
            this.superTabControl1.ItemPadding.Left = 6;
            this.superTabControl1.ItemPadding.Right = 4;
            this.superTabControl1.ItemPadding.Top = 4;
            this.superTabControl1.Location = new System.Drawing.Point(1, 63);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = false;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI", 10.25F);
            this.superTabControl1.SelectedTabIndex = 4;
            this.superTabControl1.Size = new System.Drawing.Size(1260, 615);
            this.superTabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabControl1.TabFont = new System.Drawing.Font("Segoe UI", 10.25F);
            this.superTabControl1.TabHorizontalSpacing = 16;
            this.superTabControl1.TabIndex = 31;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAtras,
            this.tabComenzar,
            this.btnNuevo2,
            this.miAbrirProyecto,
            this.tabRecientes,
            this.miGuardarProyecto,
            this.miGuardarProyectoComo,
            this.btnImportarExcel,
            this.miExportarMenus2,
            this.btnBackupProyecto,
            this.btnRestaurarProyecto,
            this.lblVersion,
            this.btnContactenos,
            this.btnAcercaDe2,
            this.btnConfigMenusPlus,
            this.miSalir});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.superTabControl1.TabVerticalSpacing = 2;
            // 
            // panelRecientes
            // 
            this.panelRecientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecientes.Location = new System.Drawing.Point(236, 0);
            this.panelRecientes.Name = "panelRecientes";
            this.panelRecientes.Size = new System.Drawing.Size(1024, 615);
            this.panelRecientes.TabIndex = 0;
            this.panelRecientes.TabItem = this.tabRecientes;
            // 
            // tabRecientes
            // 
            this.tabRecientes.AttachedControl = this.panelRecientes;
            this.tabRecientes.GlobalItem = false;
            this.tabRecientes.KeyTips = "P";
            this.tabRecientes.Name = "tabRecientes";
            this.tabRecientes.Symbol = "\uF017";
            this.tabRecientes.Text = "Proyectos recientes";
            this.tabRecientes.Visible = false;
            // 
            // panelComenzar
            // 
            this.panelComenzar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComenzar.Location = new System.Drawing.Point(236, 0);
            this.panelComenzar.Name = "panelComenzar";
            this.panelComenzar.Size = new System.Drawing.Size(1024, 615);
            this.panelComenzar.TabIndex = 0;
            this.panelComenzar.TabItem = this.tabComenzar;
            // 
            // tabComenzar
            // 
            this.tabComenzar.AttachedControl = this.panelComenzar;
            this.tabComenzar.GlobalItem = false;
            this.tabComenzar.KeyTips = "I";
            this.tabComenzar.Name = "tabComenzar";
            this.tabComenzar.Symbol = "\uF015";
            this.tabComenzar.Text = "Inicio";
            // 
            // btnAtras
            // 
            this.btnAtras.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAtras.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAtras.ImagePaddingHorizontal = 18;
            this.btnAtras.ImagePaddingVertical = 10;
            this.btnAtras.KeyTips = "T";
            this.btnAtras.Name = "btnAtras";
            this.btnAtras.Stretch = true;
            this.btnAtras.Symbol = "\uF0A8";
            this.btnAtras.SymbolSize = 24F;
            this.btnAtras.Text = "Atrás";
            this.btnAtras.Click += new System.EventHandler(this.btnAtras_Click);
            // 
            // btnNuevo2
            // 
            this.btnNuevo2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNuevo2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNuevo2.ImagePaddingHorizontal = 18;
            this.btnNuevo2.KeyTips = "N";
            this.btnNuevo2.Name = "btnNuevo2";
            this.btnNuevo2.Stretch = true;
            this.btnNuevo2.Symbol = "\uF016";
            this.btnNuevo2.Text = "Nuevo";
            // 
            // miAbrirProyecto
            // 
            this.miAbrirProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.miAbrirProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.miAbrirProyecto.ImageAlt = ((System.Drawing.Image)(resources.GetObject("miAbrirProyecto.ImageAlt")));
            this.miAbrirProyecto.ImagePaddingHorizontal = 18;
            this.miAbrirProyecto.KeyTips = "Q";
            this.miAbrirProyecto.Name = "miAbrirProyecto";
            this.miAbrirProyecto.Stretch = true;
            this.miAbrirProyecto.Symbol = "\uF07C";
            this.miAbrirProyecto.Text = "Abrir";
            // 
            // miGuardarProyecto
            // 
            this.miGuardarProyecto.BeginGroup = true;
            this.miGuardarProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.miGuardarProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.miGuardarProyecto.ImageAlt = ((System.Drawing.Image)(resources.GetObject("miGuardarProyecto.ImageAlt")));
            this.miGuardarProyecto.ImagePaddingHorizontal = 18;
            this.miGuardarProyecto.KeyTips = "D";
            this.miGuardarProyecto.Name = "miGuardarProyecto";
            this.miGuardarProyecto.Stretch = true;
            this.miGuardarProyecto.Symbol = "\uF0C7";
            this.miGuardarProyecto.Text = "Guardar";
            // 
            // miGuardarProyectoComo
            // 
            this.miGuardarProyectoComo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.miGuardarProyectoComo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.miGuardarProyectoComo.ImagePaddingHorizontal = 18;
            this.miGuardarProyectoComo.KeyTips = "V";
            this.miGuardarProyectoComo.Name = "miGuardarProyectoComo";
            this.miGuardarProyectoComo.Stretch = true;
            this.miGuardarProyectoComo.Symbol = "57697";
            this.miGuardarProyectoComo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.miGuardarProyectoComo.Text = "Guardar como";
            // 
            // btnImportarExcel
            // 
            this.btnImportarExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImportarExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImportarExcel.ImagePaddingHorizontal = 18;
            this.btnImportarExcel.Name = "btnImportarExcel";
            this.btnImportarExcel.Symbol = "\uF019";
            this.btnImportarExcel.SymbolColor = System.Drawing.Color.White;
            this.btnImportarExcel.Text = "Importar";
            // 
            // miExportarMenus2
            // 
            this.miExportarMenus2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.miExportarMenus2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.miExportarMenus2.ImageAlt = ((System.Drawing.Image)(resources.GetObject("miExportarMenus2.ImageAlt")));
            this.miExportarMenus2.ImagePaddingHorizontal = 18;
            this.miExportarMenus2.KeyTips = "R";
            this.miExportarMenus2.Name = "miExportarMenus2";
            this.miExportarMenus2.Stretch = true;
            this.miExportarMenus2.Symbol = "\uF0E7";
            this.miExportarMenus2.Text = "Generar reportes";
            // 
            // btnBackupProyecto
            // 
            this.btnBackupProyecto.BeginGroup = true;
            this.btnBackupProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBackupProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBackupProyecto.KeyTips = "S";
            this.btnBackupProyecto.Name = "btnBackupProyecto";
            this.btnBackupProyecto.Symbol = "57946";
            this.btnBackupProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnBackupProyecto.Text = "Copia de seguridad";
            // 
            // btnRestaurarProyecto
            // 
            this.btnRestaurarProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRestaurarProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRestaurarProyecto.ImagePaddingHorizontal = 18;
            this.btnRestaurarProyecto.KeyTips = "B";
            this.btnRestaurarProyecto.Name = "btnRestaurarProyecto";
            this.btnRestaurarProyecto.Symbol = "59571";
            this.btnRestaurarProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnRestaurarProyecto.Text = "Restaurar copia \r\nde seguridad";
            // 
            // lblVersion
            // 
            this.lblVersion.BeginGroup = true;
            this.lblVersion.FontBold = true;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Icon = ((System.Drawing.Icon)(resources.GetObject("lblVersion.Icon")));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "MenusPlus 8.4.8200";
            // 
            // btnContactenos
            // 
            this.btnContactenos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContactenos.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnContactenos.ImagePaddingHorizontal = 18;
            this.btnContactenos.KeyTips = "W";
            this.btnContactenos.Name = "btnContactenos";
            this.btnContactenos.Symbol = "\uF118";
            this.btnContactenos.Text = "Comentarios";
            // 
            // btnAcercaDe2
            // 
            this.btnAcercaDe2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAcercaDe2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAcercaDe2.ForeColor = System.Drawing.Color.White;
            this.btnAcercaDe2.ImagePaddingHorizontal = 18;
            this.btnAcercaDe2.KeyTips = "A";
            this.btnAcercaDe2.Name = "btnAcercaDe2";
            this.btnAcercaDe2.Symbol = "\uF05A";
            this.btnAcercaDe2.Text = "Acerca de...";
            // 
            // btnConfigMenusPlus
            // 
            this.btnConfigMenusPlus.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConfigMenusPlus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigMenusPlus.ImagePaddingHorizontal = 18;
            this.btnConfigMenusPlus.KeyTips = "O";
            this.btnConfigMenusPlus.Name = "btnConfigMenusPlus";
            this.btnConfigMenusPlus.Stretch = true;
            this.btnConfigMenusPlus.Symbol = "\uF085";
            this.btnConfigMenusPlus.Text = "Opciones de MenusPlus";
            // 
            // miSalir
            // 
            this.miSalir.BeginGroup = true;
            this.miSalir.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.miSalir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.miSalir.ImagePaddingHorizontal = 18;
            this.miSalir.KeyTips = "E";
            this.miSalir.Name = "miSalir";
            this.miSalir.Stretch = true;
            this.miSalir.Symbol = "\uF08B";
            this.miSalir.Text = "Salir";
            this.miSalir.Click += new System.EventHandler(this.miSalir_Click);
            // 
            // buttonItem20
            // 
            this.buttonItem20.AutoExpandOnClick = true;
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.ShowSubItems = false;
            this.buttonItem20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGuardarRec,
            this.btnRecCargar,
            this.btnEvaluacion,
            this.btnRienConsultar,
            this.btnHistoriaNutricional,
            this.buttonItem4,
            this.btnAgregar2,
            this.buttonItem12,
            this.btnAgregarMas,
            this.buttonItem11,
            this.buttonItem16,
            this.btnConfigurarInternet,
            this.btnAgregarX});
            this.buttonItem20.Text = "Pendientes";
            this.buttonItem20.Visible = false;
            // 
            // btnGuardarRec
            // 
            this.btnGuardarRec.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGuardarRec.Name = "btnGuardarRec";
            this.btnGuardarRec.Text = "Guardar";
            // 
            // btnRecCargar
            // 
            this.btnRecCargar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRecCargar.Name = "btnRecCargar";
            this.btnRecCargar.Text = "Cargar";
            // 
            // btnEvaluacion
            // 
            this.btnEvaluacion.Name = "btnEvaluacion";
            this.btnEvaluacion.Text = "Evaluación";
            // 
            // btnRienConsultar
            // 
            this.btnRienConsultar.Name = "btnRienConsultar";
            this.btnRienConsultar.Text = "Consultar";
            // 
            // btnHistoriaNutricional
            // 
            this.btnHistoriaNutricional.BeginGroup = true;
            this.btnHistoriaNutricional.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHistoriaNutricional.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnHistoriaNutricional.Name = "btnHistoriaNutricional";
            this.btnHistoriaNutricional.Symbol = "\uF02D";
            this.btnHistoriaNutricional.Text = "Historia\r\nNutricional";
            this.btnHistoriaNutricional.Visible = false;
            // 
            // buttonItem4
            // 
            this.buttonItem4.AutoExpandOnClick = true;
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.SplitButton = true;
            this.buttonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.cboxRedondear,
            this.checkTruncar,
            this.cboxTruncar});
            this.buttonItem4.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem4, new DevComponents.DotNetBar.SuperTooltipInfo("Formato de número", "", "Permite ajustar las posicionesd decimales tanto para redondear como para trunca" +
        "r (cortar).", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItem4.Symbol = "\uF1EC";
            this.buttonItem4.SymbolSize = 12F;
            this.buttonItem4.Text = "Formato de número";
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 10;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Text = "Redondear decimales";
            // 
            // cboxRedondear
            // 
            this.cboxRedondear.Caption = "Posiciones";
            this.cboxRedondear.ComboWidth = 40;
            this.cboxRedondear.DropDownHeight = 106;
            this.cboxRedondear.Items.AddRange(new object[] {
            this.comboItem27,
            this.comboItem28,
            this.comboItem29,
            this.comboItem30,
            this.comboItem31});
            this.cboxRedondear.Name = "cboxRedondear";
            this.superTooltip1.SetSuperTooltip(this.cboxRedondear, new DevComponents.DotNetBar.SuperTooltipInfo("Posiciones decimales a redondear", "", "Define los digitos decimales que se van a mostrar.  \r\n\r\nEl último digito decimal s" +
        "e redondea.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // comboItem27
            // 
            this.comboItem27.Text = "0";
            this.comboItem27.Value = "0";
            // 
            // comboItem28
            // 
            this.comboItem28.Text = "1";
            this.comboItem28.Value = "1";
            // 
            // comboItem29
            // 
            this.comboItem29.Text = "2";
            this.comboItem29.Value = "2";
            // 
            // comboItem30
            // 
            this.comboItem30.Text = "3";
            this.comboItem30.Value = "3";
            // 
            // comboItem31
            // 
            this.comboItem31.Text = "4";
            this.comboItem31.Value = "4";
            // 
            // checkTruncar
            // 
            this.checkTruncar.BeginGroup = true;
            this.checkTruncar.Name = "checkTruncar";
            this.superTooltip1.SetSuperTooltip(this.checkTruncar, new DevComponents.DotNetBar.SuperTooltipInfo("Activar truncar decimales", "", "Define si se activa la opción de cortar los decimales de los números.", null, null, DevComponents.DotNetBar.eTooltipColor.GreenMist));
            this.checkTruncar.Text = "Truncar decimales:";
            // 
            // cboxTruncar
            // 
            this.cboxTruncar.Caption = "Posiciones";
            this.cboxTruncar.ComboWidth = 40;
            this.cboxTruncar.DropDownHeight = 106;
            this.cboxTruncar.Items.AddRange(new object[] {
            this.comboItem22,
            this.comboItem23,
            this.comboItem24,
            this.comboItem25,
            this.comboItem26});
            this.cboxTruncar.Name = "cboxTruncar";
            this.superTooltip1.SetSuperTooltip(this.cboxTruncar, new DevComponents.DotNetBar.SuperTooltipInfo("Posiciones decimales para truncar", "", "Define las posiciones decimales que van a ser utilizadas en los cálculos de Menu" +
        "sPlus.\r\n\r\nLos números se cortan en los decimales seleccionados.  No se redondea.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "0";
            this.comboItem22.Value = "0";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "1";
            this.comboItem23.Value = "1";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "2";
            this.comboItem24.Value = "2";
            // 
            // comboItem25
            // 
            this.comboItem25.Text = "3";
            this.comboItem25.Value = "3";
            // 
            // comboItem26
            // 
            this.comboItem26.Text = "4";
            this.comboItem26.Value = "4";
            // 
            // btnAgregar2
            // 
            this.btnAgregar2.Name = "btnAgregar2";
            this.btnAgregar2.Text = "Agregar";
            // 
            // buttonItem12
            // 
            this.buttonItem12.AutoExpandOnClick = true;
            this.buttonItem12.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.ShowSubItems = false;
            this.buttonItem12.SplitButton = true;
            this.buttonItem12.Symbol = "58835";
            this.buttonItem12.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem12.Text = "buttonItem9";
            // 
            // btnAgregarMas
            // 
            this.btnAgregarMas.AutoExpandOnClick = true;
            this.btnAgregarMas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarMas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAgregarMas.Name = "btnAgregarMas";
            this.btnAgregarMas.ShowSubItems = false;
            this.btnAgregarMas.SplitButton = true;
            this.btnAgregarMas.Symbol = "58835";
            this.btnAgregarMas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarMas.Text = "Más";
            // 
            // buttonItem11
            // 
            this.buttonItem11.AutoExpandOnClick = true;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.SubItemsExpandWidth = 14;
            this.buttonItem11.Symbol = "\uF0F0";
            this.buttonItem11.Text = "Análisis nutricional";
            // 
            // buttonItem16
            // 
            this.buttonItem16.AutoExpandOnClick = true;
            this.buttonItem16.BeginGroup = true;
            this.buttonItem16.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem16.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.Symbol = "\uF013";
            this.buttonItem16.Text = "Ajustes";
            // 
            // btnConfigurarInternet
            // 
            this.btnConfigurarInternet.Name = "btnConfigurarInternet";
            this.btnConfigurarInternet.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnConfigurarInternet, new DevComponents.DotNetBar.SuperTooltipInfo("Configurar Internet", "", "Ajuste el acceso a Internet de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnConfigurarInternet.Symbol = "\uF1EB";
            this.btnConfigurarInternet.Text = "Configurar Internet";
            // 
            // btnAgregarX
            // 
            this.btnAgregarX.AutoExpandOnClick = true;
            this.btnAgregarX.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnAgregarX.Name = "btnAgregarX";
            this.btnAgregarX.SplitButton = true;
            this.btnAgregarX.Symbol = "\uF107";
            this.btnAgregarX.Text = "Más";
            // 
            // btnMenuSistema
            // 
            this.btnMenuSistema.AutoExpandOnClick = true;
            this.btnMenuSistema.ImagePaddingHorizontal = 16;
            this.btnMenuSistema.Name = "btnMenuSistema";
            this.btnMenuSistema.ShowSubItems = false;
            this.btnMenuSistema.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem31,
            this.btnOpcionesProyecto2,
            this.buttonItem17,
            this.labelItem24,
            this.buttonItem10,
            this.labelItem30,
            this.buttonItem27,
            this.buttonItem5});
            this.superTooltip1.SetSuperTooltip(this.btnMenuSistema, new DevComponents.DotNetBar.SuperTooltipInfo("Configuración y más (Ctrl+.)", "", "Muestra todas las herramientas y configuraciones de MenusPlus.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnMenuSistema.Symbol = "58834";
            this.btnMenuSistema.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnMenuSistema.Text = "Más";
            this.btnMenuSistema.Visible = false;
            // 
            // labelItem31
            // 
            this.labelItem31.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem31.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem31.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem31.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem31.FontBold = true;
            this.labelItem31.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem31.Name = "labelItem31";
            this.labelItem31.PaddingBottom = 1;
            this.labelItem31.PaddingTop = 1;
            this.labelItem31.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem31.Text = "  Proyecto";
            this.labelItem31.Visible = false;
            // 
            // btnOpcionesProyecto2
            // 
            this.btnOpcionesProyecto2.BeginGroup = true;
            this.btnOpcionesProyecto2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpcionesProyecto2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpcionesProyecto2.ImagePaddingHorizontal = 18;
            this.btnOpcionesProyecto2.Name = "btnOpcionesProyecto2";
            this.btnOpcionesProyecto2.Symbol = "\uF022";
            this.btnOpcionesProyecto2.Text = "Propiedades del proyecto";
            this.btnOpcionesProyecto2.Visible = false;
            // 
            // buttonItem17
            // 
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem14});
            this.buttonItem17.Text = "Ajustes";
            this.buttonItem17.Visible = false;
            // 
            // buttonItem14
            // 
            this.buttonItem14.AutoExpandOnClick = true;
            this.buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cboxRecProyecto,
            this.cboxRecMenu});
            this.buttonItem14.Symbol = "\uF0AD";
            this.buttonItem14.SymbolSize = 15F;
            this.buttonItem14.Text = "Recomendaciones de ingesta";
            // 
            // cboxRecProyecto
            // 
            this.cboxRecProyecto.BeginGroup = true;
            this.cboxRecProyecto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cboxRecProyecto.Checked = true;
            this.cboxRecProyecto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxRecProyecto.Name = "cboxRecProyecto";
            this.superTooltip1.SetSuperTooltip(this.cboxRecProyecto, new DevComponents.DotNetBar.SuperTooltipInfo("Ajustar por proyecto", "", "Permite configurar como se van a definir las recomendaciones en el proyecto", null, null, DevComponents.DotNetBar.eTooltipColor.GreenMist));
            this.cboxRecProyecto.Text = "Por proyecto";
            // 
            // cboxRecMenu
            // 
            this.cboxRecMenu.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cboxRecMenu.Name = "cboxRecMenu";
            this.superTooltip1.SetSuperTooltip(this.cboxRecMenu, new DevComponents.DotNetBar.SuperTooltipInfo("Ajustar por cada menú", "", "Permite configurar como se van a definir las recomendaciones en el proyecto", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cboxRecMenu.Text = "Por cada menú";
            // 
            // labelItem24
            // 
            this.labelItem24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem24.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem24.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem24.Name = "labelItem24";
            this.labelItem24.PaddingBottom = 1;
            this.labelItem24.PaddingLeft = 10;
            this.labelItem24.PaddingTop = 1;
            this.labelItem24.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem24.Text = "labelItem24";
            this.labelItem24.Visible = false;
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMedidasCaseras,
            this.btnMetodosCoccion,
            this.btnPrecios});
            this.buttonItem10.Text = "Preliminar";
            this.buttonItem10.Visible = false;
            // 
            // btnMedidasCaseras
            // 
            this.btnMedidasCaseras.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMedidasCaseras.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMedidasCaseras.Name = "btnMedidasCaseras";
            this.btnMedidasCaseras.Symbol = "\uF1B1";
            this.btnMedidasCaseras.Text = "Medidas Caseras";
            // 
            // btnMetodosCoccion
            // 
            this.btnMetodosCoccion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMetodosCoccion.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMetodosCoccion.Name = "btnMetodosCoccion";
            this.btnMetodosCoccion.Symbol = "\uF06D";
            this.btnMetodosCoccion.Text = "Métodos de cocción";
            // 
            // btnPrecios
            // 
            this.btnPrecios.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrecios.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPrecios.Name = "btnPrecios";
            this.btnPrecios.Symbol = "\uF155";
            this.btnPrecios.Text = "Precios";
            // 
            // labelItem30
            // 
            this.labelItem30.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem30.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem30.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem30.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem30.FontBold = true;
            this.labelItem30.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem30.Name = "labelItem30";
            this.labelItem30.PaddingBottom = 1;
            this.labelItem30.PaddingTop = 1;
            this.labelItem30.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem30.Text = "  MenusPlus";
            this.labelItem30.Visible = false;
            // 
            // buttonItem27
            // 
            this.buttonItem27.Name = "buttonItem27";
            this.buttonItem27.Symbol = "58819";
            this.buttonItem27.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem27.Text = "Aplicaciones";
            this.buttonItem27.Visible = false;
            // 
            // buttonItem5
            // 
            this.buttonItem5.BeginGroup = true;
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem5.ImagePaddingHorizontal = 18;
            this.buttonItem5.KeyTips = "E";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Stretch = true;
            this.buttonItem5.Symbol = "\uF08B";
            this.buttonItem5.Text = "Salir";

            this.buttonItem5.Click += new System.EventHandler(this.miSalir_Click);
            // 
            // btnEditar
            // 
            this.btnEditar.AutoExpandOnClick = true;
            this.btnEditar.BeginGroup = true;
            this.btnEditar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.ShowSubItems = false;
            this.btnEditar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem16,
            this.btnDeshacer,
            this.btnRehacer,
            this.qatCortar3,
            this.qatCopiar3,
            this.qatPegar3,
            this.qatModificar3,
            this.btnCambiarAlimento2,
            this.qatBorrar3,
            this.btnCopiarPesoGrupo,
            this.labelItem27,
            this.qatSubir2,
            this.qatBajar2,
            this.qatIzquierda2,
            this.qatDerecha2,
            this.qatOrdenar,
            this.qatExpandir2,
            this.qatContraer2,
            this.qatActualizar});
            this.btnEditar.Symbol = "58313";
            this.btnEditar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnEditar.Text = "Editar";
            // 
            // labelItem16
            // 
            this.labelItem16.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem16.BeginGroup = true;
            this.labelItem16.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem16.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem16.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem16.FontBold = true;
            this.labelItem16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem16.Name = "labelItem16";
            this.labelItem16.PaddingBottom = 1;
            this.labelItem16.PaddingTop = 1;
            this.labelItem16.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem16.Text = "  Elemento";
            // 
            // btnDeshacer
            // 
            this.btnDeshacer.Image = ((System.Drawing.Image)(resources.GetObject("btnDeshacer.Image")));
            this.btnDeshacer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnDeshacer.Name = "btnDeshacer";
            this.btnDeshacer.Text = "Deshacer";
            // 
            // btnRehacer
            // 
            this.btnRehacer.Image = ((System.Drawing.Image)(resources.GetObject("btnRehacer.Image")));
            this.btnRehacer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnRehacer.Name = "btnRehacer";
            this.btnRehacer.Text = "Rehacer";
            // 
            // qatCortar3
            // 
            this.qatCortar3.BeginGroup = true;
            this.qatCortar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.qatCortar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.qatCortar3.Name = "qatCortar3";
            this.qatCortar3.Text = "X";
            // 
            // qatCopiar3
            // 
            this.qatCopiar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.qatCopiar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.qatCopiar3.Name = "qatCopiar3";
            this.qatCopiar3.Text = "C";
            // 
            // qatPegar3
            // 
            this.qatPegar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.qatPegar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.qatPegar3.Name = "qatPegar3";
            this.qatPegar3.Text = "P";
            // 
            // qatModificar3
            // 
            this.qatModificar3.BeginGroup = true;
            this.qatModificar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.qatModificar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.qatModificar3.Name = "qatModificar3";
            this.qatModificar3.Text = "Modificar";
            // 
            // btnCambiarAlimento2
            // 
            this.btnCambiarAlimento2.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnCambiarAlimento2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnCambiarAlimento2.Name = "btnCambiarAlimento2";
            this.btnCambiarAlimento2.Text = "Cambiar";
            // 
            // qatBorrar3
            // 
            this.qatBorrar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.qatBorrar3.Name = "qatBorrar3";
            this.qatBorrar3.Text = "Borrar";
            // 
            // btnCopiarPesoGrupo
            // 
            this.btnCopiarPesoGrupo.BeginGroup = true;
            this.btnCopiarPesoGrupo.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnCopiarPesoGrupo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnCopiarPesoGrupo.Name = "btnCopiarPesoGrupo";
            this.btnCopiarPesoGrupo.Text = "CPG";
            // 
            // labelItem27
            // 
            this.labelItem27.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem27.BeginGroup = true;
            this.labelItem27.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem27.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem27.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem27.FontBold = true;
            this.labelItem27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem27.Name = "labelItem27";
            this.labelItem27.PaddingBottom = 1;
            this.labelItem27.PaddingTop = 1;
            this.labelItem27.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem27.Text = "  Ubicación";
            // 
            // qatSubir2
            // 
            this.qatSubir2.Name = "qatSubir2";
            this.qatSubir2.Text = "S";
            // 
            // qatBajar2
            // 
            this.qatBajar2.Name = "qatBajar2";
            this.qatBajar2.Text = "B";
            // 
            // qatIzquierda2
            // 
            this.qatIzquierda2.Name = "qatIzquierda2";
            this.qatIzquierda2.Text = "I";
            // 
            // qatDerecha2
            // 
            this.qatDerecha2.Name = "qatDerecha2";
            this.qatDerecha2.Text = "D";
            // 
            // qatOrdenar
            // 
            this.qatOrdenar.Name = "qatOrdenar";
            this.qatOrdenar.Stretch = true;
            this.qatOrdenar.Text = "Ordenar";
            // 
            // qatExpandir2
            // 
            this.qatExpandir2.BeginGroup = true;
            this.qatExpandir2.Name = "qatExpandir2";
            this.qatExpandir2.Text = "E";
            // 
            // qatContraer2
            // 
            this.qatContraer2.Name = "qatContraer2";
            this.qatContraer2.Text = "C";
            // 
            // qatActualizar
            // 
            this.qatActualizar.Name = "qatActualizar";
            this.qatActualizar.SymbolSize = 18F;
            this.qatActualizar.Text = "Actualizar";
            // 
            // btnMenuAgregar
            // 
            this.btnMenuAgregar.AutoExpandOnClick = true;
            this.btnMenuAgregar.BeginGroup = true;
            this.btnMenuAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnMenuAgregar.Name = "btnMenuAgregar";
            this.btnMenuAgregar.ShowSubItems = false;
            this.btnMenuAgregar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.btnSemana,
            this.btnMenu,
            this.btnMinutaPatron2,
            this.btnPreparacion2,
            this.btnAlimento2,
            this.btnContenedor2,
            this.btnAnotacion2,
            this.btnImportarArchivo,
            this.labelItem13,
            this.btnPersona,
            this.btnVisita2,
            this.btnMenuIngesta,
            this.btnMenuPlan});
            this.btnMenuAgregar.Symbol = "57670";
            this.btnMenuAgregar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnMenuAgregar.Text = "Agregar";
            // 
            // labelItem14
            // 
            this.labelItem14.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem14.BeginGroup = true;
            this.labelItem14.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem14.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem14.FontBold = true;
            this.labelItem14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.PaddingBottom = 1;
            this.labelItem14.PaddingTop = 1;
            this.labelItem14.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem14.Text = "Análisis nutricional";
            // 
            // btnSemana
            // 
            this.btnSemana.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSemana.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnSemana.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnSemana.Name = "btnSemana";
            this.btnSemana.Text = "Semana";
            // 
            // btnMenu
            // 
            this.btnMenu.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Text = "Menú";
            // 
            // btnMinutaPatron2
            // 
            this.btnMinutaPatron2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMinutaPatron2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMinutaPatron2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMinutaPatron2.Name = "btnMinutaPatron2";
            this.btnMinutaPatron2.Text = "Minuta Patrón";
            // 
            // btnPreparacion2
            // 
            this.btnPreparacion2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreparacion2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnPreparacion2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPreparacion2.Name = "btnPreparacion2";
            this.btnPreparacion2.SymbolSize = 12F;
            this.btnPreparacion2.Text = "Preparación";
            // 
            // btnAlimento2
            // 
            this.btnAlimento2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlimento2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnAlimento2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAlimento2.Name = "btnAlimento2";
            this.btnAlimento2.SymbolSize = 12F;
            this.btnAlimento2.Text = "Alimento";
            // 
            // btnContenedor2
            // 
            this.btnContenedor2.BeginGroup = true;
            this.btnContenedor2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContenedor2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnContenedor2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnContenedor2.Name = "btnContenedor2";
            this.btnContenedor2.Text = "Contenedor";
            // 
            // btnAnotacion2
            // 
            this.btnAnotacion2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAnotacion2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnAnotacion2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAnotacion2.Name = "btnAnotacion2";
            this.btnAnotacion2.Text = "\r\nAnotación";
            // 
            // btnImportarArchivo
            // 
            this.btnImportarArchivo.BeginGroup = true;
            this.btnImportarArchivo.Name = "btnImportarArchivo";
            this.btnImportarArchivo.Symbol = "\uF019";
            this.btnImportarArchivo.Text = "Volver a utilizar menús";
            // 
            // labelItem13
            // 
            this.labelItem13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem13.BeginGroup = true;
            this.labelItem13.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem13.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
        }

        #region AccionesGUI

        
        /// <summary>
        /// Registers the view commands in Acciones. Each AccionGui ties a name, help text, handler,
        /// buttons and shortcuts together. The three view-mode commands run ActivarModo through
        /// EjecutarAsincronico. Details starts Checked.
        /// </summary>
        private void AccionesVer()
        {
            Acciones[AccionMenusPlus.MostrarDetalle] = new AccionGui
            {
                Nombre = "Vista de detalles",
                Titulo = "Detalles",
                Descripcion = AyudaContextual.VerProyecto,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarDetalle)),
                Boton1 = btnProyecto2,
                Boton2 = btnDetalles,
                Checked = true,
                Shortcuts = new[] { eShortcut.Ctrl1 }
            };

            Acciones[AccionMenusPlus.MostrarCiclo] = new AccionGui
            {
                Nombre = "Vista de ciclo de menús",
                Titulo = "Ciclo",
                Descripcion = AyudaContextual.VerCiclo,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarCiclo)),
                Boton1 = btnCiclo3,
                Boton2 = btnCiclo,
                Shortcuts = new[] {eShortcut.Ctrl2}
            };

            Acciones[AccionMenusPlus.MostrarDobleVista] = new AccionGui
            {
                Nombre = "Vista doble",
                Titulo = "Doble",
                Descripcion = AyudaContextual.VerCicloMenus,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarDobleVista)),
                Boton1 = btnDoble,
                Boton2 = btnDoble2,
                Shortcuts = new[] {eShortcut.Ctrl3}
            };

            // Limited to the Empresarial license type. No buttons are bound, so only Ctrl+4
            // reaches it.
            Acciones[AccionMenusPlus.VerGrupos] = new AccionGui
            {
                Nombre = "Cambia a la vista de grupos por alimento",
                Titulo = "Grupos",
                Descripcion = AyudaContextual.VerGrupos,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.VerGrupos)),							
			    Shortcuts = new[] {eShortcut.Ctrl4},
			    TiposLicencia=new[] { typeof(Licencia.Empresarial) }
            };

            // Toggles the search panel. The new state is the opposite of the current Checked. For
            // example, Checked false opens the panel and selects the search text, and Checked true
            // collapses it and clears the left buttons. The lambda sets no Checked value itself.
            Acciones[AccionMenusPlus.MostrarBuscar] = new AccionGui
            {
                Nombre = "Buscar en proyecto",
                Titulo = "Buscar",
                Descripcion = AyudaContextual.BuscarProyecto,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = !Acciones[AccionMenusPlus.MostrarBuscar].Checked;
                    tcIzquierda.SelectedTab = itemBuscar;
                    splitTrabajo.Panel1Collapsed = !activo;

                	if (activo)
                	{
                		SeleccionarBotonIzq(AccionMenusPlus.MostrarBuscar);
                		controlBuscarEnProyecto.SeleccionarTextoBuscar();
                	}
                	else
                	    DeseleccionarBotonesIzq();
                },
                Boton2 = btnBuscar2,
                Boton3 = btnBuscar3,
                Shortcuts = new[] { eShortcut.CtrlB },
            };

            // Same toggle as MostrarBuscar, for the most-used tab, focusing the statistics search
            // box.
            Acciones[AccionMenusPlus.MostrarUtilizados] = new AccionGui
            {
                Nombre = "Más utilizados",
                Titulo = "Más utilizados",
                Descripcion = AyudaContextual.MasUtilizados,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = !Acciones[AccionMenusPlus.MostrarUtilizados].Checked;
                    tcIzquierda.SelectedTab = itemUtilizados;
                    splitTrabajo.Panel1Collapsed = !activo;

                    if (activo)
                    {
                        SeleccionarBotonIzq(AccionMenusPlus.MostrarUtilizados);
                        ControlEstadisticas.SeleccionarTextoBuscar();
                    }
                    else
                        DeseleccionarBotonesIzq();


                },
                Boton1 = btnUtilizados,
                Boton2 = btnUtilizados2,
                Shortcuts = new[] { eShortcut.CtrlU }
            };

            // The state is read through EstaSeleccionado instead of the action's Checked flag.
            Acciones[AccionMenusPlus.MostrarRecomendacionesItem] = new AccionGui
            {
                Nombre = "Aportes del menú",
                Titulo = "Aportes",
                Descripcion = AyudaContextual.RecomendacionesElemento,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = !EstaSeleccionado(AccionMenusPlus.MostrarRecomendacionesItem);
                    tcIzquierda.SelectedTab = itemRecomendaciones;
                    splitTrabajo.Panel1Collapsed = !activo;

                    if (activo)
                        SeleccionarBotonIzq(AccionMenusPlus.MostrarRecomendacionesItem);
                    else
                        DeseleccionarBotonesIzq();

                },
                Boton1 = btnAportes1,
                Boton2 = btnAportes2,
                Shortcuts = new[] { eShortcut.CtrlShiftR }
            };

            // Toggles the inspector and its own Checked flag. It starts Checked, so the first run
            // collapses Panel2 and clears Checked, and the next run shows it again.
            Acciones[AccionMenusPlus.MostrarProperiedades] = new AccionGui
            {
                Nombre = "Panel Inspector",
                Titulo = "Inspector",
                Checked = true,
                Descripcion = AyudaContextual.Propiedades,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = Acciones[AccionMenusPlus.MostrarProperiedades].Checked;
                    splitPropiedades.Panel2Collapsed = activo;
                    Acciones[AccionMenusPlus.MostrarProperiedades].Checked = !activo;

                },
                Boton1 = btnPropiedades,
                Boton2 = btnPropiedades2,
                Shortcuts = new[] { eShortcut.CtrlI }
            };

            // No OnEjecutar is set; this entry only binds its text and buttons.
            Acciones[AccionMenusPlus.MostrarConfigRemoto] = new AccionGui
            {
                Nombre = "Fuentes de alimentos del proyecto",
                Titulo = "Fuentes de alimentos",
                Descripcion = AyudaContextual.FiltrarTablasAlimentos,
                Boton1 = btnFiltrarAlimentos3,
                Boton2 = btnFiltrarAlimentos
            };

            Acciones[AccionMenusPlus.MostrarPreciosAlimentos] = new AccionGui
            {
                Nombre = "Precios de alimentos",
                Titulo = "Precios de alimentos",
                Descripcion = AyudaContextual.PreciosAlimentos,
                OnEjecutar = (a, b, c) => { MostrarPanelPrecios(); },
                Boton1 = btnPreciosAlimentos2,
                Boton2 = btnPreciosAlimentos,
                Boton3 = btnPrecios
            };

            // Expands the cycle view when it is active; otherwise expands the menu tree from the
            // selected item.
            Acciones[AccionMenusPlus.Expandir] = new AccionGui
            {
                Nombre = "Expandir todo",
                Titulo = "Expandir",
                Descripcion = AyudaContextual.Expandir,
                NombreImagen = Iconos.Expandir,
                Imagen = ilSmall.Images[Iconos.Expandir],
                OnEjecutar = (a, o, e) =>
                {
                    if (EsCicloActivo)
                        ControlCiclo?.Expandir();
                    else
                        Trabajo.ControlMenus.Expandir(ItemArbol);
                },
                ShortcutString = "*, +",
                Boton1 = qatExpandir1,
                Boton2 = qatExpandir2
            };

            // Same cycle-or-menus choice as Expandir. The menus collapse takes no item.
            Acciones[AccionMenusPlus.Contraer] = new AccionGui
            {
                Nombre = "Contraer todo",
                Titulo = "Contraer",
                Descripcion = AyudaContextual.Contraer,
                NombreImagen = Iconos.Contraer,
                Imagen = ilSmall.Images[Iconos.Contraer],
                OnEjecutar = (a, o, e) =>
                {
                    if (EsCicloActivo)
                        ControlCiclo?.Contraer();
                    else
                        Trabajo.ControlMenus.Contraer();
                },
				ShortcutString= "/, -",
                Boton1 = qatContraer1,
                Boton2 = qatContraer2
            };

            // Calls ManejadorMenus directly, so the handler must already exist. CargarFase1
            // creates it at startup.
            Acciones[AccionMenusPlus.ActualizarEditor] = new AccionGui
            {
                Nombre = "Actualizar todo",
                Titulo = "Actualizar",
                Titulo1 = "Actualizar",
                Titulo2 = "Todo",
                Descripcion = AyudaContextual.ActualizarEditor,
                Imagen = ilSmall.Images[Iconos.Actualizar2],
                OnEjecutar = (a, o, e) => { ManejadorMenus.ActualizarArbol(); },
                Boton1 = qatActualizar
            };

            Acciones[AccionMenusPlus.Compra] = new AccionGui
            {
                Nombre = "Comprar ahora",
                Titulo = "Comprar",
                Descripcion = AyudaContextual.Comprar,
                OnEjecutar = (a, o, e) => { MostrarComprarAhora(); },
                Boton1=btnComprar
            };

            Acciones[AccionMenusPlus.Contactenos] = new AccionGui
            {
                Nombre = "¿Quiere ayudar a mejorar MenusPlus?",
                Titulo = "Comentarios",
                Descripcion = AyudaContextual.Contactenos,
                OnEjecutar = (a, o, e) => { MostrarContactenos(); },
                Boton1 = btnContactenos,
                Boton2 = btnContactenos2
            };


            // One of its buttons belongs to ControlSeleccion, so that control must exist before
            // this registration runs.
            Acciones[AccionMenusPlus.OpcionesProyecto] = new AccionGui
            {
                Nombre = "Propiedades del proyecto",
                Titulo = "Propiedades del proyecto",
                Descripcion = AyudaContextual.OpcionesProyecto,
                OnEjecutar = (a, o, e) => { MostrarOpcionesProyecto(); },
                Boton1 = btnOpcionesProyecto,
                Boton2 = ControlSeleccion.btnPropiedadesProyecto,
                Boton3= btnOpcionesProyecto2,
            };

            Acciones[AccionMenusPlus.Intercambios] = new AccionGui
            {
                Nombre = "Intercambios de alimentos",
                Titulo = "Intercambios de alimentos (vista previa)",
                Descripcion = AyudaContextual.Intercambios,
                OnEjecutar = (a, o, e) => { MostrarIntercambios(); },
                Boton1 = btnIntercambios
            };

            Acciones[AccionMenusPlus.VerificaProblemas] = new AccionGui
            {
                Nombre = "Problemas de diseño de menús",
                Titulo = "Problemas de diseño",
                Descripcion = AyudaContextual.Problemas,
                OnEjecutar = (a, o, e) => { MostrarProblemas(); },
                Boton1 = btnProblemas3,
                Boton2 = btnProblemas,
                Boton3 = btnProblemas2
            };

            // Moves to the next design problem; AnteriorProblema below moves back.
            Acciones[AccionMenusPlus.SiguienteProblema] = new AccionGui
            {
                Nombre = "Siguiente problema de diseño",
                Titulo = "Siguiente problema de diseño",
                Descripcion = AyudaContextual.SiguienteProblema,
                OnEjecutar = (a, o, e) => { MostrarSiguienteError(); },
                Boton1 = btnSiguienteProblema,
                Boton2 = btnSiguienteProblema2
            };

            Acciones[AccionMenusPlus.AnteriorProblema] = new AccionGui
            {
                Nombre = "Anterior problema de diseño",
                Titulo = "Anterior problema de diseño",
                Descripcion = AyudaContextual.AnteriorProblema,
                OnEjecutar = (a, o, e) => { MostrarErrorAnterior(); },
                Boton1 = btnAnteriorProblema
            };

        }

        /// <summary>
        /// Registers the configuration commands: meal times, nutrients, age groups and program
        /// options.
        /// </summary>
        private void AccionesConfiguracion()
        {
            Acciones[AccionMenusPlus.EstructuraMenus] = new AccionGui
            {
                Nombre = "Tiempos de comida y grupos de alimentos",
                Titulo = "Tiempos de comida",
                Descripcion = AyudaContextual.TiemposComida,
                OnEjecutar = (a, o, e) => { MostrarEstructuraMenus(); },
                Boton1 = btnComidas3,
                Boton2 = btnComida,
                Shortcuts = new[] { eShortcut.CtrlT },
            };

            Acciones[AccionMenusPlus.MostrarNutrientes] = new AccionGui
            {
                Nombre = "Nutrientes seleccionados",
                Titulo = "Nutrientes",
                Descripcion = AyudaContextual.Nutrientes,
                OnEjecutar = (a, o, e) => { CargarControlNutrientes(); },
                Boton1 = btnNutrientes3,
                Boton2 = btnNutrientes,
                Shortcuts = new[] { eShortcut.CtrlN }
            };

            Acciones[AccionMenusPlus.MostrarInformacionPersonas] = new AccionGui
            {
                Nombre = "Grupos de personas",
                Titulo = "Grupos",
                Descripcion = AyudaContextual.GruposPersonas,
                OnEjecutar = (a, o, e) => { MostrarGruposEtarios(); },
                Boton1 = btnGrupos3,
                Boton2 = btnGrupos,
                Shortcuts = new[]{eShortcut.CtrlJ}
            };

            Acciones[AccionMenusPlus.Opciones] = new AccionGui
            {
                Nombre = "Opciones de MenusPlus",
                Titulo = "Opciones de MenusPlus",
                Boton1 = btnOpcionesMenusPlus,
                Boton2 = btnConfigMenusPlus,
                OnEjecutar = (a, o, e) => { ConfigurarUbicacionArchivos(); },
                
            };

        }

        /// <summary>
        /// Registers the food and preparation commands, then attaches Click handlers straight to
        /// the reload and update buttons, outside Acciones. Each call adds the handlers again, so a
        /// second call would run every click twice.
        /// </summary>
        private void AccionesPersonalizar()
        {
            AccionesAlimentos();
            AccionesPreparaciones();

             btnRecargarPreparacion.Click += (sender, e) => { ManejadorMenus.RecargarPreparacionPersonalizada(); };
            btnRecargarTodasPreparaciones.Click += (sender, e) => { ManejadorMenus.RecargarTodasPreparaciones(); };
            btnRecargarPreparacionesPatron.Click += (sender, e) => { ManejadorMenus.RecargarTodasPreparacionesPatron(); };
            btnActualizarPreparacion.Click += (sender, e) => { ManejadorMenus.ActualizarPreparacionPersonalizada(); };
            btnActulaizarAlimentoPersonalizado.Click += (sender, e) => { ManejadorMenus.ActualizarAlimentoPersonalizado(); };
            btnRecargarAlimentoPersonalizado.Click += (sender, e) => { ManejadorMenus.RecargarMetodoCoccionAlimentoPersonalizado(); };
            btnRecargarTodosAlimentosPersonalizados.Click += (sender, e) => { RecargarTodosAlimentosPersonalizados(); };
        }

        /// <summary>
        /// Asks for confirmation; No leaves everything unchanged. It resets the cooking method of
        /// each CIAAlimentoCliente of each food in every menu, then reloads the trees once. For
        /// example, two menus with three single-client foods each give six resets and one reload.
        /// </summary>
        private void RecargarTodosAlimentosPersonalizados()
        {
            if (FormUtil.MensajePreguntaSiNo("Se va a recargar la información del método de cocción. ¿Desea continuar?", "Recargar alimentos personalizados") ==
            DialogResult.No)
                return;
            var menus = MPUtil.TotalMenus(true, true, true);
            foreach (var menu in menus)
            {
                // The foreach cast assumes every node in Alimentos.Nodos is a CIACustomServidor.
                // Any other node type throws InvalidCastException.
                foreach (CIACustomServidor alimento in menu.Alimentos.Nodos)
                {
                    foreach (var clienteAlimento in alimento.Clientes.OfType<CIAAlimentoCliente>())
                    {
                        clienteAlimento.PrimerMetodoCocción();
                    }
                }
            }
            RecargarArboles();

        }
        /// <summary>
        /// Registers the custom-food commands. ConvertirAlimentoPersonalizado has no buttons and
        /// takes its large and small images from different image lists.
        /// </summary>
        private void AccionesAlimentos()
        {
            Acciones[AccionMenusPlus.AlimentosAdicionales] = new AccionGui
            {
                Nombre = "Alimentos personalizados",
                Titulo = "Alimentos personalizados",
                Descripcion = AyudaContextual.AlimentosPersonalizados,
                
                NombreImagen = Iconos.AlimentoAdicional,
                Imagen = ilSmall.Images[Iconos.AlimentoAdicional],
                ImagenPequeña = ilSmall.Images[Iconos.AlimentoAdicional],
                OnEjecutar = (a, o, e) => { MostrarAlimentosPersonalizados(); },
                Boton1 = btnAlimentosPer,
                Boton2=btnAlimentosPer2
            };

            // Customizes the selected food or preparation; bound to three buttons and Ctrl+Q.
            Acciones[AccionMenusPlus.ModificarAlimento] = new AccionGui
            {
                Nombre = "Personalizar el alimento o preparación seleccionada",
                Titulo = "Personalizar",
                Descripcion = AyudaContextual.Personalizar,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { AccionPersonalizar(); },
                Boton3 = btnPersonalizar,
                Boton2 = btnPersonalizar3,
                Boton1 = btnPersonalizar2,
                Shortcuts = new[] { eShortcut.CtrlQ }
            };

            Acciones[AccionMenusPlus.PersonalizarAlimentosMenu] = new AccionGui
            {
                Nombre = "Personalizar todos los alimentos de tabla del proyecto",
                Titulo = "Personalizar alimentos - Proyecto",
                Descripcion = AyudaContextual.PersonalizarAlimentosProyecto,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { PersonalizarAlimentosProyecto(); },
                Boton1 = btnPerAlimentosProyecto2
            };

            Acciones[AccionMenusPlus.PersonalizarAlimentosMenuActual] = new AccionGui
            {
                Nombre = "Personalizar todos los alimentos de tabla del menú actual",
                Titulo = "Personalizar alimentos - Menú Actual",
                Descripcion = AyudaContextual.PersonalizarAlimentosMenu,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { PersonalizarAlimentosMenu(); },
                Boton1 = btnPerAlimentosMenu2
            };
            Acciones[AccionMenusPlus.ConvertirAlimentoPersonalizado] = new AccionGui
            {
                Nombre = "Crear alimento personalizado",
                Titulo = "Crear alimento personalizado",
                Descripcion = AyudaContextual.ConvertirAlimentoPersonalizado,
                Imagen = ilLarge.Images[Iconos.Mas],
                ImagenPequeña = ilSmall.Images[Iconos.Mas],
                OnEjecutar = (a, o, e) => { ControlAgregar.CrearAlimento(); }
            };
        }
        /// <summary>
        /// Registers the custom and pattern preparation commands. The reload and update entries use
        /// ManejadorMenus?., so they do nothing while no handler exists.
        /// </summary>
        private void AccionesPreparaciones()
        {
            Acciones[AccionMenusPlus.PreparacionesAdicionales] = new AccionGui
            {
                Nombre = "Preparaciones  personalizadas",
                Titulo = "Preparaciones personalizadas",
                Descripcion = AyudaContextual.PreparacionesPersonalizadas,
                OnEjecutar = (a, o, e) => { MostrarPreparacionesPersonalizadas(); },
                Boton1 = btnPreparaciones3,
                Boton2 = btnPreparaciones2
            };



            Acciones[AccionMenusPlus.RecargarPreparacionPersonalizada] = new AccionGui
            {
                Nombre = "Recargar preparación personalizada",
                Titulo = "Recargar preparación personalizada",
                Descripcion = AyudaContextual.RecargarPreparacionPersonalizada,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.RecargarPreparacionPersonalizada(); }
            };

            Acciones[AccionMenusPlus.RecargarPreparacionPatron] = new AccionGui
            {
                Nombre = "Recargar preparación minuta patrón",
                Titulo = "Recargar preparación minuta patrón",
                Descripcion = AyudaContextual.RecargarPreparacionPatron,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.RecargarPreparacionPatron(); }
            };

            Acciones[AccionMenusPlus.ActualizarPreparacionPatron] = new AccionGui
            {
                Nombre = "Actualizar preparación minuta patrón",
                Titulo = "Actualizar preparación minuta patrón",
                Descripcion = AyudaContextual.ActualizarPreparacionPatron,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.ActualizarPreparacionPatron(); }
            };

        }
        #endregion
    }
}
