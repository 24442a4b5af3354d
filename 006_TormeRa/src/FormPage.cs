/*
 * Shared base for the program's editing pages. It keeps the selected tree item in view, runs undo
 * and redo, registers the copy, cut, paste and move actions, and builds the tree's right-click
 * menu. Actions go into the Acciones dictionary with handlers that call back into this class.
 * Edits push an Accion onto DeshacerAcciones and empty RehacerAcciones, and undo and redo move
 * actions between the two stacks under _lockAccion. Move and modify actions store indices or
 * serialized text, so their callbacks can find the item again after the tree is rebuilt. The food
 * and preparation commands copy data between the selected item and the personalized foods or
 * favorites, save them and refresh the tree; subclasses supply the tree through GetManArbol and
 * fill the empty virtual hooks.
 */
using IxveLin;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.Ciclo;
using IxveLin.Clases;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Acciones;
using TormeRa.Ayuda;
using TormeRa.Ciclo;
using TormeRa.Clases;
using EvleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static IxveLin.Extensiones.MPUtil;
using static TormeRa.Acciones.AccionUtil;
using DevComponents.DotNetBar;
using MenusPlus.Domain.Tipos;
using System.Threading.Tasks;
using MenusPlus.Domain.Utilidades;
using JetBrains.Annotations;

namespace TormeRa
{
    public partial class FormPage : FormAcciones
    {
        protected internal bool _cargando;

        /// <summary>
        /// Pending modification snapshot built by CrearAccionSeleccionada. PegarRecomendacion
        /// pushes it onto the undo stack after changing the plan. ResetDeshacerRehacer and
        /// LimpiarDeshacer set it back to null.
        /// </summary>
        protected internal AccionModificar AccionSeleccionada;

        /// <summary>
        /// Undo history with the latest action on top. EjecutarDeshacer pops from here and pushes
        /// onto RehacerAcciones, and the Deshacer action is enabled only while this stack holds
        /// something.
        /// </summary>
        protected readonly PilaAcciones DeshacerAcciones = new PilaAcciones();

        /// <summary>
        /// Redo history, fed only by undo. AgregarDeshacerAccion empties it whenever a new action
        /// is recorded, so redo never replays an action on top of a newer edit.
        /// </summary>
        protected readonly PilaAcciones RehacerAcciones = new PilaAcciones();

        /// <summary>
        /// Recommendation clipboard held by the page. It stays null until CopiarRecomendacion runs,
        /// and PegarRecomendacion does nothing while it is null.
        /// </summary>
        public RecomendacionesTemp CopiaRecomendacion;

        /// <summary>
        /// Reaches the project search control on the main form, so every page shares the same
        /// search results.
        /// </summary>
        [Browsable(false)]
        public ucBuscarElementos BuscarEnProyecto => Mp.controlBuscarEnProyecto.ControlBuscarElementos;

        [Browsable(false)]
        public ucBuscarAlimentos ControlAlimentos => Mp.ControlAgregar.ControlAlimentos;

        /// <summary>
        /// Read from the tree again on every access, so it always follows the current selection.
        /// The CIAMenus root reads as null here; see GetItemArbol.
        /// </summary>
        protected internal CIAItemArbol ItemArbol => GetItemArbol();

        [Browsable(false)]
        public FormMenusPlus Mp => FormMenusPlus.Principal;

        [Browsable(false)]
        public virtual CIAPlanAlimentacion PlanAlimentacion { get; set; }

        /// <summary>
        /// Empties the history before FinalizarAcciones runs, so no undo callback can refer to the
        /// page after it is finished.
        /// </summary>
        public void FinalizarPagina()
        {
            ResetDeshacerRehacer();
            FinalizarAcciones();
        }

        /// <summary>
        /// Drops the pending snapshot and both stacks without taking _lockAccion, unlike
        /// LimpiarDeshacer.
        /// </summary>
        public void ResetDeshacerRehacer()
        {
            this.AccionSeleccionada = null;
            DeshacerAcciones.Clear();
            RehacerAcciones.Clear();
        }

        [Browsable(false)]
        public bool PuedoCerrarFormulario(FormClosingEventArgs e = null)
        {
            var args = e ?? new FormClosingEventArgs(CloseReason.None, false);
            OnFormClosing(args);
            return !args.Cancel;
        }

        /// <summary>
        /// Turns the tree's multi-selection into an LItemArbol. Copying uses the same list, so
        /// commands act on every selected row, not only the focused one.
        /// </summary>
        protected LItemArbol GenerarListaItemArbol() => ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems());

        public void MostrarEstado(string estado) => Mp.Trabajo.MostrarEstado(estado);

        /// <summary>
        /// Returns a TiempoAccion that the undo and redo code disposes at the end of a using block,
        /// so the timed span covers exactly the Deshacer or Rehacer call.
        /// </summary>
        public TiempoAccion CronometrarAccion(string mensaje) => new TiempoAccion(Mp, mensaje);

        /// <summary>
        /// A null action is ignored, so callers can pass a factory result without checking it.
        /// Pushing clears redo. Example: with undo [A,B], undoing B gives redo [B]; a new action C
        /// then gives undo [A,C] and an empty redo.
        /// </summary>
        protected internal void AgregarDeshacerAccion(Accion accion)
        {
            if (accion == null)
                return;
            DeshacerAcciones.Push(accion);
            RehacerAcciones.Clear();
        }

        /// <summary>
        /// Call this before the edit, so CrearAccionModificar captures the item's state while it is
        /// still unchanged. Then call AgregarDeshacerAccion after the edit, as PegarRecomendacion
        /// does. The snapshot's undo and redo callbacks are wired to the two overridable methods
        /// below.
        /// </summary>
        public void CrearAccionSeleccionada(CIAItemArbol itemArbol)
        {
            AccionSeleccionada = null;
            AccionSeleccionada = CrearAccionModificar(itemArbol);
            AccionSeleccionada.OnDeshacer = DeshacerAccionModificar;
            AccionSeleccionada.OnRehacer = RehacerAccionModificar;
        }

        /// <summary>
        /// Passes the item to the shared search control so its results reflect the change;
        /// BorrarElemento calls this before removing the item.
        /// </summary>
        protected void ActualizarArbolBusqueda(CIAItemArbol itemArbol) => ArbolUtil.ActualizarArbolBusqueda(itemArbol,
            BuscarEnProyecto);

        /// <summary>
        /// Refreshes the stored tree path of the item in the search results; updateAll is passed
        /// through unchanged.
        /// </summary>
        public void ActualizarRutaArbolBusqueda(CIAItemArbol itemArbol, bool updateAll = false)
            => ArbolUtil.ActualizarRutaArbolBusqueda(itemArbol, BuscarEnProyecto, updateAll);

        #region Deshacer / Rehacer

        public void LimpiarDeshacer()
        {
            // Undo is cleared under the same _lockAccion that EjecutarDeshacer and EjecutarRehacer
            // hold, so clearing cannot interleave with a pop in progress.
            lock (_lockAccion)
            {
                DeshacerAcciones.Clear();
            }

            RehacerAcciones.Clear();
            AccionSeleccionada = null;
        }

        #endregion

        #region Seleccionar item

        /// <summary>
        /// Expands every ancestor from the top down so the item becomes visible; recursion stops at
        /// the CIAMenus root, which is expanded so that its children (weeks, menus) have rows.
        /// </summary>
        private void ExpandirPadre(CIAItemArbol itemArbol)
        {
            if (itemArbol is null)
                return;
            switch (itemArbol)
            {
                case CIAMenus _:
                    GetManArbol().Expandir(itemArbol);
                    return;
            }
            // A CIAContenido with no Contenedor but with a PlanAlimentacion is placed under that
            // plan. For such content both the parent to climb to and the row to expand become the
            // plan.
            var contenedor = VerificarContenedor(itemArbol);
            var contenido = VerificarContenido(itemArbol);
            // The recursive call comes before any expansion here, so outer rows are expanded
            // before inner ones and each child row already exists when it is reached.
            if (contenedor != null)
                ExpandirPadre(contenedor);

            GetManArbol().EnsureModelVisible(contenido);
            // The row is expanded only if it is not expanded already, so an open branch is left as
            // it is.
            if (!GetManArbol().IsExpanded(contenido))
                GetManArbol().Expandir(contenido);

            GetManArbol().EnsureModelVisible(contenido);
        }

        /// <summary>
        /// Gives the parent that ExpandirPadre climbs to: the plan for root-level content, the
        /// CIAMenus item itself (the next call expands it and stops), or the ordinary Contenedor. A
        /// null item gives null.
        /// </summary>
        private CIACustomContenedor VerificarContenedor(CIAItemArbol itemArbol)
        {
            if (itemArbol is null)
                return null;

            if (itemArbol is CIAContenido itemArbol1 && itemArbol1.Contenedor == null && itemArbol1.PlanAlimentacion != null)
            {
                return itemArbol1.PlanAlimentacion;
            }
            if (itemArbol is CIAMenus planAlimentacion)
                return planAlimentacion;
            return itemArbol.Contenedor;
        }

        /// <summary>
        /// Gives the row that is actually shown for an item: root-level content is represented by
        /// its plan; every other item is returned unchanged.
        /// </summary>
        private CIAItemArbol VerificarContenido(CIAItemArbol itemArbol)
        {
            if (itemArbol is CIAContenido itemArbol1 && itemArbol1.Contenedor == null && itemArbol1.PlanAlimentacion != null)
            {
                return itemArbol1.PlanAlimentacion;
            }
            return itemArbol;
        }

        public void SeleccionarItem(CIAItemArbol itemArbol, string mensaje = "")
        {
            // A null item does nothing. If the item is already selected, the code only gives it
            // focus again and skips the expansion and the queued selection.
            if (itemArbol is null)
                return;
            var manArbol = GetManArbol();

            if (ItemArbol == itemArbol)
            {
                manArbol.SetFocusedObject(itemArbol);
                return;
            }

            // The ancestors are expanded first so the item gets a row. IndexOf then returns -1
            // when the item still has no row, and in that case nothing is selected.
            ExpandirPadre(itemArbol.Contenedor);
            var contenedor = VerificarContenedor(itemArbol);
            manArbol.EnsureModelVisible(contenedor);
            var indice = manArbol.IndexOf(itemArbol);
            if (indice < 0)
                return;
            // Hands the selection to the index overload, which does its work later through
            // BeginInvoke rather than right away.
            SeleccionarItem(indice, mensaje);
        }

        /// <summary>
        /// The selection is queued while MostrarEstado runs immediately, so the status text appears
        /// first. The message is not passed on to SeleccionarItem, so no tooltip is shown.
        /// </summary>
        public void SeleccionarItemEstado(CIAItemArbol itemArbol, string mensaje = "")
        {
            if (itemArbol is null)
                return;

            SeleccionarItem(itemArbol);
            MostrarEstado(mensaje);
        }

        /// <summary>
        /// An index above the row count is pulled back by one; for example, 6 with 5 rows becomes
        /// 5. The whole selection then runs later on the UI thread through EjecutarAsincronico,
        /// after the current handler returns, against the rows the tree holds at that time.
        /// </summary>
        public void SeleccionarItem(int indiceArbol, string mensaje = "")
        {
            var toolTip = GetToolTip();
            var manArbol = GetManArbol() as ManArbolInfra;
            //verificar si existe el indice
            if (indiceArbol > manArbol.GetItemCount())
                indiceArbol--;
            if (indiceArbol >= 0 && indiceArbol <= manArbol.GetItemCount())
            {
                EjecutarAsincronico(() =>
                {
                    // The model object is fetched inside the queued call, so it reflects any
                    // rebuild done in between. The tree takes focus even when no object comes
                    // back.
                    var nuevoItem = manArbol.GetModelObject(indiceArbol);

                    manArbol.Focus();

                    if (nuevoItem == null)
                        return;

                    // The parent row is expanded before EnsureModelVisible, so the item is not
                    // hidden inside a collapsed branch.
                    if (!manArbol.IsExpanded(nuevoItem.Contenedor))
                        manArbol.Expandir(nuevoItem.Contenedor);

                    manArbol.EnsureModelVisible(nuevoItem);
                    manArbol.SelectObject(nuevoItem, true);
                    manArbol.SetFocusedObject(nuevoItem);
                    // An empty message means no tooltip. The undo and redo paths pass "Cancelar: "
                    // or "Rehacer: " followed by the action name.
                    if (mensaje == "")
                        return;
                    manArbol.MostrarToolTip(nuevoItem, mensaje);
                });
            }
        }

        #endregion

        /// <summary>
        /// The base page has no tree. GetItemArbol and the other callers that use ?. treat this as
        /// "nothing selected"; pages with a tree override it.
        /// </summary>
        public virtual ManArbol GetManArbol() => null;

        public SuperTooltip GetToolTip() => Mp.superTooltip1;

        /// <summary>
        /// The CIAMenus root counts as no selection here, so commands that return on a null item
        /// leave the root alone. GetItemArbol2 below still returns the root.
        /// </summary>
        public CIAItemArbol GetItemArbol()
        {
            var item = GetManArbol()?.Seleccionado() as CIAItemArbol;
            if (item is CIAMenus)
                return null;
            return item;
        }

        public CIAItemArbol GetItemArbol2() => GetManArbol()?.Seleccionado() as CIAItemArbol;

        protected void SeleccionarItemRehacer(CIAItemArbol item, Accion accion) =>
            SeleccionarItem(item, "Rehacer: " + accion.Nombre);

        protected void SeleccionarItemDeshacer(CIAItemArbol item, Accion accion) =>
            SeleccionarItem(item, "Cancelar: " + accion.Nombre);

        /// <summary>
        /// Gate that every command checks before acting; returning false cancels the command. The
        /// base page always allows it.
        /// </summary>
        public virtual bool EjecutarShortCut(object sender = null) => true;

        #region Acciones y Eventos

        protected virtual Component GetBotonRehacer2() => null;

        protected virtual Component GetBotonDeshacer2() => null;

        protected void AccionesDeshacerRehacer()
        {
            // Undo is enabled only while DeshacerAcciones is not empty, and redo only while
            // RehacerAcciones is not empty. Buttons and menu items come from overridable getters
            // that return null in the base, which leaves just the Ctrl+Z and Ctrl+Y shortcuts.
            Acciones[AccionMenusPlus.Deshacer] = new AccionGui
            {
                Nombre = "Deshacer",
                Titulo = "Deshacer",
                Descripcion = "Cancela la última acción",
                OnEjecutar = (a, o, e) => EjecutarDeshacer(a),
                OnActivar = () => DeshacerAcciones.Count > 0,
                Boton1 = GetBotonDeshacer(),
                Boton2 = GetBotonDeshacer2(),
                Menu = GetMenuDeshacer(),
                Shortcuts = new[] { eShortcut.CtrlZ }
            };
            Acciones[AccionMenusPlus.Rehacer] = new AccionGui
            {
                Nombre = "Rehacer",
                Titulo = "Rehacer",
                Descripcion = "Rehace una acción cancelada previamente",
                OnEjecutar = (a, o, e) => EjecutarRehacer(a),
                OnActivar = () => RehacerAcciones.Count > 0,
                Boton1 = GetBotonRehacer(),
                Boton2 = GetBotonRehacer2(),
                Menu = GetMenuRehacer(),
                Shortcuts = new[] { eShortcut.CtrlY }
            };
        }

        protected void CopiarElemento(object sender)
        {
            // If the food search control or the project search control has focus, Ctrl+C goes to
            // that control and the tree is not copied.
            if (OperacionUserControls(Keys.C | Keys.Control))
                return;
            if (!EjecutarShortCut(sender))
                return;

            // Copies the whole multi-selection, not only the focused row.
            CopiarElementoPortapapeles(ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems()));
        }

        protected void EjecutarDeshacer(object sender)
        {
            // The whole step runs under _lockAccion, including the EjecutarShortCut check, so an
            // undo and a redo never overlap.
            lock (_lockAccion)
            {
                if (!EjecutarShortCut(sender))
                    return;

                if (DeshacerAcciones.Count == 0)
                {
                    MostrarEstado("No hay acciones para deshacer");
                    return;
                }

                // The popped action runs its Deshacer inside the timing scope and is then pushed
                // onto redo, so the next Ctrl+Y replays this same action.
                var accion = DeshacerAcciones.Pop();
                using (CronometrarAccion("Deshacer " + accion.Nombre))
                {
                    accion.Deshacer();
                }

                RehacerAcciones.Push(accion);
            }
        }

        protected void EjecutarRehacer(object sender)
        {
            // Mirror image of EjecutarDeshacer under the same lock: the action is popped from
            // redo, its Rehacer runs, and it goes back onto undo.
            lock (_lockAccion)
            {
                if (!EjecutarShortCut(sender))
                    return;

                if (RehacerAcciones.Count == 0)
                {
                    MostrarEstado("No hay acciones para rehacer");
                    return;
                }

                var accion = RehacerAcciones.Pop();
                using (CronometrarAccion("Rehacer " + accion.Nombre))
                {
                    accion.Rehacer();
                }

                DeshacerAcciones.Push(accion);
            }
        }

        protected void AccionesCopiarCortarPegar(bool usarCopiar = false, bool usarPegar = false, bool usarCortar = false)
        {
            // Copy, cut and paste are registered only when the page asks for them; the two
            // recommendation actions below are registered on every call. Each handler ignores the
            // two other lambda arguments and passes only the first one as the sender.
            if (usarCopiar)
                Acciones[AccionMenusPlus.Copiar] = new AccionGui
                {
                    Nombre = "Copiar",
                    Titulo = "Copiar",
                    Descripcion = AyudaContextual.Copiar,
                    ShortcutString = "Ctrl + C",
                    OnEjecutar = (a, o, e) => CopiarElemento(a)
                };

            if (usarCortar)
                Acciones[AccionMenusPlus.Cortar] = new AccionGui
                {
                    Nombre = "Cortar",
                    Titulo = "Cortar",
                    Descripcion = AyudaContextual.Cortar,
                    ShortcutString = "Ctrl + X",
                    OnEjecutar = (a, o, e) => CortarElemento(a)
                };
            if (usarPegar)
                Acciones[AccionMenusPlus.Pegar] = new AccionGui
                {
                    Nombre = "Pegar",
                    Titulo = "Pegar",
                    Descripcion = AyudaContextual.Pegar,
                    ShortcutString = "Ctrl + V",
                    OnEjecutar = (a, o, e) => PegarElemento(a)
                };

            Acciones[AccionMenusPlus.CopiarRecomendacion] = new AccionGui
            {
                Nombre = "Copiar Recomendación",
                Titulo = "Copiar Recomendación",
                Descripcion = "Copiar la recomendación del menú",
                OnEjecutar = (a, o, e) => CopiarRecomendacion(a)
            };

            Acciones[AccionMenusPlus.PegarRecomendacion] = new AccionGui
            {
                Nombre = "Pegar Recomendación",
                Titulo = "Pegar Recomendación",
                Descripcion = "Pegar la recomendación del menú",
                OnEjecutar = (a, o, e) => PegarRecomendacion(a)
            };
        }

        protected void AccionesSubirBajar(
            [NotNull] ButtonItem subir,
            [NotNull] ButtonItem bajar,
            [NotNull] ButtonItem izquierda,
            [NotNull] ButtonItem derecha)
        {
            // The up and down actions are registered under the SubirElemento and BajarElemento
            // keys. The two-button overload near the end uses SubirItem and BajarItem for the same
            // handlers.
            AccionesSubirBajar(AccionMenusPlus.SubirElemento, AccionMenusPlus.BajarElemento, subir, bajar);

            Acciones[AccionMenusPlus.IzquierdaElemento] = new AccionGui
            {
                Nombre = "Mover elemento a la izquierda",
                Titulo = "Izquierda",
                Descripcion = AyudaContextual.IzquierdaElemento,
                Boton1 = izquierda,
                ShortcutString = "Alt + Izquierda",
                OnEjecutar = (a, o, e) => IzquierdaElemento(a)
            };

            Acciones[AccionMenusPlus.DerechaElemento] = new AccionGui
            {
                Nombre = "Mover elemento a la derecha",
                Titulo = "Derecha",
                Descripcion = AyudaContextual.DerechaElemento,
                Boton1 = derecha,
                ShortcutString = "Alt + Derecha",
                OnEjecutar = (a, o, e) => DerechaElemento(a)
            };
        }

        protected internal virtual void CopiarRecomendacion(object sender)
        {
            // Takes the source from the project-wide data when the project uses its own objectives
            // and the plan is not the minuta patrón. Otherwise it takes the plan's own group data
            // together with its quality factor settings. In the first case the quality fields of
            // the copy are left as the new RecomendacionesTemp sets them.
            var planAlimentacion = PlanAlimentacion;
            if (planAlimentacion == null)
                return;

            // The copy is sized to the number of age groups configured in the project.
            CopiaRecomendacion = new RecomendacionesTemp(Configuracion.Proyecto.GruposEtarios.Count);

            if (Proyecto.UsarObjetivosProyecto && !planAlimentacion.EsMinutaPatron)
            {
                CopiaRecomendacion.DatosGrupos.Copiar(Proyecto.DatosGrupos);
            }
            else
            {
                CopiaRecomendacion.DatosGrupos.Copiar(planAlimentacion.Recomendaciones.DatosGrupos);
                CopiaRecomendacion.UsarFactorCalidad = planAlimentacion.Recomendaciones.UsarFactorCalidad;
                CopiaRecomendacion.FactorCalidad = planAlimentacion.Recomendaciones.FactorCalidad;
            }

            planAlimentacion.Recomendaciones.CopiarRecomendaciones();
        }

        protected virtual async Task CortarElemento(object sender)
        {
            // Cut means copy and then delete. Both steps go through EjecutarAccion, so whichever
            // handler is registered, on the page or on the main form, does the work.
            if (OperacionUserControls(Keys.X | Keys.Control))
                return;

            if (!EjecutarShortCut(sender))
                return;

            var copiadoOk = EjecutarAccion(AccionMenusPlus.Copiar);

            // Handles pending window messages, including work queued with BeginInvoke, before the
            // delete step runs.
            Application.DoEvents();

            // Borrar runs only if the copy action was found and reported success, so a failed copy
            // never removes anything.
            if (copiadoOk)
            {
                EjecutarAccion(AccionMenusPlus.Borrar);
            }
        }

        private bool EjecutarAccion(AccionMenusPlus accion)
        {
            AccionesGui acciones;
            // The page's own table wins over the main form's. An action registered in neither
            // returns false without running anything.
            if (Acciones.ContainsKey(accion))
            {
                acciones = Acciones;
            }
            else if (Mp.Acciones.ContainsKey(accion))
            {
                acciones = Mp.Acciones;
            }
            else
            {
                return false;
            }

            return acciones.Ejecutar(accion);
        }

        public virtual bool DoCambiarAlimento()
        {
            // With no ManejadorMenus the result is false; otherwise it returns whatever
            // CambiarAlimento reports.
            var cambio = Mp.ManejadorMenus?.CambiarAlimento(Mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ) ?? false;
            return cambio;
        }

        /// <summary>
        /// El alimento personalizado de un alimento de tabla: la misma tabla, el mismo código y el
        /// mismo nombre (sin distinguir mayúsculas en la cultura actual); null si no hay.
        /// </summary>
        internal static CIAAlimento BuscarAlimentoPersonalizado(CIAAlimentoTabla tabla) =>
            Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>()
                .FirstOrDefault(i => tabla.IdFuenteBD == i.IdFuenteBD && tabla.IdCodigoBD == i.IdCodigoBD && string.Equals(tabla.Nombre, i.Nombre, StringComparison.CurrentCultureIgnoreCase));

        /// <summary>
        /// Turns the selected food row or dish into a personalized food, saves the food list and
        /// then calls the CambiarPorPersonalizado hook. Each branch below either fills alimento or
        /// returns, and a return leaves the saved foods untouched. Exceptions end in a message box
        /// instead of reaching the caller.
        /// </summary>
        protected internal virtual void ConvertirAlimentoPersonalizado()
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                // Content and adequacy rows hold no food data, and the "Adicional" container with
                // Raiz "A" is excluded as well.
                if (ItemArbol is CIAAdecuacion || ItemArbol is CIAContenido)
                    return;
                // si el item seleccionado pertenece a los contenedores Extra o Adicional
                if (ItemArbol is CIAContenedorDieta contenedor && contenedor.Nombre.Equals("Adicional") &&
                    contenedor.Raiz.Equals("A"))
                    return;
                if (ItemArbol is CIAAdecuacion || ItemArbol is CIADummyCQ)
                    return;
                // Only a CIACQuimica gives nutrient amounts through CantNutriente, which is what
                // the new food is built from.
                if (!(ItemArbol is CIACQuimica cq))
                    return;

                CIAAlimento alimento = null;

                // Captures alimento, so alimento must be assigned before this is called. Only
                // nonzero amounts are copied. Example: with three nutrients valued 0, 12.5 and 0,
                // only index 1 is added with value 12.5, and ActualizarNutrientes then recomputes
                // from that list.
                void CreanuevoAlimento()
                {
                    for (var i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                    {
                        if (cq.CantNutriente(i) == 0)
                            continue;
                        var nutriente = new CIANutriente
                        {
                            IdNutriente = i,
                            Valor = cq.CantNutriente(i)
                        };
                        alimento.NutrientesAdicionales.Asociar(nutriente);
                    }

                    alimento.ActualizarNutrientes();
                }

                switch (cq)
                {
                    case CIAAlimentoCliente cf:
                        // The client row's FuenteCQ is cast to CIAAlimento here, and a fresh Guid
                        // gives the new food its own identity.
                        var fuenteAlimento = (CIAAlimento)cf.FuenteCQ;
                        alimento = new CIAAlimento
                        {
                            Nombre = cq.Nombre,
                            Descripcion = cq?.Descripcion ?? ""
                        };
                        alimento.SetID(Guid.NewGuid());
                        // A source with IdFuenteBD -1 and no IdCodigoBD gets its nutrients copied
                        // value by value. Any other source is linked to its fuente and code and
                        // then synchronized.
                        if (fuenteAlimento.IdFuenteBD == -1 && fuenteAlimento.IdCodigoBD == null)
                        {
                            CreanuevoAlimento();
                            break;
                        }

                        alimento.SetFuenteAlimentos(fuenteAlimento.IdFuenteBD, fuenteAlimento.IdCodigoBD);
                        alimento.SincronizarItem();
                        break;
                    case CIAAlimentoTablaCliente tablaCliente:
                        var tabla = (CIAAlimentoTabla)tablaCliente.FuenteCQ;

                        #region Buscar alimento

                        // Looks for an existing personalized food with the same fuente, code and
                        // name. If the user declines to reuse it, the whole operation stops and
                        // nothing is saved.
                        var alimentoTabla = BuscarAlimentoPersonalizado(tabla);
                        if (alimentoTabla != null)
                        {
                            if (FormUtil.MensajePreguntaSiNo("Ya existe un alimento personalizado con el nombre '" +
                                                tablaCliente.Nombre +
                                                "' ¿Desea utilizarlo?", "MENUSPLUS") != DialogResult.Yes)
                                return;

                            alimento = alimentoTabla;
                        }

                        #endregion

                        // When an existing food is reused, the creation dialog below is skipped.
                        if (alimento != null)
                            break;

                        // Opens the creation flow seeded with the row's name, description and
                        // source table. If it returns false, the operation stops before anything
                        // is saved.
                        if (!PageAlimentos.CrearAlimento(out alimento, tablaCliente.Nombre,
                                tablaCliente?.Descripcion ?? "", tabla))
                            return;

                        FormUtil.MensajeOK("Se agregó el alimento personalizado '" + alimento.Nombre + "'", "MenusPlus");
                        break;
                    case CIAContenedorDieta contenido:
                        // A dish needs confirmation first. A draft food is then built from the
                        // dish's nonzero nutrients and given to CrearAlimento as a template, and
                        // the food that comes back through the out parameter replaces the draft in
                        // alimento.
                        if (
                            FormUtil.MensajePreguntaSiNo("¿Agregar '" + cq.Nombre + "' como alimento personalizado?", "MenusPlus") !=
                            DialogResult.Yes)
                            return;

                        alimento = new CIAAlimento
                        {
                            Nombre = cq.Nombre,
                            Descripcion = cq?.Descripcion ?? ""
                        };

                        alimento.SetID(Guid.NewGuid());
                        CreanuevoAlimento();
                        alimento.SincronizarItem();
                        if (!PageAlimentos.CrearAlimento(out alimento, "", "", null, alimento))
                            return;
                        break;
                    default:
                        break;
                }

                // The backup of the standard foods is made before they are saved, so the earlier
                // list survives if saving goes wrong.
                MPUtil.CrearBackupAlmEstandar();
                MPUtil.GuardarAlimentosEstandar();
                // Hook, empty in the base page; a page overrides it to swap the selected row for
                // the new food.
                CambiarPorPersonalizado(alimento);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Range errors get their own message. Any other exception falls through to the
                // generic handler below, so nothing reaches the caller.
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        /// <summary>
        /// Override to replace the selected element with the personalized food; the base page does
        /// nothing with it.
        /// </summary>
        protected virtual void CambiarPorPersonalizado(CIAAlimento cq)
        {

        }

        /// <summary>
        /// Writes the selected row's current data back into the personalized food that has the same
        /// name. It then pushes the change to the project plans, refreshes the tree and saves the
        /// food list, with the same error handling as ConvertirAlimentoPersonalizado.
        /// </summary>
        protected internal virtual void ActualizarAlimentoPersonalizado()
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIAAlimentoCliente)
                    return;
                // si el item seleccionado pertenece a los contenedores Extra o Adicional
                if (ItemArbol is CIAContenedorDieta contenedor && contenedor.Nombre.Equals("Adicional") &&
                    contenedor.Raiz.Equals("A"))
                    return;
                if (ItemArbol == null)
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIADummyCQ)
                    return;
                if (!(ItemArbol is CIACQuimica cq))
                    return;
                var nombreAlimento = cq.Nombre;
                CIAAlimento alimento = null;
                //---------- buscar alimento personalizado
                var nAlimentos = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;
                var tengoAlimento = false;
                for (var i = 0; i < nAlimentos; i++)
                {
                    alimento = Configuracion.ServidorFuentesCQ.Alimentos.Nodos[i] as CIAAlimento;
                    if (alimento.Nombre != nombreAlimento)
                        continue;
                    tengoAlimento = true;
                    break;
                }
                if (!tengoAlimento)
                {
                    //No se encontró un alimento personalizado con este nombre
                    FormUtil.MensajeOK("No se encontró un alimento personalizado con el nombre del elemento", "Búsqueda alimentos personalizados");
                    return;
                }

                if (FormUtil.MensajePreguntaSiNo("¿Actualizar el alimento personalizado con el elemento actual?", "Actualizar alimento personalizado") !=
                    DialogResult.Yes)
                    return;

                // The old extra nutrients are cleared first. A table row then keeps none and only
                // its fuente link, and a dish gets only its current nonzero values.
                alimento.Descripcion = cq?.Descripcion ?? "";
                alimento.NutrientesAdicionales.Nodos.Clear();
                switch (cq)
                {
                    case CIAAlimentoTablaCliente gui:
                        var fuente = (CIAAlimentoTabla)gui.FuenteCQ;
                        // A table row only re-points the food at the row's fuente and code.
                        alimento.SetFuenteAlimentos(fuente.IdFuenteBD, fuente.IdCodigoBD);

                        break;
                    case CIAContenedorDieta contenido:
                        // Same nonzero copy as CreanuevoAlimento: indices from 0 to
                        // NUM_NUTRIENTES() minus one, with zero amounts skipped.
                        for (var i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                        {
                            if (cq.CantNutriente(i) == 0)
                                continue;
                            var nutriente = new CIANutriente
                            {
                                IdNutriente = i,
                                Valor = cq.CantNutriente(i)
                            };
                            alimento.NutrientesAdicionales.Asociar(nutriente);
                        }

                        alimento.ActualizarNutrientes();
                        break;
                }

                // The food is notified first, and then the project's plans and the food are passed
                // to ActualizarClientesServidor. RefreshTree and RebuildAll then redraw the tree.
                alimento.Notificar();
                ActualizarClientesServidor(Configuracion.Proyecto.Planes, alimento);

                GetManArbol()?.RefreshTree();
                GetManArbol()?.RebuildAll(true);
                // The backup is made before the save, as in ConvertirAlimentoPersonalizado.
                MPUtil.CrearBackupAlmEstandar();
                MPUtil.GuardarAlimentosEstandar();
                FormUtil.MensajeOK("Se actualizó el alimento personalizado '" + alimento.Nombre + "'", "MenusPlus");
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        protected internal virtual void RecargarMetodoCoccionAlimentoPersonalizado()
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                // Works only on a personalized food row and reports anything else to the user. The
                // food is read before the confirmation so its name can go into the final message.
                if (!(ItemArbol is CIAAlimentoCliente alimentoCliente))
                {
                    FormUtil.MensajeOK("Error: Debe seleccionar un alimento personalizado", "Recargar alimento personalizado");
                    return;
                }

                var alimento = alimentoCliente.Alimento;
                if (FormUtil.MensajePreguntaSiNo("¿Recargar el método de cocción del alimento personalizado?", "Recargar alimento personalizado") != DialogResult.Yes)
                    return;
                // After PrimerMetodoCocción, the tree is refreshed and rebuilt so the row shows
                // the reloaded cooking method.
                alimentoCliente.PrimerMetodoCocción();
                GetManArbol()?.RefreshTree();
                GetManArbol()?.RebuildAll(true);
                FormUtil.MensajeOK("Se cargo el método de cocción del alimento personalizado '" + alimento.Nombre + "'", "MenusPlus");
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        protected virtual bool ErrorValidarCambiarAlimento()
        {
            // A true result means the food cannot be changed. The result is false only when the
            // trial check passes, the selection is a CIACustomCliente that is neither adequacy nor
            // recommendations, and the tree reports a selected item.
            if (!FormMenusPlus.Validar.VerificarTrial(this.PlanAlimentacion))
                return true;

            if (ItemArbol == null || ItemArbol is CIAAdecuacion || ItemArbol is CIARecomendaciones)
                return true;
            if (!(ItemArbol is CIACustomCliente))
                return true;
            if (GetManArbol().Seleccionado() == null)
                return true;

            return false;
        }

        /// <summary>
        /// Replaces a dish in the tree with another preparation. A delete action is recorded for
        /// the current content first. The preparation is then serialized to text and loaded into
        /// the target, minuta patrón data is stripped when requested, and the source's nodes are
        /// copied in with CopiarNodos.
        /// </summary>
        public void RecargarPreparacion(CIAContenedorDieta contenedorDieta, CIAContenedorDieta preparacion, bool esMinutaPatron)
        {
            Mp.ManejadorMenus.NuevaAccionBorrar(contenedorDieta);
            LItemArbol lista = new LItemArbol
            {
                preparacion
            };
            // The copy goes through text: CopiarEnCadena writes the preparation and
            // CargarDesdeCadena reads that text into the target container.
            string contenido = MPUtil.CopiarEnCadena(lista);
            MPUtil.CargarDesdeCadena(contenedorDieta, contenido);
            // Preparations coming from the minuta patrón lose their minuta patrón specific data
            // here.
            if (esMinutaPatron)
                MPUtil.QuitarDatosMinutaPatron(contenedorDieta);

            contenedorDieta?.CopiarNodos(preparacion);
        }

        /// <summary>
        /// Reloads the selected dish from the favorite preparation with the same name, after
        /// confirmation, and then refreshes the project through ActualizarProyectoPorRecargar.
        /// </summary>
        protected internal virtual void RecargarPreparacionPersonalizada()
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIAAlimentoCliente)
                    return;
                var contenedor = ItemArbol as CIAContenedorDieta;
                if (contenedor != null && contenedor.Nombre.Equals("Adicional") && contenedor.Raiz.Equals("A"))
                    return;
                if (ItemArbol == null)
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIADummyCQ)
                    return;
                if (!(ItemArbol is CIACQuimica cq))
                    return;
                string nombrePreparacion = cq.Nombre;
                // Scans the favorites in order; the first CIAContenedorDieta with exactly the same
                // name wins, and entries of other types are skipped.
                LItemArbol favoritos = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
                CIAContenedorDieta preparacion = null;
                bool tengoPreparacion = false;
                foreach (var itemPreparacion in favoritos)
                {
                    preparacion = itemPreparacion as CIAContenedorDieta;
                    if (preparacion?.Nombre != nombrePreparacion)
                        continue;
                    tengoPreparacion = true;
                    break;
                }
                if (!tengoPreparacion)
                {
                    //No se encontró una preparación personalizada con este nombre
                    FormUtil.MensajeOK("No se encontró una preparación personalizada con el nombre del elemento", "Búsqueda Preparación Personalizada");
                    return;
                }

                if (FormUtil.MensajePreguntaSiNo("¿Recargar la preparación personalizada seleccionada?", "Atención") != DialogResult.Yes)
                    return;

                // The selected container is overwritten with the favorite; minuta patrón stripping
                // is off because the source is a favorite.
                RecargarPreparacion(contenedor, preparacion, false);
                FormUtil.MensajeOK("Se recargó la preparación personalizada " + preparacion.Nombre, "MenusPlus");
                ActualizarProyectoPorRecargar(contenedor);
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        protected internal virtual void RecargarPreparacionPatron()
        {
            // Only a dish container is accepted; the private overload asks for confirmation, and
            // only when it reports success are the message and the refresh done.
            if (!EjecutarShortCut(null))
                return;
            var item = ItemArbol;
            if (item is CIAAdecuacion)
                return;
            if (item is CIAAlimentoCliente)
                return;
            if (!(item is CIAContenedorDieta contenedor))
                return;
            if (item is CIADummyCQ)
                return;
            if (!(item is CIACQuimica))
                return;
            if (!RecargarPreparacionPatron(contenedor, true))
                return;
            FormUtil.MensajeOK("Se recargó la preparación de minuta patrón " + contenedor.Nombre, "MenusPlus");
            ActualizarProyectoPorRecargar(contenedor);
        }

        /// <summary>
        /// The reverse of RecargarPreparacionPatron: it spreads the selected minuta patrón dish to
        /// the dishes with the same name elsewhere in the cycle. The selection must lie in the
        /// minuta patrón plan.
        /// </summary>
        protected internal void ActualizarPreparacionPatron()
        {
            var item = ItemArbol;
            
            var pai = MPUtil.GetPlanAlimentacion(item);
            if (MPUtil.GetMinutaPatron() != pai)
            {
                FormUtil.MensajeError("Debe seleccionar una preparación en la minuta patrón", "Error");
                return;
            }

            if (!(item is CIAContenedorDieta contenedor))
                return;
            // Finds the cycle element that holds the dish; its Padre gives the sibling containers
            // that are searched below.
            ElementoMenu tiempoComida = Mp.ControlCiclo.BuscarElemento(contenedor);
            if (FormUtil.MensajePreguntaSiNo("¿Actualizar la preparación de minuta patrón seleccionada?", "Atención") !=
                DialogResult.Yes)
                return;
            int cantidad = 0;
            CIAContenedorDieta ultimaPreparacion = null;
            // Each sibling is searched by name, and the dish itself is skipped. Example: if three
            // other containers each hold a dish with the same name, all three are reloaded with
            // stripping and cantidad ends at 3.
            foreach (CIAContenedorDieta preparaciones in tiempoComida.Padre.Contenedores.OfType<CIAContenedorDieta>())
            {
                var preparacionEncontrada = preparaciones.BuscarPorNombre(contenedor.Nombre) as CIAContenedorDieta;
                if (preparacionEncontrada != contenedor && preparacionEncontrada != null)
                {
                    ultimaPreparacion = preparacionEncontrada;
                    RecargarPreparacion(preparacionEncontrada, contenedor, true);
                    cantidad++;
                }

            }

            FormUtil.MensajeOK($"Se actualizaron {cantidad} preparaciones de minuta patrón", "MenusPlus");
            // The project is refreshed around the last reloaded dish, which becomes the selected
            // row.
            ActualizarProyectoPorRecargar(ultimaPreparacion);
        }

        /// <summary>
        /// Reloads one dish from the minuta patrón dish with the same name in the same cycle slot.
        /// It returns true when it reloaded, and false when the dish is the "Adicional" container,
        /// when the user declined, when no match was found without asking, or when an error was
        /// reported.
        /// </summary>
        private bool RecargarPreparacionPatron(CIAContenedorDieta contenedorDieta, bool preguntar)
        {
            // si el item seleccionado pertence a Extra y Adicional
            if (contenedorDieta != null && contenedorDieta.Nombre.Equals("Adicional") && contenedorDieta.Raiz.Equals("A"))
                return false;
            try
            {
                string nombrePreparacion = contenedorDieta.Nombre;
                // The minuta patrón counterpart is found by taking the dish's cycle element,
                // getting its Padre, and looking that up inside the minuta patrón plan with
                // CicloMenus.BuscarItem.
                ElementoMenu tiempoComida = Mp.ControlCiclo.BuscarElemento(contenedorDieta);
                CIAPlanAlimentacion minutaPatron = MPUtil.GetMinutaPatron();
                LItemArbol listaPreparaciones = minutaPatron == null
                    ? null
                    : CicloMenus.BuscarItem(tiempoComida.Padre, minutaPatron)?.Nodos;
                CIAContenedorDieta preparacion = null;
                var tengoPreparacion = false;

                foreach (CIAItemArbol itemPreparacion in listaPreparaciones)
                {
                    preparacion = itemPreparacion as CIAContenedorDieta;
                    if (preparacion?.Nombre != nombrePreparacion)
                        continue;

                    tengoPreparacion = true;
                    break;
                }

                // When preguntar is set, a missing match is reported to the user and a No answer
                // cancels. The batch caller passes false, so it never shows these dialogs.
                if (preguntar)
                {
                    if (!tengoPreparacion)
                    {
                        FormUtil.MensajeOK(
                            "No se encontró una preparación personalizada con el nombre del elemento",
                            "Búsqueda Preparación Minuta Patrón");
                        return true;
                    }

                    if (FormUtil.MensajePreguntaSiNo("¿Recargar la preparación de minuta patrón seleccionada?",
                        "Atención") !=
                        DialogResult.Yes)
                        return false;
                }

                // When preguntar is false and no name matched, the dish is skipped.
                if (!tengoPreparacion)
                    return false;
                // Stripping is on because the source is the minuta patrón.
                RecargarPreparacion(contenedorDieta, preparacion, true);
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
                return false;
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reloads every preparation-level dish under the given item, or under the project's plans
        /// when no item is given, from the favorites with the same name. The user confirms once and
        /// gets one summary at the end.
        /// </summary>
        public void RecargarTodasPreparaciones(CIAItemArbol itemArbol = null)
        {
            if (FormUtil.MensajePreguntaSiNo("¿Recargar todas las preparaciones  personalizadas del proyecto?", "ATENCIÓN") !=
                DialogResult.Yes)
                return;

            var raiz = itemArbol is null ? Proyecto?.Planes : itemArbol;
            var preparaciones = new List<CIAContenedorDieta>();

            // Recursive walk that collects the dishes. The first switch stops at null items, food
            // rows and annotations and records containers at preparation level; the second switch
            // descends into a plan's Dieta and into any container's Nodos.
            void Contar(CIAItemArbol item)
            {
                switch (item)
                {
                    case null:
                    case CIAAlimentoCliente _:
                    case CIAAlimentoTablaCliente _:
                        return;
                    case Semana _:
                        break;
                    case CIAAnotacion _:
                        return;
                    case CIAPlanAlimentacion _:
                        break;
                    case CIAContenedorDieta contenedorDieta:
                        if (contenedorDieta.EsNivelPreparacion())
                            preparaciones.Add(contenedorDieta);
                        break;
                }

                switch (item)
                {
                    case CIAPlanAlimentacion plan:
                        foreach (CIAItemArbol semana in plan.Dieta.Nodos)
                        {
                            Contar(semana);
                        }
                        break;
                    case CIACustomContenedor contenedor:
                        if (contenedor.Nodos == null)
                            return;
                        foreach (CIAItemArbol contenido in contenedor.Nodos)
                        {
                            Contar(contenido);
                        }
                        break;
                }
            }

            // If the walk finds no preparation-level dish, the method returns before the favorites
            // are read.
            Contar(raiz);

            if (!preparaciones.Any())
                return;

            try
            {
                LItemArbol favoritos = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
                CIAContenedorDieta preparacion = null;
                var cantidad = 0;
                CIAContenedorDieta ultimaPreparacion = null;
                foreach (var itemPreparacion in favoritos)
                {
                    preparacion = itemPreparacion as CIAContenedorDieta;
                    if (preparacion != null)
                    {
                        // Names are compared with ordinal, case-sensitive Equals. Example:
                        // favorites A and B and collected dishes A, A and C reload both A dishes,
                        // B matches nothing, cantidad is 2, and the second A becomes
                        // ultimaPreparacion.
                        var preparacionesIguales = preparaciones
                            .Where(p => p.Nombre.Equals(preparacion.Nombre))
                            .ToArray();
                        if (preparacionesIguales.Any())
                        {
                            ultimaPreparacion = preparacionesIguales.Last();
                            foreach (CIAContenedorDieta contenedor in preparacionesIguales)
                            {
                                RecargarPreparacion(contenedor, preparacion, false);
                                cantidad++;
                            }
                        }
                    }
                }
                FormUtil.MensajeOK($"Se recargaron {cantidad} preparaciones personalizadas", "MenusPlus");
                // One refresh for the whole batch, centred on the last reloaded dish.
                ActualizarProyectoPorRecargar(ultimaPreparacion);
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        public void RecargarTodasPreparacionesPatron(CIAItemArbol itemArbol = null)
        {
            if (FormUtil.MensajePreguntaSiNo("¿Recargar todas las preparaciones  de minuta patrón del proyecto?",
                    "ATENCIÓN") !=
                DialogResult.Yes)
                return;

            // The walk here always starts from the project's plans, whatever item is passed.
            var raiz = Proyecto?.Planes;
            var preparaciones = new List<CIAContenedorDieta>();

            void Contar(CIAItemArbol item)
            {
                switch (item)
                {
                    case null:
                    case CIAAlimentoCliente _:
                    case CIAAlimentoTablaCliente _:
                        return;
                    case Semana _:
                        break;
                    case CIAAnotacion _:
                        return;
                    case CIAPlanAlimentacion _:
                        break;
                    case CIAContenedorDieta contenedorDieta:
                        if (contenedorDieta.EsNivelPreparacion())
                            preparaciones.Add(contenedorDieta);
                        break;
                }

                switch (item)
                {
                    case CIAPlanAlimentacion plan:
                        // The minuta patrón plan is not walked, because it is the source the other
                        // dishes are reloaded from.
                        if (plan.EsMinutaPatron)
                            break;
                        foreach (CIAItemArbol semana in plan.Dieta.Nodos)
                        {
                            Contar(semana);
                        }

                        break;
                    case CIACustomContenedor contenedor:
                        if (contenedor.Nodos == null)
                            return;
                        foreach (CIAItemArbol contenido in contenedor.Nodos)
                        {
                            Contar(contenido);
                        }
                        break;
                }
            }

            Contar(raiz);

            if (!preparaciones.Any())
                return;

            try
            {
                CIAContenedorDieta ultimaPreparacion = null;
                var cantidad = 0;
                foreach (var preparacion in preparaciones)
                {
                    // The private overload runs without dialogs, and only dishes it actually
                    // reloaded are counted and remembered as the last one.
                    if (!RecargarPreparacionPatron(preparacion, false))
                        continue;

                    ultimaPreparacion = preparacion;
                    cantidad++;
                }

                FormUtil.MensajeOK($"Se recargaron {cantidad} preparaciones de minuta patrón", "MenusPlus");
                ActualizarProyectoPorRecargar(ultimaPreparacion);
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        /// <summary>
        /// Writes the selected dish back into the favorite with the same name, then backs up and
        /// saves the favorites; RecargarPreparacionPersonalizada is the opposite direction.
        /// </summary>
        protected internal virtual void ActualizarPreparacionPersonalizada()
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIAAlimentoCliente)
                    return;
                var contenedor = ItemArbol as CIAContenedorDieta;
                if (contenedor != null && contenedor.Nombre.Equals("Adicional") && contenedor.Raiz.Equals("A"))
                    return;
                if (ItemArbol == null)
                    return;
                if (ItemArbol is CIAAdecuacion)
                    return;
                if (ItemArbol is CIADummyCQ)
                    return;
                if (!(ItemArbol is CIACQuimica cq))
                    return;

                var nombrePreparacion = cq.Nombre;
                LItemArbol favoritos = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
                CIAContenedorDieta preparacion = null;
                bool tengoPreparacion = false;
                foreach (CIAItemArbol itemPreparacion in favoritos)
                {
                    preparacion = itemPreparacion as CIAContenedorDieta;
                    if (preparacion?.Nombre != nombrePreparacion)
                        continue;
                    tengoPreparacion = true;
                    break;
                }
                if (!tengoPreparacion)
                {
                    //No se encontró una preparación personalizada con este nombre
                    FormUtil.MensajeOK("No se encontró una preparación personalizada con el nombre del elemento", "Error en actualizar preparación personalizada");
                    return;
                }

                if (FormUtil.MensajePreguntaSiNo("¿Desea actualizar la preparación '" + cq.Nombre + "'?", "Atención") != DialogResult.Yes)
                    return;

                // The favorite receives the content of the tree container through
                // ActualizarPreparacion and is then notified.
                Configuracion.ProyectoFavoritos.ActualizarPreparacion(preparacion, contenedor);

                preparacion.Notificar();

                // The favorites file is backed up before GuardarFavoritos overwrites it.
                Mp.CrearBackup(@"Backups\Preparaciones", Configuracion.ProyectoFavoritos.ArchivoFavoritos, "Preparaciones");
                Proyecto.GuardarFavoritos();

                FormUtil.MensajeOK("Se actualizó la preparación personalizada '" + preparacion.Nombre + "'", "MenusPlus");
            }
            catch (ArgumentOutOfRangeException)
            {
                FormUtil.MensajeError("El valor ingresado esta por fuera del intervalo de valores permitidos", "MenusPlus 8");
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus 8");
            }
        }

        public void ActualizarProyectoPorRecargar(CIAContenedorDieta preparacion)
        {
            // Shared refresh after a reload. It marks the menu modified, notifies the dish and
            // synchronizes its parent. It then records an add action, redraws and selects the
            // dish, queues the property grid update on the main form, and updates the search path
            // of the new selection.
            Mp.ManejadorMenus.MenuModificado(false);
            preparacion?.Notificar();
            preparacion?.Contenedor?.SincronizarItem();
            Mp.ManejadorMenus.NuevaAccionAgregar(preparacion);
            GetManArbol().RefreshObject(preparacion);
            GetManArbol().SeleccionarItem(preparacion);
            Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
            ActualizarRutaArbolBusqueda(ItemArbol);
        }

        public override void IniciarAcciones()
        {
            // The base page registers only undo and redo; other registrations come from the pages
            // that call the helper methods.
            AccionesDeshacerRehacer();
        }

        /// <summary>
        ///     Util para poder usar el invoke de una forma limpia y simple
        /// </summary>
        /// <param name="action"></param>
        public void EjecutarAsincronico(Action action) => BeginInvoke(action);

        #endregion

        #region Operaciones Acciones

        /// <summary>
        /// Finds a moved item again from the indices stored in an AccionMover: first its parent
        /// through the parent's row, starting from GetItemRaiz, then the child at nuevoIndice. It
        /// returns null if either one can no longer be found.
        /// </summary>
        protected CIAItemArbol GetItemPorIndice(AccionMover accionMover, int nuevoIndice)
        {
            if (NoExisteItemPadre(accionMover, GetManArbol().IndexOf(accionMover?.Padre), GetItemRaiz(), out var itemPadre))
                return null;
            if (NoExisteAccionIndiceNuevo(accionMover, GetManArbol().IndexOf(accionMover?.Item), itemPadre,
                nuevoIndice, out var item))
                return null;
            return item;
        }

        public virtual void NuevaAccionAgregar(CIAItemArbol item, CIACustomContenedor contenedor = null)
        {
        }

        public virtual void NuevaAccionBorrar(CIAItemArbol itemArbol)
        {
        }

        /// <summary>
        /// Shared end of every redone move: the container is synchronized, the project is marked
        /// modified, the tree is rebuilt, and the item is selected with a "Rehacer:" tooltip.
        /// </summary>
        protected void ActualizarItemRehacer(Accion accion, CIAItemArbol itemMover)
        {
            itemMover.Contenedor.SincronizarItem();
            Configuracion.Proyecto.Modificado = true;
            GetManArbol().RebuildAll(true);
            SeleccionarItemRehacer(itemMover, accion);
        }

        /// <summary>
        /// Same as ActualizarItemRehacer, but the tooltip says "Cancelar:".
        /// </summary>
        protected void ActualizarItemDeshacer(Accion accion, CIAItemArbol itemMover)
        {
            itemMover.Contenedor.SincronizarItem();
            Configuracion.Proyecto.Modificado = true;
            GetManArbol().RebuildAll(true);
            SeleccionarItemDeshacer(itemMover, accion);
        }

        protected void NuevaAccionMoverArriba(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            // Undo finds the item at its new index and moves it back; redo finds it at its old
            // index and moves it forward again. Example: moving from 3 up to 2 stores 3 and 2, so
            // undo looks at index 2 and moves 2 to 3.
            var accion = CrearAccionMoverArriba(item, anteriorIndice, nuevoIndice);
            accion.OnDeshacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.NuevoIndice);
                if (itemMover == null)
                    return;

                GetManArbol().MoverNodo(itemMover, accionMover.NuevoIndice, accionMover.AnteriorIndice);
                ActualizarItemDeshacer(accion1, itemMover);
            };

            accion.OnRehacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.AnteriorIndice);
                if (itemMover == null)
                    return;

                GetManArbol().MoverNodo(itemMover, accionMover.AnteriorIndice, accionMover.NuevoIndice);
                ActualizarItemRehacer(accion1, itemMover);
            };

            AgregarDeshacerAccion(accion);
        }

        protected void NuevaAccionMoverAbajo(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            // Same pairing as the upward move, with the stored indices the other way round.
            // Example: from 1 down to 2, undo looks at 2 and moves it back to 1.
            var accion = CrearAccionMoverAbajo(item, anteriorIndice, nuevoIndice);
            accion.OnDeshacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.NuevoIndice);
                if (itemMover == null)
                    return;

                GetManArbol().MoverNodo(itemMover, accionMover.NuevoIndice, accionMover.AnteriorIndice);
                ActualizarItemDeshacer(accion1, itemMover);
            };

            accion.OnRehacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.AnteriorIndice);
                if (itemMover == null)
                    return;

                GetManArbol().MoverNodo(itemMover, accionMover.AnteriorIndice, accionMover.NuevoIndice);
                ActualizarItemRehacer(accion1, itemMover);
            };

            AgregarDeshacerAccion(accion);
        }

        protected void NuevaAccionMoverIzquierda(CIAItemArbol item, int anteriorIndice, int nuevoIndice, int indiceContenedor)
        {
            // A left move takes the item out of its container into the grandparent. Undo looks up,
            // inside the item's current parent, the child at indiceContenedor and moves the item
            // back into that container at anteriorIndice. Redo moves it out again into the
            // container one level up.
            var accion = CrearAccionMoverIzquierda(item, anteriorIndice, nuevoIndice);
            accion.OnDeshacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.NuevoIndice);
                if (itemMover == null)
                    return;

                // indiceContenedor is the old container's position in the parent, captured in
                // IzquierdaElemento before the move. If that position no longer holds a container,
                // the undo does nothing.
                var newIndiceContenedor = ((CIAItemArbol)itemMover.Contenedor).Nodos[indiceContenedor];
                if (!(newIndiceContenedor is CIACustomContenedor contenedorFinal))
                    return;

                GetManArbol().MoverNodo(itemMover.Contenedor, accionMover.NuevoIndice, contenedorFinal, anteriorIndice);
                ActualizarItemDeshacer(accion1, itemMover);
            };

            accion.OnRehacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.AnteriorIndice);
                if (itemMover == null)
                    return;
                var contenedor = (CIACustomContenedor)((CIAItemArbol)itemMover.Contenedor)?.Contenedor;
                if (contenedor == null)
                    return;

                GetManArbol().MoverNodo(itemMover.Contenedor, accionMover.AnteriorIndice, contenedor, nuevoIndice);
                ActualizarItemRehacer(accion1, itemMover);
            };

            AgregarDeshacerAccion(accion);
        }

        protected void NuevaAccionMoverDerecha(CIAItemArbol item, int anteriorIndice, int nuevoIndice, int indiceContenedor)
        {
            // A right move puts the item into a preceding sibling container. Undo moves it back
            // into the container one level up at anteriorIndice; redo finds the sibling at
            // indiceContenedor again and appends the item there.
            var accion = CrearAccionMoverDerecha(item, anteriorIndice, nuevoIndice);
            accion.OnDeshacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.NuevoIndice);
                if (itemMover == null)
                    return;
                var contenedor = ((CIAItemArbol)itemMover.Contenedor)?.Contenedor;
                if (contenedor == null)
                    return;

                GetManArbol().MoverNodo(itemMover.Contenedor, accionMover.NuevoIndice, contenedor, anteriorIndice);
                ActualizarItemDeshacer(accion1, itemMover);
            };

            accion.OnRehacer = (accion1) =>
            {
                var accionMover = accion1 as AccionMover;
                var itemMover = GetItemPorIndice(accionMover, accionMover.AnteriorIndice);
                if (itemMover == null)
                    return;

                var newIndiceContenedor = ((CIAItemArbol)itemMover.Contenedor).Nodos[indiceContenedor];
                if (!(newIndiceContenedor is CIACustomContenedor contenedorFinal))
                    return;
                GetManArbol().MoverNodo(itemMover.Contenedor, accionMover.AnteriorIndice, contenedorFinal, nuevoIndice);
                ActualizarItemRehacer(accion1, itemMover);
            };
            AgregarDeshacerAccion(accion);
        }

        protected void BorrarSeleccionarItem(CIAItemArbol item, Accion accion, bool esDeshacer)
        {
            // The row index is taken before the delete. Selecting that same index afterwards lands
            // on the row that moved up into the gap, with the undo or redo tooltip.
            SeleccionarItem(item);
            var indice = GetManArbol().IndexOf(item);
            BorrarElemento(GetManArbol(), item);
            var mensaje = esDeshacer ? "Cancelar: " : "Rehacer: ";
            SeleccionarItem(indice, mensaje + accion.Nombre);
        }

        public virtual void ActualizarPaginaActual() { }
        #endregion Operaciones Acciones

        /// <summary>
        /// Gives focused embedded controls the first chance at a shortcut. It returns true when the
        /// food search or the project search took the key, and callers then skip their tree
        /// command.
        /// </summary>
        protected bool OperacionUserControls(Keys keyData)
        {
            if (ControlAlimentos.ContainsFocus)
            {
                ControlShortCut.EjecutarShortCut(ControlAlimentos, keyData);
                return true;
            }

            if (BuscarEnProyecto.ContainsFocus)
            {
                BuscarEnProyecto.ProcessCmdKey(keyData);
                return true;
            }

            if (Mp.ManejadorMenus != null && BuscarEnProyecto.ContainsFocus)
            {
                BuscarEnProyecto.ProcessCmdKey(keyData);
                return true;
            }

            return false;
        }

        public virtual void Recargar() { }

        public virtual void IniciarCerrado()
        {
        }


        /// <summary>
        /// False when the list of people is null or empty; the project context menu uses it to
        /// decide between adding items and viewing menus.
        /// </summary>
        internal static bool HayPersonas => MPUtil.Personas()?.Any() ?? false;

        /// <summary>
        /// A drop records one add action per dropped element through the overridable
        /// NuevaAccionAgregar, which does nothing in the base page.
        /// </summary>
        protected internal void DoOnSoltarAgregar(LItemArbol elementos)
        {
            foreach (var itemArbol in elementos)
            {
                NuevaAccionAgregar(itemArbol);
            }
        }

        protected internal void DoOnSoltarBorrar(LItemArbol elementos)
        {
            foreach (var itemArbol in elementos)
            {
                NuevaAccionBorrar(itemArbol);
            }
        }

        /// <summary>
        /// The icon is given as a key into the menu's ImageList, which ConstruirMenuContextual sets
        /// from the main form.
        /// </summary>
        private static void AgregarItemContextMenu(
            ContextMenuStrip contextMenu, string nombre,
            string icono,
            EventHandler onClic)
        {
            var itemPersonas = new ToolStripMenuItem(nombre)
            {
                ImageKey = icono
            };
            itemPersonas.Click += onClic;
            contextMenu.Items.Add(itemPersonas);
        }

        /// <summary>
        /// Same as the overload above, but with an image object instead of an ImageList key.
        /// </summary>
        private static void AgregarItemContextMenu(ContextMenuStrip contextMenu, string nombre,
            Image icono,
            EventHandler onClic)
        {
            var itemPersonas = new ToolStripMenuItem(nombre)
            {
                Image = icono
            };
            itemPersonas.Click += onClic;
            contextMenu.Items.Add(itemPersonas);
        }

        /// <summary>
        /// Adds one menu item for an action key and looks the key up the same way EjecutarAccion
        /// does. A key that neither table holds adds nothing, so a page simply omits actions it has
        /// not registered.
        /// </summary>
        public void CargarContextMenu(ContextMenuStrip contextMenu, AccionMenusPlus item, string imagen = null)
        {
            AccionesGui acciones;
            if (Acciones.ContainsKey(item))
            {
                acciones = Acciones;
            }
            else if (Mp.Acciones.ContainsKey(item))
            {
                acciones = Mp.Acciones;
            }
            else
                return;

            // The listed actions get fixed labels and icons. Any other registered action uses its
            // own name, and its own image unless the imagen argument overrides it.
            switch (item)
            {
                case AccionMenusPlus.Modificar:
                    AgregarItemContextMenu(contextMenu, "Modificar", Iconos.Modificar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.Personalizar:
                    AgregarItemContextMenu(contextMenu, "Personalizar", Iconos.Varita,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.AgregarContenedor:
                    AgregarItemContextMenu(contextMenu, "Agregar contenedor", Iconos.AgregarContenedor,
                        (sender, e) => acciones.Ejecutar(item));
                    break;

                case AccionMenusPlus.Pegar:
                    AgregarItemContextMenu(contextMenu, "Pegar", Iconos.Pegar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.Copiar:
                    AgregarItemContextMenu(contextMenu, "Copiar", Iconos.Copiar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.Cortar:
                    AgregarItemContextMenu(contextMenu, "Cortar", Iconos.Cortar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.PegarRecomendacion:
                    AgregarItemContextMenu(contextMenu, "Pegar recomendación", Iconos.Pegar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.CopiarRecomendacion:
                    AgregarItemContextMenu(contextMenu, "Copiar recomendación", Iconos.Copiar,
                        (sender, e) => Acciones.Ejecutar(item));
                    break;

                case AccionMenusPlus.SubirElemento:
                    AgregarItemContextMenu(contextMenu, "Subir elemento", Iconos.Subir,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.BajarElemento:
                    AgregarItemContextMenu(contextMenu, "Bajar elemento", Iconos.Bajar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.Borrar:
                    AgregarItemContextMenu(contextMenu, "Borrar", Iconos.Borrar,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.AgregarTiempoComida:
                    AgregarItemContextMenu(contextMenu, "Agregar tiempo de comida", "Food-39.png",
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.AgregarContenedorNutrientes:
                    AgregarItemContextMenu(contextMenu, "Agregar componente", "Food-28.png",
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.RecargarPreparacion:
                    AgregarItemContextMenu(contextMenu, "Recargar preparación personalizada", Iconos.Favoritos,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.RecargarPreparacionPatron:
                    AgregarItemContextMenu(contextMenu, "Recargar preparación minuta patrón", Iconos.Favoritos,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                case AccionMenusPlus.ActualizarPreparacionPatron:
                    AgregarItemContextMenu(contextMenu, "Actualizar preparación minuta patrón", Iconos.Favoritos,
                        (sender, e) => acciones.Ejecutar(item));
                    break;
                default:
                    if (acciones.TryGetValue(item, out var accionGui))
                    {
                        if (imagen == null)
                        {
                            AgregarItemContextMenu(contextMenu, accionGui.Nombre, accionGui.Imagen,
                                (sender, e) => acciones.Ejecutar(item));
                        }
                        else
                        {
                            AgregarItemContextMenu(contextMenu, accionGui.Nombre, imagen,
                                (sender, e) => acciones.Ejecutar(item));
                        }
                    }

                    break;
            }
        }

        protected virtual ContextMenuStrip ArbolGetContextMenuStrip() => ConstruirMenuContextual();
        /// <summary>
        /// Builds a fresh menu for the current selection each time it is called. The switch tests
        /// types from top to bottom, so a row that matches several cases gets the first one's menu.
        /// With no selection, and for adequacy and dummy rows, the menu is returned empty.
        /// </summary>
        protected internal ContextMenuStrip ConstruirMenuContextual()
        {
            var cms = new ContextMenuStrip
            {
                ImageList = FormMenusPlus.Principal.ilSmall
            };

            // Unlike GetItemArbol, this keeps the CIAMenus root, so the root gets its own project
            // menu.
            var itemArbol = GetManArbol()?.Seleccionado() as CIAItemArbol;

            void ContextoProyecto()
            {
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                cms.Items.Add(new ToolStripSeparator());
                // Without people the menu offers to add a person, plan, menus or annotation; once
                // people exist it offers only viewing the menus.
                if (!HayPersonas)
                {
                    CargarContextMenu(cms, AccionMenusPlus.AgregarPersona);
                    CargarContextMenu(cms, AccionMenusPlus.AgregarPlanAlimentacion);
                    CargarContextMenu(cms, AccionMenusPlus.AgregarMenus);
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.AgregarAnotacion);
                }
                else
                {
                    CargarContextMenu(cms, AccionMenusPlus.VisualizarMenus);
                }
            }

            void ContextoAnotacion()
            {
                CargarContextMenu(cms, AccionMenusPlus.Modificar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.Cortar);
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
            }

            void ContextoPersona()
            {
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
            }

            void ContextoControlPersona()
            {
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
            }

            void ContextoMenu()
            {
                CargarContextMenu(cms, AccionMenusPlus.Modificar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.Cortar);
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.AgregarAnotacion);
                CargarContextMenu(cms, AccionMenusPlus.CopiarRecomendacion);
                CargarContextMenu(cms, AccionMenusPlus.PegarRecomendacion);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.AgregarPreparacionPersonalizada);
                CargarContextMenu(cms, AccionMenusPlus.AgregarAlimentoCQ);
                CargarContextMenu(cms, AccionMenusPlus.AgregarAlimentoPersonalizado);
            }

            void ContextoContenedor()
            {
                // Three flags collect the add options, because both the level check and the minuta
                // patrón check below can switch them on.
                var addCommonPreparacion = false;
                var addPersonalizar = false;
                var addAgregarContenedorAlimento = false;
                CargarContextMenu(cms, AccionMenusPlus.Modificar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.Cortar);
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.AgregarAnotacion);
                // Levels are counted from NivelPreparacion. Example: with NivelPreparacion 3, a
                // level 4 container gets Personalizar, reload from favorites, and either reload
                // from the minuta patrón or, inside it, update the minuta patrón; level 5 gets
                // only Personalizar; other levels get the add flags.
                if (itemArbol.Nivel == Configuracion.Proyecto.NivelPreparacion + 1)
                {
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.Personalizar);
                    CargarContextMenu(cms, AccionMenusPlus.RecargarPreparacion);
                    cms.Items.Add(new ToolStripSeparator());
                    if (MPUtil.GetMinutaPatron() != MPUtil.GetPlanAlimentacion(itemArbol))
                    {
                        CargarContextMenu(cms, AccionMenusPlus.RecargarPreparacionPatron);
                    }
                    else
                    {
                        CargarContextMenu(cms, AccionMenusPlus.ActualizarPreparacionPatron);
                    }
                    addCommonPreparacion = true;
                }
                else if (itemArbol.Nivel == Configuracion.Proyecto.NivelPreparacion + 2)
                {
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.Personalizar);
                }
                else
                {
                    addPersonalizar = true;
                    addCommonPreparacion = true;
                }

                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);

                cms.Items.Add(new ToolStripSeparator());
                // Inside the minuta patrón plan every add option is offered, including adding a
                // container.
                if (MPUtil.GetPlanAlimentacion(itemArbol).EsMinutaPatron)
                {
                    addPersonalizar = true;
                    addCommonPreparacion = true;
                    addAgregarContenedorAlimento = true;
                }
                if (addPersonalizar)
                    CargarContextMenu(cms, AccionMenusPlus.AgregarPreparacionPersonalizada);
                if (addCommonPreparacion)
                    CargarContextMenu(cms, AccionMenusPlus.AgregarAlimentoCQ);
                if (addAgregarContenedorAlimento)
                    CargarContextMenu(cms, AccionMenusPlus.AgregarContenedor);
                // Adding a personalized food is offered for every container level.
                CargarContextMenu(cms, AccionMenusPlus.AgregarAlimentoPersonalizado);
            }

            void ContextoAlimento()
            {
                CargarContextMenu(cms, AccionMenusPlus.Modificar);
                CargarContextMenu(cms, AccionMenusPlus.Sustituir);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.Personalizar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.Cortar);
                CargarContextMenu(cms, AccionMenusPlus.Copiar);
                CargarContextMenu(cms, AccionMenusPlus.Pegar);
                CargarContextMenu(cms, AccionMenusPlus.Borrar);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.AgregarAnotacion);
                cms.Items.Add(new ToolStripSeparator());
                CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
            }

            switch (itemArbol)
            {
                case null:
                    return cms;
                case CIAMenus _:
                    ContextoProyecto();
                    //InicioCtxProyecto
                    break;
                case CIACustomMenu _:
                    //InicioCtxPlan
                    ContextoMenu();
                    //FinCtxPlan
                    break;
                // Root-level content offers only copy, paste and the two additions, with no
                // modify, delete or move.
                case CIAContenido _:
                    #region CIAContenido

                    CargarContextMenu(cms, AccionMenusPlus.Copiar);
                    CargarContextMenu(cms, AccionMenusPlus.Pegar);
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.AgregarContenedor);
                    CargarContextMenu(cms, AccionMenusPlus.AgregarAlimentoPersonalizado);

                    #endregion

                    break;
                case Persona _:
                    //InicioCtxPersona
                    ContextoPersona();
                    break;
                case ControlPersona _:
                    //InicioCtxControlPersona
                    ContextoControlPersona();
                    break;
                case Semana _:
                    ContextoSemana(cms);
                    break;
                // Recommendation rows can only be modified.
                case CIARecomendaciones _:
                case DummyRecomendacion _:
                    CargarContextMenu(cms, AccionMenusPlus.Modificar);
                    break;
                case CIAAdecuacion _:
                case CIADummyCQ _:
                    return cms;
                case CIAContenedorDieta _:
                    // Intake evaluation and anthropometric planning containers offer only Pegar
                    // and skip the normal container menu.
                    if (itemArbol is EvaluacionIngesta || itemArbol is PlaneacionAntro)
                    {
                        CargarContextMenu(cms, AccionMenusPlus.Pegar);
                        return cms;
                    }
                    ContextoContenedor();

                    break;
                case CIAAnotacion _:
                    //InicioCtxAC
                    ContextoAnotacion();
                    break;
                //InicioCtxAlimento
                case CIACustomCliente _:
                    ContextoAlimento();
                    //FinCtxAlimento
                    break;
                default:
                    // Fallback menu for any other row: modify, personalize, clipboard and up or
                    // down moves.
                    CargarContextMenu(cms, AccionMenusPlus.Modificar);
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.Personalizar);
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.Cortar);
                    CargarContextMenu(cms, AccionMenusPlus.Copiar);
                    CargarContextMenu(cms, AccionMenusPlus.Pegar);
                    CargarContextMenu(cms, AccionMenusPlus.Borrar);
                    cms.Items.Add(new ToolStripSeparator());
                    CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
                    CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
                    break;
            }

            return cms;
        }

        /// <summary>
        /// Weeks get the clipboard actions, annotation, up and down moves, and adding a person.
        /// </summary>
        private void ContextoSemana(ContextMenuStrip cms)
        {
            CargarContextMenu(cms, AccionMenusPlus.Copiar);
            CargarContextMenu(cms, AccionMenusPlus.Pegar);
            CargarContextMenu(cms, AccionMenusPlus.Borrar);
            cms.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cms, AccionMenusPlus.AgregarAnotacion);
            cms.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cms, AccionMenusPlus.SubirElemento);
            CargarContextMenu(cms, AccionMenusPlus.BajarElemento);
            cms.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cms, AccionMenusPlus.AgregarPersona);
        }

        public virtual void ProcesarSalir(FormClosingEventArgs e, DialogResult res)
        {
        }

        #region Miembros que cada módulo especializa

        /// <summary>
        /// Los módulos que editan datos en pantalla los pasan al proyecto; un módulo sin datos
        /// propios no tiene nada que guardar.
        /// </summary>
        public virtual void GuardarDatos() { }

        /// <summary>
        /// Botones y menús del módulo que ejecutan deshacer y rehacer; un módulo sin ellos deja
        /// la acción solo con su atajo.
        /// </summary>
        protected virtual Component GetBotonDeshacer() => null;

        /// <summary>
        /// Redo counterpart of GetBotonDeshacer; null leaves only the Ctrl+Y shortcut.
        /// </summary>
        protected virtual Component GetBotonRehacer() => null;

        /// <summary>
        /// Menu items for undo and redo; null in the base page, so no menu entry is attached.
        /// </summary>
        protected virtual ToolStripMenuItem GetMenuDeshacer() => null;

        protected virtual ToolStripMenuItem GetMenuRehacer() => null;

        /// <summary>
        /// Raíz del árbol del módulo, desde donde se vuelven a encontrar los elementos de las
        /// acciones de deshacer; por defecto, los planes del proyecto.
        /// </summary>
        protected virtual CIACustomContenedor GetItemRaiz() => Proyecto.Planes;

        /// <summary>
        /// Checks the current selection; the CIAMenus root counts as null and is therefore never
        /// valid.
        /// </summary>
        protected virtual bool NodoValidoOperacion() => NodoValidoOperacion(GetItemArbol());

        /// <summary>
        /// Un elemento se puede mover, borrar o modificar si está dentro de un contenedor.
        /// </summary>
        protected virtual bool NodoValidoOperacion(CIAItemArbol itemArbol) => itemArbol?.Contenedor != null;

        /// <summary>
        /// El proyecto cambió; con recargar se reconstruye todo el árbol del módulo.
        /// </summary>
        public virtual void ProyectoModificado(bool recargar = false)
        {
            Proyecto.Modificado = true;
            GetManArbol()?.RebuildAll(recargar);
        }

        /// <summary>
        /// Deshace una modificación: guarda el estado actual para rehacer y recupera el anterior.
        /// </summary>
        protected virtual void DeshacerAccionModificar(Accion accion)
        {
            var am = accion as AccionModificar;
            // If the parent or the item can no longer be found in the tree, the undo is dropped
            // quietly.
            if (NoExisteItemPadre(am, GetManArbol().IndexOf(am?.Padre), GetItemRaiz(), out _)) return;
            if (NoExisteAccionItem(am, GetManArbol().IndexOf(am?.Item), GetItemRaiz(), out var item)) return;
            // The current state is saved into CadenaModificacion before the old text is loaded, so
            // a later redo can put this state back. Swapping the two steps would lose it.
            am.CadenaModificacion = CopiarPegarUtil.CopiarEnCadena(new LItemArbol { item });
            item.CargarDesdeCadena(am.CadenaElemento);
            ProyectoModificado(true);
            SeleccionarItemDeshacer(item, accion);
        }

        /// <summary>
        /// Rehace una modificación con el estado que guardó el último deshacer.
        /// </summary>
        protected virtual void RehacerAccionModificar(Accion accion)
        {
            var am = accion as AccionModificar;
            if (NoExisteItemPadre(am, GetManArbol().IndexOf(am?.Padre), GetItemRaiz(), out _)) return;
            // Loads the text that the last undo saved; redo before any undo would have no such
            // text to load.
            if (NoExisteAccionItem(am, GetManArbol().IndexOf(am?.Item), GetItemRaiz(), out var item)) return;
            item.CargarDesdeCadena(am.CadenaModificacion);
            ProyectoModificado(true);
            SeleccionarItemRehacer(item, accion);
        }

        /// <summary>
        /// Pega el portapapeles en el elemento seleccionado; cada elemento pegado se puede deshacer.
        /// </summary>
        protected virtual void PegarElemento(object sender)
        {
            if (OperacionUserControls(Keys.V | Keys.Control)) return;
            if (!EjecutarShortCut(sender)) return;
            var destino = GetItemArbol();
            if (destino == null) return;
            // Every pasted item gets its own add action, so each paste can be undone; an empty
            // paste changes nothing and records nothing.
            var pegados = CopiarPegarUtil.PegarDesdePortapapeles(destino);
            if (pegados.Count == 0) return;
            foreach (var item in pegados)
                NuevaAccionAgregar(item, item.Contenedor as CIACustomContenedor);
            ProyectoModificado(true);
            // The last pasted item becomes the selection.
            SeleccionarItem(pegados.Last());
        }

        /// <summary>
        /// Pega en el plan actual la recomendación copiada con CopiarRecomendacion.
        /// </summary>
        protected internal virtual void PegarRecomendacion(object sender)
        {
            var planAlimentacion = PlanAlimentacion;
            if (planAlimentacion == null || CopiaRecomendacion == null) return;
            // The snapshot is taken before the group data is copied in, so undoing restores the
            // earlier recommendation; the action is pushed only after the change.
            CrearAccionSeleccionada(planAlimentacion);
            planAlimentacion.Recomendaciones.DatosGrupos.Copiar(CopiaRecomendacion.DatosGrupos);
            planAlimentacion.Recomendaciones.SincronizarItem();
            AgregarDeshacerAccion(AccionSeleccionada);
            ProyectoModificado(false);
        }

        /// <summary>
        /// Up is a step of -1 and down a step of +1 within the same container.
        /// </summary>
        protected virtual void SubirElemento(object sender) => MoverElemento(sender, -1);

        protected virtual void BajarElemento(object sender) => MoverElemento(sender, 1);

        /// <summary>
        /// Mueve el elemento seleccionado una posición dentro de su contenedor; el primero no sube
        /// y el último no baja.
        /// </summary>
        private void MoverElemento(object sender, int paso)
        {
            if (!EjecutarShortCut(sender)) return;
            var item = GetItemArbol();
            if (!NodoValidoOperacion(item)) return;
            var indice = item.Contenedor.Nodos.IndexOf(item);
            var nuevoIndice = indice + paso;
            // Moves past either end are ignored. Example: with 4 nodes, the item at 0 moving up
            // gives -1 and the item at 3 moving down gives 4, and both are rejected.
            if (nuevoIndice < 0 || nuevoIndice >= item.Contenedor.Nodos.Count) return;
            // The undo action records both indices before the tree is changed; the move itself
            // happens on the next line.
            if (paso < 0) NuevaAccionMoverArriba(item, indice, nuevoIndice);
            else NuevaAccionMoverAbajo(item, indice, nuevoIndice);
            GetManArbol().MoverNodo(item, indice, nuevoIndice);
            ProyectoModificado();
            SeleccionarItem(item);
        }

        /// <summary>
        /// Saca el elemento de su contenedor y lo deja justo después de él.
        /// </summary>
        protected virtual void IzquierdaElemento(AccionGui accionGui)
        {
            var item = GetItemArbol();
            if (!NodoValidoOperacion(item)) return;
            var contenedor = item.Contenedor;
            var contenedorPadre = contenedor.Contenedor;
            if (contenedorPadre == null) return;
            // The item is placed in the grandparent just after its old container. Example: if the
            // container is child 1 of its parent, the item lands at index 2 there.
            var indiceContenedor = contenedorPadre.Nodos.IndexOf(contenedor);
            var indice = contenedor.Nodos.IndexOf(item);
            var nuevoIndice = indiceContenedor + 1;
            // The old container's position is stored with the action so that undo can find that
            // container again.
            NuevaAccionMoverIzquierda(item, indice, nuevoIndice, indiceContenedor);
            GetManArbol().MoverNodo(contenedor, indice, contenedorPadre, nuevoIndice);
            ProyectoModificado();
            SeleccionarItem(item);
        }

        /// <summary>
        /// Mete el elemento al final del contenedor que lo precede.
        /// </summary>
        protected virtual void DerechaElemento(AccionGui accionGui)
        {
            var item = GetItemArbol();
            if (!NodoValidoOperacion(item)) return;
            var contenedor = item.Contenedor;
            var indice = contenedor.Nodos.IndexOf(item);
            var indiceDestino = indice - 1;
            // Walks back to the nearest earlier sibling that is a container. Example: with
            // siblings [C0 container, F1, F2] and F2 selected, index 1 is not a container, 0 is,
            // so F2 is appended to C0 at position C0.Nodos.Count.
            while (indiceDestino >= 0 && !(contenedor.Nodos[indiceDestino] is CIACustomContenedor))
                indiceDestino--;
            // With no container before the item there is nowhere to move it, so nothing happens.
            if (indiceDestino < 0) return;
            var destino = (CIACustomContenedor)contenedor.Nodos[indiceDestino];
            var nuevoIndice = destino.Nodos.Count;
            NuevaAccionMoverDerecha(item, indice, nuevoIndice, indiceDestino);
            GetManArbol().MoverNodo(contenedor, indice, destino, nuevoIndice);
            ProyectoModificado();
            SeleccionarItem(item);
        }

        /// <summary>
        /// Quita el elemento de su contenedor.
        /// </summary>
        protected virtual void BorrarElemento(ManArbol arbol, CIAItemArbol itemArbol)
        {
            // The search results are updated while the item still sits in its container, before
            // Borrar removes it.
            ActualizarArbolBusqueda(itemArbol);
            itemArbol.Contenedor.Borrar(itemArbol);
            ProyectoModificado(true);
        }

        /// <summary>
        /// Subir y bajar sin movimientos entre niveles (acciones SubirItem y BajarItem).
        /// </summary>
        protected void AccionesSubirBajar(ButtonItem subir, ButtonItem bajar) =>
            AccionesSubirBajar(AccionMenusPlus.SubirItem, AccionMenusPlus.BajarItem, subir, bajar);

        /// <summary>
        /// Both button pairs map onto the same SubirElemento and BajarElemento handlers; only the
        /// action keys differ between the two public overloads.
        /// </summary>
        private void AccionesSubirBajar(AccionMenusPlus claveSubir, AccionMenusPlus claveBajar, ButtonItem subir, ButtonItem bajar)
        {
            Acciones[claveSubir] = new AccionGui
            {
                Nombre = "Subir elemento",
                Titulo = "Subir",
                Descripcion = AyudaContextual.SubirElemento,
                Boton1 = subir,
                ShortcutString = "Alt + Arriba",
                OnEjecutar = (a, o, e) => SubirElemento(a)
            };

            Acciones[claveBajar] = new AccionGui
            {
                Nombre = "Bajar elemento",
                Titulo = "Bajar",
                Descripcion = AyudaContextual.BajarElemento,
                Boton1 = bajar,
                ShortcutString = "Alt + Abajo",
                OnEjecutar = (a, o, e) => BajarElemento(a)
            };
        }

        #endregion
    }
}
