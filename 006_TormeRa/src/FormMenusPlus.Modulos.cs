using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using TormeRa.Clases;
using TormeRa.Clases.Opciones;
using TormeRa.Controles;
using TormeRa.Modulos.Precios;
using TormeRa.Paneles;

namespace TormeRa
{
    /// <summary>
    /// Ambientes de la ventana (inicio, área de trabajo, módulos), paneles laterales y de
    /// configuración, vistas del editor y problemas de diseño.
    /// </summary>
    public partial class FormMenusPlus
    {
        #region Ambientes

        /// <summary>
        /// La página de inicio cubre la ventana bajo la barra de título.
        /// </summary>
        private void SeleccionarAmbienteInicio()
        {
            controlInicio.Bounds = GetControlInicioBounds();
            controlInicio.Visible = true;
            controlInicio.BringToFront();
            controlInicio.ProyectosRecientesCargarInicio();
            // Los proyectos de ejemplo se instalan en la carpeta pública de documentos.
            if (Directory.Exists(MPUtil.DirectorioCommonDocs("Ejemplos")))
            {
                // CargarEjemplos vacía la lista: los proyectos nuevos vuelven a encabezarla.
                controlInicio.CargarEjemplos();
                CrearPlantillasNuevoProyecto();
            }
        }

        private void UpdateControlsSizeAndLocation()
        {
            if (controlInicio?.Visible == true)
                controlInicio.Bounds = GetControlInicioBounds();
        }

        private Thickness GetBorderThickness() => BorderThickness;

        /// <summary>
        /// Pasa al área de trabajo de menús: cierra el menú Archivo, la página de inicio y el módulo
        /// abierto. Falso si el módulo no se puede cerrar.
        /// </summary>
        internal bool AmbienteTrabajo()
        {
            CerrarBackstage();
            if (!PuedoCerrarModuloActual()) return false;
            controlInicio.Visible = false;
            panelEx2.Visible = true;
            if (RecargarProyecto)
            {
                RecargarProyecto = false;
                RecargarArboles();
            }
            return true;
        }

        private void CerrarBackstage()
        {
            if (metroAppButton.Expanded) metroAppButton.Expanded = false;
        }

        /// <summary>
        /// Deja el editor de menús como módulo activo (cierra el módulo abierto). La página de
        /// inicio, si está a la vista, sigue hasta que el usuario pase al área de trabajo.
        /// </summary>
        public void MostrarModuloMenus()
        {
            if (!PuedoCerrarModuloActual()) return;
            if (ManejadorMenus == null) CrearManejadorMenus();
            panelEx2.Visible = true;
            if (!controlInicio.Visible) Trabajo.FocoEnArbol();
            Orquestador.ActualizarAcciones(this);
        }

        internal void ActivarPaginaMenu()
        {
            MostrarModuloMenus();
        }

        /// <summary>
        /// Abre un módulo (alimentos, preparaciones, precios, configuración) en lugar del área de
        /// trabajo; si ya está abierto solo lo trae al frente.
        /// </summary>
        private T AbrirModulo<T>(Func<T> crear) where T : FormPage
        {
            CerrarBackstage();
            if (ModuloActual is T abierto)
            {
                abierto.BringToFront();
                return abierto;
            }
            if (!PuedoCerrarModuloActual()) return null;
            controlInicio.Visible = false;
            var modulo = crear();
            modulo.TopLevel = false;
            modulo.FormBorderStyle = FormBorderStyle.None;
            panelEx2.Controls.Add(modulo);
            ModuloActual = modulo;
            modulo.BringToFront();
            Orquestador.ActualizarAcciones(this);
            return modulo;
        }

        private void MostrarAlimentosPersonalizados() => AbrirModulo(() => new PageAlimentos());

        private void MostrarPreparacionesPersonalizadas() =>
            AbrirModulo(() => new PageFavoritos { PlanAlimentacion = Configuracion.ProyectoFavoritos.Favoritos });

        /// <summary>
        /// Panel de las listas de precios; cada lista se edita (PageListaPrecios) desde el panel.
        /// </summary>
        private void MostrarPanelPrecios()
        {
            if (!AmbienteTrabajo()) return;
            ShowModalPanel(ControlListadosPrecios);
        }

        private void MostrarConfiguracion(Vista vista)
        {
            AbrirModulo(() => new PageConfiguracion())?.ActivarVista(vista);
        }

        private void MostrarEstructuraMenus() => MostrarConfiguracion(Vista.Comidas);

        private void MostrarGruposEtarios() => MostrarConfiguracion(Vista.GruposEtarios);

        private void MostrarOpcionesProyecto() => MostrarConfiguracion(Vista.Propiedades);

        internal void MostrarRecomendaciones() => MostrarConfiguracion(Vista.Recomendaciones);

        internal void CargarPropiedadesProyecto() => MostrarOpcionesProyecto();

        /// <summary>
        /// Los paneles (agregar, nutrientes, reportes, historia) se deslizan sobre la ventana.
        /// </summary>
        internal bool IsModalPanelDisplayed => _panelesModales.Count > 0;

        private readonly List<Control> _panelesModales = new List<Control>();

        internal void ShowModalPanel(Control panel, eSlideSide lado = eSlideSide.Right)
        {
            if (_panelesModales.Contains(panel)) return;
            if (panel.Dock == DockStyle.None) panel.Bounds = GetControlInicioBounds();
            else panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            panel.Visible = true;
            panel.BringToFront();
            _panelesModales.Add(panel);
        }

        internal void CloseModalPanel(Control panel, eSlideSide lado = eSlideSide.Right)
        {
            if (!_panelesModales.Remove(panel)) return;
            panel.Visible = false;
            Controls.Remove(panel);
        }

        private ucSeleccionarNutrientes _controlNutrientes;

        private void CargarControlNutrientes()
        {
            if (!AmbienteTrabajo()) return;
            _controlNutrientes ??= new ucSeleccionarNutrientes { Dock = DockStyle.Fill };
            _controlNutrientes.CargarNutrientes();
            ShowModalPanel(_controlNutrientes);
        }

        internal void CerrarControlNutrientes()
        {
            if (_controlNutrientes != null) CloseModalPanel(_controlNutrientes);
        }

        private DlgReporteMenus _controlExportar;

        private void MostrarGenerarReportes()
        {
            if (!Validar.ValidarAccion(AccionMenusPlus.GenerarReportes)) return;
            if (!AmbienteTrabajo()) return;
            // Con una persona como raíz actual el reporte es el de la persona.
            if (Proyecto.RaizActual is Persona)
            {
                Acciones.Ejecutar(AccionMenusPlus.ReportePersonas);
                return;
            }
            _controlExportar = new DlgReporteMenus { Dock = DockStyle.Fill };
            ShowModalPanel(_controlExportar);
            // El panel no es un formulario: al mostrarse lee los grupos, menús y la carpeta de salida.
            _controlExportar.OnShow();
        }

        private void MostrarReportePersonas()
        {
            if (!(Proyecto.RaizActual is Persona)) return;
            using (var dlg = new TormeRa.Antro.DlgReporteAntro()) dlg.MostrarDialogo();
        }

        internal void CerrarControlExportar()
        {
            if (_controlExportar == null) return;
            _controlExportar.OnClosed();
            CloseModalPanel(_controlExportar);
            _controlExportar.Dispose();
            _controlExportar = null;
        }

        internal void CerrarPanelAgregar()
        {
            CloseModalPanel(ControlAgregar);
        }

        internal void CerrarPanelInspector()
        {
            if (Acciones[AccionMenusPlus.MostrarProperiedades].Checked)
                Acciones[AccionMenusPlus.MostrarProperiedades].Execute();
        }

        internal void MostrarArchivosGenerados()
        {
            if (!archivosGeneradosForm.Visible) archivosGeneradosForm.Show(this);
            archivosGeneradosForm.BringToFront();
        }

        internal void VerHistoriaNutricional()
        {
            // La visita del elemento seleccionado; con una persona, su última visita.
            historiaNutricional.Visita = ItemArbol?.BuscarControl()
                                         ?? (ItemArbol as Persona)?.Nodos.OfType<ControlPersona>().LastOrDefault();
            historiaNutricional.SelecionarPersona();
            ShowModalPanel(historiaNutricional, eSlideSide.Bottom);
        }

        private void MostrarIntercambios()
        {
            if (dlgIntercambios.IsDisposed) dlgIntercambios = new FormGABA();
            if (!dlgIntercambios.Visible) dlgIntercambios.Show(this);
            dlgIntercambios.BringToFront();
        }

        internal void MostrarPanelNuevo()
        {
            metroAppButton.Expanded = true;
            superTabControl1.SelectedTab = tabComenzar;
        }

        internal void MostrarRecientes()
        {
            metroAppButton.Expanded = true;
            superTabControl1.SelectedTab = tabRecientes;
            CargarRecientesBackstage();
        }

        private void CargarRecientesBackstage()
        {
            recienteControl.panelPlantillas.Items.Clear();
            tsMruList.RemoverArchivosInvalidos();
            foreach (var archivo in tsMruList.MruList)
            {
                var boton = new ButtonItem
                {
                    Text = $"{Path.GetFileName(archivo)}<br/><font color=\"Gray\">{archivo}</font>",
                    Tooltip = archivo,
                    ButtonStyle = eButtonStyle.ImageAndText,
                    Image = ilSmall.Images[Iconos.MenusPlus]
                };
                boton.Click += (s, e) =>
                {
                    recienteControl.CerrarPanel();
                    tsMruList.AbrirArchivo(archivo);
                };
                recienteControl.panelPlantillas.Items.Add(boton);
            }
            recienteControl.panelPlantillas.RefreshItems();
        }

        internal void MostrarPanelAyuda()
        {
            MostrarManualUsuario();
        }

        private void MostrarComprarAhora()
        {
            WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/comprar");
        }

        private void MostrarContactenos()
        {
            WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/contactenos");
        }

        /// <summary>
        /// Opciones de MenusPlus: dónde están los archivos del sistema. Al cambiarlas se vuelven a
        /// leer los datos del usuario.
        /// </summary>
        internal void ConfigurarUbicacionArchivos()
        {
            var opciones = OpcionesMenusPlus.Instance;
            using (var dlg = new FolderBrowserDialog { Description = "Carpeta de los archivos del sistema (alimentos personalizados, precios, medidas)", SelectedPath = opciones.PathSistema })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                opciones.EsArchivosSistemaDefecto = false;
                opciones.EsArchivosSistemaUbicacion = true;
                opciones.EsArchivosSistemaWebService = false;
                opciones.UbicacionArchivosSistema = dlg.SelectedPath;
                opciones.Serialize();
            }
            Program.AsignarUbicacionArchivos();
            CargarAlimentosPersonalizados();
            CargarPreparacionesPersonalizadas();
            CargarMedidas();
            CargarFactorCocido();
            CargarMetodosCoccion();
            ControlListadosPrecios.CargarListasPrecios();
            RecargarArboles();
        }

        /// <summary>
        /// Pide la dirección del proxy (vacía para usar la del sistema), la guarda y la aplica.
        /// </summary>
        internal static void ConfigurarProxy()
        {
            try
            {
                var opciones = Proxy.OpcionesProxy.Cargar();
                var direccion = Microsoft.VisualBasic.Interaction.InputBox(
                    "Dirección del proxy (por ejemplo http://servidor:8080). Déjela vacía para usar la configuración del sistema.",
                    "Configurar proxy", opciones.Direccion);
                if (direccion == opciones.Direccion) return;
                if (!string.IsNullOrWhiteSpace(direccion) && !Uri.IsWellFormedUriString(direccion.Trim(), UriKind.Absolute))
                {
                    FormUtil.MensajeAlerta("La dirección del proxy no es válida", "Configurar proxy");
                    return;
                }
                opciones.Direccion = direccion.Trim();
                opciones.Serialize();
                opciones.Aplicar();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Configurar proxy");
            }
        }

        internal void ConfigurarDiseñadorReportes()
        {
            try
            {
                var diseñador = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FlexCelDesigner.exe");
                // El diseñador es un programa aparte; bajo Mono se inicia con el intérprete.
                if (Type.GetType("Mono.Runtime") != null)
                    Process.Start("mono", $"\"{diseñador}\"");
                else
                    Process.Start(diseñador);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Diseñador de plantillas");
            }
        }

        internal void AbrirCarpetaReportes()
        {
            try
            {
                Directory.CreateDirectory(Configuracion.PathPlantillas);
                Process.Start(Configuracion.PathPlantillas);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Carpeta de plantillas");
            }
        }

        #endregion

        #region Editor de menús

        /// <summary>
        /// Pestañas de los grupos, combos del ciclo y formato de número según el proyecto.
        /// </summary>
        public void ConstruirPestañasMenus()
        {
            CargarGruposEtarios();
            CargarComboCiclos();
            MostrarFormatoNumero();
            FechaActualizado = DateTime.MinValue;
        }

        /// <summary>
        /// Vuelve a construir el editor de menús; con manejadorMenus también reinicia su historial
        /// de deshacer.
        /// </summary>
        private void RecostruirEditorMenus(bool manejadorMenus)
        {
            if (manejadorMenus && ManejadorMenus != null) ManejadorMenus.ResetDeshacerRehacer();
            ManejadorMenus?.ManArbol?.RecargarColumnas();
            RecargarArboles();
        }

        internal void ActualizarArboles(bool recargarTodo = false)
        {
            ManejadorMenus?.ManArbol?.RebuildAll(recargarTodo);
            controlMenuActual.ManArbol?.RebuildAll(recargarTodo);
            ControlCiclo?.CargarCiclo();
            ActualizarArbolRecomendaciones(recargarTodo);
        }

        internal void ActualizarArbolRecomendaciones(bool recargar = true)
        {
            if (recargar) controlMenuActual.Cargar(ItemArbol);
            else controlMenuActual.ManArbol?.RebuildAll(false);
        }

        internal void ActualizarGrillaPropiedades()
        {
            Trabajo.Propiedades?.Refresh();
        }

        internal void ActualizarCantidadAlimentos()
        {
            var estadisticas = Proyecto.Planes;
            lblMenus.Text = $"Menús: {Proyecto.NumeroMenus}";
            lblAlimentos.Text = $"Alimentos: {estadisticas.ContarTotalHijos<CIACustomCliente>()}";
            lblPersonas.Text = $"Personas: {MPUtil.Personas()?.Count() ?? 0}";
            lblSemanas.Text = $"Semanas: {MPUtil.Semanas()?.Count() ?? 0}";
        }

        internal void ActualizarRutaArbolBusqueda(CIAItemArbol itemArbol)
        {
            ManejadorMenus?.ActualizarRutaArbolBusqueda(itemArbol);
        }

        internal void LimpiarDeshacer()
        {
            ManejadorMenus?.LimpiarDeshacer();
        }

        /// <summary>
        /// Selecciona el elemento en el editor de menús (y así en los demás árboles).
        /// </summary>
        internal void SeleccionarArboles(CIAItemArbol item)
        {
            if (item == null) return;
            ManejadorMenus?.SeleccionarItem(item, "");
        }

        /// <summary>
        /// Agrega al contenedor destino (o al de la ruta actual) copias de los elementos elegidos
        /// en los paneles de búsqueda o de más utilizados. Devuelve el último agregado. Las
        /// preparaciones que vienen de una minuta patrón se agregan sin sus datos de minuta patrón.
        /// </summary>
        internal CIAItemArbol AgregarElementoUtilizado(List<CIAItemArbol> elementos, CIACustomContenedor destino = null, bool esMinutaPatron = false)
        {
            if (elementos == null || elementos.Count == 0) return null;
            if (EsSoloLectura()) return null;
            destino ??= Trabajo.ContenedorRuta;
            if (destino == null)
            {
                FormUtil.MensajeTray("Seleccione el menú o la preparación donde se agrega", null, ToolTipIcon.Warning);
                return null;
            }
            var lista = new LItemArbol();
            lista.AddRange(elementos);
            if (!Validar.VerificarTrial(destino.GetPlanAlimentacion(), lista)) return null;
            var agregados = CopiarPegarUtil.PegarDesdeCadena(destino, CopiarPegarUtil.CopiarEnCadena(elementos));
            CIAItemArbol ultimo = null;
            foreach (var copia in agregados.OfType<CIAItemArbol>())
            {
                if (esMinutaPatron) MPUtil.QuitarDatosMinutaPatron(copia);
                ManejadorMenus.NuevaAccionAgregar(copia, destino);
                ultimo = copia;
            }
            ProyectoModificado(true);
            return ultimo;
        }

        internal CIAPlanAlimentacion AgregarMenuPersona()
        {
            if (!Validar.EsMaximoMenusTrial()) return null;
            var controlPersona = ItemArbol as ControlPersona
                                 ?? (ItemArbol as EtapaControl)?.ControlPersona
                                 ?? (ItemArbol as Persona)?.Nodos.OfType<ControlPersona>().LastOrDefault();
            if (controlPersona == null) return null;
            var menu = controlPersona.AgregarMenuPlaneacion(DateTime.Now.ToShortDateString());
            MPUtil.AgregarComidasProyecto(menu, out var comida);
            MPUtil.AgregarRecomendacionesMenu(menu);
            ManejadorMenus.NuevaAccionAgregar(menu, controlPersona.Planeacion);
            ProyectoModificado(true);
            SeleccionarArboles(comida ?? menu);
            return menu;
        }

        internal void AgregarControlAntropometria(Persona persona, bool mostrarHistoria)
        {
            persona ??= ItemArbol as Persona ?? (ItemArbol as ControlPersona)?.Persona;
            if (persona == null) return;
            var control = persona.AgregarControl();
            ManejadorMenus.NuevaAccionAgregar(control, persona);
            ProyectoModificado(true);
            SeleccionarArboles(control);
            if (mostrarHistoria) VerHistoriaNutricional();
        }

        internal void AgregarPersona()
        {
            if (!Validar.EsMaximoMenusTrial()) return;
            var persona = Proyecto.AgregarPersona();
            ManejadorMenus.NuevaAccionAgregar(persona, Proyecto.Planes);
            ProyectoModificado(true);
            SeleccionarArboles(persona);
        }

        internal void AgregarSemana()
        {
            if (!Validar.EsMaximoMenusTrial()) return;
            var semana = Proyecto.AgregarSemana(new Semana { Nombre = MPUtil.SiguienteNombreSemana() });
            ManejadorMenus.NuevaAccionAgregar(semana, Proyecto.Planes);
            ProyectoModificado(true);
            SeleccionarArboles(semana);
        }

        internal void NuevoMenu()
        {
            if (!Validar.EsMaximoMenusTrial()) return;
            if (!CargarManejadorMenus()) return;
            ManejadorMenus.NuevoMenu();
        }

        /// <summary>
        /// La ayuda de un botón del menú se usa también en otro control (las baldosas de inicio).
        /// </summary>
        internal void ReutilizarTooltip(BaseItem origen, Component destino)
        {
            var accion = Acciones.Values.FirstOrDefault(a => a.Boton1 == origen || a.Boton2 == origen || a.Boton3 == origen);
            if (accion != null) superTooltip1.SetSuperTooltip(destino, DotNetBarUtil.CrearTooltipInfo(accion));
        }

        /// <summary>
        /// Cambia la vista del editor: detalles, ciclo, vista doble o grupos.
        /// </summary>
        private void ActivarModo(AccionMenusPlus modo)
        {
            // Desde un módulo (alimentos, preparaciones, precios) la vista vuelve al editor de menús.
            MostrarModuloMenus();
            CloseModalPanel(ControlListadosPrecios);
            vistaNueva = modo;
            switch (modo)
            {
                case AccionMenusPlus.MostrarCiclo:
                    Trabajo.ActivarVerCiclo();
                    break;
                case AccionMenusPlus.MostrarDobleVista:
                    Trabajo.ActivarVerCicloMenus();
                    break;
                case AccionMenusPlus.VerGrupos:
                    Trabajo.ActivarVerMenus();
                    Trabajo.CompararGrupos = true;
                    break;
                default:
                    Trabajo.ActivarVerMenus();
                    if (vistaActual == AccionMenusPlus.VerGrupos) Trabajo.CompararGrupos = false;
                    break;
            }
            foreach (var vista in new[] { AccionMenusPlus.MostrarDetalle, AccionMenusPlus.MostrarCiclo, AccionMenusPlus.MostrarDobleVista, AccionMenusPlus.VerGrupos })
                Acciones[vista].Checked = vista == modo;
            // La semana del ciclo se elige en la vista de ciclo (y en la doble).
            comboCiclos.Enabled = Trabajo.EsCicloActivo;
            vistaActual = modo;
            Trabajo.FocoEnArbol();
        }

        #endregion

        /// <summary>
        /// Verdadero cuando se ve el detalle del menú. Al abrir un menú desde la vista de ciclo
        /// se pasa a la vista de detalles.
        /// </summary>
        internal bool EsPaginaMenu
        {
            get => vistaActual != AccionMenusPlus.MostrarCiclo;
            set
            {
                if (value && vistaActual == AccionMenusPlus.MostrarCiclo)
                    ActivarModo(AccionMenusPlus.MostrarDetalle);
            }
        }

        #region Barra izquierda

        private static readonly AccionMenusPlus[] BotonesIzquierda =
            { AccionMenusPlus.MostrarBuscar, AccionMenusPlus.MostrarUtilizados, AccionMenusPlus.MostrarRecomendacionesItem };

        private void SeleccionarBotonIzq(AccionMenusPlus accion)
        {
            foreach (var a in BotonesIzquierda)
                Acciones[a].Checked = a == accion;
        }

        private void DeseleccionarBotonesIzq()
        {
            foreach (var a in BotonesIzquierda)
                Acciones[a].Checked = false;
        }

        private bool EstaSeleccionado(AccionMenusPlus accion) => Acciones[accion].Checked && !splitTrabajo.Panel1Collapsed;

        #endregion

        #region Problemas de diseño

        /// <summary>
        /// Recorre el proyecto y lista los elementos con problemas de diseño (fuente, repetidos,
        /// ubicación, minuta patrón) en el panel de errores y en el botón de alertas.
        /// </summary>
        private void MostrarErroresEstructura()
        {
            _errores.Clear();
            void Recorrer(CIAItemArbol nodo)
            {
                if (!string.IsNullOrWhiteSpace(nodo.Problemas())) _errores.Add(nodo);
                if (nodo is CIACustomContenedor contenedor)
                    foreach (var hijo in contenedor.Nodos.OfType<CIAItemArbol>())
                        Recorrer(hijo);
                // Los tiempos de comida, preparaciones y alimentos del menú están en su dieta.
                if (nodo is CIAPlanAlimentacion menu)
                    foreach (var hijo in menu.Dieta.Nodos.OfType<CIAItemArbol>())
                        Recorrer(hijo);
            }
            foreach (var nodo in Proyecto.Planes.Nodos.OfType<CIAItemArbol>())
                Recorrer(nodo);
            if (!_errores.Contains(errorActual)) errorActual = null;
            btnProblemas.Text = _errores.Count == 0 ? "Sin problemas" : $"Problemas ({_errores.Count})";
            labelSinAlertas.Visible = _errores.Count == 0;
            Trabajo.controlErrores.MostrarErrores(_errores);
        }

        private void MostrarProblemas()
        {
            MostrarErroresEstructura();
            Trabajo.splitMensajes.Panel2Collapsed = false;
        }

        private void MostrarSiguienteError() => MoverError(1);

        private void MostrarErrorAnterior() => MoverError(-1);

        private void MoverError(int paso)
        {
            MostrarErroresEstructura();
            if (_errores.Count == 0)
            {
                FormUtil.MensajeTray("El proyecto no tiene problemas de diseño", null, ToolTipIcon.Info);
                return;
            }
            var indice = errorActual == null ? (paso > 0 ? 0 : _errores.Count - 1)
                : (_errores.IndexOf(errorActual) + paso + _errores.Count) % _errores.Count;
            MostrarError(_errores[indice]);
        }

        /// <summary>
        /// Selecciona el elemento del problema y muestra su descripción.
        /// </summary>
        internal void MostrarError(CIAItemArbol nodo)
        {
            if (nodo == null) return;
            if (!AmbienteTrabajo()) return;
            errorActual = nodo;
            SeleccionarArboles(nodo);
            Trabajo.MostrarEstado(nodo.Problemas());
        }

        #endregion

        #region Estado de la interfaz

        /// <summary>
        /// Solo lectura: se muestra el aviso y se desactivan los botones que modifican.
        /// </summary>
        private void ValidarSoloLectura()
        {
            headerSoloLectura.Visible = SoloLectura;
            btnGuardar2.Enabled = !SoloLectura;
        }

        private void ValidarGuiBotonesItemSeleccionado()
        {
            var hayItem = ItemArbol != null;
            btnPersonalizar.Enabled = btnPersonalizar2.Enabled = btnPersonalizar3.Enabled = hayItem && !SoloLectura;
            ActualizarCantidadAlimentos();
        }

        /// <summary>
        /// Botones de la cinta que dependen del proyecto (precios, historia nutricional).
        /// </summary>
        private void BotonesMetroShell()
        {
            btnPrecios.Enabled = Configuracion.ServidorPrecios != null;
            btnHistoriaNutricional.Enabled = HayPersonas;
        }

        /// <summary>
        /// Pinta ya lo que quedó pendiente en la cinta y la barra de estado, sin invalidarlas de nuevo
        /// (se llama en cada Idle: una invalidación aquí volvería a despertar el ciclo de mensajes).
        /// </summary>
        private void DoActualizarGUI()
        {
            metroShell1.Update();
            statusBar.Update();
        }

        #endregion

        #region Personalizar

        private void AccionPersonalizar()
        {
            if (EsSoloLectura()) return;
            ManejadorMenus?.ConvertirAlimentoPersonalizado();
        }

        private void PersonalizarAlimentosMenu()
        {
            PersonalizarAlimentos(new[] { ManejadorMenus?.PlanAlimentacion }, "Personalizar alimentos - Menú Actual");
        }

        private void PersonalizarAlimentosProyecto()
        {
            PersonalizarAlimentos(MPUtil.TotalMenus(), "Personalizar alimentos - Proyecto");
        }

        /// <summary>
        /// Cada alimento de tabla de los menús pasa, en todo el menú, a su alimento personalizado:
        /// el que ya existe con la misma tabla, código y nombre, o uno nuevo ligado a la tabla. Los
        /// alimentos personalizados se guardan (con copia de seguridad) si se creó alguno.
        /// </summary>
        private void PersonalizarAlimentos(IEnumerable<CIAPlanAlimentacion> menus, string titulo)
        {
            var planes = menus.Where(m => m != null).ToList();
            if (planes.Count == 0 || EsSoloLectura()) return;
            if (FormUtil.MensajePreguntaSiNo("Los alimentos de tabla se reemplazarán por alimentos personalizados. ¿Desea continuar?", titulo) != DialogResult.Yes) return;
            var personalizados = Configuracion.ServidorFuentesCQ.Alimentos;
            var creados = 0;
            var cambiados = 0;
            foreach (var plan in planes)
            {
                foreach (var servidor in plan.Alimentos.Nodos.OfType<CIACustomServidor>().ToList())
                {
                    var cliente = servidor.Clientes.OfType<CIAAlimentoTablaCliente>().FirstOrDefault(c => c.Contenedor != null);
                    if (cliente == null) continue;
                    var tabla = (CIAAlimentoTabla)cliente.FuenteCQ;
                    var alimento = FormPage.BuscarAlimentoPersonalizado(tabla);
                    if (alimento == null)
                    {
                        alimento = new CIAAlimento { Nombre = tabla.Nombre, Descripcion = cliente.Descripcion ?? "" };
                        alimento.SetID(Guid.NewGuid());
                        alimento.SetFuenteAlimentos(tabla.IdFuenteBD, tabla.IdCodigoBD, true, true, true);
                        alimento.SincronizarItem();
                        personalizados.Asociar(alimento);
                        creados++;
                    }
                    cambiados += plan.Alimentos.CambiarFuente(cliente, plan.Alimentos.BuscarServidorPorID(alimento.ID, alimento.Nombre));
                }
                plan.Notificar();
            }
            if (creados > 0)
            {
                MPUtil.CrearBackupAlmEstandar();
                MPUtil.GuardarAlimentosEstandar();
            }
            if (cambiados > 0) Proyecto.Modificado = true;
            RecargarArboles();
            FormUtil.MensajeOK("Alimentos de tabla reemplazados: " + cambiados + ". Alimentos personalizados nuevos: " + creados + ".", titulo);
        }

        #endregion
    }
}
