/*
 * Runs the modal panel used to add foods or preparations to the selected menu container, or to
 * swap one food for another. MostrarAgregar or MostrarCambiar records the current container, sets
 * up labels, tabs and weight, sets EsAgregar and shows the panel through the main form. Key
 * presses in the search box go to a TypeAssistant, and its Idled event sends the text to the
 * most-used statistics control, the food source control or the preparation search, depending on
 * the selected tabs. Added items come back through UtilizadoAgregado, which stores the last item
 * and then either refocuses the search box or closes the panel. The enTransaccion flag blocks
 * searches and weight writes while a Mostrar method is still setting things up.
 */
using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using TormeRa.Controles;
using TormeRa.Dialogos;
using EvleLia;
using MPDalc;
using MenusPlus.Domain.Tipos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AccionMenusPlus = MenusPlus.Domain.Tipos.AccionMenusPlus;

namespace TormeRa.Paneles
{
    public partial class ucAgregar : UserPanel
    {
        /// <summary>
        /// Only ProcesarUtilizados sets this, always to true, after it passes text to the
        /// statistics control.
        /// </summary>
        internal bool EsBuscarUtilizados;

        /// <summary>
        ///     Texto predefinido de búsqueda
        /// </summary>
        private const string WatermarkAlimento = "Buscar por nombre, código o grupo de alimentos";

        /// <summary>
        ///     Contador de eventos de busqueda intentados.
        /// </summary>
        private int contadorBusqueda;

        /// <summary>
        ///     Si el control se encuentra en la ventana de Visual Studio
        /// </summary>
        private readonly bool _designMode;

        private readonly string _mensajeBuscar = "Buscar";
        private readonly string _mensajeBuscarLargo = "Digite palabras clave del nombre, por ejemplo: carne res";
        /// <summary>
        /// Backing field for AgregarMas. The Guardar button sets it to false and the Guardar y
        /// agregar más button sets it to true, each right before EjecutarAgregar, so the flag is
        /// already in place when the added item is reported back.
        /// </summary>
        private bool _esAgregarMas;

        /// <summary>
        ///     Si el control se ha inicializado
        /// </summary>
        private bool inicializado;

        private bool isBusyProcessing;

        /// <summary>
        /// Guard for RecalcularPesos. It is cleared while code sets EsPesoNeto and Peso itself, so
        /// those assignments do not overwrite the tree's PesoNeto or PesoBruto, and set again
        /// afterwards.
        /// </summary>
        private bool inicializarPeso;

        /// <summary>
        ///     Asistente que controla los eventos de cambio de texto del control de búsqueda.
        /// </summary>
        private TypeAssistant asistenteBuscar;

        /// <summary>
        /// Starts true, so EjecutarBusqueda, the tab handler and RecalcularPesos do nothing until a
        /// Mostrar method has shown the panel and cleared it. Each Mostrar sets it back to true
        /// first.
        /// </summary>
        private bool enTransaccion = true;

        public ucAgregar()
        {
            // At design time, everything after this returns early, because the wiring below
            // depends on the running main form and its menus.
            this.InitializeComponent();

            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode) return;

            // Puts the statistics control in add mode and routes its add action to
            // OnAgregarUtilizado, which does nothing in change mode.
            ControlEstadisticas.ModoAgregar = true;
            ControlEstadisticas.OnAgregar = OnAgregarUtilizado;
            ControlEstadisticas.OcultarHerramientas();

            // Key-up events only call TextChanged on this assistant. The searches themselves run
            // from asistenteBuscar_Idled.
            asistenteBuscar = new TypeAssistant(600);
            asistenteBuscar.Idled += asistenteBuscar_Idled;

            // Index 0 is the NETO item. The SelectedIndexChanged this raises reaches
            // RecalcularPesos, which returns because inicializarPeso is still false.
            cboxTipoPeso.SelectedIndex = 0;
            txtBuscarAlimentos.TextBox.KeyUp += txtBuscarAlimentos_KeyUp;
            txtBuscarAlimentos.TextBox.KeyPress += txtBuscarAlimentos_KeyPress;

            btnCrearPreparacion.Click += btnCrearPreparacion_Click;
            btnCrearAlimento.Click += btnAgregarAlimento_Click;

            // The lambda reads AgregarMas when the event fires, not when it is subscribed, so the
            // latest button choice applies.
            ControlBuscarElementos.OnAgregado +=
                itemArbol =>
                    UtilizadoAgregado(itemArbol, AgregarMas);

            ControlAlimentos.OnAgregado +=
                itemArbol =>
                    UtilizadoAgregado(itemArbol, AgregarMas);
        }

        /// <summary>
        /// Stores the item even in change mode so CerrarPanel can select it later. Only in add mode
        /// does it go on to refocus the search or close the panel.
        /// </summary>
        private void UtilizadoAgregado(CIAItemArbol itemArbol, bool agregarMas)
        {
            UltimoItem = itemArbol;

            if (!EsAgregar)
            {
                return;
            }

            ValidarCerrarPanel(agregarMas);
        }

        /// <summary>
        /// Overload that takes the add-more choice as an argument. The parameterless overload below
        /// reads AgregarMas instead.
        /// </summary>
        private void ValidarCerrarPanel(bool agregarMas)
        {
            if (agregarMas)
            {
                SeleccionarTextoBuscar();
                return;
            }

            CerrarPanel();
        }

        internal void ValidarCerrarPanel()
        {
            if (AgregarMas)
            {
                SeleccionarTextoBuscar();
                return;
            }

            CerrarPanel();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the panel from any child control. Returning true marks the key as
            // handled, so it is not processed further.
            if (keyData == Keys.Escape)
            {
                CerrarPanel();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void asistenteBuscar_Idled(object sender, EventArgs e)
        {
            // Invoke throws if the control has no window handle, so a disposed panel or one not
            // yet created skips the search.
            if (IsDisposed || !IsHandleCreated)
                return;

            Invoke((MethodInvoker)(() =>
            {
                // The most-used tab is searched directly here, so this branch runs even when
                // enTransaccion or Mp.EstaActualizando would make EjecutarBusqueda return early.
                if (navResultados.SelectedTab == pagUtilizados)
                {
                    ControlEstadisticas.Ejecutar(_textoBusqueda);
                    return;
                }

                EjecutarBusqueda();
            }));
        }


        #region Propiedades

        /// <summary>
        ///     Form Principal.
        /// </summary>
        [Browsable(false)]
        private FormMenusPlus Mp => FormMenusPlus.Principal;

        /// <summary>
        ///     Área de trabajo arbol
        /// </summary>
        [Browsable(false)]
        public CIAItemArbol ItemArbol => Mp.ManejadorMenus.GetItemArbol();

        /// <summary>
        ///     Área de trabajo arbol
        /// </summary>
        [Browsable(false)]
        internal CIAPlanAlimentacion PlanAlimentacion => Mp.ManejadorMenus.PlanAlimentacion;

        /// <summary>
        ///  El contenedor seleccionado en el momento de ejecutar el panel de agregar
        /// </summary>
        [Browsable(false)]
        internal CIACustomContenedor Contenedor => _trabajoContenedorRuta;

        /// <summary>
        ///     Editor
        /// </summary>
        [Browsable(false)]
        private PageManejadorMenus EditorPlan => Mp.ManejadorMenus;

        /// <summary>
        ///  Obtiene el peso neto en gramos.
        /// </summary>
        [Browsable(false)]
        internal decimal? PesoNeto => ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoNeto;

        /// <summary>
        ///  Obtiene el peso bruto en gramos.
        /// </summary>
        [Browsable(false)]
        internal decimal? PesoBruto => ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoBruto;

        /// <summary>
        /// Indica si el peso es neto o bruto
        /// </summary>
        [Browsable(false)]
        internal bool EsPesoNeto
        {
            // Index 0 is PESO NETO and index 1 is PESO BRUTO, in the order the combo items were
            // added. Setting the index raises SelectedIndexChanged, which triggers
            // RecalcularPesos.
            get => cboxTipoPeso.SelectedIndex == 0;
            set => cboxTipoPeso.SelectedIndex = value ? 0 : 1;
        }

        /// <summary>
        ///     Obtiene o establece el peso en gramos.
        /// </summary>
        [Browsable(false)]
        internal decimal Peso
        {
            // The editor holds a double. The getter converts it to decimal, and the setter casts
            // back and raises ValueChanged, which triggers RecalcularPesos.
            get { return Convert.ToDecimal(diPeso.Value); }
            set
            {
                diPeso.Value = (double)value;
            }
        }

        /// <summary>
        /// Pestaña que se está consultando
        /// </summary>
        [Browsable(false)]
        private bool EsAgregarAlimento
        {
            // True only while the food-source tab is selected in the inner tab control.
            get { return navBusqueda.SelectedTab == pagBuscarAlimentos; }
        }

        [Browsable(false)]
        internal bool EsAgregar
        {
            get => _esAgregar;
            set
            {
                // Set this through the property, not through _esAgregar, so the food control's
                // mode and the save button label stay in step: "Guardar" in add mode and "Cambiar"
                // in change mode.
                _esAgregar = value;
                ControlAlimentos.EsAgregar = value;
                saveButton.Text = value ? "Guardar" : "Cambiar";
            }
        }

        private string _textoBusqueda
        {
            get { return txtBuscarAlimentos.Text; }
            set { txtBuscarAlimentos.Text = value; }
        }

        /// <summary>
        ///     Utlimo item arbol.
        /// </summary>
        private CIAItemArbol UltimoItem { get; set; }

        /// <summary>
        /// Contenedor donde se hace la busqueda
        /// </summary>
        private CIACustomContenedor _trabajoContenedorRuta { get; set; }

        /// <summary>
        /// Dereferences the container directly, so ActualizarInterface may only run after a Mostrar
        /// method has assigned _trabajoContenedorRuta.
        /// </summary>
        private string _contenedorRutaRutaGui => _trabajoContenedorRuta.RutaGui;

        public bool AgregarMas
        {
            get => _esAgregarMas;
            set => _esAgregarMas = value;
        }

        /// <summary>
        /// Comidas carga desde el padre
        /// </summary>
        [Browsable(false)]
        private ListaComidas Comidas { get; } = new ListaComidas();

        private List<IxveLin.Clases.Porciones.Porcion> Porciones = new List<IxveLin.Clases.Porciones.Porcion>();

        private bool _esAgregar;

        #endregion

        #region Eventos.

        private void ucAgregar_Load(object sender, EventArgs e)
        {
           
            // The inicializado flag makes this one-time setup run once, even if Load is raised
            // again.
            if (_designMode) return;

            if (inicializado) return;

            inicializado = true;

            AjustarEstiloBarraHerramientas();

            ControlBuscarElementos.TipoBusqueda = TipoBusqueda.Preparaciones;
            ControlBuscarElementos.ModoAgregar();
            ControlBuscarElementos.ImagenesPequeñas = Mp.ilSmall;
            ControlBuscarElementos.ImagenesGrandes = Mp.ilLarge;

            // ObjectListView only applies IsVisible changes after RebuildColumns, so the location
            // and type columns are hidden by the rebuild call.
            ControlBuscarElementos.ManArbol.ColUbicacion.IsVisible = false;
            ControlBuscarElementos.ManArbol.ColTipo.IsVisible = false;
            ControlBuscarElementos.ManArbol.Arbol.RebuildColumns();

            ControlAlimentos.AgregarFuenteCQ.ManArbol.OnSeleccionarItemArbol += DoSeleccionarItemArbol;
        }

        #endregion

        #region Metodos asistentes
        /// <summary>
        /// Ejecuta una busqueda en uno y otro tipo de lista.
        /// </summary>
        private async void txtBuscarAlimentos_KeyUp(object sender, KeyEventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        private void txtBuscarAlimentos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sets Handled so the carriage return is not added to the text. It then searches
            // right away instead of waiting for the assistant, and the inner tab picks whether
            // preparations or foods are searched.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                if (navBusqueda.SelectedTab == pagBuscarPreparaciones)
                {
                    Mp.EjecutarAsincronico(BuscarPreparaciones);
                    return;
                }
                Mp.EjecutarAsincronico(BuscarAlimentos);
                return;
            }
        }

        #endregion Metodos asistentes

        #region Botones

        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            // Toggles between filling the parent and keeping the undocked size. The button's
            // Checked state holds the current mode.
            btnMaximizar.Checked = !btnMaximizar.Checked;
            Dock = btnMaximizar.Checked ? DockStyle.Fill : DockStyle.None;
        }

        /// <summary>
        ///     Accion cuando cuando cambiamos de alimento/preparación
        /// </summary>
        private void DoSeleccionarItemArbol(CIAItemArbol item, bool escambiovalor)
        {
        }

        /// <summary>
        ///     Evento de item agregado
        /// </summary>
        /// <param name="item"></param>
        private void OnAgregarUtilizado(CIAItemArbol item)
        {

            // A null item or change mode ends here. In add mode the item is wrapped in a
            // one-element list, and a null result means nothing was added, so no tray message is
            // shown.
            if (item == null) return;

            if (!EsAgregar)
            {
                return;
            }

            var resultado = Mp.AgregarElementoUtilizado(new[] { item }.ToList());

            if (resultado == null) return;

            FormUtil.MensajeTray($"Se agregó '{resultado.Nombre}'");

            UtilizadoAgregado(resultado, AgregarMas);
        }

        /// <summary>
        ///     Evento al dar doble click en el item/alimento de la lista.
        /// </summary>
        private void ControlBuscarElementos_OnDobleClick(object sender, EventArgs e)
        {
            // A double click always closes the panel after adding, whatever the last button choice
            // was.
            AgregarMas = false;
            EjecutarAgregarPreparacion();
        }

        private void ProcesarUtilizados(KeyEventArgs e)
        {
            var txt = txtBuscarAlimentos;
            // Empty text returns at once. Other text goes out trimmed on a non-Enter key only when
            // one or more characters are left, and untrimmed on Enter, so "  " does nothing on a
            // normal key but sends "  " on Enter.
            var texto = txt.Text?.Trim();

            if (txt.Text == "")
                return;

            if (e.KeyData != Keys.Return && texto?.Length >= 1)
            {
                ControlEstadisticas.Ejecutar(texto);
                EsBuscarUtilizados = true;
            }
            else if (e.KeyData == Keys.Return)
            {
                ControlEstadisticas.Ejecutar(txt.Text);
                EsBuscarUtilizados = true;
            }
        }

        private void btnAgregar2_Click(object sender, EventArgs e)
        {
            _esAgregarMas = false;
            EjecutarAgregar();
        }

        private void EjecutarAgregar()
        {
            // Picks the action from both tab controls. On the sources tab, foods are added or
            // changed depending on EsAgregar, and preparations are added. On the most-used tab,
            // add mode goes through the statistics control's DobleClic, and change mode swaps the
            // item for the selected statistic and closes the panel.
            if (navResultados.SelectedTab == pagDisponibles)
            {
                if (navBusqueda.SelectedTab == pagBuscarAlimentos)
                {
                    if (EsAgregar)
                    {
                        EjecutarAgregarAlimento();
                    }
                    else
                    {
                        EjecutarCambiarAlimento();
                    }
                }
                else if (navBusqueda.SelectedTab == pagBuscarPreparaciones)
                {
                    EjecutarAgregarPreparacion();
                }
            }
            else
            {
                if (EsAgregar)
                {
                    ControlEstadisticas.DobleClic();
                }
                else
                {
                    Mp.ManejadorMenus.CambiarAlimentoConUtilizado(ControlEstadisticas.AlimentoSelecionado);
                    Mp.CerrarPanelAgregar();
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            CerrarPanel();
        }

        //Clic al crear un alimento.
        private void btnAgregarAlimento_Click(object sender, EventArgs e)
        {
            // Runs the main form's global create-food action instead of CrearAlimento in this
            // class.
            Mp.Acciones[AccionMenusPlus.Crear_alimento].Ejecutar();
        }

        private void btnCrearPreparacion_Click(object sender, EventArgs e)
        {
            CrearPreparacion();
        }
        #endregion Botones



        /// <summary>
        /// Limpiar la busqueda.
        /// </summary>
        private void LimpiarBusqueda()
        {
            // Called when the search box's clear button is pressed. It searches again with empty
            // text and then puts the focus back in the box.
            _textoBusqueda = "";
            IniciarCrearAlimento();
            EjecutarBusqueda();
            SeleccionarTextoBuscar();
        }

        private void navResultados_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Ignored before Load and during a Mostrar call, because those methods set SelectedTab
            // themselves and run their own search.
            if (!inicializado) return;
            if (enTransaccion) return;
            if (e.NewValue == pagUtilizados)
            {
                ControlEstadisticas.Ejecutar(_textoBusqueda);
                return;
            }
            EjecutarBusqueda();
        }

        private void cboxTipoPeso_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inicializado) return;
            asistenteBuscar.TextChanged();
        }

        private void ActualizarControlesCrear(string nombre)
        {

        }

        private void AjustarEstiloBarraHerramientas()
        {
        }

        private void RecalcularPesos(object sender, EventArgs e)
        {
            // Both guards must pass: weights are not being set by code, and the panel is not
            // mid-setup.
            if (!inicializarPeso) return;
            if (enTransaccion) return;

            // Exactly one weight is kept and the other is set to null. For example, PESO BRUTO
            // with 250 gives PesoNeto = null and PesoBruto = 250. Results are then searched again
            // through the assistant.
            if (EsPesoNeto)
            {
                ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoNeto = (decimal)diPeso.Value;
                ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoBruto = null;
            }
            else
            {
                ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoNeto = null;
                ControlAlimentos.AgregarFuenteCQ.ManArbol.PesoBruto = (decimal)diPeso.Value;
            }

            asistenteBuscar.TextChanged();
        }

        #region Metodos

        /// <summary>
        /// Cierra el panel de búsqueda de alimentos
        /// </summary>
        internal override void CerrarPanel()
        {
            // Closes the modal panel first. Then, if an item was added or changed, selects it in
            // the trees and the name column, and clears UltimoItem so a later close does not
            // select it again.
            Mp.CloseModalPanel(Mp.ControlAgregar);
            
            if (UltimoItem == null)
                return;

            Mp.SeleccionarArboles(UltimoItem);

            Mp.Trabajo.ControlMenus.SeleccionarColumnaNombre(false);
            UltimoItem = null;
        }

        public void ConstruirPestañasBusqueda(FormMenusPlus formMenusPlus)
        {
            try
            {
                // While EstaActualizando is true, EjecutarBusqueda returns early, so switching the
                // tab here does not start a search. The finally block resets it even if an
                // exception is thrown.
                formMenusPlus.EstaActualizando = true;

                ControlBuscarElementos.TipoBusqueda = TipoBusqueda.Preparaciones;

                navBusqueda.SelectedTab = pagBuscarPreparaciones;
            }
            finally
            {
                formMenusPlus.EstaActualizando = false;
            }
        }

        public void IniciarAcciones()
        {
            AccionesPanel();
        }

        /// <summary>
        ///     Selecciona todo el texto en el control.
        /// </summary>
        internal void SeleccionarTextoBuscar()
        {
            // Focusing and selecting all text are deferred through EjecutarRetrazado, and DoEvents
            // first handles pending window messages.
            FormUtil.EjecutarRetrazado(Mp, () =>
            {
                Application.DoEvents();
                txtBuscarAlimentos.TextBox.SelectAll();
                txtBuscarAlimentos.TextBox.Focus();
            }, 200);
        }

        /// <summary>
        ///     Busca el texto en las preparaciones.
        /// </summary>
        private void BuscarPreparaciones()
        {
            ControlBuscarElementos.EjecutarBusqueda(_textoBusqueda);
        }

        /// <summary>
        ///     Busca el texto en las tablas de alimentos y los alimentos personalizados.
        /// </summary>
        private void BuscarAlimentos()
        {
            ControlAlimentos.Buscar(_textoBusqueda);
        }

        public void EjecutarBusqueda()
        {
            // The order matters: global update and panel setup block everything, then the
            // most-used tab wins over the inner tabs, and foods are checked before the preparation
            // search is used as the fallback.
            if (Mp.EstaActualizando) return;
            if (enTransaccion) return;

            if (navResultados.SelectedTab == pagUtilizados)
            {
                ControlEstadisticas.Ejecutar(_textoBusqueda);
                return;
            }


            if (navBusqueda.SelectedTab == pagBuscarAlimentos)
            {
                ControlAlimentos.Buscar(_textoBusqueda);                
                return;
            }

            ControlBuscarElementos.EjecutarBusqueda(_textoBusqueda);
        }

        #endregion Metodos

        #region Nuevo Alimento

        private void IniciarCrearAlimento()
        {

        }

        /// <summary>
        /// Evento crear alimento.
        /// </summary>
        internal void CrearAlimento()
        {
            // Suggests the current search text as the name. A blank answer or a read-only project
            // stops here before anything is created.
            string nombre = MPInputBox.Show("Agregar alimento personalizado", "Nombre del alimento", _textoBusqueda);

            if (string.IsNullOrWhiteSpace(nombre))
                return;

            if (Mp.EsSoloLectura())
                return;

            CIAAlimento alimento = null;

            alimento = AgrearAlimento(nombre);

            if (alimento == null)
                return;

            // Makes the new food findable: the search text becomes its name, personalized foods
            // are switched on, the search runs, and the result whose Fuente is the same object is
            // selected and added.
            _textoBusqueda = alimento.Nombre;

            if (!ControlAlimentos.switchPersonalizado.Checked)
                ControlAlimentos.switchPersonalizado.Checked = true;

            EjecutarBusqueda();

            ComposicionAlimento comp =
            ControlAlimentos.AgregarFuenteCQ.Encontrados.Where(a => a.Fuente == alimento).FirstOrDefault();

            if (comp == null)
                return;
            ControlAlimentos.AgregarFuenteCQ.Arbol.SelectedItem = comp;

            EjecutarAgregarAlimento();
        }

        public bool EjecutarAgregarAlimento()
        {
            // Returns whatever the food control's add-or-change call reports. Unlike
            // EjecutarCambiarAlimento, it does not close the panel.
            if (ControlAlimentos.EjecutarAgregarCambiar())
            {
                return true;
            }
            return false;            
        }

        private void EjecutarCambiarAlimento()
        {
            // The panel closes only when the change succeeds, so on failure it stays open for
            // another choice.
            if (ControlAlimentos.EjecutarCambiar())
            {
                Mp.CerrarPanelAgregar();
            }
        }

        protected CIAAlimento AgrearAlimento(string nombre)
        {
            CIAAlimento alimento = null;

            try
            {
                // Names are compared trimmed and in lower case, so " Arroz " counts as a duplicate
                // of "arroz" and nothing is created.
                if (Configuracion.ServidorFuentesCQ.Alimentos.Nodos.FirstOrDefault(i => i.Nombre.Trim().ToLower().Equals(nombre.Trim().ToLower())) != null)
                {
                    FormUtil.MensajeAlerta($"Ya existe un alimento con el nombre '{nombre}'", "Error Nuevo Alimento");
                    return null;
                }

                if (!PageAlimentos.CrearAlimento(out alimento, nombre))
                    return null;

                // A backup of the standard foods is made before they are saved. Any failure in
                // these steps shows an error and returns null.
                MPUtil.CrearBackupAlmEstandar();

                MPUtil.GuardarAlimentosEstandar();
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos");
                alimento = null;
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación");
                alimento = null;
            }

            return alimento;
        }

        /// <summary>
        /// Same backup-then-save pattern as AgrearAlimento, but it reports success as a bool and
        /// confirms the change with a message.
        /// </summary>
        protected static bool ModificarAlimentoPersonalizado(CIAAlimento alimento)
        {
            try
            {
                if (!PageAlimentos.ModificarAlimento(alimento, false)) return false;

                MPUtil.CrearBackupAlmEstandar();
                MPUtil.GuardarAlimentosEstandar();

                FormUtil.MensajeOK($"Se modifico el alimento personalizado {alimento.Nombre}");

                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos");
                return false;
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación");
                return false;
            }
        }
        #endregion Nuevo

        #region Crear preparación

        private void IniciarCrearPreparacion()
        {

        }

        private void CrearPreparacion()
        {           
            // The search text becomes the new preparation's name, and blank text becomes null. The
            // meal-time check on Contenedor can stop the creation, and on success the panel
            // closes.
            var nombre = _textoBusqueda;

            if (Mp.EsSoloLectura())
                return;

            if (string.IsNullOrWhiteSpace(nombre))
            {
                nombre = null;
            }

            if (!MenusPlusUtil.EsSeleccionarTiempoComidas(Contenedor))
                return;

            Mp.Trabajo.ControlMenus.AgregarPreparacion(Contenedor, false, nombre);
            Mp.CerrarPanelAgregar();

        }

        private void EjecutarAgregarPreparacion()
        {
            // Both checks must pass before the preparation search control adds its selection. The
            // added item comes back through OnAgregado.
            if (Mp.EsSoloLectura())
                return;

            if (!MenusPlusUtil.EsSeleccionarTiempoComidas(Contenedor))
                return;

            ControlBuscarElementos.EjecutarAgregar(true);
        }


        /// <summary>
        ///     Establece las comidas que se usaran en la clase.
        /// </summary>
        /// <param name="comidas"></param>
        public void AsignarComidas(ListaComidas comidas = null)
        {
            // A null argument keeps the current list but still links each child element's Padre to
            // its meal. A non-null list replaces the contents first.
            if (comidas != null)
            {
                Comidas.Clear();
                Comidas.AddRange(comidas);
            }

            foreach (Comida c in Comidas)
            {
                foreach (ElementoMenu eh in c.Hijos)
                    eh.Padre = c;
            }
        }

        public void ActualizarComidas()
        {
            AsignarComidas(Configuracion.Proyecto.Comidas);
        }

        #endregion Crear preparación

        #region Mostrar

        /// <summary>
        /// Muestra el control de búsqueda de alimentos.
        /// </summary>
        public void MostrarAgregar(bool esPreparacion, bool seleccionarTexto = false)
        {
            // Returns if any modal panel is already shown. Otherwise the container is stored
            // before ActualizarInterface reads it, and EsAgregar is set before SeleccionarAgregar.
            if (Mp.IsModalPanelDisplayed)
                return;

            enTransaccion = true;


            // Goes through Mp.ControlAgregar, the instance the main form shows, to rebuild the
            // food columns.
            Mp.ControlAgregar.ControlAlimentos.RecostruirColumnas();

            if (esPreparacion)
            {
                lblRegistrar.Text = "Agregar preparación";
                btnGuardarAgregar.Visible = true;
                _trabajoContenedorRuta = Mp.Trabajo.ContenedorRuta;
            }
            else
            {
                lblRegistrar.Text = "Agregar alimento";
                btnGuardarAgregar.Visible = true;
                _trabajoContenedorRuta = Mp.Trabajo.ContenedorRuta;
            }

            ActualizarInterface(esPreparacion);

            navBusqueda.Refresh();
            txtBuscarAlimentos.Text = "";

            EsAgregar = true;

            SeleccionarAgregar(esPreparacion);

            navResultados.SelectedTab = pagDisponibles;

            Mp.ShowModalPanel(Mp.ControlAgregar);

            // DoEvents lets the shown panel finish handling its messages before enTransaccion is
            // cleared and searches can run.
            Application.DoEvents();
            enTransaccion = false;
            if (seleccionarTexto)
            {
                SeleccionarTextoBuscar();
            }
        }


        
        /// <summary>
        /// Muestra el control de búsqueda de alimentos.
        /// </summary>
        public void MostrarCambiar(CIAItemArbol itemArbol, bool seleccionarTexto = false)
        {
            if (Mp.IsModalPanelDisplayed)
                return;
 
            // Change mode starts with the item's name as the search text. The weight is taken from
            // its PesoNeto when it is a CIACQuimica and is 0 otherwise, and inicializarPeso is off
            // meanwhile so the tree weights are not written.
            enTransaccion = true;

            Mp.ControlAgregar.ControlAlimentos.RecostruirColumnas();

            _trabajoContenedorRuta = Mp.Trabajo.ContenedorRuta;

            btnGuardarAgregar.Visible = false;

            ActualizarInterface(false);

            lblRegistrar.Text = $"Cambiar alimento '{itemArbol.Nombre}'";


            navBusqueda.Refresh();

            txtBuscarAlimentos.Text = itemArbol.Nombre;
            inicializarPeso = false;
            EsPesoNeto = true;
            Peso = ((itemArbol as CIACQuimica)?.PesoNeto) ?? decimal.Zero;

            inicializarPeso = true;


            EsAgregar = false;

            navResultados.SelectedTab = pagDisponibles;

            Mp.ShowModalPanel(Mp.ControlAgregar);

            Application.DoEvents();
            enTransaccion = false;
            // This method does not call SeleccionarAgregar, so it starts its own search once
            // enTransaccion is cleared.
            EjecutarBusqueda();
            if (seleccionarTexto)
            {
                SeleccionarTextoBuscar();
            }

        }

        private void ActualizarInterface(bool esPreparacion)
        {
            // The bold tags are DotNetBar text markup. The container must already be set, because
            // _contenedorRutaRutaGui dereferences it.
            lbRuta.Text = "Agregar en <b>" + _contenedorRutaRutaGui + "</b>";

            btnCrearAlimento.Visible = !esPreparacion;
            btnCrearPreparacion.Visible = esPreparacion;

            ControlEstadisticas.EsPreparacion = esPreparacion;

            // Only one inner tab is visible at a time: foods for the food mode and preparations
            // for the preparation mode.
            pagBuscarPreparaciones.Visible = esPreparacion;
            pagBuscarAlimentos.Visible = !esPreparacion;

            if (esPreparacion)
            {
                txtBuscarAlimentos.WatermarkText = "Escriba una parte del nombre de la preparación";

                pagDisponibles.Text = "Preparaciones personalizadas";
                pagDisponibles.Symbol = "\uF005";

                pagUtilizados.Text = "Más utilizadas";
            }
            else
            {
                txtBuscarAlimentos.WatermarkText = WatermarkAlimento;

                pagDisponibles.Text = "Fuentes de alimentos";
                pagDisponibles.Symbol = "\uF1C0";

                pagUtilizados.Text = "Más utilizados";
            }
        }

        internal void SeleccionarAgregar(bool esPreparacion)
        {
            // Picks the inner tab, then resets the weight to 100 as net weight with
            // inicializarPeso off, so the tree's weights are not overwritten.
            navBusqueda.SelectedTab = esPreparacion ? pagBuscarPreparaciones : pagBuscarAlimentos;
            ActualizarControlesCrear(_textoBusqueda);
            inicializarPeso = false;
            EsPesoNeto = true;
            Peso = 100;
            inicializarPeso = true;
            Mp.EjecutarAsincronico(EjecutarBusqueda);
        }

        #endregion Mostrar


        #region Eventos.

        private void btnLimpliar_Click(object sender, CancelEventArgs e)
        {
            // Runs when the search box's clear button is clicked.
            LimpiarBusqueda();
        }
        #endregion Eventos.

        #region Controles
        private void btnGuardarAgregar_Click(object sender, EventArgs e)
        {
            // Marks the add as add-more, so after saving, the search text is selected again
            // instead of closing the panel.
            _esAgregarMas = true;
            EjecutarAgregar();
        }
        #endregion Controles

        private void panelEx3_Click(object sender, EventArgs e)
        {

        }
    }
}
