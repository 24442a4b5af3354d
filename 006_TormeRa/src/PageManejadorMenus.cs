/*
 * Implements a page that edits a tree of meal plans: it deletes, adds, renames, moves, pastes and
 * re-sorts nodes, and swaps the food used by a client item. The food swap can cover one item, one
 * menu or the whole project. Most changes follow one pattern. Deletions and edits record an undo
 * action before touching the data, and additions record one after the new node exists. Then
 * ProyectoModificado or MenuModificado refreshes the tree, and the affected node is selected with
 * a status text. The selected tree item from the base page drives almost every operation. The
 * cached _PlanAlimentacion and the three Command objects are the only state shared between calls.
 * Load subscribes to the property-update event and sets up the tree handler, and FormClosed
 * unsubscribes and clears the undo history.
 */
#region Referencias
using MenusPlus.Domain;
using MenusPlus.Domain.Tipos;
using TormeRa.Ciclo;
using EvleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using IxveLin.Modelos;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Layout;
using static TormeRa.FormMenusPlus;
using System.Linq;
using System.Windows.Forms;
using MPDalc;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.Ciclo;
using TormeRa.Acciones;
using IxveLin.ItemArbol;
using IxveLin.Clases;
using IxveLin.Clases.Menus;
using IxveLin.Antro;
using TormeRa.Clases;
using System.Data.SQLite;
using VelvaTix;
using OxyPlot.WindowsForms;
using TormeRa.Ciclo;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using MenusPlus.Reportes;
using TormeRa.Properties;
#endregion

namespace TormeRa
{
    public class PageManejadorMenus : FormPage
    {
        #region Miembros
        /// <summary>
        /// Set once in the constructor; when the page is built by the designer the constructor
        /// stops early, so no registration, actions or commands are created.
        /// </summary>
        private readonly Boolean _designMode;
        internal INotas _ElementoSelecionado;
        /// <summary>
        /// Last plan found by walking up from the tree selection; compared by reference in
        /// PlanAlimentacion and AsignarRaiz to detect a change of plan, and read directly by
        /// CambiarPorPersonalizado.
        /// </summary>
        private CIAPlanAlimentacion _PlanAlimentacion;
        /// <summary>
        /// The three commands are the scope options shown by MensajeCambiar; after the dialog,
        /// PreguntarCambiarAlimentoEn reads which one is checked to replace a food in the current
        /// item, the current menu or the whole project.
        /// </summary>
        private Command cmdActual;
        private Command cmdMenu;
        private Command cmdProyecto;
        /// <summary>
        /// Points at the edit dialog while ModificarElemento shows it; the OK branch of its Closed
        /// handler sets it back to null.
        /// </summary>
        private TormeRa.Dialogos.ItemArbol.ModificarItemArbolDlg _modificarItemArbolDlg;
        private System.ComponentModel.IContainer components;

        #endregion Miembros

        #region Propiedades

        /// <summary>
        /// Food picker whose Seleccionado value AgregarAlimento uses as the food to insert.
        /// </summary>
        private CAgregarEnMenu AgregarFuenteCQ => Mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ;

        /// <summary>
        /// Recomputed on every read from the current selection, so two reads can differ if the
        /// selection changes between them.
        /// </summary>
        private CIAContenedorDieta Contenedor => GetContenedor();

        public INotas ElementoNotas
        {
            // Null when the selected tree item does not implement INotas.
            get => ManArbol.GetItemArbol() as INotas;
        }

        [Browsable(false)]
        public ManArbolMenusNutrientes ManArbol => Mp.Trabajo.ControlMenus.ManArbol;

        /// <summary>
        /// Same value as Proyecto.RaizActual; CargarNavegacion checks it against the project's plan
        /// list.
        /// </summary>
        public CIACustomContenedor MenuActual => Proyecto.RaizActual;

        public override CIAPlanAlimentacion PlanAlimentacion
        {
            get
            {
                // The plan is found fresh on every read; the cache only records it. When the
                // selection has no plan ancestor the getter returns null and leaves the cached
                // value as it was, so callers that dereference PlanAlimentacion.Dieta need a plan
                // in the selection.
                var planAlimentacion = BuscarPlan(ManArbol.GetItemArbol());
                if (planAlimentacion == null) return null;
                if (planAlimentacion == _PlanAlimentacion) return _PlanAlimentacion;
                _PlanAlimentacion = planAlimentacion;
                return _PlanAlimentacion;
            }
        }

        /// <summary>
        /// Top-level element reached from the base page's selected item, used by CargarNavegacion
        /// to skip work when nothing is loaded.
        /// </summary>
        public CIACustomContenedor RaizActual => ItemArbol.BuscarElementoRaiz();
        #endregion

        #region Constructors

        public PageManejadorMenus()
        {
            InitializeComponent();

            // LicenseManager reports Designtime while the form designer hosts the control, so the
            // runtime wiring below is skipped there.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode) return;

            // Registers this page as the menu handler in ControlMenus so other parts reach its
            // operations through that reference.
            Mp.Trabajo.ControlMenus.ManejadorMenus = this;

            // Base and move actions are set up before the editor actions; IniciarAcciones
            // publishes each action through Mp.OnAgregarAccion as it finishes.
            IniciarAcciones();
            InicarAccionesEditorMenu();

            // Text uses DotNetBar markup for size and bold; the Executed handlers do nothing, so
            // only the Checked state of these commands matters after the task dialog closes.
            cmdActual = new Command
            {
                Text = "<font size=\"+2\"><b>Alimento actual</b></font>"
            };

            cmdActual.Executed += delegate
            {
                return;
            };

            cmdMenu = new Command
            {
                Text = "<font size=\"+2\"><b>Menú actual</b></font>"
            };

            cmdMenu.Executed += delegate
            {
                return;
            };
            cmdProyecto = new Command
            {
                Text = "<font size=\"+2\"><b>Proyecto</b></font>"
            };

            cmdProyecto.Executed += delegate
            {
                return;
            };
        }

        #endregion

        #region Borrar

        public void BorrarElemento(object sender, List<CIAItemArbol> seleccionados = null)
        {
            // EjecutarShortCut in this class always returns true, so this guard never stops the
            // call here.
            if (!EjecutarShortCut()) return;
            if (seleccionados == null)
            {
                // With no explicit list, the tree's multi-selection becomes the list, reduced by
                // ArbolUtil.ObtenerPadres. A single node that fails NodoValidoOperacion aborts the
                // whole call; with several nodes, invalid ones are skipped one by one in
                // BorrarElementos.
                var itemOrdenados = ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems());
                itemOrdenados = ArbolUtil.ObtenerPadres(itemOrdenados);
                if (itemOrdenados.Count == 0) return;
                if (itemOrdenados.Count == 1 && !NodoValidoOperacion(itemOrdenados[0])) return;
                seleccionados = itemOrdenados;
            }
            BorrarElementos(seleccionados);
        }

        public void BorrarElementos(List<CIAItemArbol> seleccionados)
        {
            try
            {
                // Tree painting is suspended while the loop runs, and Mp.EstaActualizando stays
                // true until the finally block. The finally also runs one full reload, so the tree
                // is rebuilt even if a deletion throws.
                using (new SuspenderArbol(ManArbol.Arbol, true))
                {
                    Mp.EstaActualizando = true;
                    foreach (var item in seleccionados)
                    {
                        // Each item is validated again because callers such as
                        // ValidarEstructuraProyecto pass their own lists without this check.
                        if (NodoValidoOperacion(item)) BorrarElemento(item);
                    }
                }
            }
            finally
            {
                Mp.EstaActualizando = false;
                ProyectoModificado(true);
            }
        }

        protected override bool NodoValidoOperacion(CIAItemArbol itemArbol)
        {
            // Refuses null, the fixed node kinds (adequacy, dummy, recommendations, content,
            // control stage), any item whose direct container is a plan, and any node flagged as
            // additional. Delete, edit and the four move commands all go through this check.
            if (itemArbol == null) return false;
            if (itemArbol is CIAAdecuacion || itemArbol is CIADummyCQ || itemArbol is CIARecomendaciones ||
                itemArbol is DummyRecomendacion || itemArbol is CIAContenido || itemArbol is EtapaControl) return false;
            if (itemArbol.Contenedor is CIAPlanAlimentacion) return false;
            if (itemArbol.EsNodoAdicional()) return false;
            return true;
        }

        private void BorrarElemento2(ManArbol arbol, CIAItemArbol itemArbol)
        {
            if (itemArbol == null) return;
            // The search tree is updated before removal, while the item is still linked to its
            // container.
            ActualizarArbolBusqueda(itemArbol);
            var alimento = itemArbol as CIAAlimentoCliente;
            // A food client is also removed from its plan's Alimentos list, so the list and the
            // tree lose it together.
            if (alimento != null)
            {
                ((CIACustomMenu)alimento.GetPlanAlimentacion())?.Alimentos.RemoverCliente(alimento);
            }
            // The row index is captured before Borrar so the selection can stay in place
            // afterwards. Example: deleting row 2 selects the row that moved up into 2. Deleting
            // the last row, say 5 when only 5 rows remain, gives 5 < 5 false and selects row 4. An
            // index of -1 is treated as 0.
            var indice = arbol.IndexOf(itemArbol);
            itemArbol?.Contenedor?.Borrar(itemArbol);
            MenuModificado(true);
            if (indice < 0) indice = 0;
            if (indice < ManArbol.GetItemCount())
            {
                ManArbol.SetSelectedIndex(indice);
                return;
            }
            if (indice > 0) ManArbol.SetSelectedIndex(indice - 1);
        }

        private void BorrarElemento(CIAItemArbol itemArbol)
        {
            try
            {
                // Menus and other nodes take separate paths: non-menu nodes record the delete and
                // then go through BorrarElemento2 inside a timed block; menus are removed at
                // project level with Proyecto.BorrarMenu.
                var menu = itemArbol as CIACustomMenu;
                if (menu == null)
                {
                    NuevaAccionBorrar(itemArbol);
                    using (CronometrarAccion("Borrar elemento"))
                    {
                        BorrarElemento2(ManArbol, itemArbol);
                    }
                    return;
                }
                // For a menu, the index and the search tree update come first, while the menu is
                // still in the tree; after removal the same row, or the previous one, is selected,
                // scrolled into view and focused.
                var indice = ManArbol.IndexOf(menu);
                ArbolUtil.ActualizarArbolBusqueda(menu, BuscarEnProyecto);
                NuevaAccionBorrar(menu);
                using (CronometrarAccion("Borrar menú"))
                {
                    IxveLin.AnalisisQuimico.Configuracion.Proyecto.BorrarMenu(menu);
                    ProyectoModificado(true);
                }
                if (indice < 0) indice = 0;
                if (indice < ManArbol.GetItemCount())
                {
                    ManArbol.SetSelectedIndex(indice);
                    ManArbol.EnsureVisible(indice);
                    ManArbol.Focus();
                }
                else if (indice > 0)
                {
                    ManArbol.SetSelectedIndex(indice - 1);
                }
            }
            catch (Exception)
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        #endregion

        public CIAContenedorDieta GetContenedor()
        {
            // Returns the selected item if it is a CIAContenedorDieta, otherwise its container if
            // that is one, otherwise null; a food client selected under a meal time yields the
            // meal time.
            if (ItemArbol == null) return null;
            return (ItemArbol as CIAContenedorDieta) ?? ItemArbol.Contenedor as CIAContenedorDieta;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // All context menu entries are enabled or disabled together, depending only on whether
            // the tree has a selected node.
            var activado = ManArbol.Seleccionado() != null;
            var numeroElementos = ManArbol.Arbol.ContextMenuStrip.Items.Count;
            for (int i = 0; i < numeroElementos; i++)
            {
                ManArbol.Arbol.ContextMenuStrip.Items[i].Enabled = activado;
            }
        }

        #region Addicionar menu
        internal  void AgregarMenu(object sender)
        {
            // The trial menu limit is checked first; the menu is created through
            // EjecutarAsincronico, so NuevoMenu runs after this handler returns.
            if (!Validar.EsMaximoMenusTrial()) return;
            if (!EjecutarShortCut(sender)) return;
            EjecutarAsincronico(NuevoMenu);
        }

        internal void AgregarMenuPatron(object sender)
        {
            if (!Validar.EsMaximoMenusTrial()) return;
            if (!EjecutarShortCut(sender)) return;

            // The Add button popup is closed before the pattern menu is scheduled.
            Mp.btnAgregar.ClosePopup();

            EjecutarAsincronico(() =>
            {
                NuevoMenuPatron();
            });
        }

        public void NuevoMenu()
        {
            // A week found from the selection gets the new menu. Without a week, a project with no
            // anthropometry gets a plan with a null week. Otherwise creation goes to
            // Mp.AgregarMenuPersona. The name is computed first even when that last path does not
            // use it.
            var semana = IxveLin.Extensiones.MPUtil.BuscarSemana(ItemArbol);
            var nombreMenu = IxveLin.Extensiones.MPUtil.SiguienteNombreMenu(true, true, false);
            if (semana != null)
            {
                CrearMenu(semana, nombreMenu, out var plan);
                return;
            }
            if (IxveLin.Extensiones.MPUtil.HayAntropometria(ItemArbol) == false)
            {
                CrearMenu(semana, nombreMenu, out var plan);
                return;
            }
            Mp.AgregarMenuPersona();
        }

        public CIAPlanAlimentacion NuevoMenuPatron()
        {
            // Follows the same three-way choice as NuevoMenu but uses the pattern name series and
            // sets EsMinutaPatron on the plan, which must be a CIACustomMenu for the cast to
            // succeed.
            var semana = IxveLin.Extensiones.MPUtil.BuscarSemana(ItemArbol);
            var nombreMenu = IxveLin.Extensiones.MPUtil.SiguienteNombrePatron(true, true, false);
            if (semana != null)
            {
                CrearMenu(semana, nombreMenu, out var plan);
                ((CIACustomMenu)plan).EsMinutaPatron = true;
                return plan;
            }
            if (!IxveLin.Extensiones.MPUtil.HayAntropometria(ItemArbol))
            {
                CrearMenu(semana, nombreMenu, out var plan);
                ((CIACustomMenu)plan).EsMinutaPatron = true;
                return plan;
            }
            return Mp.AgregarMenuPersona();
        }

        #endregion

        #region Addicionar menu persona

        internal void AgregarMenuPersona(Boolean esIngesta)
        {
            // Only the trial limit is checked; the selection is validated later inside
            // NuevoMenuVisita when it runs.
            if (!Validar.EsMaximoMenusTrial()) return;
            EjecutarAsincronico(() =>
            {
                NuevoMenuVisita(esIngesta);
            });
        }

        public void NuevoMenuVisita(Boolean esIngesta)
        {
            // Only a ControlPersona, or an EtapaControl reached through its ControlPersona, can
            // receive a visit menu; any other selection leaves the call without effect.
            if (!(ItemArbol is ControlPersona) && !(ItemArbol is EtapaControl)) return;
            var controlPersona = (ItemArbol as ControlPersona) ?? (ItemArbol as EtapaControl)?.ControlPersona;
            if (controlPersona == null) return;
            CIAPlanAlimentacion menu = null;
            CIACustomContenedor contenedor ;
            // esIngesta chooses between an intake evaluation menu and a planning menu and the
            // container recorded for undo. The menu name is the current date in the machine's
            // short date format.
            if (esIngesta)
            {
                menu = controlPersona.AgregarMenuEvaluacion(DateTime.Now.ToShortDateString());
                contenedor = controlPersona.EvaluacionIngesta;
            }
            else
            {
                menu = controlPersona.AgregarMenuPlaneacion(DateTime.Now.ToShortDateString());
                contenedor = controlPersona.Planeacion;
            }
            CIAItemArbol comida;
            // Meals and recommendations are added before the undo action is recorded, so undo
            // removes the fully built menu. The meal returned here is selected once the tree has
            // been rebuilt and the container expanded.
            IxveLin.Extensiones.MPUtil.AgregarComidasProyecto(menu,out comida);
            IxveLin.Extensiones.MPUtil.AgregarRecomendacionesMenu(menu);
            NuevaAccionAgregar(menu, contenedor);
            ProyectoModificado(true);
            ManArbol.Expandir(contenedor);
            ManArbol.SeleccionarItem(comida);
        }

        #endregion

        private void AgregarMenu_Closed(object sender, EventArgs e)
        {
            // The target week travels in the dialog's Tag; a cancelled dialog or an empty name
            // creates nothing.
            var dlgAgregarMenu = sender as DlgAgregarContenedor;
            if (dlgAgregarMenu?.DialogResult != DialogResult.OK) return;
            if (dlgAgregarMenu.txtNombre.Text == "") return;

            var semana = dlgAgregarMenu.Tag as Semana;
            CIAPlanAlimentacion plan;
            CrearMenu(semana, dlgAgregarMenu.txtNombre.Text, out plan);
        }

        public void CrearMenu(Semana semana, String nombreMenu, out CIAPlanAlimentacion plan)
        {
            // CrearPlanEjemplo returns the portion node inside the new plan; the tree is rebuilt
            // before that node is expanded and selected, so the expand and select find the rebuilt
            // rows.
            var porcion = CrearPlanEjemplo(semana, nombreMenu, out plan);
            ProyectoModificado(true);
            ManArbol.Expandir(porcion);
            SeleccionarItemEstado(porcion, "Menú Agregado");
        }

        public CIAItemArbol CrearPlanEjemplo(Semana semana, String nombreMenu, out CIAPlanAlimentacion plan)
        {
            // A blank or whitespace name is replaced by the next generated menu name, so the plan
            // is never created without a name.
            if (string.IsNullOrWhiteSpace(nombreMenu)) nombreMenu = IxveLin.Extensiones.MPUtil.SiguienteNombreMenu(true, true, false);
            CIAItemArbol porcion;
            plan = IxveLin.Extensiones.MPUtil.AgregarPlan(semana, nombreMenu, out porcion);
            // The add action is recorded with Proyecto.Planes as its container after
            // MPUtil.AgregarPlan has built the plan.
            NuevaAccionAgregar(plan, Proyecto.Planes);
            return porcion;
        }

        #region Modificar

        internal void EjecutarModificarMenu(object sender)
        {
            try
            {
                if (!EjecutarShortCut(sender)) return;
                if (ItemArbol == null) return;

                // Recommendation nodes, whether selected directly or wrapped in a CIADummyCQ, are
                // edited through the ModificarMenu action and skip the validity check below.
                if ((ItemArbol is CIARecomendaciones) || (((ItemArbol as CIADummyCQ)?.CQ) is CIARecomendaciones))
                {
                    Acciones.Ejecutar(AccionMenusPlus.ModificarMenu);
                    return;
                }
                if (!NodoValidoOperacion(ItemArbol)) return;

                CIAItemArbol itemArbol = (CIAItemArbol)ItemArbol;
                // Persons and weeks are not edited here, and a ControlPersona opens the
                // nutritional history instead of the generic edit dialog.
                if ((itemArbol is Persona) || (itemArbol is Semana)) return;
                if (itemArbol is ControlPersona)
                {
                    Mp.VerHistoriaNutricional();
                }
                else
                {
                    ModificarElemento(ItemArbol);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus");
            }
            catch (Exception)
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        private void ModificarElemento(CIAItemArbol itemArbol)
        {
            // The field and the local refer to the same dialog, which the using block disposes
            // when MostrarDialogo returns.
            using (var dlg = _modificarItemArbolDlg = new TormeRa.Dialogos.ItemArbol.ModificarItemArbolDlg())
            {
                _modificarItemArbolDlg.Item = itemArbol;
                dlg.Closed += (sender, eventArgs) =>
                {
                    var dialogo = sender as TormeRa.Dialogos.ItemArbol.ModificarItemArbolDlg;
                    // On cancel the selected item is reloaded from its data and the tree rebuilt,
                    // discarding anything the dialog showed. On OK the modify action is recorded
                    // before GuardarCambios, so undo holds the state from before the save.
                    if (dialogo?.DialogResult != DialogResult.OK)
                    {
                        ItemArbol.SincronizarItem();
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    NuevaAccionModificar(dialogo.Item);
                    dialogo.GuardarCambios();
                    MenuModificado();
                    // After saving, the handler works on the current selection (ItemArbol) rather
                    // than the dialog's item: it resyncs its container, selects it and refreshes
                    // the property grid and search path.
                    ItemArbol?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    ActualizarRutaArbolBusqueda(ItemArbol);
                    _modificarItemArbolDlg = null;
                };
                FormUtil.MostrarDialogo(_modificarItemArbolDlg);
                // 500 ms later the search text of Mp.ControlAgregar is selected, when that control
                // exists.
                FormUtil.EjecutarRetrazado(this, () => { Mp.ControlAgregar?.SeleccionarTextoBuscar(); }, 500);
            }
        }

        private void ModificarContenedor()
        {
            using (var dlg = new DlgMContenedor())
            {
                dlg.ItemArbol = ItemArbol;
                // Proyecto.RaizActual is cast to a plan, so this dialog needs the current root to
                // be a CIAPlanAlimentacion.
                dlg.MenuActual = (CIAPlanAlimentacion)(Proyecto.RaizActual);
                // The close handler follows the same cancel/save sequence as ModificarElemento,
                // but is attached to FormClosed.
                dlg.FormClosed += (sender, e) =>
                {
                    var dialogo = sender as DlgMContenedor;
                    if (dialogo?.DialogResult != DialogResult.OK)
                    {
                        ItemArbol.SincronizarItem();
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    NuevaAccionModificar(dialogo.ItemArbol);
                    dialogo.GuardarCambios();
                    MenuModificado();
                    ItemArbol?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    ActualizarRutaArbolBusqueda(ItemArbol);
                };
                FormUtil.MostrarDialogo(dlg);
            }
        }

        public void ModificarAlimento(CIACustomCliente cliente)
        {
            using (var dlg = new TormeRa.Dialogos.ItemArbol.EditorAlimentoDlg())
            {
                dlg.Item = cliente;
                // The close handler follows the same cancel/save sequence as ModificarElemento,
                // using the food editor's item.
                dlg.Closed += (sender, eventArgs) =>
                {
                    var dialogo = sender as TormeRa.Dialogos.ItemArbol.EditorAlimentoDlg;
                    if (dialogo?.DialogResult != DialogResult.OK)
                    {
                        ItemArbol.SincronizarItem();
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    NuevaAccionModificar(dialogo.Item);
                    dialogo.GuardarCambios();
                    MenuModificado();
                    ItemArbol?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    ActualizarRutaArbolBusqueda(ItemArbol);
                };
                FormUtil.MostrarDialogo(dlg);
            }
        }

        public void ModificarPreparacion(CIAContenedorDieta cliente)
        {
            using (var dlg = new TormeRa.Dialogos.ModificarPreparacionDlg())
            {
                dlg.Item = cliente;
                // The close handler follows the same cancel/save sequence, using the preparation
                // dialog's item.
                dlg.Closed += (sender, eventArgs) =>
                {
                    var dialogo = sender as TormeRa.Dialogos.ModificarPreparacionDlg;
                    if (dialogo?.DialogResult != DialogResult.OK)
                    {
                        ItemArbol.SincronizarItem();
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    NuevaAccionModificar(dialogo.Item);
                    dialogo.GuardarCambios();
                    MenuModificado();
                    ItemArbol?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    ActualizarRutaArbolBusqueda(ItemArbol);
                };
                FormUtil.MostrarDialogo(dlg);
            }
        }

        internal void ModificarRecomendacion(AccionGui accionGui)
        {
            // EjecutarShortCut always passes here; the call only opens the recommendations view
            // through Mp.MostrarRecomendaciones.
            if (!EjecutarShortCut()) return;
            Mp.MostrarRecomendaciones();
        }

        public void ModificarMenu2(CIAPlanAlimentacion plan)
        {
            // OperacionesMenu shows the dialog and calls ModificarMenu_Closed when it closes.
            OperacionesMenu.ModificarMenu(plan, ModificarMenu_Closed);
        }

        private void ModificarMenu_Closed(object sender, EventArgs e)
        {
            var dialogo = sender as DlgModificarMenu;
            // Only an OK result changes the plan.
            if (dialogo.DialogResult != DialogResult.OK) return;

            //Proceso de modificación de menus
            var plan = dialogo.Plan;
            // The modify action is recorded before name, portion and description are overwritten,
            // so undo restores the old values.
            NuevaAccionModificar(plan);
            plan.Nombre = dialogo.Nombre;
            plan.Porcion = dialogo.Porcion;
            plan.Descripcion = dialogo.Descripcion;
            plan.SincronizarItem();

            ManArbol.RefreshObject(plan);
            Mp.SeleccionarArboles(plan);
            SeleccionarItemEstado(plan, "Menú modificado");
            Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
            // Updating the search path with a null item and true refreshes it without tying it to
            // this plan; the menu tabs are rebuilt because they show plan names.
            ActualizarRutaArbolBusqueda(null, true);
            Mp.ConstruirPestañasMenus();
            ProyectoModificado(false);
        }

        #endregion

        public override void ProyectoModificado(Boolean recargar = false)
        {
            // The project is flagged as modified and the menu tabs are rebuilt later through
            // EjecutarAsincronico. With recargar true the whole tree and the recommendations tree
            // are rebuilt. With false only the row data and the current route are refreshed, which
            // is cheaper but does not pick up added or removed nodes.
            IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
            EjecutarAsincronico(Mp.ConstruirPestañasMenus);
            if (recargar)
            {
                ManArbol.RebuildAll(true);
                Mp.ActualizarArbolRecomendaciones(false);
                return;
            }
            ManArbol.Arbol.UpdateRowData();
            Mp.ControlSeleccion.ActualizarRutaActual();
        }

        internal void Ordenar(object sender)
        {
            if (!EjecutarShortCut(sender)) return;
            // The tree is given an empty root before sorting and reattached through Expandir and
            // RebuildAll afterwards. The undo history is cleared, because recorded actions find
            // their items by position and those positions refer to the order before sorting.
            ManArbol.AsignarRaiz(new List<Object>());
            Proyecto.Planes.Nodos.Sort(itemArbolCompare);
            ManArbol.Expandir(Proyecto.Planes);
            ManArbol.RebuildAll(true);
            ProyectoModificado(false);
            DeshacerAcciones.Clear();
        }

        #region Mover

        protected override void SubirElemento(object sender)
        {
            try
            {
                if (!EjecutarShortCut(sender)) return;
                if (!NodoValidoOperacion(ItemArbol)) return;
                var itemArbol = (CIAItemArbol)ItemArbol;
                var indiceNuevo = 0;
                // Moves one step within the same container. Example: an item at index 3 goes to 2.
                // An item at index 0 stays where it is and no undo action is recorded.
                var indice = itemArbol.Contenedor.Nodos.IndexOf(itemArbol);
                if (indice > 0)
                {
                    indiceNuevo = indice - 1;
                }
                else return;
                NuevaAccionMoverArriba(itemArbol, indice, indiceNuevo);
                ManArbol.MoverNodo(itemArbol, indice, indiceNuevo);
                ProyectoModificado();
                SeleccionarItem(itemArbol);
            }
            catch (Exception e)
            {
                LogUtil.AgregarError(e);
            }
        }

        protected override void BajarElemento(object sender)
        {
            try
            {
                if (!EjecutarShortCut(sender)) return;
                if (!NodoValidoOperacion(ItemArbol)) return;
                var itemArbol = (CIAItemArbol)ItemArbol;
                var indiceNuevo = 0;
                var indice = itemArbol.Contenedor.Nodos.IndexOf(itemArbol);
                // Moves one step down within the same container; the last item, at Count - 1,
                // stays where it is.
                if (indice < itemArbol.Contenedor.Nodos.Count - 1)
                {
                    indiceNuevo = indice + 1;
                }
                else return;
                NuevaAccionMoverAbajo(itemArbol, indice, indiceNuevo);
                ManArbol.MoverNodo(itemArbol, indice, indiceNuevo);
                ProyectoModificado();
                SeleccionarItem(itemArbol);
            }
            catch (Exception e)
            {
                LogUtil.AgregarAdvertencia(e);
            }
        }

        protected override void IzquierdaElemento(AccionGui accionGui)
        {
            try
            {
                if (!NodoValidoOperacion(ItemArbol)) return;
                var itemArbol = (CIAItemArbol)ItemArbol;
                var indiceNuevo = 0;
                // Moves the item out of its container into the grandparent, placed right after the
                // container. Under a CIAMenus grandparent this is allowed only when the container
                // is a week. A null or CIAContenido grandparent needs anthropometry in the
                // project.
                var contenedor = itemArbol.Contenedor;
                var contenedorPadre = itemArbol.Contenedor?.Contenedor;
                if (contenedorPadre is CIAMenus)
                {
                    if (!(contenedor is Semana)) return;
                }
                else if (contenedorPadre == null || contenedorPadre is CIAContenido)
                {
                    if (IxveLin.Extensiones.MPUtil.HayAntropometria(itemArbol) == false) return;
                }
                // Outside CIAMenus the grandparent must be a diet container. When the project
                // defines meals, that container's level must be at least
                // Proyecto.NivelPreparacion, so items cannot rise above the preparation level.
                if (!(contenedorPadre is CIAMenus))
                {
                    var cqPadre = contenedorPadre as CIAContenedorDieta;
                    if (cqPadre == null) return;
                    if (Proyecto.Comidas.Any() && cqPadre.Nivel < Proyecto.NivelPreparacion) return;
                }
                // Example: the container sits at index 2 of the grandparent, so the item goes to
                // index 3, just after it. The undo action also stores the container's index so it
                // can be reversed.
                var indiceCqPadre = contenedorPadre.Nodos.IndexOf(contenedor);
                var indice = contenedor.Nodos.IndexOf(itemArbol);
                if (indiceCqPadre <= (contenedorPadre.Nodos.Count - 1))
                {
                    indiceNuevo = indiceCqPadre + 1;
                }
                else
                {
                    indiceNuevo = contenedorPadre.Nodos.Count + 1;
                }
                NuevaAccionMoverIzquierda(itemArbol, indice, indiceNuevo, indiceCqPadre);
                ManArbol.MoverNodo(contenedor, indice, contenedorPadre, indiceNuevo);
                ProyectoModificado();
                SeleccionarItem(itemArbol);
            }
            catch (Exception e)
            {
                LogUtil.AgregarError(e);
            }
        }

        protected override void DerechaElemento(AccionGui accionGui)
        {
            try
            {
                if (!NodoValidoOperacion(ItemArbol)) return;
                // Moves the item into the nearest earlier sibling that is a diet container. Plans
                // inside a week cannot move this way, and neither can the structural node kinds
                // listed, meal times or components.
                var plan = ItemArbol as CIAPlanAlimentacion;
                if (plan == null)
                {
                    if (ItemArbol == null || ItemArbol is CIAMenus || ItemArbol is CIAContenido || ItemArbol is Persona ||
                        ItemArbol is ControlPersona || ItemArbol is Semana || ItemArbol is EtapaControl) return;
                }
                else if (plan.Contenedor is Semana) return;
                var cqMenu = ItemArbol as CIAContenedorDieta;
                if (cqMenu != null)
                {
                    if (cqMenu.EsTiempoComida(true) || cqMenu.EsComponente(true)) return;
                }
                var itemArbol = ItemArbol;

                int indiceNuevo = 0;
                var contenedor = itemArbol.Contenedor;
                CIACustomContenedor cqPadre = null;
                // Scans backwards from the item's position. Example: siblings [A (container), b,
                // c] with c selected (Indice 2) check index 1, then 0, find A and append c as A's
                // last child at index A.Nodos.Count. Without an earlier container the call
                // returns.
                var indiceCqPadre = itemArbol.Indice - 1;
                for (; indiceCqPadre >= 0; indiceCqPadre--)
                {
                    if (contenedor.Nodos[indiceCqPadre] is CIAContenedorDieta)
                    {
                        cqPadre = contenedor.Nodos[indiceCqPadre] as CIACustomContenedor;
                        break;
                    }
                }
                if (cqPadre == null) return;
                if (cqPadre == null || cqPadre is CIAMenus || cqPadre is CIAContenido) return;
                if (!(cqPadre is Semana) && !(cqPadre is CIAContenedorDieta)) return;
                var indice = contenedor.Nodos.IndexOf(itemArbol);
                indiceNuevo = cqPadre.Nodos.Count;
                NuevaAccionMoverDerecha(itemArbol, indice, indiceNuevo, indiceCqPadre);
                ManArbol.MoverNodo(contenedor, indice, cqPadre, indiceNuevo);
                ProyectoModificado();
                SeleccionarItem(itemArbol);
            }
            catch (Exception e)
            {
                LogUtil.AgregarError(e);
            }
        }

        #endregion

        public void Contenido()
        {
            // Only a plan can be opened this way; the plan is loaded and the menu page activated,
            // in that order.
            var plan = ItemArbol as CIAPlanAlimentacion;
            if (plan == null) return;
            Mp.CargarMenu(plan);
            Mp.ActivarPaginaMenu();
        }

        protected override void PegarElemento(object sender)
        {
            try
            {
                if (!EjecutarShortCut(sender)) return;
                var lista = new List<CIAItemArbol>();
                // A multi-item list kept in Mp.ListadoItemArbol takes priority as paste targets;
                // otherwise the single selected node is the target and nothing happens without
                // one.
                if (Mp.ListadoItemArbol != null)
                {
                    lista.AddRange(Mp.ListadoItemArbol);
                }
                else
                {
                    var itemSeleccionado = GetManArbol()?.Seleccionado() as CIAItemArbol;
                    if (itemSeleccionado == null) return;
                    lista.Add(itemSeleccionado);
                }
                CIAItemArbol itemActualizado = null;
                foreach (var item in lista)
                {
                    CIAItemArbol ultimoElemento;
                    ProcesarPegar(item, out ultimoElemento);
                    // Each target receives the clipboard content, and the last node pasted into
                    // the last target that received anything is the one selected afterwards.
                    if (ultimoElemento != null) itemActualizado = ultimoElemento;
                }
                SeleccionarItemEstado(itemActualizado, "Elemento pegado");
            }
            catch { FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus"); }
            // Placed after the try/catch so the light refresh runs both after a paste and after an
            // error.
            ProyectoModificado();
        }

        private Boolean ProcesarPegar(CIAItemArbol itemSeleccionado, out CIAItemArbol ultimoElemento)
        {
            CIAItemArbol porcion = null;
            ultimoElemento = null;
            porcion = itemSeleccionado;
            if ((porcion is CIAMenus))
            {
                // Pasting into the menus root first checks the trial menu limit.
                if (!Validar.EsMaximoMenusTrial()) return true;
            }
            // The clipboard is pasted once into a throwaway project that has the same age groups,
            // only to count how many plans it holds. Example: three plans on the clipboard lead to
            // EsMaximoMenusTrial(3) before anything touches the real project.
            var clipBoardTemp = new CProyectoMenus(false);
            clipBoardTemp.GruposEtarios.Copiar(Proyecto.GruposEtarios);
            var elemento = clipBoardTemp.Planes.PegarDesdePortapapeles(-1);
            if (elemento.Any())
            {
                var numPlanes = 0;
                elemento.ForEach(e =>
                {
                    if (e is CIAPlanAlimentacion) numPlanes++;
                });
                if (!Validar.EsMaximoMenusTrial(numPlanes)) return true;
            }
            // The real paste; index -1 is passed to PegarDesdePortapapeles. Each pasted node gets
            // an add action with no container, the target is resynced, and the tree is fully
            // rebuilt. The return value reports whether the trial checks stopped the paste, and
            // PegarElemento only uses ultimoElemento.
            var porcions = porcion.PegarDesdePortapapeles(-1);
            var plan = itemSeleccionado.GetPlanAlimentacion();
            if (plan != null)
            {
                Validar.VerificarTrial(plan, elemento);
            }
               
            foreach (var p in porcions) NuevaAccionAgregar(p, null);
            ultimoElemento = porcions.LastOrDefault();
            ((CIAItemArbol)porcion).SincronizarItem();
            ProyectoModificado(true);
            return false;
        }

        internal protected override void PegarRecomendacion(object sender)
        {
            CIAPlanAlimentacion plan = null;
            try
            {
                // The wait cursor is restored in the finally block, including when a guard returns
                // early.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (!EjecutarShortCut(sender)) return;
                var items = GetManArbol().SelectedItems();
                // With zero or one selected rows the current plan is the only target; otherwise
                // every selected plan is a target and non-plan rows are dropped.
                if (items.Count <= 1)
                {
                    items = new List<Object>() { PlanAlimentacion };
                }
                var listaItemsArbol = ArbolUtil.CostruirListaItemArbol(items);
                var itemsArbol = new List<CIAPlanAlimentacion>();
                foreach (var itemArbol in listaItemsArbol)
                {
                    var item = itemArbol as CIAPlanAlimentacion;
                    if (item != null) itemsArbol.Add(item);
                }
                if (itemsArbol.Count == 0) return;
                CIARecomendaciones copiaRecomendacion = IxveLin.Extensiones.MPUtil.PegarRecomendaciones2();
                if (copiaRecomendacion == null) return;
                if (CopiaRecomendacion == null) return;
                // For each plan the modify action is recorded first; then the recommendation
                // groups are copied from CopiaRecomendacion and the plan's recommendations are
                // resynced.
                foreach (var item in itemsArbol)
                {
                    plan = item;
                    NuevaAccionModificar(item);
                    IxveLin.Extensiones.MPUtil.Copiar(item.Recomendaciones.DatosGrupos, CopiaRecomendacion.DatosGrupos);
                    item.Recomendaciones.SincronizarItem();
                }
                if (plan != null)
                    Mp.ActualizarArboles(false);
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            ProyectoModificado(false);
        }

        internal  void NuevaAccionModificar(CIAItemArbol item)
        {
            // The item builds its own modify action; wiring these handlers is what lets undo and
            // redo reach this page's tree.
            var accion = item.CrearAccionModificar();
            accion.OnDeshacer = DeshacerAccionModificar;
            accion.OnRehacer = RehacerAccionModificar;
            AgregarDeshacerAccion(accion);
        }

        #region Rehacer, Deshacer Accion Modificar

        protected override void RehacerAccionModificar(Accion accion)
        {
            CIAItemArbol itemPadre;
            var accionModificar = accion as AccionModificar;
            // The parent and item are found again from their current tree positions under
            // Proyecto.Planes; if either no longer exists the redo does nothing. Redo applies
            // CadenaModificacion, the state that the matching undo saved.
            if (accionModificar.NoExisteItemPadre(ManArbol.IndexOf(accionModificar?.Padre), Proyecto.Planes, out itemPadre)) return;
            CIAItemArbol item;
            if (accionModificar.NoExisteAccionItem(ManArbol.IndexOf(accionModificar?.Item), Proyecto.Planes, out item)) return;
            item.CargarDesdeCadena(accionModificar.CadenaModificacion);
            Mp.ActualizarArboles(false);
            SeleccionarItemRehacer(item, accion);
            Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
            ActualizarRutaArbolBusqueda(item, true);
            ProyectoModificado(false);
        }

        protected override void DeshacerAccionModificar(Accion accion)
        {
            CIAItemArbol itemPadre;
            var accionModificar = accion as AccionModificar;
            if (accionModificar.NoExisteItemPadre(ManArbol.IndexOf(accionModificar?.Padre), Proyecto.Planes, out itemPadre)) return;
            CIAItemArbol item;
            if (accionModificar.NoExisteAccionItem(ManArbol.IndexOf(accionModificar?.Item), Proyecto.Planes, out item)) return;
            // Before the old state in CadenaElemento is restored, the item's current state is
            // serialized into CadenaModificacion, so a later redo can reapply it. Undo therefore
            // has to run before redo for that string to be filled.
            accionModificar.CadenaModificacion = new List<CIAItemArbol>() { item }.CopiarEnCadena();
            item.CargarDesdeCadena(accionModificar.CadenaElemento);
            ProyectoModificado(true);
            SeleccionarItemDeshacer(item, accion);
            Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
            ActualizarRutaArbolBusqueda(item, true);
            ProyectoModificado(false);
        }

        /// <summary>
        /// Undo of a delete pastes CadenaElemento back into the parent at the recorded Indice and
        /// selects the restored node. Redo finds the item again and deletes it through
        /// BorrarSeleccionarItem.
        /// </summary>
        public override void NuevaAccionBorrar(CIAItemArbol itemArbol)
        {
            var accion = itemArbol.CrearAccionBorrar();
            accion.OnDeshacer = delegate (Accion accion1)
            {
                CIAItemArbol itemPadre;
                var accionBorrar = (AccionBorrar)accion1;
                if (accionBorrar == null) return;
                if (accionBorrar.NoExisteItemPadre(ManArbol.IndexOf(accionBorrar?.Padre), Proyecto.Planes, out itemPadre)) return;
                var itemActualizado = itemPadre.PegarDesdeCadena(accionBorrar?.CadenaElemento, accionBorrar.Indice).FirstOrDefault();
                itemPadre.SincronizarItem();
                Mp.ActualizarArboles(false);
                ManArbol.Expandir(itemPadre);
                SeleccionarItemDeshacer(itemActualizado, accion1);
            };
            accion.OnRehacer = delegate(Accion accion2)
            {
                CIAItemArbol itemPadre;
                var accionBorrar = (AccionBorrar)accion2;
                if (accionBorrar.NoExisteItemPadre(ManArbol.IndexOf(accionBorrar?.Padre), Proyecto.Planes, out itemPadre)) return;
                CIAItemArbol item;
                if (accionBorrar.NoExisteAccionItem(ManArbol.IndexOf(accionBorrar?.Item), Proyecto.Planes, out item)) return;
                BorrarSeleccionarItem(item, accion2, false);
            };
            AgregarDeshacerAccion(accion);
        }

        public override void NuevaAccionAgregar(CIAItemArbol item, CIACustomContenedor contenedor = null)
        {
            // Mirrors NuevaAccionBorrar: undo of an add finds the item and deletes it, and redo
            // pastes the saved CadenaElemento back into the parent at the recorded Indice.
            var accion = item.CrearAccionAgregar(contenedor);
            accion.OnDeshacer = delegate (Accion accion1)
            {
                CIAItemArbol itemPadre;
                var accionAgregar = (AccionAgregar)accion1;
                if (accionAgregar.NoExisteItemPadre(ManArbol.IndexOf(accionAgregar?.Padre), Proyecto.Planes, out itemPadre)) return;
                CIAItemArbol item2;
                if (accionAgregar.NoExisteAccionItem(ManArbol.IndexOf(accionAgregar?.Item), Proyecto.Planes, out item2)) return;
                BorrarSeleccionarItem(item2, accion1, true);
            };
            accion.OnRehacer = delegate (Accion accion2)
            {
                CIAItemArbol itemPadre;
                var accionAgregar = (AccionAgregar)accion2;
                if (accionAgregar.NoExisteItemPadre(ManArbol.IndexOf(accionAgregar?.Padre), Proyecto.Planes, out itemPadre)) return;
                var itemActualizado = itemPadre.PegarDesdeCadena(accionAgregar?.CadenaElemento, accionAgregar.Indice).FirstOrDefault();
                itemPadre.SincronizarItem();
                Mp.ActualizarArboles(false);
                ManArbol.Expandir(itemPadre);
                SeleccionarItemRehacer(itemActualizado, accion2);
            };
            AgregarDeshacerAccion(accion);
        }

        #endregion

        protected override void BorrarElemento(ManArbol arbol, CIAItemArbol itemArbol)
        {
            // The search tree is updated before the node leaves its container. After a full reload
            // the row at the old index is selected, and the menu tabs are rebuilt because a menu
            // may have been removed.
            ArbolUtil.ActualizarArbolBusqueda(itemArbol, BuscarEnProyecto);
            var indice = arbol.IndexOf(itemArbol);
            itemArbol.Contenedor.Borrar(itemArbol);
            ProyectoModificado(true);
            SeleccionarItem(indice, "Menú Borrado");
            Mp.ConstruirPestañasMenus();
        }

        private void PageManejadorMenus_Load(object sender, EventArgs e)
        {
            // Order matters: the property-update subscription made here is removed in
            // PageManejadorMenus_FormClosed, and the tree handler must exist before
            // CargarNavegacion selects anything.
            AgregarMenuPrincipal();
            Mp.Trabajo.Propiedades.OnActualizarItemArbol += Mp.Trabajo.ControlMenus.DoOnActualizarItemArbol;
            Mp.Trabajo.ControlMenus.IniciarManejadorArbol();
            CargarNavegacion();
        }

        private void CargarNavegacion()
        {
            // A current root that is no longer among the project's plans is cleared instead of
            // selected; otherwise it is selected after the load finishes, through
            // EjecutarAsincronico.
            if (RaizActual == null) return;
            if (Proyecto.Planes.Nodos.IndexOf(MenuActual) == -1)
            {
                Proyecto.AsignarRaizActual(null);
                return;
            }
            EjecutarAsincronico(() =>
            {
                ManArbol.SeleccionarItem(MenuActual);
            });
        }

        private void PageManejadorMenus_Shown(object sender, EventArgs e)
        {
        }

        private void PageManejadorMenus_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The current item is pushed onto the navigation stack; any error is logged so the
                // page still closes.
                FormPrincipal.ActualizarPilaNavegacion(ItemArbol, MenusPlus.App.Tipos.TipoFormulario.MenusPlus);
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
        }

        private CIACustomMenu BuscarMenuActual()
        {
            // Returns a plan only when the selection is the plan itself or one of its direct
            // children; deeper nodes and the menus root give null.
            if (Proyecto.Planes.Nodos.Count == 0) return null;
            if (ItemArbol is CIAMenus) return null;
            if (ItemArbol is CIAPlanAlimentacion) return ItemArbol as CIAPlanAlimentacion;
            if (ItemArbol.Contenedor is CIAPlanAlimentacion) return ItemArbol.Contenedor as CIAPlanAlimentacion;
            return null;
        }

        private void PageManejadorMenus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handler added in Load so the page is not left subscribed after closing;
            // the food search results and the undo history are cleared as well.
            Mp.Trabajo.Propiedades.OnActualizarItemArbol -= Mp.Trabajo.ControlMenus.DoOnActualizarItemArbol;
            ControlAlimentos.LimpiarResultados();
            LimpiarDeshacer();
        }

        public override bool EjecutarShortCut(Object sender = null)
        {
            // Every guard in this class that calls EjecutarShortCut therefore passes.
            return true;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (!EjecutarShortCut()) return base.ProcessCmdKey(ref msg, keyData);
            // Insert adds a menu. Shift+Right moves the tree to the next row and then falls
            // through to the base handling. Ctrl+Enter adds a component. Delete is handled only
            // while the tree has focus. Numpad + and - expand and collapse the selection, and Home
            // selects the first row. Returning true marks the key as handled.
            if (keyData == Keys.Insert)
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.AgregarMenu);
                });
                return true;
            }
            if (keyData == (Keys.Right | Keys.Shift))
            {
                ManArbol.Arbol.SelectNextRow();
            }
            if (keyData == (Keys.Enter | Keys.Shift))
            {
                // On Shift+Enter, a menu, content, recommendation or adequacy node receives a
                // component; any other node gets a new container at its own level (mismoNivel
                // true).
                if (ItemArbol is CIACustomMenu || ItemArbol is CIAContenido || ItemArbol is CIARecomendaciones ||
                    ItemArbol is CIAAdecuacion)
                {
                    EjecutarAsincronico(() =>
                    {
                        Acciones.Ejecutar(AccionMenusPlus.AgregarComponente);
                    });
                    return true;
                }
                AgregarContenedor(Contenedor, "Contenedor", true);
                return true;
            }
            if (keyData == (Keys.Enter | Keys.Control))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.AgregarComponente);
                });
                return true;
            }
            if (keyData == Keys.Delete)
            {
                if (!ManArbol.Arbol.Focused) return base.ProcessCmdKey(ref msg, keyData);
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.EliminarElemento);
                });
                return true;
            }
            if (keyData == Keys.Add)
            {
                ExpandirElemento_Click(null, null);
                return true;
            }
            if (keyData == Keys.Subtract)
            {
                ContraerElemento_Click(null, null);
                return true;
            }
            if (keyData == Keys.Home)
            {
                ArbolUtil.SeleccionarElementoArbol(ManArbol, 0);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void AsignarNotas(INotas value)
        {
        }

        public void AsignarRaiz(CIACustomContenedor value)
        {
            // When the selection has no plan, the given value becomes the project root and the
            // cache is cleared. When the plan is the cached one nothing changes. Otherwise the
            // found plan, not value, becomes both the cache and the root.
            var planAlimentacion = BuscarPlan(ManArbol.GetItemArbol());
            if (planAlimentacion == null)
            {
                Proyecto.AsignarRaizActual(value);
                _PlanAlimentacion = null;
                return;
            }
            if (planAlimentacion == _PlanAlimentacion)
            {
                return;
            }
            _PlanAlimentacion = planAlimentacion;
            Proyecto.AsignarRaizActual(planAlimentacion);
        }

        private CIAPlanAlimentacion BuscarPlan(CIAItemArbol itemArbol)
        {
            // Walks up through Contenedor links until a plan is found. Example: food, then meal
            // time, then plan returns the plan. A CIAContenido with no container falls back to its
            // own PlanAlimentacion property; anything else at the top gives null.
            if (itemArbol == null) return null;
            var plan = itemArbol as CIAPlanAlimentacion;
            if (plan != null) return plan;
            if (itemArbol.Contenedor != null)
            {
                return BuscarPlan(itemArbol.Contenedor);
            }
            var anotacion = itemArbol as CIAContenido;
            if (anotacion?.Contenedor == null)
            {
                if (anotacion?.PlanAlimentacion != null) return anotacion.PlanAlimentacion;
            }
            return null;
        }

        public void MenuModificado(Boolean recargarTodo = false)
        {
            // Delegates to Mp.ProyectoModificado, separate from this page's own ProyectoModificado
            // override.
            Mp.ProyectoModificado(recargarTodo);
        }

        //Editor de menus

        private void InicarAccionesEditorMenu()
        {
            // Passes this page to Mp.AccionesEditorMenu.
            Mp.AccionesEditorMenu(this);
        }

        #region Agregar

        /// <summary>
        /// Asigna una lista de imágenes al ToolStrip
        /// </summary>
        /// <param name="toolStrip">ToolStrip a asignar la lista de imágenes</param>
        /// <param name="imageList">Lista de imágenes a asignar</param>
        public static void AsignarImageList(ToolStrip toolStrip, ImageList imageList)
        {
            // A null imageList falls back to the principal form's small icon list. Recursive calls
            // pass the original argument, so each submenu level falls back the same way. Only
            // drop-downs of menu items and drop-down buttons that already have children are
            // visited.
            toolStrip.ImageList = imageList ?? FormMenusPlus.Principal.ilSmall;
            foreach (object t in toolStrip.Items)
            {
                var toolItem = t as ToolStripMenuItem;
                if (toolItem != null)
                {
                    if (toolItem.DropDown.HasChildren)
                        AsignarImageList(toolItem.DropDown, imageList);
                }
                else
                {
                    var toolDropDown = t as ToolStripDropDownButton;
                    if (toolDropDown != null)
                    {
                        if (toolDropDown.DropDown.HasChildren)
                            AsignarImageList(toolDropDown.DropDown, imageList);
                    }
                }

            }
        }

        internal Boolean AgregarPreparacion(CIACustomContenedor contenedor, String nombre = "Preparación")
        {
            // Without components in the project, a preparation may go in any container except the
            // plan's Dieta or the plan itself. With components it may go only into a level-2
            // container. Any other case shows an alert and returns false.
            if (!IxveLin.Extensiones.MPUtil.HayComponentes())
            {
                if (contenedor != null && contenedor != PlanAlimentacion.Dieta && contenedor != PlanAlimentacion)
                {
                    return AgregarContenedor(contenedor, nombre);
                }
                FormUtil.MensajeAlerta("Por favor seleccione un tiempo de comida", "Agregar preparación");
                return false;
            }
            if (contenedor != null && contenedor.Nivel == 2) return AgregarContenedor(contenedor, nombre);
            FormUtil.MensajeAlerta("Por favor seleccione un componente", "Agregar preparación");
            return false;
        }

        //Procesar estructura del proyecto
        private void ValidarEstructuraProyecto()
        {
            // Components are added to the meals first, and their result is selected at the end.
            // Invalid meals or groups are deleted only when the project has plans, errors were
            // found and the user answers Yes. The trees are rebuilt in every case.
            var componente = TormeRa.Ciclo.CicloMenus.AgregarComidasComponentes(Proyecto.Comidas);
            var errores = TormeRa.Ciclo.CicloMenus.BuscarErroresProyecto(Proyecto.Comidas);
            if (Proyecto.Planes.Nodos.Count > 0 && errores.Any() && FormUtil.MensajePreguntaSiNo("¿Desea validar los tiempos de comida y grupos de alimentos?\n Se borraran los tiempos de comida y grupos de alimentos no válidos","Validar proyecto") == DialogResult.Yes )
            {
                BorrarElementos(errores);
            }
            NotificarCambiosEstructura();
            SeleccionarItem(componente);
        }

        private void NotificarCambiosEstructura()
        {
            Mp.RecostruirArboles(true);
            Mp.ProyectoModificado(true);
        }

        internal Boolean AgregarContenedor(CIAItemArbol itemArbol, String nombre, Boolean mismoNivel = false)
        {
            if (MenusPlusUtil.NoEsMenu(itemArbol)) return false;
            if (itemArbol is EvaluacionIngesta || itemArbol is PlaneacionAntro) return false; // No operaciones
            if (itemArbol == null) return false;
            if (!EjecutarShortCut()) return false;
            if (! Validar.VerificarTrial(PlanAlimentacion)) return false;

            // The target is the item when it is a container, else its container, else the plan's
            // Dieta. A plan selection always targets its Dieta. With mismoNivel a normal node
            // targets its parent, or Dieta at the top, while an additional node targets its parent
            // or itself. Example: with mismoNivel, a preparation under a meal time yields a new
            // container beside it in the meal time.
            CIACustomContenedor contenedor = null;
            contenedor = (itemArbol as CIACustomContenedor) ?? itemArbol.Contenedor ?? PlanAlimentacion.Dieta;

            if (itemArbol is CIAPlanAlimentacion)
            {
                contenedor = PlanAlimentacion.Dieta;
            }
            else if (mismoNivel)
            {
                if (!itemArbol.EsNodoAdicional())
                {
                   contenedor = contenedor.Contenedor ?? PlanAlimentacion.Dieta;
                }
                else
                {
                    contenedor = contenedor.Contenedor ?? contenedor;
                }
            }
            if (itemArbol is CIAContenido && !ItemArbol.EsNodoAdicional())
            {
                contenedor = PlanAlimentacion.Dieta;
            }
            // The suggested name comes from the chosen container, so numbering follows that
            // container's existing children.
            var _nombre = contenedor.SiguienteNombreContenedor(nombre);
            using (var dialogo = new DlgAgregarContenedor
            {
                txtNombre = { Text = _nombre },
                Contenedor = contenedor as CIAContenedorDieta
            })
            {
                // DoAgregarContenedor_Closed sets Tag to 1 only after a container is actually
                // created; pending window messages are processed before Tag is read, and the
                // method returns true only when Tag is 1.
                dialogo.FormClosed += DoAgregarContenedor_Closed;
                FormUtil.MostrarDialogo(dialogo);
                Application.DoEvents();
                return (dialogo.Tag != null && (int)dialogo.Tag == 1);
            }
        }

        private void DoAgregarContenedor_Closed(object sender, EventArgs e)
        {
            try
            {
                var dialogo = sender as DlgAgregarContenedor;
                // A cancelled dialog or an empty name leaves Tag unset, so AgregarContenedor
                // reports false; errors are logged and have the same effect.
                if (dialogo?.DialogResult != DialogResult.OK) return;
                if (dialogo.txtNombre.Text == "") return;
                AgregarContenedor2(dialogo.Contenedor, dialogo.Nombre);
                dialogo.Tag = 1;
            }
            catch (Exception ex) { LogUtil.AgregarError(ex); }
        }

        internal void AgregarContenedor2(CIAContenedorDieta contenedorPadre, string nombre)
        {
            var contenedor = CrearContenedor(contenedorPadre, nombre);
            SeleccionarItemEstado(contenedor, "Contenedor agregado");
        }

        public CIAContenedorDieta CrearContenedor(CIAContenedorDieta padre, string nombre)
        {
            // The undo action is recorded after the container exists, with the new container's own
            // parent as its container, before the tree is reloaded and the parent expanded.
            var contenedor = padre.AgregarContenedor(nombre);
            NuevaAccionAgregar(contenedor, contenedor.GetContenedor());
            MenuModificado(true);
            ManArbol.Expandir(padre);
            return contenedor;
        }

        internal void AgregarAnotacion()
        {
            CIAItemArbol itemArbolAnterior = ItemArbol;
            if (MenusPlusUtil.NoEsMenu(ItemArbol)) return;
            if (ItemArbol == null) return;
            if (!EjecutarShortCut()) return;
            if (!Validar.VerificarTrial(PlanAlimentacion)) return;

            CIAContenedorDieta contenedor = null;
            // With a plan selected the annotation goes into the plan's Dieta; otherwise it goes
            // into the container computed from the selection.
            if (itemArbolAnterior is CIAPlanAlimentacion plan)
            {
                contenedor = plan.Dieta;
            }
            else
            {
                contenedor = Contenedor;
            }
            using (var dlg = new DlgAgregarContenedor
            {
                txtNombre = {Text = IxveLin.Extensiones.MPUtil.SiguienteNombreAnotacion(ItemArbol)},
                Titulo = {Text = "Escriba el nombre de la anotación"},
                Text = "Nueva anotación",
                TitleText = "<b>Nueva anotación</b>",
                Contenedor = contenedor
            })
            {
                dlg.FormClosed += DoAgregarAnotacion_Closed;
                FormUtil.MostrarDialogo(dlg);
            }
        }

        private void DoAgregarAnotacion_Closed(object sender, EventArgs e)
        {
            var dlg = sender as DlgAgregarContenedor;
            // A cancelled dialog or an empty name adds nothing.
            if (dlg.DialogResult != DialogResult.OK) return;
            if (dlg.txtNombre.Text == "") return;

            var _contenedor = dlg.Contenedor;
            var nombre = dlg.txtNombre.Text;
            AgregarAnotacion(_contenedor, nombre);
        }

        public void AgregarAnotacion(CIAContenedorDieta contenedor, String nombre)
        {
            // The annotation is created first, then recorded for undo, then the tree is reloaded
            // and the annotation selected.
            var anotacion = contenedor.AgregarAnotacion(nombre);
            NuevaAccionAgregar(anotacion, anotacion.GetContenedor());
            MenuModificado(true);
            SeleccionarItemEstado(anotacion, "Anotación agregada");
        }

        internal void GuardarObservaciones()
        {
        }

        public void AgregarAlimentoCliente(CIAItemArbol item, CIACustomContenedor contenedor, Boolean editar = true)
        {
            // The item is recorded as added after it is already in the container. With editar
            // true, which is the default, the edit dialog opens right after selection.
            NuevaAccionAgregar(item, contenedor);
            MenuModificado(true);
            SeleccionarItemEstado(item, "Alimento agregado");
            Action doModificar = () =>
            {
                ModificarElemento(item);
            };
            if (editar) doModificar();
        }

        public CIACustomCliente DoAgregarAlimento()
        {
            if (Mp.EsSoloLectura()) return null;
            return AgregarAlimento();
        }

        private CIACustomCliente AgregarAlimento()
        {
            try
            {
                var cimItemArbol = Mp.Trabajo.ContenedorRuta;
                // The destination comes from Mp.Trabajo.ContenedorRuta; a missing destination or a
                // plan is replaced by the current plan's Dieta. Adequacy, recommendation and dummy
                // nodes are refused with a message.
                if (cimItemArbol == null || cimItemArbol is CIAPlanAlimentacion)
                {
                    cimItemArbol = PlanAlimentacion.Dieta;
                }
                if (!Validar.VerificarTrial(PlanAlimentacion)) return null;
                if ((cimItemArbol is CIAAdecuacion) || (cimItemArbol is CIARecomendaciones) || (cimItemArbol is CIADummyCQ))
                {
                    FormUtil.MensajeError("No se puede agregar un alimento al elemento seleccionado", "Error");
                    return null;
                }
                var nombre = "";
                var descripcion = "";
                // ContenedorAlimento resolves which container actually takes the food. Weight and
                // the net-weight flag come from the add control, while portion and description
                // start empty.
                var contenedor = cimItemArbol.ContenedorAlimento();
                if (contenedor == null) return null;
                CIACustomCliente cliente;
                CIACustomCliente alimentoReciente = null;
                var pesoNeto = Mp.ControlAgregar.EsPesoNeto;
                var peso = Mp.ControlAgregar.Peso;
                var alimentoSeleccionado = AgregarFuenteCQ.Seleccionado;
                cliente = AgregarAlimentoBusqueda(contenedor, alimentoSeleccionado, peso, pesoNeto, nombre, descripcion, out alimentoReciente);
                cliente.SincronizarItem();
                IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
                AgregarAlimentoCliente(cliente, contenedor);
                return cliente;   
            }
            catch (Exception e) { FormUtil.MensajeError(e.Message, "MenusPlus"); return null; }
        }

        private void DoAgregarAlimento_Closed(object sender, FormClosedEventArgs e)
        {
            var dialogo = sender as DlgMContenedor;
            if (dialogo == null) return;
            var fuenteCq = dialogo.Tag as CIADummyFuenteCQ;
            // On cancel the provisional food is removed from both the plan's food list and its
            // container. On OK the dialog saves its changes and the food, and the item is
            // registered as added.
            if (dialogo.DialogResult != DialogResult.OK)
            {
                var alimento = dialogo.ItemArbol as CIAAlimentoCliente;
                if (alimento != null)
                {
                    ((CIACustomMenu)PlanAlimentacion).Alimentos.RemoverCliente(alimento);
                }
                dialogo.ItemArbol.Contenedor.Borrar(dialogo.ItemArbol);
            }
            else
            {
                dialogo.GuardarCambios();
                dialogo.GuardarAlimento(fuenteCq);
                CIACustomContenedor contenedor = dialogo.ItemArbol.Contenedor;
                var itemArbol = dialogo.ItemArbol;
                AgregarAlimentoCliente(itemArbol, contenedor);
            }
            // Always restores NoMantenerProporcionAjustePeso from its _temp copy, whichever way
            // the dialog closed.
            IxveLin.AnalisisQuimico.Configuracion.NoMantenerProporcionAjustePeso = IxveLin.AnalisisQuimico.Configuracion.NoMantenerProporcionAjustePeso_temp;
        }

        private CIACustomCliente AgregarAlimentoBusqueda(CIAContenedorDieta contenedor,
            ComposicionAlimento seleccionado, decimal peso, Boolean esPesoNeto, string strPorcion, string strDescripcion, out CIACustomCliente alimentoReciente)
        {
            CIACustomCliente cliente = null;
            alimentoReciente = null;
            // A null selection returns null. A food with a Fuente is added by that source;
            // otherwise it is added by its table and food IDs.
            if (seleccionado == null) return cliente;
            if (seleccionado?.Fuente != null)
            {
                cliente = ((CIACustomMenu)PlanAlimentacion).Alimentos.AgregarCliente(seleccionado?.Fuente, peso, esPesoNeto);
            }
            else
            {
                cliente = ((CIACustomMenu)PlanAlimentacion).Alimentos.AgregarCliente(seleccionado.IdTabla, seleccionado.IdAlimento, peso, esPesoNeto);
            }
            // Sets portion and description, applies the first cooking method when the client is a
            // CIAAlimentoCliente, and associates the client with the container; alimentoReciente
            // is always left null.
            cliente.Porcion = strPorcion;
            cliente.Descripcion = strDescripcion;
            (cliente as CIAAlimentoCliente)?.PrimerMetodoCocción();
            contenedor.Asociar(cliente);
            return cliente;
        }

        public void AgregarAlimentoCiclo(CIACustomContenedor itemArbol, ComposicionAlimento alimentoSelecionado)
        {
            CIAContenedorDieta contenedor = itemArbol.ContenedorAlimento();
            CIACustomCliente alimentoReciente = null;
            // Adds the food with a fixed weight of 10 as net weight and empty portion and
            // description; AgregarAlimentoCliente then opens the edit dialog because editar
            // defaults to true.
            CIACustomCliente cliente = AgregarAlimentoBusqueda(contenedor, alimentoSelecionado,
                (decimal)10, true, "", "", out alimentoReciente);
            cliente.SincronizarItem();
            AgregarAlimentoCliente(cliente, contenedor);
        }

        #endregion

        #region Acciones

        public override void IniciarAcciones()
        {
            Image Imagen(string s)
            {
                return Mp.ilSmall.Images[s];
            }
            // The base actions come first, then the four move actions and copy/cut/paste. Only
            // after that is every registered action passed to Mp.OnAgregarAccion, so actions added
            // later are not published by this loop.
            base.IniciarAcciones();
            Mover();
            AccionesCopiarCortarPegar(true, true, true);
            foreach (var accion in Acciones)
            {
                Mp.OnAgregarAccion(accion.Value);
            }

            void Mover()
            {
                // Each move action binds its name, icon, both toolbar buttons, shortcut label and
                // handler; the handlers run the same methods as the matching keys.
                this.Acciones[AccionMenusPlus.SubirElemento] = new AccionGui
                {
                    Nombre = "Subir elemento",
                    Titulo = "Subir",
                    Descripcion = Ayuda.AyudaContextual.SubirElemento,
                    Imagen = Imagen(Clases.Iconos.Subir),
                    Boton1 = Mp.qatSubir1,
                    Boton2 = Mp.qatSubir2,
                    ShortcutString = "Alt + Arriba",
                    OnEjecutar = (c, o, e) => SubirElemento(c)
                };
                this.Acciones[AccionMenusPlus.BajarElemento] = new AccionGui
                {
                    Nombre = "Bajar elemento",
                    Titulo = "Bajar",
                    Descripcion = Ayuda.AyudaContextual.BajarElemento,
                    Imagen = Imagen(Clases.Iconos.Bajar),
                    Boton1 = Mp.qatBajar1,
                    Boton2 = Mp.qatBajar2,
                    ShortcutString = "Alt + Abajo",
                    OnEjecutar = (c, o, e) => BajarElemento(c)
                };
                this.Acciones[AccionMenusPlus.MoverElementoIzquierda] = new AccionGui
                {
                    Nombre = "Mover elemento a la izquierda",
                    Titulo = "Izquierda",
                    Descripcion = Ayuda.AyudaContextual.IzquierdaElemento,
                    Imagen = Imagen(Clases.Iconos.Izquierda),
                    Boton1 = Mp.qatIzquierda1,
                    Boton2 = Mp.qatIzquierda2,
                    ShortcutString = "Alt + Izquierda",
                    OnEjecutar = (c, o, e) => IzquierdaElemento(c)
                };
                this.Acciones[AccionMenusPlus.MoverElementoDerecha] = new AccionGui
                {
                    Nombre = "Mover elemento a la derecha",
                    Titulo = "Derecha",
                    Descripcion = Ayuda.AyudaContextual.DerechaElemento,
                    Imagen = Imagen(Clases.Iconos.Derecha),
                    Boton1 = Mp.qatDerecha1,
                    Boton2 = Mp.qatDerecha2,
                    ShortcutString = "Alt + Derecha",
                    OnEjecutar = (c, o, e) => DerechaElemento(c)
                };
            }
        }

        #endregion

        private void AjustarBarraHerramientas()
        {
            AjustarEstiloBarrarHerramientas(ToolStripItemDisplayStyle.ImageAndText);
        }

        public void AjustarEstiloBarrarHerramientas(ToolStripItemDisplayStyle estilo)
        {
        }

        public void AgregarMenuPrincipal()
        {
        }

        private void ExpandirElemento_Click(object sender, EventArgs e)
        {
            // Expands the selected node; ProcessCmdKey calls this with null arguments for the
            // numpad + key.
            if (!EjecutarShortCut(sender)) return;
            if (ItemArbol != null) ManArbol.Expandir(ItemArbol);
        }

        private void ContraerElemento_Click(object sender, EventArgs e)
        {
            if (!EjecutarShortCut(sender)) return;
            if (ItemArbol != null) ManArbol.Contraer(ItemArbol);
        }

        private void SeleccionarArbol_Click(object sender, EventArgs e)
        {
            ManArbol.Focus();
        }

        private void SeleccionarPestañaPropiedades_Click(object sender, EventArgs e)
        {

        }

        #region Ordenar

        private int itemArbolCompare(Object i1, Object i2)
        {
            var item1 = (CIAItemArbol)i1;
            var item2 = (CIAItemArbol)i2;
            // Sorting uses string.CompareTo on Nombre, a culture-sensitive comparison; both
            // objects must be CIAItemArbol for the casts to succeed.
            return item1.Nombre.CompareTo(item2.Nombre);
        }

        #endregion

        #region GetManArbol, GetItemRaiz

        public void CargarMenuActual()
        {
            EjecutarAsincronico(() =>
            {
                // The CrearMenuActual action runs later, through EjecutarAsincronico, rather than
                // inside this call.
                Acciones.Ejecutar(AccionMenusPlus.CrearMenuActual);
            });
        }

        public override ManArbol GetManArbol()
        {
            return ManArbol;
        }

        protected override ToolStripMenuItem GetMenuDeshacer()
        {
            // No menu item is supplied for undo or redo; the getters below supply the toolbar
            // buttons that represent them.
            return null;
        }

        protected override Component GetBotonDeshacer()
        {
            return Mp.qatUndo;
        }

        protected override Component GetBotonDeshacer2()
        {
            return Mp.btnDeshacer;
        }

        protected override Component GetBotonRehacer()
        {
            return Mp.qatRedo;
        }

        protected override Component GetBotonRehacer2()
        {
            return Mp.btnRehacer;
        }

        protected override ToolStripMenuItem GetMenuRehacer()
        {
            return null;
        }

        protected override CIACustomContenedor GetItemRaiz()
        {
            // The tree root for this page is the project's plan collection.
            return Proyecto.Planes;
        }

        protected override bool NodoValidoOperacion()
        {
            // The overload without parameters accepts only menus, unlike the one taking an item,
            // which checks node kinds and position.
            return ItemArbol is CIACustomMenu;
        }

        #endregion

        #region Buscar

        private void ArbolMenus_SetCellValue(object sender, SetCellValueEventArgs e)
        {

        }

        internal void BuscarMenu()
        {
            // The tree is collapsed before the search dialog opens; the dialog uses
            // SeleccionarItem to select what it finds.
            ManArbol.ContraerTodo();
            using (var dlg = new DlgBuscar
            {
                MArbol = ManArbol.Arbol,
                SelectItem = SeleccionarItem
            })
            {
                FormUtil.MostrarDialogo(dlg);
            }
        }
        #endregion

        #region CambiarAlimento, cambiar servidores

        public override void Recargar()
        {
            // Columns are reloaded before the base reload, and the tree is refreshed last so it
            // draws with the new columns.
            ManArbol.RecargarColumnas();
            base.Recargar();
            ManArbol.RefreshTree();
        }

        public override void ProcesarSalir(System.Windows.Forms.FormClosingEventArgs e, DialogResult res)
        {
        }

        internal DevComponents.DotNetBar.eTaskDialogResult MensajeCambiar(string caracteristica, string titulo = null)
        {
            // The options are reset each time so the current food scope starts preselected; the
            // titulo argument is replaced by a fixed title.
            cmdActual.Checked = true;
            cmdMenu.Checked = cmdProyecto.Checked = false;

            titulo = "Cambiar alimento";
            return FormUtil.MostrarTaskDialog(new TaskDialogInfo("ATENCIÓN",
                eTaskDialogIcon.ReplaceOccurrences,
                titulo, caracteristica,
                eTaskDialogButton.Ok | eTaskDialogButton.Cancel, eTaskDialogBackgroundColor.Default,
                new Command[] { cmdActual, cmdMenu, cmdProyecto },
                null, null, "", null));
        }

        private void ArbolMenus_GetContextMenuStrip(object _sender, GetContextMenuStripEventArgs _e)
        {
            _e.ContextMenuStrip = ArbolGetContextMenuStrip();
        }

        internal Boolean CambiarAlimento(CAgregarEnMenu agregarEnMenu)
        {
            try
            {
                // Requires a picked food and a server for it in the current plan. The selection
                // must be a client, and its server must differ from the new one. Only then is the
                // user asked for the scope.
                if (ErrorValidarCambiarAlimento()) return false;

                var alimentoSelecionado = agregarEnMenu.Seleccionado;
                if (alimentoSelecionado == null) return false;
                var cimServidorNuevo = BuscarServidor(alimentoSelecionado, PlanAlimentacion, agregarEnMenu);
                if (cimServidorNuevo == null) return false;
                var cimClientePrimero = ItemArbol as CIACustomCliente;
                if (cimClientePrimero == null)
                {
                    FormUtil.MensajeAlerta("Seleccione solamente un alimento a cambiar", "MenusPlus");
                    return false;
                }
                if (cimClientePrimero.Servidor == cimServidorNuevo)
                {
                    FormUtil.MensajeAlerta("Seleccione un alimento diferente", "MenusPlus");
                    return false;
                }
                return PreguntarCambiarAlimentoEn(cimClientePrimero, cimServidorNuevo);
            }
            catch (Exception e)
            {
                FormUtil.MensajeExepcion(e, "MenusPlus");
                return false;
            }
            finally
            {
                if (PlanAlimentacion != null)
                {
                    ((CIACustomMenu)PlanAlimentacion).Alimentos.OnBorrarCliente = null;
                    ((CIACustomMenu)PlanAlimentacion).Alimentos.OnAgregarCliente = null;
                }
            }
        }

        internal void CopiarPesoGrupo()
        {
            try
            {
                var itemArbol = Mp.ItemArbol;
                if (itemArbol.IsNull()) return;
                if (Mp.IsModalPanelDisplayed) return;

                // The dialog lists age group names by position; the origin starts at the current
                // group and the chosen indices are passed to CambiarPesoGrupoBase.
                var grupos = Proyecto.GruposEtarios.Select(g => g.Nombre).ToList();
                var dialogo = new DlgCopiarRecomendacionesA() { Grupos = grupos }; 
                using (dialogo)
                {
                    dialogo.TitleText = "Copiar peso a otro grupo";
                    dialogo.GrupoOrigen = Proyecto.IndiceGrupoActual;
                    if (FormUtil.MostrarDialogo(dialogo) != DialogResult.OK) return;
                    CambiarPesoGrupoBase(itemArbol, dialogo.GrupoOrigen, dialogo.GrupoDestino);
                    // The tree is notified with the origin index as text so the rows can refresh.
                    ManArbol.OnActualizarItemArbol?.Invoke(itemArbol, dialogo.GrupoOrigen.ToString(), true);
                }
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "MenusPlus");
            }
            // Recurses through the menus root, each menu's Cliente, weeks and diet containers down
            // to food sources. Each source's net weight for the origin group is written to the
            // destination group. Example: origin 0, destination 2 copies each food's group-0 net
            // weight into group 2. Other node kinds are skipped.
            void CambiarPesoGrupoBase(CIAItemArbol item, Int32 origen, Int32 destino)
            {
                if (item is CIAMenus raiz)
                {
                    foreach (var nodo in raiz.Nodos)
                    {
                        CambiarPesoGrupoBase(nodo, origen, destino);
                    }
                    return;
                }
                if (item is CIACustomMenu menu)
                {
                    CambiarPesoGrupoBase(menu.Cliente, origen, destino);
                    return;
                }
                if (item is Semana semana)
                {
                    foreach (var nodo in semana.Nodos)
                    {
                        CambiarPesoGrupoBase(nodo, origen, destino);
                    }
                    return;
                }
                if (item is CIADummyFuenteCQ fuenteCq)
                {
                    Decimal peso = fuenteCq.GetPesoNetoGrupo(origen);
                    fuenteCq.SetPesoNetoGrupo(destino, peso);
                    return;
                }
                var contenedor = item as CIAContenedorDieta;
                if (contenedor != null)
                {
                    foreach (var nodo in contenedor.Nodos)
                    {
                        CambiarPesoGrupoBase(nodo, origen, destino);
                    }
                    return;   
                }
            }
        }

        internal void CambiarAlimentoPorBoton()
        {
            try
            {
                if (ErrorValidarCambiarAlimento()) return;
                if (Mp.ItemArbol.IsNull()) return;
                if (Mp.IsModalPanelDisplayed) return;
                // Opens the change panel for the selected item; the finally block clears the
                // food-list hooks in case anything set them.
                Mp.ControlAgregar.MostrarCambiar(Mp.ItemArbol, true);
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.Message, "MenusPlus");
            }
            finally
            {
                if (PlanAlimentacion != null)
                {
                    ((CIACustomMenu)PlanAlimentacion).Alimentos.OnBorrarCliente = null;
                    ((CIACustomMenu)PlanAlimentacion).Alimentos.OnAgregarCliente = null;
                }
            }
        }

        private Boolean CambiarServidorEnMenus(CIACustomCliente actual, CIACustomServidor servidor)
        {
            if (actual == null) return false;
            var plan = PlanAlimentacion;
            var indiceActual = 0;
            // The selection index and meal time are captured first, so after the swap the same row
            // is selected again and the meal time notified. The root is then set back to the plan.
            var cimTiempoComida = Contenedor;
            if (ItemArbol != null)
            {
                indiceActual = ManArbol.IndexOf(ItemArbol);
            }
            CambiarServidorEnMenus(((CIADummyFuenteCQ)actual).FuenteCQ, servidor.Fuente, plan);
            SeleccionarItem(indiceActual);
            if (cimTiempoComida != null) cimTiempoComida.Notificar();
            Proyecto.AsignarRaizActual(plan);
            return true;
        }

        private Boolean CambiarServidorEnMenus(CIAFuenteCQ actual, CIAFuenteCQ nueva, CIAPlanAlimentacion plan)
        {
            // The new food must already have a server in this plan. The hooks set next make every
            // delete and add done by CambiarFuente record an undo action. They stay set until the
            // caller's finally block clears them.
            var servidor = plan.Alimentos.BuscarServidor(nueva);
            if (servidor == null) return false;
            plan.Alimentos.OnBorrarCliente = NuevaAccionBorrar;
            plan.Alimentos.OnAgregarCliente =
                cliente => NuevaAccionAgregar(cliente, null);
            var servidorOriginal = plan.Alimentos.BuscarServidor(actual);
            // The original food must have a server with at least one client. CambiarFuente starts
            // from its first client and returns how many uses changed. A count above zero shows a
            // tray message whose wording Plural.ArmarPlural builds from that count.
            if (servidorOriginal == null || servidorOriginal.Clientes.Count == 0) return false;
            var cantidad = plan.Alimentos.CambiarFuente(servidorOriginal.Clientes[0], servidor);
            if (cantidad > 0)
            {
                FormUtil.MensajeTray(
                    "Se cambió " + Plural.ArmarPlural("vez", cantidad, "", "veces") +
                    " el alimento en el menú '" + plan.Nombre + "'", null,
                    ToolTipIcon.Info);
            }
            Proyecto.NotificarCambioGrupos();
            MenuModificado(true);
            plan.Notificar();
            return true;
        }

        private void CambiarServidorEnProyecto(CIACustomCliente actual, CIACustomServidor servidor)
        {
            if (actual == null) return;
            var plan = PlanAlimentacion;
            var indiceActual = 0;
            var cimTiempoComida = Contenedor;
            if (ItemArbol != null)
            {
                indiceActual = ManArbol.IndexOf(ItemArbol);
            }
            // Runs the per-menu swap for every menu returned by MPUtil.TotalMenus; menus that lack
            // either food are left unchanged by that method.
            foreach (var _plan in IxveLin.Extensiones.MPUtil.TotalMenus())
            {
                CambiarServidorEnMenus(((CIADummyFuenteCQ)actual).FuenteCQ, servidor.Fuente, _plan);
            }
            SeleccionarItem(indiceActual);
            if (cimTiempoComida != null) cimTiempoComida.Notificar();
            Proyecto.AsignarRaizActual(plan);
        }

        private CIACustomServidor BuscarServidor(ComposicionAlimento alimentoSelecionado, CIAPlanAlimentacion _planAlimentacion, CAgregarEnMenu agregarEnMenu)
        {
            CIACustomServidor servidor;
            // A food with a source is looked up by the add control's FuenteCQ; otherwise it is
            // looked up by table ID and the add control's food code. Either missing value gives
            // null.
            if (alimentoSelecionado?.Fuente != null)
            {
                var fuenteCQ = agregarEnMenu.FuenteCQ();
                if (fuenteCQ == null) return null;
                servidor = _planAlimentacion.Alimentos.BuscarServidor(fuenteCQ);
            }
            else
            {
                var idAlimento = agregarEnMenu.CodigoAlimento();
                if (idAlimento == null) return null;
                servidor = _planAlimentacion.Alimentos.BuscarAlimentoTabla(alimentoSelecionado.IdTabla, idAlimento);
            }
            return servidor;
        }

        public void CambiarAlimentoEnArbol(CIACustomCliente item, ComposicionAlimento alimento)
        {
            CIAPlanAlimentacion plan = item.GetPlanAlimentacion();
            try
            {
                // Swaps a given client directly, with no scope dialog. The server is looked up in
                // the item's own plan by source, or by table and food ID. Null plan, food or
                // server stops quietly, and the hooks on that plan are cleared in finally.
                if (plan == null) return;
                CIACustomServidor servidor = null;
                if (alimento == null) return;
                if (alimento?.Fuente != null)
                { 
                    var fuenteRef = alimento.Fuente;
                    if (fuenteRef == null) return;
                    var _ = fuenteRef.Nombre;
                    servidor = plan.Alimentos.BuscarServidor(fuenteRef);
                }
                else
                {
                    servidor = plan.Alimentos.BuscarAlimentoTabla(alimento.IdTabla, alimento.IdAlimento);
                }
                if (servidor == null) return;
                CambiarServidorEnAlimento(item, servidor);
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.Message, "Error");
            }
            finally
            {
                if (plan != null)
                {
                    plan.Alimentos.OnBorrarCliente = null;
                    plan.Alimentos.OnAgregarCliente = null;
                }
            }
        }

        private Boolean CambiarServidorEnAlimento(CIACustomCliente item, CIACustomServidor servidor)
        {
            var plan = item.GetPlanAlimentacion();
            var indiceActual = 0;
            var cimContenedor = item.Contenedor;
            CIACustomCliente cliente;
            if (item != null)
            {
                cliente = item;
            }
            else return true;
            indiceActual = ManArbol.IndexOf(cliente);
            // CambiarAlimento receives callbacks that record the delete and add it performs as
            // undo actions.
            plan.Alimentos.CambiarAlimento(servidor, item, cliente => NuevaAccionBorrar(cliente),
                cliente => NuevaAccionAgregar(cliente, null));
            // The favorites plan only repaints its own tree rows; any other plan also notifies
            // group changes, reloads the tree and becomes the project root.
            if (plan != Proyecto.Favoritos)
            {
                Proyecto.NotificarCambioGrupos();
                MenuModificado(true);
                Proyecto.AsignarRaizActual(plan);
            }
            else
            {
                Mp.Favoritos.ManArbol.Arbol.UpdateRows(true);
            }
            SeleccionarItem(indiceActual);
            if (cimContenedor == null) return true;
            cimContenedor.Notificar();
            return true;
        }

        protected override void CambiarPorPersonalizado(CIAAlimento cq)
        {
            var plan = PlanAlimentacion;
            try
            {
                if (!(ItemArbol is CIACustomCliente cim)) return;
                var cimContenedor = Contenedor;
                var indiceActual = 0;
                if (ItemArbol != null)
                {
                    indiceActual = ManArbol.IndexOf(ItemArbol);
                }
                var cimOrigen = cq;
                // The replacement server is looked up by ID and name in the cached
                // _PlanAlimentacion rather than through the PlanAlimentacion property.
                var servidor = _PlanAlimentacion.Alimentos.BuscarServidorPorID(cimOrigen.ID, cimOrigen.Nombre, false);
                PreguntarCambiarAlimentoEn(cim, servidor);
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.Message, "Error");
            }
            finally
            {
                if (plan != null)
                {
                    plan.Alimentos.OnBorrarCliente = null;
                    plan.Alimentos.OnAgregarCliente = null;
                }
            }
        }

        private Boolean PreguntarCambiarAlimentoEn(CIACustomCliente actual, CIACustomServidor servidor)
        {
            // Example text: Cambiar 'A' por 'B' en:. Cancel returns false. Otherwise the checked
            // command picks the scope, and the method returns true even when no command is
            // checked.
            var mensaje = "Cambiar '" + actual.Nombre + "' por '" + servidor.Nombre + "' en:";
            if (MensajeCambiar(mensaje) == eTaskDialogResult.Cancel) return false;
            if (cmdActual.Checked)
            {
                CambiarServidorEnAlimento(actual, servidor);
            }
            else if (cmdMenu.Checked)
            {
                CambiarServidorEnMenus(actual, servidor);
            }
            else if (cmdProyecto.Checked)
            {
                CambiarServidorEnProyecto(actual, servidor);
            }
            return true;
        }

        internal void CambiarAlimentoConUtilizado(CIAItemArbol item)
        {
            var plan = PlanAlimentacion;
            try
            {
                if (ErrorValidarCambiarAlimento()) return;
                var cimFuentesCQ = item as CIACustomCliente;
                if (cimFuentesCQ == null) return;
                var cimContenedor = Contenedor;
                var cimActual = ItemArbol as CIACustomCliente;
                if (cimActual != null)
                {
                    ManArbol.IndexOf(ItemArbol);
                }
                CIACustomServidor servidor = null;
                // The given item provides the replacement food through its FuenteCQ, and the
                // currently selected client is the one replaced.
                var fuenteCQ = ((CIADummyFuenteCQ)cimFuentesCQ).FuenteCQ;
                if (fuenteCQ == null) return;
                servidor = PlanAlimentacion.Alimentos.BuscarServidor(fuenteCQ);
                if (servidor == null) return;
                PreguntarCambiarAlimentoEn(cimActual, servidor);
            }
            catch (Exception e)
            {
                FormUtil.MensajeError(e.Message, "MenusPlus");
            }
            finally
            {
                if (plan != null)
                {
                    plan.Alimentos.OnBorrarCliente = null;
                    plan.Alimentos.OnAgregarCliente = null;
                }
            }
        }

        #endregion

        #region ItemChaged

        private void btnVerGrupos_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region AgregarPreparacionPersonalizada

        public void AgregarPreparacionPersonalizada()
        {
            try
            {
                Mp.CancelarEdicion();
                // Plans are removed from the selection first; exactly one remaining node is
                // required and it must be a diet container.
                var items = ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems()).Where(i => !(i is CIAPlanAlimentacion)).ToList();
                if (items.Count == 0)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar un elemento que sea diferente a un menú", "Agregar preparación personalizada");
                    return;
                }
                if (items.Count > 1)
                {
                    FormUtil.MensajeAlerta("Seleccione solamente un elemento", "Agregar preparación personalizada");
                    return;
                }
                var item = items.FirstOrDefault();
                if (item == null) return;
                var nuevoNombre = "";
                if (item is CIAContenedorDieta)
                {
                    nuevoNombre = TormeRa.Dialogos.MPInputBox.Show("Agregar preparación personalizada",
                    "Nombre de la preparación personalizada", item.Nombre);
                    // A null result from the input box means the user cancelled.
                    if (nuevoNombre == null) return;
                }
                else
                {
                    FormUtil.MensajeOK("Debe seleccionar una preparación o contenedor", "Agregar preparación personalizada");
                    return;
                }
                // The favorites flag is raised only around the copy into the favorites Dieta; the
                // finally block lowers it again if the paste throws.
                IxveLin.AnalisisQuimico.Configuracion.CopiarPegarAFavoritos = true;
                string cadena = items.CopiarEnCadena();
                var itemsPegados = IxveLin.AnalisisQuimico.Configuracion.ProyectoFavoritos.Favoritos.Dieta.PegarDesdeCadena(cadena);
                item = itemsPegados.FirstOrDefault();
                IxveLin.AnalisisQuimico.Configuracion.CopiarPegarAFavoritos = false;
                if (item == null) return;
                // The new name is applied only to non-source nodes and only when it is not blank;
                // favorites are saved only when something was pasted.
                if (item is CIADummyFuenteCQ == false)
                {
                    if (!string.IsNullOrWhiteSpace(nuevoNombre))
                        item.Nombre = nuevoNombre;
                }
                Boolean n = itemsPegados.Count > 0;
                if (n)
                {
                    FormUtil.MensajeOK("Se agregó '" + item.Nombre + "' en preparaciones personalizadas",
                        "Personalizar preparación");
                    Proyecto.GuardarFavoritos();
                }
                return;
            }
            finally
            {
                IxveLin.AnalisisQuimico.Configuracion.CopiarPegarAFavoritos = false;
            }
        }

        #endregion

        internal void ActualizarArbol()
        {
            // The tree is rebound to the plan list. If there is no current root and the project
            // has menus, the first plan node becomes the root.
            ManArbol.AsignarRaiz(Proyecto.Planes);
            ManArbol.RefreshObject(null);
            if (Proyecto.RaizActual == null)
            {
                if (Proyecto.NumeroMenus > 0)
                    Proyecto.AsignarRaizActual(Proyecto.Planes.Nodos[0] as CIACustomContenedor);
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that also attaches the Load, Shown, FormClosing and FormClosed handlers
        /// defined above.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "PageManejadorMenus";
            this.Size = new System.Drawing.Size(1002, 547);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageManejadorMenus_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageManejadorMenus_FormClosed);
            this.Shown += new System.EventHandler(this.PageManejadorMenus_Shown);
            this.Load += new System.EventHandler(this.PageManejadorMenus_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
