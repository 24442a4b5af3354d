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

namespace TormeRa
{
    public partial class FormMenusPlus : FormPrincipal
    {
        #region Mensajes

        private void DisplayMessageCore(string msg, bool isLink, bool bold, bool notIfUpdateAvailable)
        {
            // The message is dropped when the form is disposed or the flag is set.
            if (IsDisposed || notIfUpdateAvailable) return;
            if (bold) msg = $"<b>{msg}</b>";
            btnLicencia.Text = msg;
            metroShell1.Refresh();
        }


        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EjecutarLicencia();
        }

        private void UpdateMessagePosition()
        {
        }


    #endregion
        #region Propiedades y eventos

        private Control _contenedorManejadorMenus => Trabajo;

        [Browsable(false)]
        public string ImagenAreaTrabajo { get; }

        [Browsable(false)]
        public bool EsCambioDirectoMenu { get; set; }
        internal bool EsModuloManejadorMenus => ModuloActual is PageManejadorMenus;

        [Browsable(false)]
        public DateTime FechaActualizado { get; set; }

        [Browsable(false)]
        public CIAItemArbol ItemArbol
        {
            get { return _ItemArbol; }
            set
            {
                // The value must not be null, because it is dereferenced below. Selecting a single
                // item also clears any multi-selection list.
                _ItemArbol = value;
                AsignarGraficoNutricionalItemArbol(value);
                Trabajo.Propiedades.ItemArbol = value;
                _listadoItemArbol = null;
                ManejadorMenus.AsignarRaiz(value.BuscarElementoRaiz());
                // The notes owner is the first match in this order: Semana, Persona,
                // ControlPersona, and otherwise the item's meal plan.
                ManejadorMenus.AsignarNotas((INotas)(value as Semana) ?? value as Persona ?? (INotas)(value as ControlPersona) ?? value.GetPlanAlimentacion());

                ControlSeleccion.ActualizarInterfaz();
                ActualizarTabSeleccionado();
            }
        }

        void AsignarGraficoNutricionalItemArbol(CIAItemArbol valor)
        {
            if(dlgGraficoNutricional is not null)
                dlgGraficoNutricional.GraficoNutricional.ItemArbol = valor;
        }

        [Browsable(false)]
        public List<CIAItemArbol> ListadoItemArbol
        {
            get { return _listadoItemArbol; }
            set
            {
                // A list selection replaces the single item. The chart is cleared first and then
                // shows the first element. A null or empty list leaves the chart with no item.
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

        internal PageManejadorMenus ModuloManejadorMenus => ModuloActual as PageManejadorMenus;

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
        private void ImportarExcel(AccionGui accionGui)
        {
            try
            {
                CerrarBackstage();
                // The checks run in this order: trial limit, menu manager, work environment. A
                // failure in any of them stops the import before the dialog opens.
                if (!Validar.EsMaximoMenusTrial()) return;
                if (!CargarManejadorMenus()) return;
                if (!AmbienteTrabajo()) return;
                using (var dlg = new DlgImportarCicloMenu())
                    if (dlg.MostrarDialogo() == DialogResult.Cancel) return;
                RecostruirArboles(true);
                ConstruirPestañasMenus();
                // After a spreadsheet import the project is reported as unmodified.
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
            // The editor is rebuilt first. The cycle tree is then reloaded with the current menu
            // tree's layout suspended, and the tree is fully rebuilt once layout resumes.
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
            controlMenuActual.ManArbol?.RebuildAll(true);
            ControlAgregar.ActualizarComidas();
        }

        private void ImportarMenusPlus(AccionGui accionGui)
        {
            try
            {
                if (!Validar.EsMaximoMenusTrial()) return;
                if (!CargarManejadorMenus()) return;
                if (!AmbienteTrabajo()) return;
                var nombreArchivo = FormUtil.SeleccionarArchivo("Abrir", "Proyecto MenusPlus(*.mns)|*.mns|Todos los Archivos (*.*)|*.*");
                // An empty name means the file dialog was cancelled.
                if (nombreArchivo == "") return;
                ImportarProyecto(nombreArchivo);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Importar Alimentos");
            }
        }

        /// <summary>
        /// A null list of people counts as having none.
        /// </summary>
        internal static bool HayPersonas => MPUtil.Personas()?.Any() ?? false;

        internal bool ImportarProyecto(string nombreArchivo)
        {
            try
            {
                // The flag is switched off while another project file is read, so opening it does
                // not reinitialise the current configuration. The finally block turns it back on
                // even after an early return or an exception.
                Configuracion.InicializarVariablesConfiguracion = false;
                var proyecto = new CProyectoMenus();
                if (!AbrirArchivoProyecto(proyecto, nombreArchivo)) return false;
                if (!Validar.EsMaximoMenusTrialImportar(proyecto.Planes.Nodos.Count)) return false;
                // Every plan of the opened file is attached to the current project's Planes. The
                // trial limit above is checked against the number of imported plans before any
                // plan is added.
                proyecto.Planes.Nodos.ForEach(i => Proyecto.Planes.Asociar(i));
                // Marking the project as modified makes closing the form ask whether to save the
                // imported plans.
                Proyecto.Modificado = true;
                ConstruirPestañasMenus();
                
                CargarManejadorMenus();
                return true;
            }
            finally
            {
                Configuracion.InicializarVariablesConfiguracion = true;
            }
        }

        #endregion
        private void CargarFase1()
        {
            CargarAlimentosPersonalizados();
            CargarMedidas();
            CargarFactorCocido();
            // New projects are created before any handlers are attached to them.
            Configuracion.Proyecto = new CProyectoMenus();
            Configuracion.ProyectoFavoritos = new CProyectoMenus { EsFavoritos = true };
            Proyecto.OnActualizarOpcGuardar += ActualizarEstadoBtnGuardar;
            Proyecto.Planes.OnActualizarInterfaz = (o, args) => Application.DoEvents();
            Proyecto.OnRegistrarCambio += OnRegistrarCambio;
            Proyecto.OnCambioMenuActual += OnCambioMenuActual;
            Proyecto.OnActualizarProyecto += OnActualizarProyecto;
            
            // The handler is attached only when none is set, which avoids a duplicate
            // subscription.
            if (Configuracion.OnAgregarAlimento == null) Configuracion.OnAgregarAlimento += DoAgregarAlimento;
            CrearNuevoProyecto(false);
            ConstruirPestañasMenus();
            Activated += FormMenusPlus_Activated;
            ControlCiclo.IniciarManejadorArbol();
            CargarGruposEtarios();
            CrearManejadorMenus();
            Proyecto.IniciarRecientesFavoritos();
            CargarPreparacionesPersonalizadas();
            MPUtil.AsignarComidasPorDefecto(Proyecto.Comidas);
            ControlAgregar.ControlAlimentos.IniciarBarraBusqueda();
            // These run deferred so the form can finish loading first.
            EjecutarAsincronico(Application.DoEvents);
            EjecutarAsincronico(ActualizarInteface);
            CargarMetodosCoccion();
            // The initial file (if any) opens once the project above exists.
            EjecutarAsincronico(CargarArchivoInicial);
        }
        void ActualizarInteface()
        {
            ProyectosRecientesCargar();
            Trabajo.ActualizarInterface();
            ControlAgregar.ConstruirPestañasBusqueda(this);
            MostrarModuloMenus();
            Application.DoEvents();
        }

        #region Eventos del form
        private async void FormMenusPlus_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlsSizeAndLocation();
                Application.Idle += ApplicationOnIdle;
                // When the program is flagged to close, the application exits before anything
                // loads.
                if (EsCerrarPrograma)
                {
                    Application.Exit();
                    return;
                }
                EventosCargueArchivo(Configuracion.ServidorFuentesCQ);
                EventosCargueArchivoPrecios(Configuracion.ServidorPrecios);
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
                // Price lists are loaded 1000 ms after the form is shown.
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
            // This is a re-entrancy guard. Once the flag is set, later activations return at once,
            // so the custom-food checks are queued only while the flag is clear.
            if (_enActivated) return;
            _enActivated = true;
            // BeginInvoke defers both checks until the activation message has been handled, so any
            // dialog they open does not run inside the event.
            BeginInvoke(new Action(ValidarAlimentosPersonalizados));
            BeginInvoke(new Action(ValidarPreparacionesPersonalizadas));
        }

        private void FormMenusPlus_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the program is being closed by force, the save prompt is skipped.
                if (EsCerrarPrograma) return;
                // The form stays open only if a save was asked for because of pending changes and
                // it did not complete.
                if (Proyecto?.Modificado == true && !GuardarProyecto("Hay cambios pendientes en el proyecto actual. ¿Desea guardar los cambios?"))
                    e.Cancel = true;
                
            }
            catch (Exception ex)
            {
                // After an error, choosing Abort in the exception dialog lets the form close
                // anyway.
                if (DlgExcepcion.Mostrar("MenusPlus", ex, false) == DialogResult.Abort)
                    e.Cancel = false;
                
            }
        }



        private void FormMenusPlus_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= ApplicationOnIdle;
            _estaCerrado = true;
        }
        #endregion

        private async void ApplicationOnIdle(object sender, EventArgs eventArgs)
        {
            CIAItemArbol elem = ItemArbol;// Menú en pantalla
            // The Idle event fires very often. The costly refresh runs only when the project was
            // modified after the last refresh stamp, which is then moved to now.
            if (CProyectoMenus.FechaModificado > FechaActualizado)
            {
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
            // The combo's layout is suspended while its items are rebuilt and resumed at the
            // end of this block.
            comboCiclos.SuspendLayout = true;
            comboCiclos.Items.Clear();
            // The items are "Todas" at index 0 followed by every Semana. For example, 3 weeks
            // give 4 items, so week i sits at index i+1.
            var o = Proyecto.Planes.Nodos.OfType<Semana>().Cast<object>().ToList();
            o.Insert(0, "Todas");
            // One array is shared by the three combos, so they always list the same entries.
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

        internal static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            global::Telemetry.TrackException(e.Exception);
            DlgExcepcion.Mostrar("MenusPlus", e.Exception);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Minus opens the system menu asynchronously. The base call still runs, so normal
            // key handling continues.
            if (keyData == (Keys.Control | Keys.OemMinus))
            {
                EjecutarAsincronico(() => btnMenuSistema.Expanded = true);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Inicio
        private void InciarBarraIzquierda()
        {
            tcIzquierda.SelectedTab = itemBuscar;
            splitTrabajo.Panel1Collapsed = true;
        }


        internal Rectangle GetControlInicioBounds()
        {
            var metroTabStrip = metroShell1.MetroTabStrip;
            // The start panel begins 2 px below the caption. For example, a caption of 30 gives y
            // = 32 and height = Height − 33.
            var y = metroTabStrip.GetCaptionHeight() + 2;
            var borderThickness = GetBorderThickness();
            return new Rectangle((int) borderThickness.Left, y, Width - (int) borderThickness.Horizontal,
                Height - y - 1);
        }

        #endregion


        [Browsable(false)]
        public ucMenusPorComidas ControlCiclo => Trabajo?.ControlCiclo;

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

        private void CargarArchivoInicial()
        {
            if (_archivoInicial != "")
            {
                // A missing file shows an error and is not added to the recent list.
                if (!File.Exists(_archivoInicial))
                {
                    FormUtil.MensajeError("El archivo que esta tratando de abrir no existe.", "Abrir Proyecto");
                    return;
                }
                CargarProyecto(_archivoInicial);
                ProyectosRecienteAgregar(_archivoInicial);
            }
        }

        private void ValidarGruposEdad()
        {
            // With a single age group, group comparison is switched off, because there is nothing
            // to compare.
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
        private void ProyectosRecientesCargar()
        {
            tsMruList.CargarLista();
            controlInicio.ProyectosRecientesCargarInicio();
        }

        private void ProyectosRecienteAgregar(string archivoInicial)
        {
            tsMruList.AddRecentFileToMruList(archivoInicial);
            controlInicio.ProyectosRecientesCargarInicio();
        }
        internal bool CargarManejadorMenus()
        {
            // The current module must agree to close first. Otherwise nothing is created and false
            // is returned.
            if (!PuedoCerrarModuloActual()) return false;
            CrearManejadorMenus();
            return true;
        }
        private void CrearManejadorMenus()
        {
            // The manager is created only once, as a borderless non-top-level form hosted as a 6
            // px strip docked at the bottom. Later calls only reset undo/redo and reload.
            if(ManejadorMenus == null)
            {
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
        public void RecargarArboles()
        {
            try
            {
                // All three trees are suspended together and resumed in the finally block, even if
                // assigning the root throws.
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
            // The old module is closed asynchronously after ModuloActual has already been cleared.
            EjecutarAsincronicoParams(DestruirFormulario, ModuloActual);
            ModuloActual = null;
            return true;

            static void DestruirFormulario(object x)
            {
                // Objects that are not forms are ignored. After a form is closed, a full
                // collection and finalizer pass run before pending messages are processed.
                if (x is not Form f) return;
                f?.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Application.DoEvents();
            }
        }


        #endregion
        #region CargarItem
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

        public void CargarModuloRaiz(CIACustomContenedor raiz)
        {
            try
            {
                // The timer is disposed at the end of the try block, which measures the whole
                // load.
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
        private void SetModuloActual(FormPage formPage)
        {
            _ModuloActual = formPage;
            if (_ModuloActual == null) return;
            formPage.Dock = DockStyle.Fill;
            formPage?.Show();
        }

        private bool EsModuloInicio(FormPage moduloActual)
        {
            if (moduloActual is PageAlimentos) return true;
            if (moduloActual is PageConfiguracion) return true;
            return false;
        }

        #endregion


        #region Eventos ribbon
        private void ValidarCambioAmbiente()
        {
            _esCambioAmbiente = false;
            AmbienteTrabajo();
            _esCambioAmbiente = true;
            Application.DoEvents();
        }

        public void MostrarAreaTrabajo()
        {
            BeginInvoke(new Action(() =>
            {
                ValidarCambioAmbiente();
                if (_esCambioAmbiente) AmbienteTrabajo();
            }));
        }

        public void TrabajoProyecto()
        {
        }

        public void ModuloGestionMenus()
        {
            Application.DoEvents();
            EjecutarAsincronico(() =>
            {
                AmbienteTrabajo();
                Application.DoEvents();
                CIAPlanAlimentacion itemArbol = ManejadorMenus?.PlanAlimentacion;
                // When no plan is selected and the project has plans, the first plan is selected.
                if (itemArbol is null && Configuracion.Proyecto.Planes.Nodos.Count > 0)
                    ManejadorMenus.SeleccionarItem(Configuracion.Proyecto.Planes.Nodos[0], "");
                ManejadorMenus?.SeleccionarItem(itemArbol, "");
            });
        }
        #endregion


        public CIAFuenteCQ DoAgregarAlimento(string nombre, bool importarCiclos, Guid id)
        {
            try
            {
                using (var w = new TWizardAgregarFuenteCQ { ImportarCiclos = importarCiclos, NombreFuenteCQ = nombre, TablasFuente = Principal.TablasFuenteAlm })
                {
                    // A source that is confirmed in the wizard is returned directly. Otherwise a
                    // custom food is created instead.
                    if (w.MostrarDialogo() == DialogResult.OK)
                    {
                        return w.FuenteCQ;
                    }
                    if (!PageAlimentos.CrearAlimento(out var alimentoPersonalizado, nombre)) return null;
                    // A backup of the standard foods is taken before they are saved.
                    CrearBackupAlmEstandar();
                    GuardarAlimentosEstandar();
                    // This flag is set whenever a custom food is added from here.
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

        public CIAFuenteCQ DoAgregarAlimento_AbrirProyecto(string nombre, bool importarCiclos, Guid id)
        {
            // While favourites are loading, foods are added to the favourites project instead of
            // the current one.
            var proyecto = cargandoFavoritos 
                ? Configuracion.ProyectoFavoritos 
                : Proyecto;
            try
            {
                //Si ya el proyecto tiene el alimento entonces no hace nada
                var existente = proyecto.AlimentosProyecto.Nodos.FirstOrDefault(i => ((CIAAlimento)i).ID == id);
                // Foods are matched by ID, so the same ID is never added twice and the existing
                // node is returned.
                if (existente is null)
                {
                    // This is a placeholder food. It carries the requested name and ID, the
                    // description "_Nuevo_", and the current time as its price date.
                    var nuevo = new CIAAlimento
                    {
                        Nombre = nombre,
                        Descripcion = "_Nuevo_",
                        FFechaPrecio = DateTime.Now
                    };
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

        private void miSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
