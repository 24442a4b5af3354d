/*
 * Shows a food plan cycle as a virtual tree whose rows are menu elements (meals, components,
 * listed items) and whose columns after the first stand for the cycle's plans, and keeps it in
 * step with the main MenusPlus form. Selecting a cell resolves the tree item for that row and the
 * column's plan and loads it into the main form's menu editor. Changes made elsewhere come back
 * through ActualizarCicloMenus, QuitarItem and ValidarActualizarCiclo, which choose between a row
 * refresh, a targeted update and a full load by the item's level. Full loads are requested through
 * a TypeAssistant whose Idled event runs CargarCicloMenus on the UI thread. IniciarManejadorArbol
 * must run first, since it creates the tree manager the other methods use.
 */
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using MenusPlus.Domain.Tipos;
using TormeRa.Clases;
using TormeRa.Ciclo;
using EvleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class ucMenusPorComidas : UserControl
    {
        /// <summary>
        /// Set while SeleccionarElemento moves the tree's selection itself, so
        /// DoOnSeleccionarItemArbol ignores the resulting selection events instead of loading the
        /// item back into the main form.
        /// </summary>
        bool _desactivarSeleccion = false;
        private CellEditor EditorTexto;
        private TextBox _textEditorControl;
        private CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private CellEditor EditorDecimal;
        private NumericUpDown numericUpDown1;
        /// <summary>
        /// Load requests call TextChanged on this assistant, and its Idled event runs
        /// AsistenteCargarIdled. Both assistants stay null in design mode.
        /// </summary>
        TypeAssistant asistenteCargar;
        private bool _designMode;
        /// <summary>
        /// Single-cell selections use the same pattern: Idled runs AsistenteSeleccionarIdled, which
        /// loads the selected item into the main form.
        /// </summary>
        private TypeAssistant _asistenteSeleccionar;

        /// <summary>
        /// The selected row as a menu element, or null when no row or a row of another type is
        /// selected.
        /// </summary>
        ElementoMenu ElementoActual => arbolCiclo.SelectedItem as ElementoMenu;
        /// <summary>
        /// Depends on both the selected row and the selected column, since the item is looked up
        /// for that element within the current plan.
        /// </summary>
        CIAItemArbol ItemArbolActual => CicloMenus.ItemArbolElemento(ElementoActual, PlanAlimentacionActual);

        [Browsable(false)]
        public ManArbolCiclo ManArbol { get; private set; }
        FormMenusPlus Mp => FormMenusPlus.Principal;

        /// <summary>
        /// The selected column's Tag holds the plan's index in the cycle. With no selected column
        /// or a null Tag, index 0 is used. A column tagged 2 yields ManArbol.Ciclo[2].
        /// </summary>
        CIAPlanAlimentacion PlanAlimentacionActual
        {
            get
            {
                int indice = (int?)arbolCiclo.SelectedColumn?.Tag ?? 0;
                return ManArbol.Ciclo[indice];
            }
        }

        [Browsable(false)]
        public CProyectoMenus Proyecto => Configuracion.Proyecto;
        /// <summary>
        /// The current item itself when it is a diet container, otherwise its parent when that is
        /// one, else null.
        /// </summary>
        CIAContenedorDieta ContenedorActual
        {
            get
            {
                var itemArbol = ItemArbolActual;
                return ItemArbolActual as CIAContenedorDieta ?? itemArbol.Contenedor as CIAContenedorDieta;
            }
        }

        CAgregarEnMenu AgregarFuenteCQ => Mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ;

        public ucMenusPorComidas()
        {
            InitializeComponent();
            // Design-time instances return here, before the assistants are created and their Idled
            // handlers wired.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
                return;
            asistenteCargar = new TypeAssistant(600);
            asistenteCargar.Idled += AsistenteCargarIdled;
            _asistenteSeleccionar = new TypeAssistant(600);
            _asistenteSeleccionar.Idled += AsistenteSeleccionarIdled;
            // Overrides the designer's true, so at run time Enter does not move between cells.
            arbolCiclo.NavegacionConEnter = false;
        }

        /// <summary>
        /// Creates the tree manager and hands it the context menu builder and the click and
        /// selection callbacks; most methods here dereference ManArbol, so this must be called
        /// before them.
        /// </summary>
        public void IniciarManejadorArbol()
        {
            ManArbol = new ManArbolCiclo()
            {
                HabilitarDragAndDrop = true,
                FnGetContextMenuStrip = OnGetContextMenuStrip,
                Arbol = arbolCiclo,
                OnClick = arbolCiclo_Click,
                OnDobleClick = arbolCiclo_DoubleClick,
                OnSeleccionarItemArbol = DoOnSeleccionarItemArbol
            };
            ManArbol.SetHideSelection(false);
        }

        /// <summary>
        /// Ignores selections made by SeleccionarElemento and selections outside plan columns,
        /// whose Tag is null. A single selected row is routed through the selection assistant;
        /// several rows are assigned to the main form right away.
        /// </summary>
        private void DoOnSeleccionarItemArbol(CIAItemArbol itemarbol, bool escambiovalor)
        {
            if (_desactivarSeleccion)
                return;
            if (arbolCiclo.SelectedColumn?.Tag == null)
                return;
            if (arbolCiclo.SelectedItems.Count == 1)
                _asistenteSeleccionar.TextChanged();
            else
                AsignarSeleccionados();
        }

        /// <summary>
        /// One item is passed to Mp.ItemArbol, several go to Mp.ListadoItemArbol.
        /// </summary>
        private void AsignarSeleccionados()
        {
            var listaItems = ListaItemArbol();
            if (listaItems?.Count == 0)
                return;
            if (listaItems.Count == 1)
                Mp.ItemArbol = listaItems[0];
            else
                Mp.ListadoItemArbol = listaItems;
        }

        List<CIAItemArbol> ListaItemArbol()
        {
            new List<object>(arbolCiclo.SelectedItems.OfType<CIAItemArbol>().Cast<object>()).ToList();
            return new List<CIAItemArbol>();
        }

        /// <summary>
        /// Runs through EjecutarAsincronico. Stops when the selected row and column resolve to no
        /// valid item; otherwise loads that item into the main form and flags the change as a
        /// direct menu change on the menu page.
        /// </summary>
        internal void AsistenteSeleccionarIdled(object sender, EventArgs e)
        {
            this.EjecutarAsincronico(() =>
            {
                var itemArbol = CicloMenus.ValidarItemElemento(ItemArbolActual, ElementoActual, PlanAlimentacionActual);
                if (itemArbol == null)
                    return;
                Mp.CargarMenu(itemArbol);
                Mp.EsCambioDirectoMenu = true;
                Mp.EsPaginaMenu = true;
            });
        }

        private void arbolCiclo_DoubleClick(object sender, EventArgs e)
        {
        }

        private void arbolCiclo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors a selection made elsewhere into this tree by finding the item's row and
        /// selecting it together with the column of the item's plan.
        /// Configuracion.EnSeleccionItemArbol blocks re-entry while this runs, and the finally
        /// block clears it on every return inside the try, including the early ones.
        /// </summary>
        public void SeleccionarElemento(CIAItemArbol itemArbol)
        {
            if (ManArbol == null)
                return;
            if (Configuracion.EnSeleccionItemArbol)
                return;
            // Nothing is selected in a project that has no meals.
            if (Proyecto == null || !Proyecto.Comidas.Any())
                return;
            try
            {
                Configuracion.EnSeleccionItemArbol = true;
                if (itemArbol == null)
                    return;
                if (Proyecto == null)
                    return;
                int nivelPreparaciones = Proyecto.NivelPreparaciones;
                int nivelAlimentos = Proyecto.NivelAlimentos;
                int nivel = itemArbol.Nivel;
                // Items deeper than the food level, and non-container items shallower than the
                // preparation level, only trigger a rebuild and are not selected; diet containers
                // above the preparation level still go on to the lookup. Both branches apply the
                // same two tests, in different order.
                if (ManArbol.Ciclo.UsarComponentes)
                {
                    if (nivel > nivelAlimentos)
                    {
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    if (!(itemArbol is CIAContenedorDieta) && nivel < nivelPreparaciones)
                    {
                        ManArbol.RebuildAll(true);
                        return;
                    }
                }
                else
                {
                    if (!(itemArbol is CIAContenedorDieta) && nivel < nivelPreparaciones)
                    {
                        ManArbol.RebuildAll(true);
                        return;
                    }
                    if (nivel > nivelAlimentos)
                    {
                        ManArbol.RebuildAll(true);
                        return;
                    }
                }
                ElementoMenu elementoMenu = Mp.ControlCiclo.BuscarElemento(itemArbol);
                CIAPlanAlimentacion plan = itemArbol.GetPlanAlimentacion();
                if (plan == null)
                    return;
                // When the item has no row yet, a level-1 item requests a full load, which ends by
                // calling this method again with the main form's current item; deeper items go
                // through ActualizarCiclo.
                if (elementoMenu == null)
                {
                    if (nivel == 1)
                    {
                        CargarCiclo();
                        return;
                    }
                    elementoMenu = ActualizarCiclo(itemArbol);
                }
                if (elementoMenu == null)
                    return;
                // Suppresses DoOnSeleccionarItemArbol while the row and column are changed from
                // code, so this selection is not sent back to the main form.
                _desactivarSeleccion = true;
                arbolCiclo.EnsureItemVisible(elementoMenu);
                if (arbolCiclo.SelectedItem != elementoMenu)
                    arbolCiclo.SelectedItem = elementoMenu;
                // Column 0 is not a plan column, so the plan at index n sits in column n + 1: plan
                // index 2 selects column 3, and with only 3 columns no column is selected. A plan
                // missing from the cycle gives -1 and so column 0.
                int num = ManArbol.Ciclo.Planes.IndexOf(plan);
                Column column = arbolCiclo.Columns.Count > num + 1 ? arbolCiclo.Columns[num + 1] : null;
                if (column != null && arbolCiclo.SelectedColumn != column)
                    arbolCiclo.SelectedColumn = column;
                if (column != null)
                    arbolCiclo.EnsureColumnVisible(column);
                // The tree relays its selection after the pending messages, so the guard is lifted after them.
                this.EjecutarAsincronico(() => _desactivarSeleccion = false);
            }
            finally
            {
                Configuracion.EnSeleccionItemArbol = false;
            }
        }

        /// <summary>
        /// Copies the selected cell's item to the clipboard. Listed elements copy the item itself
        /// wrapped in a one-item LItemArbol; other elements copy the item's child nodes. Exceptions
        /// are written to the console and rethrown.
        /// </summary>
        internal void CopiarContextual()
        {
            try
            {
                var elementoMenu = arbolCiclo.SelectedItem as ElementoMenu;
                var planAlimentacion = PlanAlimentacionActual;
                if (planAlimentacion == null)
                    return;
                if (elementoMenu != null)
                {
                    var itemArbol = elementoMenu.BuscarPorPlan(planAlimentacion);
                    if (itemArbol == null)
                        return;
                    if (elementoMenu is IElementoListado)
                    {
                        List<CIAItemArbol> lista = new LItemArbol();
                        lista.Add(itemArbol);
                        MPUtil.CopiarElementoPortapapeles(lista);
                    }
                    else
                        MPUtil.CopiarElementoPortapapeles(itemArbol.Nodos);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the selected row's Contenedores collection. An empty List shows a tray error
        /// instead; if Contenedores is not a List&lt;CIAItemArbol&gt;, the count test yields null
        /// and the copy goes ahead.
        /// </summary>
        private void CopiarTodosContextual()
        {
            try
            {
                var scu = arbolCiclo.SelectedItem as ElementoMenu;
                if (scu == null)
                    return;
                var itemArbol = scu.Contenedores;
                if ((itemArbol as List<CIAItemArbol>)?.Count == 0)
                {
                    FormUtil.MensajeTray("No hay elementos a copiar en el ciclo seleccionado", "Copiar los elementos",
                        ToolTipIcon.Error);
                    return;
                }

                MPUtil.CopiarElementoPortapapeles(itemArbol);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Pastes into the selected cell by making sure its item is the one loaded in the main
        /// form's menu manager, loading it when it is not, and then running that manager's Pegar
        /// action, which acts on the loaded menu.
        /// </summary>
        internal void PegarContextual()
        {
            ElementoMenu elemento = ElementoActual;
            CIAPlanAlimentacion plan = PlanAlimentacionActual;
            if (plan == null)
                return;
            if (elemento == null)
                return;
            CIAItemArbol itemArbol = CicloMenus.ValidarItemElemento(ItemArbolActual, ElementoActual, PlanAlimentacionActual);
            if (itemArbol == null)
                return;
            if (Mp.ManejadorMenus.GetItemArbol() != itemArbol)
                Mp.CargarMenu(itemArbol);
            Mp.ManejadorMenus.Acciones.Ejecutar(AccionMenusPlus.Pegar);
        }

        /// <summary>
        /// Copy has to run first, while the item still exists; the deletion then removes what was
        /// just copied.
        /// </summary>
        internal void CortarContextual()
        {
            CopiarContextual();
            EliminarContextual();
        }

        /// <summary>
        /// Deletes according to the selected row's type. For a meal or component, the child nodes
        /// of the plan's item (or null when it is not a container) are passed to BorrarElemento and
        /// the item itself is selected afterwards. Listed elements delete the item and move the
        /// selection to a neighbour or the parent.
        /// </summary>
        internal void EliminarContextual()
        {
            var plan = PlanAlimentacionActual;
            if (plan == null)
                return;
            var elementoMenu = ElementoActual;
            if (elementoMenu == null)
                return;
            switch (arbolCiclo.SelectedItem)
            {
                case Comida comida:
                    {
                        var itemArbol = comida.BuscarPorPlan(plan);
                        var lista = itemArbol is CIACustomContenedor contenedor
                            ? contenedor.Nodos.ToList()
                            : null;
                        Mp.ManejadorMenus.BorrarElemento(this, lista);
                        Mp.ManejadorMenus?.SeleccionarItem(itemArbol);
                        break;
                    }
                case Componente componente:
                    {
                        var itemArbol = componente.BuscarPorPlan(plan);
                        var lista = itemArbol is CIACustomContenedor contenedor
                            ? contenedor.Nodos.ToList()
                            : null;
                        Mp.ManejadorMenus.BorrarElemento(this, lista);
                        Mp.ManejadorMenus?.SeleccionarItem(itemArbol);
                        break;
                    }
                default:
                    {
                        if (elementoMenu is IElementoListado)
                        {
                            var itemArbol = elementoMenu.BuscarPorPlan(plan);
                            if (itemArbol == null)
                                return;
                            CIAItemArbol nuevoItemArbol = null;
                            var padre = itemArbol.Contenedor;
                            // The replacement node is picked before the deletion, while the
                            // indexes still match the node list.
                            var actual = padre.Nodos.IndexOf(itemArbol);
                            var total = padre.Nodos.Count;
                            // If the item is the only node, selection moves to its parent. If it
                            // is the last of several, the previous sibling is chosen: removing
                            // index 2 of 3 selects index 1. Otherwise the next sibling is chosen.
                            if (total > 1)
                            {
                                if (actual == total - 1) actual--;
                                else actual++;
                                nuevoItemArbol = padre.Nodos[actual];
                            }
                            else
                                nuevoItemArbol = padre;
                            Mp.ManejadorMenus?.BorrarElemento(itemArbol);
                            Mp.ManejadorMenus?.SeleccionarItem(nuevoItemArbol);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Expands everything under the selected row, then selects that row again through the
        /// manager.
        /// </summary>
        internal void Expandir()
        {
            var scu = ManArbol.Arbol.SelectedItem as ElementoMenu;
            ManArbol.ExpandAll(scu);
            ManArbol.SeleccionarItem(scu);
        }

        /// <summary>
        /// Collapses all rows from the root down, then selects the previously selected row again.
        /// </summary>
        internal void Contraer()
        {
            var scu = ManArbol.Arbol.SelectedItem as ElementoMenu;
            ManArbol.Arbol.RootRow.CollapseChildren(true);
            ManArbol.SeleccionarItem(scu);
        }

        /// <summary>
        /// Brings the cycle structure up to date for one tree item and returns its row element, or
        /// null. An empty structure requests a full load and looks the item up straight away.
        /// Existing meals and components are reprocessed for the item's plan, the tree is rebuilt
        /// and the element is looked up again; a listed element only needs a rebuild.
        /// </summary>
        public ElementoMenu ActualizarCiclo(CIAItemArbol itemArbol)
        {
            if (!ManArbol.Ciclo.EstructuraMenu.Hijos.Any())
            {
                CargarCiclo();
                return BuscarElemento(itemArbol);
            }

            if (itemArbol == null)
                return null;
            var elemento = BuscarElemento(itemArbol);
            var plan = itemArbol.GetPlanAlimentacion();
            switch (elemento)
            {
                case Comida comida:
                    ManArbol.Ciclo.ProcesarComidaExistente(comida, plan, itemArbol);
                    ManArbol.RebuildAll(true);
                    return BuscarElemento(itemArbol);
                case Componente componente:
                    ManArbol.Ciclo.ProcesarComponenteExistente(componente, plan, itemArbol);
                    ManArbol.RebuildAll(true);
                    return BuscarElemento(itemArbol);
                case IElementoListado _:
                    ManArbol.RebuildAll(true);
                    return elemento;
                // The item has no row yet. Plan and content items are never given one and return
                // null; other items are handled by level below.
                case null:
                    {
                        switch (itemArbol)
                        {
                            case CIAPlanAlimentacion _:
                            case CIAContenido _:
                                return null;
                        }

                        var preparaciones = Proyecto.NivelPreparaciones;
                        var alimentos = Proyecto.NivelAlimentos;
                        var nivel = itemArbol.Nivel;
                        // Items at food or preparation level are attached through their parent
                        // element, and foods also try the grandparent. If neither has an element,
                        // the current analysis is reloaded, pending messages are pumped, and the
                        // method recurses with the container, one level up per call, until an
                        // element is found or a plan, content item or null container returns null.
                        if (nivel == alimentos || nivel == preparaciones)
                        {
                            var parentElemento = BuscarElemento(itemArbol.Contenedor) as ElementoPadre;
                            if (parentElemento == null)
                            {
                                if (nivel == alimentos) //es un alimento
                                {
                                    parentElemento = BuscarElemento(itemArbol.Contenedor?.Contenedor) as ElementoPadre;
                                }

                                if (parentElemento == null)
                                {
                                    RecargarCicloMenus();
                                    Application.DoEvents();
                                    return ActualizarCiclo(itemArbol.Contenedor);
                                }
                            }

                            // Reloads the parent's ingredients and rebuilds; the result is cast to
                            // ElementoPadre, so any other element type comes back as null.
                            ManArbol.Ciclo.RecargarIngredientes(parentElemento);
                            ManArbol.RebuildAll(true);
                            return BuscarElemento(itemArbol) as ElementoPadre;
                        }

                        // Any other level reloads the current analysis and looks the item up
                        // afterwards.
                        RecargarCicloMenus();
                        elemento = BuscarElemento(itemArbol);
                        return elemento;
                    }
            }

            return null;
        }

        /// <summary>
        /// Chooses the update by the item's level after letting pending window messages run. With
        /// NivelPreparaciones 3 and NivelAlimentos 4, a level-5 item only refreshes row data, level
        /// 4 goes through ActualizarCiclo, level 3 also refreshes rows, and level 2 requests a full
        /// load before ActualizarCiclo. When both levels are equal, the food branch is taken.
        /// </summary>
        internal void ActualizarCicloMenus(CIAItemArbol itemArbol)
        {
            Application.DoEvents();
            var preparaciones = Proyecto.NivelPreparaciones;
            var alimentos = Proyecto.NivelAlimentos;
            var nivel = itemArbol.Nivel;
            if (nivel > alimentos)
                ManArbol.Arbol.UpdateRowData();
            else if (nivel == alimentos)
                ActualizarCiclo(itemArbol);
            else if (nivel == preparaciones)
            {
                ActualizarCiclo(itemArbol);
                ManArbol.Arbol.UpdateRowData();
            }
            else
            {
                CargarCiclo();
                ActualizarCiclo(itemArbol);
            }
        }

        /// <summary>
        /// Only requests the load; the tree is rebuilt when the assistant's Idled event fires.
        /// </summary>
        internal void CargarCiclo()
        {
            asistenteCargar.TextChanged();
        }

        /// <summary>
        /// Same level dispatch as ActualizarCicloMenus, used when an item is removed, but without
        /// pumping messages first.
        /// </summary>
        public void QuitarItem(CIAItemArbol itemArbol)
        {
            var nivel = itemArbol.Nivel;
            if (nivel > Proyecto.NivelAlimentos)
                ManArbol.Arbol.UpdateRowData();
            else if (nivel == Proyecto.NivelAlimentos)
                ActualizarCiclo(itemArbol);
            else if (nivel == Proyecto.NivelPreparaciones)
            {
                ActualizarCiclo(itemArbol);
                ManArbol.Arbol.UpdateRowData();
            }
            else
            {
                CargarCiclo();
                ActualizarCiclo(itemArbol);
            }
        }
        #region Eventos asistente

        /// <summary>
        /// Also the Actualizar button's Click handler, so the button loads directly instead of
        /// through the assistant. Returns while the tree manager or the window handle is missing,
        /// and marshals the load to the UI thread through Invoke.
        /// </summary>
        internal void AsistenteCargarIdled(object sender, EventArgs e)
        {
            if (ManArbol == null)
                return;
            if (IsDisposed || !IsHandleCreated)
                return;
            Invoke(new MethodInvoker(CargarCicloMenus));
        }

        /// <summary>
        /// Full load: analyses the meals anew, reloads the plan columns, rebuilds every row and
        /// reselects the main form's current item. CronometrarAccion times the whole block. The
        /// nested Invoke calls are made on the UI thread, where Control.Invoke runs them directly.
        /// </summary>
        private void CargarCicloMenus()
        {
            using (Mp.CronometrarAccion("Ciclo de menús"))
            {
                if (IsDisposed || !IsHandleCreated)
                    return;
                ManArbol.AnalizarComidasNuevo();
                Invoke(new MethodInvoker(ManArbol.RecargarColumnas));
                Invoke(new MethodInvoker(() =>
                {
                    ManArbol?.RebuildAll(true);
                    SeleccionarElemento(Mp.ItemArbol);
                }));
            }
        }

        /// <summary>
        /// Like CargarCicloMenus, but analyses from the current state and keeps the existing
        /// columns.
        /// </summary>
        private void RecargarCicloMenus()
        {
            using (Mp.CronometrarAccion("Ciclo de menús"))
            {
                if (IsDisposed || !IsHandleCreated)
                    return;
                ManArbol.AnalizarComidasActual();
                Invoke(new MethodInvoker(() =>
                {
                    ManArbol?.RebuildAll(true);
                    SeleccionarElemento(Mp.ItemArbol);
                }));
            }
        }
        #endregion
        /// <summary>
        /// Runs the main form's CerrarCiclo action; the designer starts this button hidden.
        /// </summary>
        private void BtnCerrarCiclo_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.CerrarCiclo].Execute();
        }

        #region Controles eventos

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            EliminarContextual();
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            CopiarContextual();
        }

        private void tsbCortarElemento_Click(object sender, EventArgs e)
        {
            CortarContextual();
        }

        private void btnPegar_Click(object sender, EventArgs e)
        {
            PegarContextual();
        }

        private void tsbDeshacer_Click(object sender, EventArgs e)
        {
            Mp.ManejadorMenus.Acciones.Ejecutar(AccionMenusPlus.Deshacer);
        }

        private void tsbRehacer_Click(object sender, EventArgs e)
        {
            Mp.ManejadorMenus.Acciones.Ejecutar(AccionMenusPlus.Rehacer);
        }

        #endregion

        #region Eventos dialogos

        /// <summary>
        /// Acts only when the dialog closed with OK and a name: the container is created under the
        /// dialog's container, registered as a component of the selected meal, the project is
        /// marked modified with a full rebuild, and the dialog's container is expanded. Errors are
        /// logged, not shown.
        /// </summary>
        private void DoAgregarContenedor_Closed(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is DlgAgregarContenedor dlg))
                    return;
                if (dlg.DialogResult != DialogResult.OK)
                    return;
                if (dlg.txtNombre.Text == "")
                    return;
                var ciaContenedorDieta = dlg.Contenedor.AgregarContenedor(dlg.Nombre);
                RegistrarContenedor(ciaContenedorDieta);
                MenuModificado(true);
                ManArbol.Expandir(dlg.Contenedor);
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
        }

        /// <summary>
        /// Settles the food created by AgregarAlimento. On any result other than OK, a client food
        /// is removed from the current plan's list and the item is taken out of its container; on
        /// OK the dialog's changes are saved and the project is marked modified. Either way the
        /// weight-proportion setting is reset from its _temp value.
        /// </summary>
        private void DoAgregarAlimento_Closed(object sender, FormClosedEventArgs e)
        {
            if (!(sender is DlgMContenedor dlg))
                return;
            if (dlg.DialogResult != DialogResult.OK)
            {
                if (dlg.ItemArbol is CIAAlimentoCliente alimento)
                    PlanAlimentacionActual.Alimentos.RemoverCliente(alimento);
                dlg.ItemArbol.Contenedor.Borrar(dlg.ItemArbol);
            }
            else
            {
                dlg.GuardarCambios();
                MenuModificado(true);
            }

            Configuracion.NoMantenerProporcionAjustePeso = Configuracion.NoMantenerProporcionAjustePeso_temp;
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Uses the container of the item's plan, or the item itself as a custom container when it
        /// has no plan (null when it is not one).
        /// </summary>
        public void AsignarContenedorCiclo(CIAItemArbol item)
        {
            var plan = item.GetPlanAlimentacion();
            if (plan != null)
                AsignarCiclo(plan.Contenedor);
            else
                AsignarCiclo(item as CIACustomContenedor);
        }

        /// <summary>
        /// Selects the entry only when the combo holds it; anything else, null included, clears the
        /// selection.
        /// </summary>
        public void AsignarCiclo(CIACustomContenedor ciclo)
        {
            if (ciclo != null && Mp.comboCiclos.Items.Contains(ciclo))
                Mp.comboCiclos.SelectedItem = ciclo;
            else
                Mp.comboCiclos.SelectedItem = null;
        }

        /// <summary>
        /// Clears the combo, then selects the project's plans entry, which AsignarCiclo also clears
        /// when the combo does not hold it.
        /// </summary>
        public void LimpiarCiclo()
        {
            AsignarCiclo(null);
            AsignarCiclo(Proyecto.Planes);
        }

        /// <summary>
        /// Refreshes after a property change. A plan renamed while its column is selected only gets
        /// a new caption; other plan changes refresh row data and continue. Renaming an item above
        /// the preparation level requests a full load, runs ActualizarCiclo and then
        /// ActualizarCicloMenus; every other change only refreshes row data.
        /// </summary>
        public void ValidarActualizarCiclo(CIAItemArbol itemArbol, string propiedad)
        {
            if (itemArbol is CIAPlanAlimentacion plan)
            {
                if (propiedad == "Nombre")
                {
                    var column = ManArbol.Arbol.SelectedColumn;
                    if (column?.Tag is int indice && plan == ManArbol.Ciclo[indice])
                    {
                        column.Caption = itemArbol.Nombre;
                        return;
                    }
                }

                ManArbol.Arbol.UpdateRowData();
            }

            var preparaciones = Proyecto.NivelPreparaciones;
            var alimentos = Proyecto.NivelAlimentos;
            if (itemArbol.Nivel < preparaciones && propiedad == "Nombre")
            {
                CargarCiclo();
                ActualizarCiclo(itemArbol);
            }
            else
            {
                ManArbol.Arbol.UpdateRowData();
                return;
            }

            ActualizarCicloMenus(itemArbol);
        }


        internal void ActualizarVerRecomendacion()
        {
        }

        private void ActualizarEditorMenu()
        {
            Mp.ManejadorMenus.MenuModificado(true);
        }

        /// <summary>
        /// Adds a zero-weight client food to the container of the selected cell and opens
        /// DlgMContenedor on it; DoAgregarAlimento_Closed then keeps or discards it. Adequacy,
        /// recommendation and dummy items are refused with a message, plans failing the trial check
        /// stop silently, and exceptions are shown as error messages.
        /// </summary>
        private void AgregarAlimento()
        {
            try
            {
                var itemArbol = CicloMenus.ValidarItemElemento(ItemArbolActual, arbolCiclo.SelectedItem as ElementoMenu, PlanAlimentacionActual);
                if (itemArbol == null)
                    return;
                if (!FormMenusPlus.Validar.VerificarTrial(PlanAlimentacionActual))
                    return;
                if (itemArbol is CIAAdecuacion || itemArbol is CIARecomendaciones || itemArbol is CIADummyCQ)
                {
                    FormUtil.MensajeError("No se puede agregar un alimento al elemento seleccionado", "Error");
                    return;
                }
                var medida = "";
                var descripcion = "";
                var pesoNeto = decimal.Zero;
                var contenedor = itemArbol as CIAContenedorDieta ?? itemArbol.Contenedor as CIAContenedorDieta;
                // Standard sources are added from the source object; otherwise from the table's Id
                // and the food code.
                var alimento = AgregarFuenteCQ.EsEstandar() ?
                    PlanAlimentacionActual.Alimentos.AgregarCliente(AgregarFuenteCQ.FuenteCQ(), 0M, true) :
                    PlanAlimentacionActual.Alimentos.AgregarCliente(AgregarFuenteCQ.TablaCQ().Id, AgregarFuenteCQ.CodigoAlimento(), 0M, true);
                alimento.Porcion = medida;
                alimento.Descripcion = descripcion;
                alimento.PesoNeto = pesoNeto;
                // The food is attached before the dialog opens, which is why the close handler
                // detaches it when the dialog is not accepted.
                contenedor.Asociar(alimento);
                using (var dlg = new DlgMContenedor { ItemArbol = alimento, MenuActual = PlanAlimentacionActual })
                {
                    dlg.FormClosed += DoAgregarAlimento_Closed;
                    FormUtil.MostrarDialogo(dlg);
                }
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.Message, "MenusPlus");
            }
        }


        /// <summary>
        /// Container for the selected cell, falling back to the plan's Dieta; null without a plan
        /// or a selected menu element.
        /// </summary>
        CIAContenedorDieta BuscarContenedor()
        {
            var elementoMenu = this.ElementoActual;
            var plan = PlanAlimentacionActual;
            if (plan == null)
                return null;
            if (elementoMenu == null)
                return null;
            var itemArbol = CicloMenus.BuscarContenedor(elementoMenu, plan);
            return itemArbol ?? plan.Dieta;
        }

        /// <summary>
        /// Maps a plan item to its row element by searching the cycle's menu structure.
        /// </summary>
        public ElementoMenu BuscarElemento(CIAItemArbol itemArbol)
        {
            return CicloMenus.BuscarElemento(ManArbol.Ciclo.EstructuraMenu, itemArbol);
        }

        /// <summary>
        /// Item for the selected cell, with the same fallback to the plan's Dieta and the same null
        /// cases as BuscarContenedor.
        /// </summary>
        CIAItemArbol BuscarItem()
        {
            var elementoMenu = this.ElementoActual;
            var plan = PlanAlimentacionActual;
            if (plan == null)
                return null;
            if (elementoMenu == null)
                return null;
            var itemArbol = CicloMenus.BuscarItem(elementoMenu, plan);
            return itemArbol ?? plan.Dieta;
        }

        #region Metodos menu contextual

        /// <summary>
        /// Marks the project modified, then rebuilds all rows or only refreshes their data.
        /// </summary>
        void MenuModificado(bool recargarTodo = false)
        {
            Configuracion.Proyecto.Modificado = true;
            if (recargarTodo)
                ManArbol.RebuildAll(true);
            else
                ManArbol.Arbol.UpdateRowData();
        }

        /// <summary>
        /// Builds a new menu on every request. Without a selected menu element or a current plan
        /// the menu is returned empty; otherwise it offers paste, copy, cut and delete for the
        /// cell, then, after a separator, a copy of all the row's elements.
        /// </summary>
        ContextMenuStrip OnGetContextMenuStrip()
        {
            void AgregarItemContextMenu(ContextMenuStrip contextMenu, string nombre, string icono, EventHandler onClic)
            {
                var menu = new ToolStripMenuItem(nombre)
                {
                    ImageKey = icono,
                };
                menu.Click += onClic;
                contextMenu.Items.Add(menu);
            }

            var menuStrip = new ContextMenuStrip();
            if (!(ManArbol.Seleccionado() is ElementoMenu scu))
                return menuStrip;
            var plan = PlanAlimentacionActual;
            if (plan == null)
                return menuStrip;
            menuStrip.ImageList = FormMenusPlus.Principal.ilSmall;
            AgregarItemContextMenu(menuStrip, "Pegar", Iconos.Pegar,
                (sender, e) => { PegarContextual(); });
            AgregarItemContextMenu(menuStrip, "Copiar", Iconos.Copiar,
                (sender, e) => { CopiarContextual(); });
            AgregarItemContextMenu(menuStrip, "Cortar", Iconos.Cortar,
                (sender, e) => { CortarContextual(); });
            AgregarItemContextMenu(menuStrip, "Borrar", Iconos.Borrar,
                (sender, e) => { EliminarContextual(); });
            menuStrip.Items.Add(new ToolStripSeparator());
            AgregarItemContextMenu(menuStrip, "Copiar los elementos '" + scu.Nombre + "'del ciclo seleccionado",
                Iconos.Copiar, (sender, e) => { CopiarTodosContextual(); });
            return menuStrip;
        }

        /// <summary>
        /// Delete, when the main form is not read-only, queues the main form's EliminarElemento
        /// action and reports the key as handled; other keys are left unhandled.
        /// </summary>
        bool ProcesarComandosArbol(Keys keyData)
        {
            if (!Mp.SoloLectura && keyData == Keys.Delete)
            {
                Mp.EjecutarAsincronico(() => { Mp.Acciones.Ejecutar(AccionMenusPlus.EliminarElemento); });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a component for a new container under the selected meal, unless the meal already
        /// has a child with the same name; other row types are ignored.
        /// </summary>
        private void RegistrarContenedor(CIAContenedorDieta contenedor)
        {
            var elementoMenu = arbolCiclo.SelectedItem as ElementoMenu;
            if (!(elementoMenu is Comida comida))
                return;
            var hijo = comida.Hijos.FirstOrDefault(c => c.Nombre == contenedor.Nombre);
            if (hijo != null)
                return;
            ElementoMenu nuevoElemento = new Componente
            {
                Nombre = contenedor.Nombre,
                Padre = comida,
            };
            nuevoElemento.Contenedores.Add(contenedor);
        }
        #endregion
    }
}
