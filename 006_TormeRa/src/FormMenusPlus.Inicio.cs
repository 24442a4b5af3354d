using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using Infralution.Licensing.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using MenusPlus.Domain.Utilidades;
using TormeRa.Antro;
using TormeRa.Clases;
using TormeRa.Clases.Opciones;
using TormeRa.Controles;
using TormeRa.Dialogos;
using TormeRa.Modulos.Precios;
using TormeRa.Paneles;
using TormeRa.ProyectoMenus;

namespace TormeRa
{
    /// <summary>
    /// Ventana principal: construcción, estado compartido con los módulos y utilidades de
    /// ejecución diferida.
    /// </summary>
    public partial class FormMenusPlus : FormPrincipal
    {
        #region Estáticos

        /// <summary>
        /// La ventana principal en ejecución; los módulos, paneles y acciones la alcanzan por aquí.
        /// </summary>
        public static FormMenusPlus Principal { get; private set; }

        /// <summary>
        /// Nivel de licencia en uso. Sin licencia validada (versión de evaluación) es el nivel
        /// Profesional, con los límites de la evaluación que aplica Validar.
        /// </summary>
        internal static Licencia.TipoLicencia TipoLicencia { get; private set; } = new Licencia.Personal();

        /// <summary>
        /// Texto que se muestra cuando no hay elemento seleccionado.
        /// </summary>
        internal const string _ninguno = "Ninguno";

        /// <summary>
        /// Ancho de los separadores y tamaño de los iconos de los botones de módulos.
        /// </summary>
        private const int DiasPruebaExtendida = 16;

        #endregion

        #region Estado

        private CIAItemArbol _ItemArbol;
        private List<CIAItemArbol> _listadoItemArbol;
        private FormPage _ModuloActual;
        private readonly string _archivoInicial;
        private bool _estaCerrado;
        private bool _enActivated;
        private bool _esCambioAmbiente;
        private bool inicializado;
        private bool cargandoFavoritos;
        private AuthenticatedLicenseStatus _authenticatedLicenseStatus = AuthenticatedLicenseStatus.Unvalidated;

        /// <summary>
        /// Verdadero mientras la ventana carga (hasta el final de Load).
        /// </summary>
        internal bool Iniciando { get; private set; } = true;

        /// <summary>
        /// Cuando está activo la ventana se cierra sin preguntar por cambios pendientes.
        /// </summary>
        internal bool EsCerrarPrograma { get; set; }

        internal bool cargandoNuevoProyecto;

        /// <summary>
        /// Los módulos lo marcan cuando cambian datos de los que depende el proyecto abierto
        /// (alimentos personalizados); al volver al área de trabajo se recalculan los árboles.
        /// </summary>
        internal bool RecargarProyecto { get; set; }

        /// <summary>
        /// Verdadero mientras el editor de menús actualiza sus árboles; la búsqueda en el proyecto
        /// espera a que termine.
        /// </summary>
        internal bool EstaActualizando { get; set; }

        /// <summary>
        /// El proyecto abierto es de solo lectura (en evaluación, tiene más de lo que ella permite).
        /// </summary>
        internal bool SoloLectura { get; private set; }

        internal bool EsSoloLectura()
        {
            if (!SoloLectura) return false;
            FormUtil.MensajeTray("El proyecto es de solo lectura", null, ToolTipIcon.Warning);
            return true;
        }

        /// <summary>
        /// Proyecto que aún no se ha guardado en un archivo.
        /// </summary>
        internal bool EsNuevoProyecto => string.IsNullOrEmpty(NombreArchivo);

        internal bool EsCicloActivo => Trabajo?.EsCicloActivo ?? false;

        internal AccionMenusPlus vistaActual = AccionMenusPlus.MostrarDetalle;
        internal AccionMenusPlus vistaNueva = AccionMenusPlus.MostrarDetalle;

        /// <summary>
        /// Problemas de diseño del proyecto y el que está seleccionado.
        /// </summary>
        private readonly List<CIAItemArbol> _errores = new List<CIAItemArbol>();
        internal CIAItemArbol errorActual;

        #endregion

        #region Controles creados fuera del diseñador

        internal PageManejadorMenus ManejadorMenus { get; private set; }
        internal ucInicio controlInicio;
        internal ArchivosRecientes tsMruList;
        internal PanelBackstage NuevoProyectoControl;
        internal PanelBackstage recienteControl;
        internal ucListadosPrecios ControlListadosPrecios;
        internal DlgGraficoNutricional dlgGraficoNutricional;
        internal FormArchivosGenerados archivosGeneradosForm;
        internal HistoriaNutricionalControl historiaNutricional;
        internal FormGABA dlgIntercambios;
        internal PageFavoritos Favoritos => ModuloActual as PageFavoritos;

        /// <summary>
        /// Filtros de las fuentes de alimentos que se muestran en las búsquedas.
        /// </summary>
        internal Command ckFuentePersonalizados, ckFuenteIcbf2018, ckFuenteIcbf2015, ckFuenteIcbf2005, ckFuenteIcbf1978, ckFuenteUsdaSr28;

        #endregion

        public FormMenusPlus() : this("")
        {
        }

        /// <param name="archivoInicial">Proyecto (.mns) que se abre al mostrar la ventana; vacío para
        /// empezar en la página de inicio.</param>
        public FormMenusPlus(string archivoInicial)
        {
            Principal = this;
            _archivoInicial = archivoInicial ?? "";
            InitializeComponent();
            CrearFiltrosFuentes();
            ControlAgregar = new ucAgregar { Visible = false };
            controlInicio = new ucInicio { Mp = this, Visible = false };
            Controls.Add(controlInicio);
            tsMruList = new ArchivosRecientes(MPUtil.ArchivoLocalUser("Recientes.txt")) { OnAbrirArchivo = AbrirArchivoReciente };
            NuevoProyectoControl = new PanelBackstage(this) { Dock = DockStyle.Fill };
            panelComenzar.Controls.Add(NuevoProyectoControl);
            CrearPlantillasNuevoProyecto();
            recienteControl = new PanelBackstage(this) { Dock = DockStyle.Fill };
            panelRecientes.Controls.Add(recienteControl);
            ControlListadosPrecios = new ucListadosPrecios { Visible = false };
            dlgGraficoNutricional = new DlgGraficoNutricional();
            archivosGeneradosForm = new FormArchivosGenerados();
            historiaNutricional = new HistoriaNutricionalControl { Dock = DockStyle.Fill, Visible = false };
            dlgIntercambios = new FormGABA();
            Acciones.Tooltip = superTooltip1;
            IniciarAcciones();
        }

        private void CrearFiltrosFuentes()
        {
            Command Crear(TablaFuente tabla)
            {
                var c = new Command(components) { Checked = true, Tag = tabla };
                c.Executed += (s, e) => CambiarFiltroFuente(c);
                return c;
            }

            ckFuentePersonalizados = Crear(TablaFuente.MisAlimentos);
            ckFuenteIcbf2018 = Crear(TablaFuente.Icbf2018);
            ckFuenteIcbf2015 = Crear(TablaFuente.Icbf2015);
            ckFuenteIcbf2005 = Crear(TablaFuente.Icbf2005);
            ckFuenteIcbf1978 = Crear(TablaFuente.Icbf1978);
            ckFuenteUsdaSr28 = Crear(TablaFuente.Usda28);
        }

        /// <summary>
        /// Pestaña Inicio del menú Archivo: los dos proyectos nuevos de la página de inicio, al
        /// comienzo de la lista, antes de los ejemplos (NuevoProyectoMenus cierra el menú).
        /// </summary>
        private void CrearPlantillasNuevoProyecto()
        {
            ButtonItem Plantilla(string texto, bool sinComidas)
            {
                var boton = new ButtonItem { Text = texto, ButtonStyle = eButtonStyle.ImageAndText, Image = ilSmall.Images[Iconos.MenusPlus] };
                boton.Click += (s, e) => NuevoProyectoMenus(sinComidas);
                return boton;
            }

            NuevoProyectoControl.panelPlantillas.Items.Insert(0, Plantilla("Proyecto de menús básico", true));
            NuevoProyectoControl.panelPlantillas.Items.Insert(1, Plantilla("Proyecto de menús con tiempos de comidas", false));
        }

        private IEnumerable<Command> FiltrosFuentes => new[]
            { ckFuentePersonalizados, ckFuenteIcbf2018, ckFuenteIcbf2015, ckFuenteIcbf2005, ckFuenteIcbf1978, ckFuenteUsdaSr28 };

        /// <summary>
        /// Tablas de composición y alimentos personalizados marcados para las búsquedas. El filtro
        /// de la tabla de 1978 lleva también su anexo, que no tiene filtro propio.
        /// </summary>
        internal HashSet<TablaFuente> TablasFuente
        {
            get
            {
                var tablas = new HashSet<TablaFuente>(FiltrosFuentes.Where(c => c.Checked).Select(c => (TablaFuente)c.Tag));
                if (tablas.Contains(TablaFuente.Icbf1978)) tablas.Add(TablaFuente.AnexoIcbf1978);
                return tablas;
            }
        }

        /// <summary>
        /// Las tablas de composición marcadas, sin los alimentos personalizados.
        /// </summary>
        internal HashSet<TablaFuente> TablasFuenteAlm
        {
            get
            {
                var tablas = TablasFuente;
                tablas.Remove(TablaFuente.MisAlimentos);
                return tablas;
            }
        }

        /// <summary>
        /// La casilla enlazada ya cambió el filtro; si no queda ninguna fuente marcada, se vuelve a
        /// marcar.
        /// </summary>
        private void CambiarFiltroFuente(Command filtro)
        {
            if (FiltrosFuentes.Any(c => c.Checked)) return;
            FormUtil.MensajeTray("Debe seleccionar al menos una fuente de alimentos", null, ToolTipIcon.Warning);
            filtro.Checked = true;
        }

        /// <summary>
        /// Verdadero (y avisa) cuando, tras desmarcar la casilla, no queda ninguna fuente marcada.
        /// </summary>
        internal bool ErrorValidarFiltro(CheckBoxItem check)
        {
            if (FiltrosFuentes.Any(c => c.Checked && c != check.Command)) return false;
            if (check.Checked) return false;
            FormUtil.MensajeTray("Debe seleccionar al menos una fuente de alimentos", null, ToolTipIcon.Warning);
            check.Checked = true;
            return true;
        }

        #region Ejecución diferida

        public void EjecutarAsincronico(Action accion)
        {
            // Sin ventana creada aún (constructor) no hay cola de mensajes; la carga (Load) refresca.
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke(accion);
        }

        internal void EjecutarAsincronicoParams(Action<object> accion, object parametro)
        {
            if (IsDisposed) return;
            BeginInvoke(accion, parametro);
        }

        internal void EjecutarRetardado(Action accion, int milisegundos)
        {
            FormUtil.EjecutarRetrazado(this, accion, milisegundos);
        }

        public TiempoAccion CronometrarAccion(string mensaje) => new TiempoAccion(this, mensaje);

        #endregion
    }
}
