/*
 * Provides a food search panel whose sources can be chosen in two linked ways: six checkboxes in a
 * drop-down, and matching tokens in a token editor. Changing either one rebuilds the token
 * selection and re-runs the last search text. Results and the current selection are kept by the
 * CAgregarEnMenu object in AgregarFuenteCQ, which IniciarBarraBusqueda must create before any
 * search or selection handler runs. A row whose composition has a Fuente is a personalized food.
 * Selecting one enables the Modify and Delete toolbar, and those actions run deferred, save the
 * standard food store and refresh the menus. Adding or replacing a food in the current plan goes
 * through the main form's menu manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using VelvaTix;
using Infralution.Controls.VirtualTree;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;
using EvleLia;
using TormeRa.Clases;
using IxveLin.ItemArbol;
using System.ComponentModel;
using IxveLin.Extensiones;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MPDalc;

namespace TormeRa
{
    public class ucBuscarAlimentos : UserControl
    {
        /// <summary>
        /// Chooses the path in DoAgregarCambiarAlimento: true adds the selected food to the plan,
        /// false replaces the current food with it.
        /// </summary>
        private bool _esAgregar;
        /// <summary>
        /// Captured once in the constructor. In the designer the constructor stops early, so
        /// handlers, command bindings and tokens that need the main form are never set up.
        /// </summary>
        private readonly bool _designMode;
        private bool Actualizando;
        /// <summary>
        /// The last search text after ValidarTextoSql has processed it. It is reused when sources
        /// change or after a delete, so the same query runs again against the new source set. It is
        /// empty until the first Buscar call.
        /// </summary>
        private string ultimoTexto = "";

        /// <summary>
        /// These texts are both the token Text values and the keys in BuscarCheck. BuscarToken
        /// matches on Text, so a token whose text differs from its constant cannot be selected or
        /// mapped to a checkbox.
        /// </summary>
        private const string _tcac2018 = "TCAC 2018";
        private const string _tcac2015 = "TCAC 2015";
        private const string _tcac2005 = "TCAC 2005";
        private const string _tcac1978 = "TCAC 1978";
        private const string _usdaSr18 = "USDA SR 18";
        private const string _Personalizados = "Alimentos personalizados";


        [Browsable(false)]
        public CAgregarEnMenu AgregarFuenteCQ;
        [Browsable(false)]
        public Action<CIAItemArbol> OnAgregado;

        private System.ComponentModel.IContainer components;
        internal Infralution.Controls.VirtualTree.VirtualTree ArbolResultado;
        private DevComponents.DotNetBar.Controls.TokenEditor tokenEditor1;
        private DevComponents.DotNetBar.Metro.MetroToolbar panelResultado;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        internal DevComponents.DotNetBar.CheckBoxItem switchPersonalizado;
        private DevComponents.DotNetBar.CheckBoxItem chk2018;
        private DevComponents.DotNetBar.CheckBoxItem chk2015;
        private DevComponents.DotNetBar.CheckBoxItem chk2005;
        private DevComponents.DotNetBar.CheckBoxItem chk1978;
        private DevComponents.DotNetBar.CheckBoxItem chkUsda;
        private DevComponents.DotNetBar.LabelItem lbResultado;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.Metro.MetroToolbar barComandos;
        private DevComponents.DotNetBar.ButtonItem btnModificar;
        private DevComponents.DotNetBar.ButtonItem btnBorrar;

        public bool EsAgregar
        {
            get => _esAgregar;
            set => _esAgregar = value;
        }

        [Browsable(false)]
        public FormMenusPlus Mp
        {
            get => FormMenusPlus.Principal;
        }

        public ucBuscarAlimentos()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
                return;

            // All six checkboxes share one handler, so toggling any source resyncs the tokens and
            // searches again.
            switchPersonalizado.CheckedChanged += SwitchPersonalizado_CheckedChanged;
            chk2018.CheckedChanged += SwitchPersonalizado_CheckedChanged;
            chk2015.CheckedChanged += SwitchPersonalizado_CheckedChanged;
            chk2005.CheckedChanged += SwitchPersonalizado_CheckedChanged;
            chk1978.CheckedChanged += SwitchPersonalizado_CheckedChanged;
            chkUsda.CheckedChanged += SwitchPersonalizado_CheckedChanged;

            // Binds the checkbox commands before the tokens are created. No handler depends on the
            // tokens until a checkbox changes.
            FiltrosTablas();

            // Token values "0" to "5" are never read here; lookups go by the display text set from
            // the constants.
            var tokPersonalizados = new EditToken("0", _Personalizados) {Tooltip = "Alimentos adicionales agregados a MenusPlus"};
            var tok2018 = new EditToken("1", _tcac2018) { Tooltip = "Tabla de Composición de Alimentos Colombianos (2018)" };
            var tokTcac2015 = new EditToken("2", _tcac2015) { Tooltip = "Tabla de Composición de Alimentos Colombianos (2015)" };
			var tokTcac2005 = new EditToken("3", _tcac2005) { Tooltip = "Tabla de Composición de Alimentos Colombianos (2005)" };
            var tok1978 = new EditToken("4", _tcac1978) { Tooltip = "Tabla de Composición de Alimentos Colombianos (1978)" };
            var tokUsda = new EditToken("5", _usdaSr18) {Tooltip = "USDA National Nutrient Database for Standard Reference, Release 28(2015)"};
            
            tokenEditor1.Tokens.Add(tokPersonalizados);
            tokenEditor1.Tokens.Add(tok2018);
            tokenEditor1.Tokens.Add(tokTcac2015);
            tokenEditor1.Tokens.Add(tokTcac2005);
            tokenEditor1.Tokens.Add(tok1978);
            tokenEditor1.Tokens.Add(tokUsda);
        }

        /// <summary>
        /// Links each checkbox to the matching command object on the main form, so source selection
        /// is tied to that form rather than held only in this control.
        /// </summary>
        void FiltrosTablas()
        {
            switchPersonalizado.Command = Mp.ckFuentePersonalizados;
            chk2018.Command = Mp.ckFuenteIcbf2018;
            chk2015.Command = Mp.ckFuenteIcbf2015;
            chk2005.Command = Mp.ckFuenteIcbf2005;
            chk1978.Command = Mp.ckFuenteIcbf1978;
            chkUsda.Command = Mp.ckFuenteUsdaSr28;
        }


        /// <summary>
        /// Rebuilds the selected tokens from scratch to match the checkboxes; clearing first drops
        /// sources that were unchecked. For example, with only chk2015 and chkUsda checked, the
        /// selection ends up as "TCAC 2015" and "USDA SR 18".
        /// </summary>
        void CalcularFiltro()
        {
            tokenEditor1.SelectedTokens.Clear();
            if (switchPersonalizado.Checked)
                AgregarFiltro(_Personalizados);
            if (chk2018.Checked)
                AgregarFiltro(_tcac2018);
            if (chk2015.Checked)
                AgregarFiltro(_tcac2015);
            if (chk2005.Checked)
                AgregarFiltro(_tcac2005);
            if (chk1978.Checked)
                AgregarFiltro(_tcac1978);
            if (chkUsda.Checked)
                AgregarFiltro(_usdaSr18);


            // Does nothing when no token has that text, and skips tokens already selected, so the
            // selection never holds duplicates.
            void AgregarFiltro(string filtro)
            {
                var tok = BuscarToken(filtro);
                if (tok != null)
                {
                    if (!tokenEditor1.SelectedTokens.Contains(tok))
                        tokenEditor1.SelectedTokens.Add(tok);
                }
            }
        }

        /// <summary>
        /// Linear scan by Text; returns null when nothing matches.
        /// </summary>
        EditToken BuscarToken(string nombre)
        {
            foreach (EditToken tok in tokenEditor1.Tokens)
            {
                if (tok.Text == nombre)
                    return tok;
            }
            return null;
        }

        /// <summary>
        /// Syncs the tokens first and then re-runs the search, so the token editor already shows
        /// the new source set when results come back.
        /// </summary>
        private void SwitchPersonalizado_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            CalcularFiltro();
            checkFiltro_Click(sender, null);
        }

        /// <summary>
        /// Queues the search through the main form using ultimoTexto, not the editor contents; the
        /// source set itself is read later from Mp.TablasFuente in Buscar(string).
        /// </summary>
        void checkFiltro_Click(object sender, EventArgs e)
        {
            Mp.EjecutarAsincronico(() => Buscar(ultimoTexto));
        }

        /// <summary>
        /// Must run before any search, selection or button handler. Source and text editors are
        /// left null because this control supplies the sources and text itself, and double-clicking
        /// a row runs AgregarDobleClic.
        /// </summary>
        public void IniciarBarraBusqueda()
        {
            AgregarFuenteCQ = new CAgregarEnMenu()
            {
                ComboFuente = null,
                EditorBuscar = null,
                OnAgregar = AgregarDobleClic,
                Gui = this
            };

            AgregarFuenteCQ.IniciarManejadorArbol(Mp, ArbolResultado);
        }

        /// <summary>
        /// Sets AgregarMas to false before running the add on the main form's add control, and
        /// returns that add's result.
        /// </summary>
        bool AgregarDobleClic()
        {
            Mp.ControlAgregar.AgregarMas = false;
            return Mp.ControlAgregar.EjecutarAgregarAlimento();
        }

        private void ucBuscarAlimentos_Load(object sender, EventArgs e)
        {
            if (_designMode)
                return;
        }

        /// <summary>
        /// The shared shortcut handler gets the key first; the base processing runs only when no
        /// shortcut handled it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return ControlShortCut.EjecutarShortCut(Mp, keyData)
                   || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Ejecuta un Action de forma asíncrona en el hilo del control
        /// </summary>
        /// <param name="action"></param>
        public void EjecutarAsincronico(Action action)
        {
            // BeginInvoke posts the action to this control's message loop and returns at once. The
            // action runs after the current event handler has finished, which needs the control's
            // handle to exist.
            this.BeginInvoke(action);
        }

        #region Metodos de los controles
        /// <summary>
        /// Reads the current selection; table foods are rejected later, with an alert, by
        /// GetComposicionPersonalizado.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            var comp = AgregarFuenteCQ.Seleccionado;
            if (comp == null)
                return;
            EjecutarModificarPersonalizado(comp);
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            var comp = AgregarFuenteCQ.Seleccionado;
            if (comp == null)
                return;

            EjecutarBorrarPersonalizado(comp);
        }

        #endregion

        #region Métodos de la clase

        #region Columnas

        /// <summary>
        /// The first column autosizes and cannot be hidden; later columns keep a manual width.
        /// Caption, DataField and Name all take the title, so titles must be unique and match the
        /// row data fields. MinWidth limits how far a column can be shrunk, to 80.
        /// </summary>
        private Infralution.Controls.VirtualTree.Column AgregarColumna(Infralution.Controls.VirtualTree.VirtualTree grid, string titulo, int ancho)
        {
            var columna = new Infralution.Controls.VirtualTree.Column();
            if (grid.Columns.Count == 0)
            {
                columna.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
                columna.Hidable = false;
            }
            else
            {
                columna.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
                columna.Sortable = true;
            }

            columna.Caption = titulo;
            columna.DataField = titulo;
            columna.Movable = false;
            columna.Name = titulo;
            columna.Width = ancho;
            columna.MinWidth = 80;
            columna.Sortable = false;

            grid.Columns.Add(columna);
            return columna;
        }

        /// <summary>
        /// Adds no decimal formatting; builds the same column as AgregarColumna.
        /// </summary>
        private Infralution.Controls.VirtualTree.Column AgregarColumnaDecimal(Infralution.Controls.VirtualTree.VirtualTree grid, string titulo, int ancho)
        {
            return AgregarColumna(grid, titulo, ancho);
        }

        #endregion

        #region Agregar/Modificar

        /// <summary>
        /// Checks three cases in order. Inside the exchange dialog it swaps the food there and
        /// still returns false. With no plan loaded it returns false without a message. Otherwise
        /// it adds or replaces the food according to EsAgregar.
        /// </summary>
        bool DoAgregarCambiarAlimento()
        {
            if (ParentForm == Mp.dlgIntercambios)
            {
                Mp.dlgIntercambios.CambiarAlimento();
                return false;
            }

            var m = Mp.ManejadorMenus;
            if (m.PlanAlimentacion == null)
                return false;

            if (EsAgregar)
            {
                var alimento = m.DoAgregarAlimento();
                if (alimento == null) 
                    return false;

                OnAgregado?.Invoke(alimento);
                FormUtil.MensajeTray("Se agregó el alimento '" + alimento.Nombre + "'");
            }
            else
            {
                // On a successful replace it shows a tray message, closes the modal add panel if
                // it is open, and moves the menu grid selection.
                if (!m.DoCambiarAlimento())
                    return false;

                FormUtil.MensajeTray("Se cambió el alimento");

                if (Mp.IsModalPanelDisplayed)
                    Mp.CerrarPanelAgregar();
                Mp.Trabajo.ControlMenus.SeleccionarColumnaNombre(false);
            }

            return true;
        }

        /// <summary>
        /// Unlike DoAgregarCambiarAlimento, this warns when no plan is loaded, and it skips the
        /// exchange-dialog case, the tray message and the panel closing.
        /// </summary>
        bool DoCambiarAlimento()
        {
            var m = Mp.ManejadorMenus;
            if (m.PlanAlimentacion == null)
            {
                FormUtil.MensajeAlerta("Debe seleccionar un menú para cambiar el alimento");
                return false;
            }

            return m.DoCambiarAlimento();
        }
        
        #endregion
        #region Busqueda

        /// <summary>
        /// Passes null sources and null text to the filter and leaves ultimoTexto unchanged.
        /// </summary>
        private void EjecutarBusquedaAlimentos()
        {
            AgregarFuenteCQ.FiltrarDatos(null, null);
            TextoResultadoBusqueda();
        }

        #endregion  

        #region Eventos

        /// <summary>
        /// Refreshes the composition and the selected row only when the edit was confirmed and
        /// saved; on cancel or error the row is left as it was.
        /// </summary>
        void ModificarAlimento(MPDalc.ComposicionAlimento composicion)
        {
            var alimento = composicion.Fuente as CIAAlimento;
            if (!ModificarAlimentoPersonalizado(alimento))
                return;

            composicion.CargarAlimento(alimento);
            ArbolResultado.UpdateRowData(ArbolResultado.SelectedRow);
        }

        /// <summary>
        /// Runs the edit dialog, calls the backup helper, saves the standard foods, and then
        /// synchronizes each menu that holds a server for this food. Menus without one are skipped.
        /// An out-of-range value and any other exception each show their own message and return
        /// false. The method is static and uses only FormMenusPlus.Principal, so it does not depend
        /// on this instance.
        /// </summary>
        internal static bool ModificarAlimentoPersonalizado(CIAAlimento alimento)
        {
            try
            {
                if (!PageAlimentos.ModificarAlimento(alimento, false))
                    return false;

                MPUtil.CrearBackupAlmEstandar();
                MPUtil.GuardarAlimentosEstandar();
                foreach (var plan in MPUtil.TotalMenus())
                {
                    var srv = ((CIACustomMenu)plan).Alimentos.BuscarServidor(alimento);
                    if (srv != null)
                        srv.SincronizarClientes();
                }

                FormMenusPlus.Principal.ActualizarArboles();
                return true;
            }
            catch (System.ArgumentOutOfRangeException)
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

        /// <summary>
        /// The row is reloaded from the food object after the delete, and the queued search then
        /// refreshes the whole list.
        /// </summary>
        void BorrarAlimento(MPDalc.ComposicionAlimento composicion)
        {
            var alimento = composicion.Fuente as CIAAlimento;
            if (!BorrarAlimentoPersonalizado(alimento))
                return;

            composicion.CargarAlimento(alimento);
            ArbolResultado.UpdateRowData(ArbolResultado.SelectedRow);
        }

        /// <summary>
        /// Refuses when any menu has a server for the food with at least one client. If the
        /// favorites project uses the food, it asks for confirmation and removes the food from the
        /// custom preparations. Otherwise it asks a plain yes/no question. It returns true only
        /// when the store reports the delete.
        /// </summary>
        internal bool BorrarAlimentoPersonalizado(CIAAlimento alimento)
        {
            try
            {
                var menus = MPUtil.TotalMenus();
                bool usado = false;
                // Stops at the first menu whose server has clients; a server with no clients does
                // not block the delete.
                foreach (CIAPlanAlimentacion m in menus) //Existe en algun menú...
                {
                    var srvMenu = ((CIACustomMenu)m).Alimentos.BuscarServidorExistente(alimento);
                    if (srvMenu != null && srvMenu.Clientes.Any())
                    {
                        usado = true;
                        break;
                    }
                }

                if (usado)
                {
                    FormUtil.MensajeError("El alimento personalizado es usado en el proyecto", "Error");
                    return false;
                }

                var srvFav = ((CIACustomMenu)Configuracion.ProyectoFavoritos.Favoritos).Alimentos.BuscarServidorExistente(alimento);
                if (srvFav != null)
                {
                    if (FormUtil.MensajePreguntaSiNo("El alimento personalizado ´" + alimento.Nombre + "' es usado en preparaciones personalizadas."
                            + Environment.NewLine + "¿Borrar el alimento personalizado de todas formas?", "Borrar alimento personalizado") ==
                        DialogResult.No)
                        return false;

                    // Preparations that use the food are cleared before the food itself is removed
                    // from the store.
                    MPUtil.BorrarAlimentoPreparaciones(srvFav);
                    return Borrar();
                }


                if (FormUtil.MensajePreguntaSiNo("¿Borrar el alimento personalizado ´" + alimento.Nombre + "'", "Borrar alimento personalizado") == DialogResult.No)
                    return false;

                return Borrar();

                // Saves only after a successful store delete, then queues a new search with the
                // last text so the deleted row drops out of the results.
                bool Borrar()
                {
                    var borrado = Configuracion.ServidorFuentesCQ.Alimentos.Borrar(alimento);

                    if (!borrado)
                        return false;

                    MPUtil.CrearBackupAlmEstandar();
                    MPUtil.GuardarAlimentosEstandar();

                    Mp.EjecutarAsincronico(delegate
                    {
                        Buscar(ultimoTexto);
                    });
                    return true;
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación");
            }

            // Reached only after one of the two catch blocks has shown its message.
            return false;
        }

        #region CWF->CIA

        /// <summary>
        /// Maps a token's text back to its checkbox, and returns null for any text that is not one
        /// of the six constants.
        /// </summary>
        CheckBoxItem BuscarCheck(string token) 
        {
            switch (token)
            {
                case _Personalizados: return switchPersonalizado;
                case _tcac2018: return chk2018;
                case _tcac2015: return chk2015;
                case _tcac2005: return chk2005;
                case _tcac1978: return chk1978;
                case _usdaSr18: return chkUsda;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Read-only mode returns false without a message; a missing selection shows the "select a
        /// result" message first.
        /// </summary>
        internal bool EjecutarAgregarCambiar()
        {
            if (Mp.EsSoloLectura())
                return false;

            var comp = AgregarFuenteCQ.Seleccionado;
            if (comp == null)
            {
                FormUtil.MensajeSeleccionarResultado();
                return false;
            }

            return DoAgregarCambiarAlimento();
        }

        internal bool EjecutarCambiar()
        {
            if (Mp.EsSoloLectura())
                return false;

            var comp = AgregarFuenteCQ.Seleccionado;
            if (comp == null)
            {
                FormUtil.MensajeSeleccionarResultado();
                return false;
            }

            return DoCambiarAlimento();
        }

        #endregion

        /// <summary>
        /// Returns null for rows that are not compositions, and for table foods, whose Fuente is
        /// null. Only the table-food case can show an alert, and only when mostrarError is true.
        /// The selection handler passes false so moving through rows shows no alerts.
        /// </summary>
        private static MPDalc.ComposicionAlimento GetComposicionPersonalizado(object rowItem, bool mostrarError = true)
        {
            var comp = rowItem as MPDalc.ComposicionAlimento;
            if (comp == null)
                return null;

            if (comp.Fuente == null)
            {
                if (mostrarError)
                    FormUtil.MensajeAlerta("Debe seleccionar un alimento personalizado", "Atención");

                return null;
            }

            return comp;
        }

        #region Arbol

        /// <summary>
        /// Clears the results before reloading the columns, so no rows are shown against the old
        /// column layout.
        /// </summary>
        public void RecostruirColumnas()
        {
            LimpiarResultados();
            AgregarFuenteCQ?.ManArbol.RecargarColumnas();
        }


        #endregion

        #region Arbol eventos

        private void ArbolResultado_GetCellData(object sender, GetCellDataEventArgs e)
        {
        }

        /// <summary>
        /// Personalized foods, which have a non-null Fuente, get the additional-food icon; table
        /// foods get the table icon.
        /// </summary>
        private void ArbolResultado_GetRowData(object sender, GetRowDataEventArgs e)
        {
            var comp = e.Row.Item as MPDalc.ComposicionAlimento;
            if (comp == null)
                return;

            if (comp.Fuente != null) //CIAAlimento
                e.RowData.Image = Mp.ilSmall.Images[Iconos.AlimentoAdicional];
            else
                e.RowData.Image = Mp.ilSmall.Images[Iconos.AlimentoTabla];
        }

        private void ArbolResultado_GetChildren(object sender, GetChildrenEventArgs e)
        {
        }

        /// <summary>
        /// Expects sender to be the clicked CellWidget. The manager's ColAgregar column triggers
        /// modify and its ColBorrar column triggers delete; clicks in other columns do nothing.
        /// </summary>
        private void ArbolResultado_CellClick(object sender, EventArgs e)
        {
            var cell = sender as CellWidget;
            var col = cell.Column;

            object rowItem = cell.Row.Item;
            if (col == AgregarFuenteCQ.ManArbol.ColAgregar)
                EjecutarModificarPersonalizado(rowItem);
            else if (col == AgregarFuenteCQ.ManArbol.ColBorrar)
                EjecutarBorrarPersonalizado(rowItem);
        }

        /// <summary>
        /// The delete is posted with this control's BeginInvoke, so the click handler returns
        /// before the confirmation dialogs open.
        /// </summary>
        void EjecutarBorrarPersonalizado(object rowItem)
        {
            var comp = GetComposicionPersonalizado(rowItem);
            if (comp == null)
                return;

            EjecutarAsincronico(() => { BorrarAlimento(comp); });
        }

        void EjecutarModificarPersonalizado(object rowItem)
        {
            var comp = GetComposicionPersonalizado(rowItem);
            if (comp == null)
                return;

            EjecutarAsincronico(() => { ModificarAlimento(comp); });
        }

        #endregion

        /// <summary>
        /// Takes the source set from the main form, not from the checkboxes. The label is updated
        /// once with the old count before searching, and again inside the inner Buscar.
        /// </summary>
        public void Buscar(string texto)
        {
            var tipo = Mp.TablasFuente;

            TextoResultadoBusqueda();
            Buscar(tipo, texto);
        }

        /// <summary>
        /// A zero count shows "Sin resultados"; any other count goes through Plural.ArmarPlural
        /// with "resultado". RecalcLayout lets the toolbar resize to fit the new label text.
        /// </summary>
        void TextoResultadoBusqueda()
        {
            if (AgregarFuenteCQ.AlimentosEncontrados == 0)
                lbResultado.Text = "Sin resultados";
            else
                lbResultado.Text = VelvaTix.Plural.ArmarPlural("resultado", AgregarFuenteCQ.AlimentosEncontrados);

            //Para del tamaño de la etiqueta
            panelResultado.RecalcLayout();
        }

        /// <summary>
        /// The text is processed by ValidarTextoSql before being stored, so later repeat searches
        /// reuse the processed form.
        /// </summary>
        public void Buscar(HashSet<TablaFuente> tipo, string texto)
        {
            texto = StrUtil.ValidarTextoSql(texto);
            ultimoTexto = texto;

            AgregarFuenteCQ.FiltrarDatos(tipo, texto);
            TextoResultadoBusqueda();
        }

        /// <summary>
        /// The command bar is disabled because clearing leaves no selected personalized food.
        /// </summary>
        public void LimpiarResultados()
        {
            AgregarFuenteCQ?.LimpiarResultados();
            TextoResultadoBusqueda();
            barComandos.Enabled = false;
        }


        /// <summary>
        /// Enabled is set only when the wanted state differs, which avoids redundant toolbar
        /// updates on every selection change.
        /// </summary>
        private void ArbolResultado_SelectionChanged(object sender, EventArgs e)
        {
            if (GetComposicionPersonalizado(AgregarFuenteCQ.Seleccionado, false) == null)
            {
                if (barComandos.Enabled)
                    barComandos.Enabled = false;
            }
            else if (!barComandos.Enabled)
                barComandos.Enabled = true;
        }

        #endregion

        #region TokenEditor

        /// <summary>
        /// Text the user types is rejected as a new token, so only the six predefined sources can
        /// be selected. Checking the linked checkbox fires CheckedChanged, which resyncs the tokens
        /// and searches; a further search is then queued here.
        /// </summary>
        private void tokenEditor1_ValidateToken(object sender, ValidateTokenEventArgs ea)
        {
            //The TokenEditor ValidateToken event is fired when the user has typed text in the editor and it needs to be validated
            if (ea.IsNewToken)
            {
                ea.IsValid = false; //se evita que agregue el filtro que no es de las fuentes conocidas
                return;
            }

            CheckBoxItem check = BuscarCheck(ea.Token.Text);
            if (!check.Checked)
                check.Checked = true;

            checkFiltro_Click(sender, null);
        }

        /// <summary>
        /// Unchecks the source first and then asks the main form whether the resulting filter is
        /// invalid. If it is, the token removal is cancelled and no search runs.
        /// </summary>
        private void tokenEditor1_RemovingToken(object sender, RemovingTokenEventArgs ea)
        {
            CheckBoxItem check = BuscarCheck(ea.Token.Text);
            if (check.Checked)
                check.Checked = false;

            if (Mp.ErrorValidarFiltro(check))
            {
                ea.Cancel = true;
                return;
            }

            checkFiltro_Click(sender, null);
        }

        #endregion

        #region Diseñador

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree fills the space between the source toolbar and token editor at
        /// the top and the command bar at the bottom. The command bar starts disabled. Tree, token
        /// editor, button and Load handlers are wired here, while the checkbox handlers are wired
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ArbolResultado = new Infralution.Controls.VirtualTree.VirtualTree();
            this.tokenEditor1 = new DevComponents.DotNetBar.Controls.TokenEditor();
            this.panelResultado = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.switchPersonalizado = new DevComponents.DotNetBar.CheckBoxItem();
            this.chk2018 = new DevComponents.DotNetBar.CheckBoxItem();
            this.chk2015 = new DevComponents.DotNetBar.CheckBoxItem();
            this.chk2005 = new DevComponents.DotNetBar.CheckBoxItem();
            this.chk1978 = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkUsda = new DevComponents.DotNetBar.CheckBoxItem();
            this.lbResultado = new DevComponents.DotNetBar.LabelItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.barComandos = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnModificar = new DevComponents.DotNetBar.ButtonItem();
            this.btnBorrar = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ArbolResultado)).BeginInit();
            this.SuspendLayout();
            // 
            // ArbolResultado
            // 
            this.ArbolResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArbolResultado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ArbolResultado.Location = new System.Drawing.Point(0, 51);
            this.ArbolResultado.Name = "ArbolResultado";
            this.ArbolResultado.RowStyle.StringTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.ArbolResultado.ShowRootRow = false;
            this.ArbolResultado.Size = new System.Drawing.Size(489, 509);
            this.ArbolResultado.StyleTemplate = Infralution.Controls.VirtualTree.StyleTemplate.Simple;
            this.ArbolResultado.TabIndex = 1;
            this.ArbolResultado.GetRowData += new Infralution.Controls.VirtualTree.GetRowDataHandler(this.ArbolResultado_GetRowData);
            this.ArbolResultado.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.ArbolResultado_GetCellData);
            this.ArbolResultado.GetChildren += new Infralution.Controls.VirtualTree.GetChildrenHandler(this.ArbolResultado_GetChildren);
            this.ArbolResultado.SelectionChanged += new System.EventHandler(this.ArbolResultado_SelectionChanged);
            this.ArbolResultado.CellClick += new System.EventHandler(this.ArbolResultado_CellClick);
            // 
            // tokenEditor1
            // 
            this.tokenEditor1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.tokenEditor1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tokenEditor1.CheckBoxesVisible = true;
            this.tokenEditor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tokenEditor1.DropDownButtonVisible = true;
            this.tokenEditor1.DropDownHeight = 160;
            this.tokenEditor1.Location = new System.Drawing.Point(0, 30);
            this.tokenEditor1.Name = "tokenEditor1";
            this.tokenEditor1.Separators.Add(";");
            this.tokenEditor1.Separators.Add(",");
            this.tokenEditor1.Size = new System.Drawing.Size(489, 21);
            this.tokenEditor1.TabIndex = 6;
            this.tokenEditor1.RemovingToken += new DevComponents.DotNetBar.Controls.RemovingTokenEventHandler(this.tokenEditor1_RemovingToken);
            this.tokenEditor1.ValidateToken += new DevComponents.DotNetBar.Controls.ValidateTokenEventHandler(this.tokenEditor1_ValidateToken);
            // 
            // panelResultado
            // 
            this.panelResultado.BackColor = System.Drawing.Color.White;
            this.panelResultado.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelResultado.ContainerControlProcessDialogKey = true;
            this.panelResultado.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelResultado.DragDropSupport = true;
            this.panelResultado.ExpandButtonVisible = false;
            this.panelResultado.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelResultado.ForeColor = System.Drawing.Color.Black;
            this.panelResultado.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.lbResultado,
            this.labelItem1});
            this.panelResultado.ItemSpacing = 6;
            this.panelResultado.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.panelResultado.Location = new System.Drawing.Point(0, 0);
            this.panelResultado.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.panelResultado.Name = "panelResultado";
            this.panelResultado.Size = new System.Drawing.Size(489, 30);
            this.panelResultado.TabIndex = 7;
            this.panelResultado.Text = "metroToolbar1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoExpandOnClick = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem1.FontBold = true;
            this.buttonItem1.ImagePaddingHorizontal = 16;
            this.buttonItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonItem1.SplitButton = true;
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.switchPersonalizado,
            this.chk2018,
            this.chk2015,
            this.chk2005,
            this.chk1978,
            this.chkUsda});
            this.buttonItem1.Symbol = "\uF1DE";
            this.buttonItem1.Text = "Seleccionar fuentes";
            // 
            // switchPersonalizado
            // 
            this.switchPersonalizado.AutoCollapseOnClick = false;
            this.switchPersonalizado.Name = "switchPersonalizado";
            this.switchPersonalizado.Text = "<h5>Alimentos personalizados</h5>Alimentos adicionales agregados a MenusPlus";
            // 
            // chk2018
            // 
            this.chk2018.AutoCollapseOnClick = false;
            this.chk2018.BeginGroup = true;
            this.chk2018.Name = "chk2018";
            this.chk2018.Text = "<h5>TCAC 2018\r\n</h5>Tabla de Composición de Alimentos Colombianos (2018)";
            // 
            // chk2015
            // 
            this.chk2015.AutoCollapseOnClick = false;
            this.chk2015.Name = "chk2015";
            this.chk2015.Text = "<h5>TCAC 2015\r\n</h5>Tabla de Composición de Alimentos Colombianos (V 2015)";
            // 
            // chk2005
            // 
            this.chk2005.AutoCollapseOnClick = false;
            this.chk2005.Name = "chk2005";
            this.chk2005.Text = "<h5>TCAC 2005\r\n</h5>Tabla de composición de alimentos colombianos, 2005";
            // 
            // chk1978
            // 
            this.chk1978.AutoCollapseOnClick = false;
            this.chk1978.Name = "chk1978";
            this.chk1978.Text = "<h5>ICBF 1978</h5>Tabla de Composición de Alimentos Colombianos (1978)";
            // 
            // chkUsda
            // 
            this.chkUsda.AutoCollapseOnClick = false;
            this.chkUsda.BeginGroup = true;
            this.chkUsda.Name = "chkUsda";
            this.chkUsda.Text = "<h5>USDA SR 28\r\n</h5>USDA National Nutrient Database for Standard Reference,<br/>\r\n    Release 28 (2015)";
            // 
            // lbResultado
            // 
            this.lbResultado.FontBold = true;
            this.lbResultado.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.lbResultado.Name = "lbResultado";
            this.lbResultado.Text = "0 elementos";
            // 
            // labelItem1
            // 
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = " ";
            // 
            // barComandos
            // 
            this.barComandos.BackColor = System.Drawing.Color.White;
            this.barComandos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barComandos.ContainerControlProcessDialogKey = true;
            this.barComandos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barComandos.DragDropSupport = true;
            this.barComandos.Enabled = false;
            this.barComandos.ExpandButtonVisible = false;
            this.barComandos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barComandos.ForeColor = System.Drawing.Color.Black;
            this.barComandos.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnModificar,
            this.btnBorrar});
            this.barComandos.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.barComandos.Location = new System.Drawing.Point(0, 560);
            this.barComandos.Name = "barComandos";
            this.barComandos.Size = new System.Drawing.Size(489, 26);
            this.barComandos.TabIndex = 23;
            this.barComandos.Text = "metroToolbar1";
            // 
            // btnModificar
            // 
            this.btnModificar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnModificar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Symbol = "\uF040";
            this.btnModificar.SymbolSize = 15F;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.Tooltip = "Modificar alimento personalizado";
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBorrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Symbol = "\uF00D";
            this.btnBorrar.SymbolSize = 15F;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Tooltip = "Borrar alimento personalizado";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // ucBuscarAlimentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ArbolResultado);
            this.Controls.Add(this.tokenEditor1);
            this.Controls.Add(this.panelResultado);
            this.Controls.Add(this.barComandos);
            this.Name = "ucBuscarAlimentos";
            this.Size = new System.Drawing.Size(489, 586);
            this.Load += new System.EventHandler(this.ucBuscarAlimentos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ArbolResultado)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
