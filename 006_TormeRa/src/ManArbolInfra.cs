/*
 * Adapts an Infralution VirtualTree control to the ManArbol tree-manager contract, whose rows come
 * from CIAItemArbol nodes: children are read from Nodos and parents from Contenedor or the root.
 * SetArbol must run first; it stores the control and calls the overridable hooks that create the
 * row bindings and columns, then attaches the data and selection handlers and builds the shared
 * Style fields. DisposeArbol detaches the same handlers. Cell content comes from the GetCellData
 * event, which is forwarded to On_GetCellData so subclasses can fill name, prefix, nutrient and
 * VCT cells with the helpers here. Each nutrient column carries an index in its Tag, and the ratio
 * between amount and recommendation picks one of the percentage styles. Edits that change the
 * model are passed to the main form's menu manager, sometimes deferred through BeginInvoke.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Ciclo;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.Vistas;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using TormeRa.TypeEditor;
using EvleLia;
using EvleLia.Clases;
using EvleLia.TypeEditor;
using EvleLia.Vistas;
using MPDalc;
using IxveLin.Extensiones;

#endregion

namespace TormeRa
{
    /// <summary>
    ///     Manejador del arbol implementado con el componente VirtualTree de Infralution
    /// </summary>
    public class ManArbolInfra : ManArbol
    {
        /// <summary>
        /// Delegado para asignar una imagen para el arbol, segun la entidad
        /// </summary>
        /// <param name="row"> </param>
        /// <param name="blanco"> indica si se requiere la imagen de fondo blanco</param>
        /// <returns></returns>
        public delegate Image OnSetImage(Row row, bool blanco = false);

        /// <summary>
        ///     Evento que se lanza cuando se requiere una imagen para el arbol
        /// </summary>
        public OnSetImage SetImage;

        /// <summary>
        /// Backing field for Arbol; it stays null until SetArbol runs and is null again after
        /// DisposeArbol, and most members here dereference it without a check.
        /// </summary>
        internal VirtualTree _arbol;

        /// <summary>
        /// Called by SeleccionarItemEstado with the status message after the item has been
        /// selected; a null delegate means no status is shown.
        /// </summary>
        public Action<string> OnMostrarEstado;

        /// <summary>
        /// Invoked at the start of SeleccionarItem(int, string); its returned tooltip is not kept
        /// by that method.
        /// </summary>
        public Func<SuperTooltip> OnGetTooltip;
        #region Properties

        /// <summary>
        /// Referencia que almacena el editor para las preparaciones en el arbol.
        /// </summary>
        public CellEditor EditorPreparacion { get; set; }

        /// <summary>
        /// Creado para sobrescribir el estilo con la fuente Consolas.
        /// </summary>
        public Style EstiloNumericoVCT { get; set; }

        /// <summary>
        ///     Referencia al arbol
        /// </summary>
        public VirtualTree Arbol
        {
            // Assigning runs SetArbol, so setting this property also builds bindings, columns,
            // styles and event handlers.
            get { return _arbol; }
            set { SetArbol(value); }
        }

        /// <summary>
        ///     Form que contiene el arbol
        /// </summary>
        internal FormMenusPlus Mp
        {
            // Always the static main form, not the Form inherited from ManArbol that the bindings
            // receive.
            get { return FormMenusPlus.Principal; }
        }

        /// <summary>
        ///     Objeto raiz del DataSource del Arbol, si no es un elemento del arbol retorna null
        /// </summary>
        public CIAItemArbol Raiz
        {
            // A DataSource of any other type, or null, yields null, so callers such as
            // Arbol_GetParent depend on AsignarRaiz having set a CIAItemArbol.
            get { return _arbol.DataSource as CIAItemArbol; }
        }

        /// <summary>
        /// valor en Arbol
        /// </summary>
        public static Color ColorEditor
        {
            get { return Color.FromArgb(255, 238, 77); }
        }

        /// <summary>
        /// valor en Arbol
        /// </summary>
        public static Color ColorEditorPar
        {
            get { return Color.FromArgb(215, 255, 57); }
        }

        /// <summary>
        /// Exposes the tree to the ManArbol base class as a plain WinForms control.
        /// </summary>
        protected override Control Control
        {
            get { return _arbol; }
        }
        #endregion

        #region Inicializar

        /// <summary>
        /// Inicializa el manejador
        /// </summary>
        public ManArbolInfra()
        {
            // No tree is attached yet; SetArbol or the Arbol setter must be called before any
            // member that uses _arbol.
            _arbol = null;
        }

        /// <summary>
        ///     Coloca el manejador normal de eventos en los bindings
        /// </summary>
        /// <param name="form"> </param>
        public override void SetConfigBinding(FormMenusPlus form, ListaItemArbolDelegate onAgregar = null,
            ListaItemArbolDelegate onBorrar = null, OnAgregarDelegate onAgregarAlmBuscar = null, bool allowDropOnRow = false,
            bool esManejadorMenus = false)
        {
            // With no row bindings there is nothing to configure; bindings are added by
            // CrearBinding and CrearObjectRowBinding during CrearBindings.
            if (_arbol.RowBindings.Count <= 0)
                return;
            foreach (RowBinding r in _arbol.RowBindings)
            {
                var item = r as ItemArbolBinding;
                if (item == null)
                    continue;
                item.Form = form;
                item.OnSoltarAgregar = onAgregar;
                item.OnSoltarBorrar = onBorrar;
                // The flag is stored inverted, so passing allowDropOnRow = true turns dropping
                // onto a row off for every ItemArbolBinding.
                item.AllowDropOnRow = !allowDropOnRow;
                item.OnAgregar = onAgregarAlmBuscar;
                item.EsManejadorMenus = esManejadorMenus;
            }
        }
        /// <summary>
        /// Tag value that marks the VCT column; ProcesarVCT compares the column Tag read by
        /// DatoNutriente with it to tell that column from the nutrient columns.
        /// </summary>
        protected const int _colVct = -1;

        #endregion

        #region Estilos

        /// <summary>
        /// These styles are built by IniciarEstilos, which SetArbol calls last, so on the first
        /// SetArbol they are still null while IniciarColumnas runs.
        /// </summary>
        protected Style _estiloNegrita;
        protected Style _estiloTexto;
        protected Style _estiloNumero;
        protected Style _estiloConEditor;
        protected Style _estiloNegritaConEditor;
        protected Style _estiloTextoConEditor;
        protected Style _estiloNumeroNegrita;
        private Style _estiloNumeroNegritaConEditor;
        #endregion

        /// <summary>
        /// Shared cell editor for editable quantity and name cells, taken from Arbol.Editors[1] by
        /// InicializarEditorUniversal; helpers that read it accept null and then leave the cell
        /// without an editor.
        /// </summary>
        protected CellEditor _editorUniversal;

        /// <summary>
        /// Editor de celdas numéricas de las columnas editables; cada manejador lo toma de los editores de su árbol.
        /// </summary>
        protected CellEditor adi;

        /// <summary>
        /// Column recognised as the name column by EsColNombre; reset to null on every column
        /// reload and set again by AgregarColumnaPrincipal.
        /// </summary>
        public Column ColumnaPrincipal;

        /// <summary>
        /// Preview size applied by MostrarPreview16.
        /// </summary>
        protected Size _cellDataPreviewSize16 = new Size(16, 16);

        /// <summary>
        /// Creates a draggable ItemArbolBinding for the given type name whose children come from
        /// the Nodos property, and registers it on the tree, so _arbol must already be assigned.
        /// </summary>
        protected ItemArbolBinding CrearBinding(string tipo)
        {
            var binding = new ItemArbolBinding
            {
                AllowDrag = true,
                AllowDropAboveRow = true,
                AllowDropBelowRow = true,
                AllowDropOnRow = true,
                ChildProperty = "Nodos",
                Name = "Binding" + tipo,
                TypeName = tipo,
                Form = Form
            };
            // Registering here is what lets SetConfigBinding and the column reloads reach this
            // binding later through RowBindings.
            _arbol.RowBindings.Add(binding);
            return binding;
        }

        /// <summary>
        /// Used both as the frequency column's data field and as its tooltip.
        /// </summary>
        private const string CampoFrecuencia = "Frecuencia";


        /// <summary>
        /// Like CrearBinding but a plain ObjectRowBinding with no drag-and-drop settings;
        /// AgregarColumnasNutrientes can link nutrient columns to such a binding through
        /// col.Vincular.
        /// </summary>
        protected ObjectRowBinding CrearObjectRowBinding(string tipo)
        {
            var binding = new ObjectRowBinding
            {
                Name = "Binding" + tipo,
                TypeName = tipo,
            };
            _arbol.RowBindings.Add(binding);
            return binding;
        }

        /// <summary>
        /// Switches the tree to single-cell selection and starts editing when the user types, so
        /// cells behave like a grid.
        /// </summary>
        public void EditarEnGrilla()
        {
            Arbol.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.SingleCell;
            Arbol.EditOnKeyPress = true;
        }

        #region Eventos
        /// <summary>
        ///     Setea el arbol
        /// </summary>
        /// <param name="arbol"> </param>
        public virtual void SetArbol(VirtualTree arbol)
        {
            // Assigned before the null check, so passing null also detaches the manager from its
            // previous control (without unhooking its handlers, which DisposeArbol does).
            _arbol = arbol;
            if (_arbol == null) return;
            //coloca el menu del ledero de arboles
            VirtualTreeUtil.ConfigurarMenuContextual(arbol);
            // Drag selection is turned off when drag-and-drop is enabled, so a mouse drag starts a
            // drag operation instead of extending the selection.
            if (HabilitarDragAndDrop)
                _arbol.EnableDragSelect = false;

            //crea referencias de bindings
            CrearBindings();
            // Runs after CrearBindings because RecargarColumnas clears the cell bindings of every
            // existing row binding before IniciarColumnas adds columns.
            RecargarColumnas();


            //Propiedades basicas
            _arbol.ForeColor = SystemColors.ControlText;
            _arbol.LineColor = SystemColors.ControlDarkDark;
            _arbol.Name = "_virtualTree";
            _arbol.RowEvenStyle.BorderWidth = 1;
            _arbol.RowSelectedStyle.BackColor = Color.FromArgb(153, 204, 255);
            _arbol.RowSelectedStyle.BorderColor = Color.FromArgb(51, 153, 255);
            _arbol.RowSelectedStyle.GradientColor = Color.FromArgb(153, 204, 255);
            // Copies the focused selection colours so the selected row looks the same when the
            // tree loses focus.
            _arbol.RowSelectedUnfocusedStyle = new Style
            {
                BackColor = _arbol.RowSelectedStyle.BackColor,
                BorderColor = _arbol.RowSelectedStyle.BorderColor,
                GradientColor = _arbol.RowSelectedStyle.GradientColor
            };

            _arbol.RowOddStyle.BackColor = Color.FromArgb(240, 240, 240);
            _arbol.RowOddStyle.BorderWidth = 1;

            //Eventos
            _arbol.GetRowData += Arbol_GetRowData;
            // Cell content is supplied through On_GetCellData, which is empty here and is filled
            // in by subclasses.
            _arbol.GetCellData += _virtualTree_GetCellData;

            _arbol.GetChildren += Arbol_GetChildren;
            _arbol.GetParent += Arbol_GetParent;
            Arbol.SelectionChanged += DoArbol_SelectChange;
            Arbol.Click += DoArbol_Click;
            Arbol.DoubleClick += DoArbol_DobleClick;

            Arbol.AllowRowResize = false;
            Arbol.StyleTemplate = StyleTemplate.Colorful;
            Arbol.AllowUserShowHideColumns = false;
            Arbol.AllowUserPinnedColumns = false;
            Arbol.AllowIndividualRowResize = false;


            // Built last because the styles derive from Arbol.RowStyle, which the lines above have
            // configured.
            IniciarEstilos();
        }

        /// <summary>
        ///     Realiza el binding por reflexion
        /// </summary>
        protected virtual void CrearBindings()
        {
        }

        /// <summary>
        /// Solicita una columna del Arbol
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        protected virtual void Arbol_GetRowData(object sender, GetRowDataEventArgs e)
        {
            // Row-level data is limited to the node image here; subclasses can override to add
            // more.
            AsignarImangenNodo(e);
        }

        protected virtual void AsignarImangenNodo(GetRowDataEventArgs e)
        {
            //logica para asignar la imagen
            var index = Form.ilSmall;
            // A null item falls back to image index 0; otherwise the index comes from the node's
            // IndiceImagen and is looked up in the form's small image list.
            int indice = ((EnlaceNodoGUI) (e.Row.Item as CIAItemArbol))?.IndiceImagen ?? 0;
            e.RowData.Image = index.Images[indice];
        }

        /// <summary>
        /// Solicita los hijos de un nodo del arbol
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        protected virtual void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            // Every row item must be a CIAItemArbol, and its Nodos list becomes the row's
            // children.
            e.Children = ((CIAItemArbol)e.Row.Item).Nodos;
        }

        private void _virtualTree_GetCellData(object sender, GetCellDataEventArgs e)
        {
            // Thin forwarder so the handler attached in SetArbol and removed in DisposeArbol stays
            // the same delegate while subclasses override On_GetCellData.
            On_GetCellData(sender, e);
        }

        /// <summary>
        /// Override point for filling each cell; the base version leaves the cell data as the tree
        /// produced it.
        /// </summary>
        internal virtual void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
        }

        /// <summary>
        ///     Obtiene el padre de un nodo del arbol
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        protected virtual void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            // A node with a Contenedor has that container as parent; otherwise it is a top-level
            // node.
            var item = e.Item as CIAItemArbol;
            CIACustomContenedor cont = item?.Contenedor;
            if (cont == null)
            {
                // A top-level node is parented to the root only if the root's Nodos contains it; a
                // null Nodos makes the comparison false, and the parent is then null.
                e.Parent = (Raiz.Nodos?.IndexOf(item) > -1) ? (object) Raiz : null;
            }
            else
            {
                e.Parent = cont;
            }
        }

        /// <summary>
        ///     Liberar los recursos del arbol
        /// </summary>
        public virtual void DisposeArbol()
        {
            // Safe to call twice: after the first call Arbol is null and this returns at once.
            if (Arbol == null)
                return;
            // Detaches exactly the handlers SetArbol attached so the control no longer calls back
            // into this manager.
            _arbol.GetRowData -= Arbol_GetRowData;
            _arbol.GetCellData -= _virtualTree_GetCellData;
            _arbol.GetChildren -= Arbol_GetChildren;
            _arbol.GetParent -= Arbol_GetParent;
            _arbol.Columns.Clear();
            _arbol.RowBindings.Clear();
            Arbol.SelectionChanged -= DoArbol_SelectChange;
            Arbol.Click -= DoArbol_Click;
            Arbol.DoubleClick -= DoArbol_DobleClick;
            Arbol.ContextMenuStrip = null;
            // Dropping the DataSource and the field releases the model objects; SetArbol must run
            // again before the manager is reused.
            _arbol.DataSource = null;
            _arbol = null;
        }
        #endregion

        #region Columnas

        protected virtual void IniciarColumnas()
        {
        }

        protected virtual void IniciarColumnas2(LNutrientes _nutrientes = null)
        {
        }

        /// <summary>
        /// Builds the column through VirtualTreeUtil and appends it to the tree; sorting is always
        /// disabled.
        /// </summary>
        protected Column AgregarColumna(string titulo, int ancho, string campo = "", string toolTip = "",
            bool contextSensitive = false)
        {
            var col = VirtualTreeUtil.AgregarColumna(titulo, ancho, campo, toolTip, contextSensitive);
            // Only the first column keeps the auto-size policy VirtualTreeUtil gave it; every
            // later column is sized manually unless the caller changes it afterwards.
            if (_arbol.Columns.Count > 0)
                col.AutoSizePolicy = ColumnAutoSizePolicy.Manual;

            col.Sortable = false;
            _arbol.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// Returns the selected model node, unwrapping a search-result wrapper to the item it
        /// points to.
        /// </summary>
        public CIAItemArbol GetItemArbol()
        {
            if (Seleccionado() == null)
                return null;
            // A NodoResultadoBusqueda is not itself a CIAItemArbol, so without this step a
            // selected search result would give null.
            if (Seleccionado() is NodoResultadoBusqueda)
                return (Seleccionado() as NodoResultadoBusqueda)?.Item;
            return Seleccionado() as CIAItemArbol;
        }

        public override void MostrarToolTip(CIAItemArbol itemArbol, string mensaje)
        {
            var row = Arbol.FindRow(itemArbol);
            Arbol.HideToolTip();
        }

        /// <summary>
        /// cambia el tipo del objeto del modelo
        /// </summary>
        public override DummyItem ModelToItem(CIAItemArbol nodo)
        {
            // Null for a null node, an empty DummyItem when the node has no row in the tree, and a
            // DummyItem with Position 0 when it does.
            if (nodo == null) return null;
            Row rw = Arbol.FindRow(nodo);
            if (rw == null) return new DummyItem();
            return new DummyItem {Position = 0};
        }

        /// <summary>
        /// obtine el objeto del modelo a partir de su indice
        /// </summary>
        /// <param name="index"> </param>
        /// <returns> </returns>
        public override CIAItemArbol GetModelObject(int index)
        {
            // Negative indexes give null; a row whose item is not a CIAItemArbol also gives null.
            if (index < 0) return null;
            return _arbol.GetRow(index)?.Item as CIAItemArbol;
        }

        /// <summary>
        /// obtine el indice de un objeto del modelo
        /// </summary>
        public override int IndexOf(CIAItemArbol nodo)
        {
            if (nodo == null) return -1;
            // -1 when the node is null or has no row.
            return _arbol.FindRow(nodo)?.RowIndex ?? -1;
        }

        public override void Contraer(CIAItemArbol nodo)
        {
            if (nodo == null) return;
            _arbol.FindRow(nodo)?.Collapse();
        }

        public override void ContraerTodo()
        {
            // Passing true to CollapseChildren collapses the root's descendants as well as its
            // direct children.
            _arbol.RootRow.CollapseChildren(true);
        }

        /// <summary>
        /// Despliega la rama del objeto enviado
        /// </summary>
        /// <param name="itemArbol"> </param>
        private void ExpandirPadre(CIAItemArbol itemArbol)
        {
            // Recursion stops at a null container, so ancestors are expanded from the top down.
            if (itemArbol == null) return;
            // For a CIAContenido without a Contenedor both helpers redirect to its
            // PlanAlimentacion, so the plan is expanded in place of the item.
            var padre = VerificarContenedor(itemArbol);
            var comida = VerificarContenido(itemArbol);

            // The parent chain is handled first so the row for comida exists and is reachable
            // before it is made visible and expanded.
            ExpandirPadre(padre);
            EnsureModelVisible(comida);
            if (!IsExpanded(comida))
                Expandir(comida);
            EnsureModelVisible(comida);
        }

        /// <summary>
        /// Expande un nodo
        /// </summary>
        /// <param name="nodo"> </param>
        public override void Expandir(object nodo)
        {
            var item = nodo as CIAItemArbol;
            // A node that is not a CIAItemArbol, or has no row, is ignored.
            _arbol.FindRow(item)?.Expand();
        }

        public override void ExpandAll(object nodo = null)
        {
            // With no node the whole tree from the root is expanded; a node without a row makes r
            // null and nothing happens.
            Row r = _arbol.RootRow;
            if (nodo != null)
                r = _arbol.FindRow(nodo);
            r?.Expand();
            r?.ExpandChildren(true);
        }

        /// <summary>
        /// Retorna si un nodo esta expandido
        /// </summary>
        /// <param name="nodo"> </param>
        /// <returns> </returns>
        public override bool IsExpanded(CIAItemArbol nodo)
        {
            // A null node or one with no row counts as collapsed.
            if (nodo == null) return false;
            return _arbol.FindRow(nodo)?.Expanded ?? false;
        }

        #endregion

        #region Items del Arbol

        /// <summary>
        /// Selecciona un objeto del modelo
        /// </summary>
        public override void SelectObject(CIAItemArbol nodo, bool setFocus = true)
        {
            // Setting SelectedItem only when it differs avoids raising a selection change for the
            // item already selected.
            if (nodo == null) return;
            if (_arbol.SelectedItem != nodo)
                _arbol.SelectedItem = nodo;
            EnsureModelVisible(nodo);
        }

        /// <summary>
        /// Retorna los nodos visibles del arbol
        /// </summary>
        /// <returns> </returns>
        public override int GetItemCount()
        {
            // Returns the tree's last row index, which SeleccionarItem uses as the upper bound of
            // valid indexes.
            return _arbol.LastRowIndex;
        }

        public override void Focus()
        {
            _arbol.Focus();
        }

        /// <summary>
        /// Rebuilds all columns: layout and column notifications are suspended so IniciarColumnas
        /// can add many columns with one refresh, and the finally block resumes them even if a
        /// subclass throws.
        /// </summary>
        public virtual void RecargarColumnas()
        {
            try
            {
                _arbol.SuspendLayout();
                _arbol.Columns.SuspendChangeNotification();
                // Cleared so EsColNombre does not keep matching a column that has been removed;
                // AgregarColumnaPrincipal sets it again.
                ColumnaPrincipal = null;
                _arbol.Columns.Clear();
                // Cell bindings reference the old columns, so they are cleared along with them.
                foreach (RowBinding b in _arbol.RowBindings)
                    b.CellBindings.Clear();
                IniciarColumnas();
            }
            finally
            {
                _arbol.Columns.ResumeChangeNotification();
                _arbol.ResumeLayout();
            }
        }

        /// <summary>
        /// Same rebuild as RecargarColumnas but through IniciarColumnas2, which receives the
        /// nutrient list to build columns from.
        /// </summary>
        public void RecargarColumnas2(LNutrientes _nutrientes = null)
        {
            try
            {
                _arbol.SuspendLayout();
                _arbol.Columns.SuspendChangeNotification();
                ColumnaPrincipal = null;
                foreach (RowBinding b in _arbol.RowBindings)
                    b.CellBindings.Clear();
                _arbol.Columns.Clear();
                IniciarColumnas2(_nutrientes);
            }
            finally
            {
                _arbol.Columns.ResumeChangeNotification();
                _arbol.ResumeLayout();
            }
        }

        /// <summary>
        /// Selecciona un nodo por su indice  
        /// </summary>
        /// <param name="indiceArbol"> </param>
        /// <param name="mensaje"> Mostrar mensaje en el tooltip</param>
        public void SeleccionarItem(int indiceArbol, string mensaje = "")
        {
            // The tooltip returned by OnGetTooltip is not stored here.
            OnGetTooltip?.Invoke();

            // An index one past the last row is pulled back by one, so selecting just after
            // removing the last row lands on the new last row.
            if (indiceArbol > GetItemCount())
                indiceArbol--;
            // Only indexes 1 to GetItemCount are acted on; 0 and negatives do nothing. The work is
            // queued with BeginInvoke so it runs after the current event has finished.
            if (indiceArbol > 0 && indiceArbol <= GetItemCount())
                EjecutarAsincronico(() =>
                {
                    // The row is looked up when the queued action runs, so it reflects the tree as
                    // it is then, not at the time of the call.
                    var itemArbol = GetModelObject(indiceArbol);
                    Focus();
                    if (itemArbol == null) return;
                    // The container is expanded before scrolling so the item's row is not hidden
                    // inside a collapsed parent.
                    if (!IsExpanded(itemArbol.Contenedor))
                        Expandir(itemArbol.Contenedor);
                    EnsureModelVisible(itemArbol);
                    SelectObject(itemArbol, true);
                    SetFocusedObject(itemArbol);
                    if (mensaje == "") return;
                    MostrarToolTip(itemArbol, mensaje);
                });
        }

        public void SeleccionarItem(CIAItemArbol itemArbol, string mensaje = "")
        {
            // Expands the item's ancestors and then selects it by row index through the index
            // overload; an item without a row is not selected.
            if (itemArbol == null)
                return;

            // ExpandirPadre must run first so the item has a visible row and IndexOf can find it.
            ExpandirPadre(itemArbol.Contenedor);
            CIACustomContenedor padre = VerificarContenedor(itemArbol);

            EnsureModelVisible(padre);

            // Because the index overload ignores index 0, the first row cannot be selected this
            // way.
            var indice = IndexOf(itemArbol);
            if (indice < 0) return;
            SeleccionarItem(indice, mensaje);
        }

        public override void SetFocusedObject(CIAItemArbol item)
        {
            // Selects the item and scrolls to it only when its row exists and is not visible.
            if (item == null) return;
            if (_arbol.SelectedItem != item)
                _arbol.SelectedItem = item;
            Row row = _arbol.FindRow(item);
            if (row != null && row.Visible == false)
                _arbol.EnsureItemVisible(item);
        }

        #endregion

        #region Delegados

        /// <summary>
        /// Ejecuta el método de forma asíncrona
        /// </summary>
        /// <param name="action"> </param>
        public void EjecutarAsincronico(Action action)
        {
            // Queues the action on the control's UI thread with BeginInvoke and returns at once,
            // so the control must have a handle.
            Arbol.BeginInvoke(action);
        }

        #endregion

        /// <summary>
        /// Selecciona el elemento del arbol y muestra un mensaje en el estado.
        /// </summary>
        /// <param name="itemArbol">Elemento del arbol</param>
        /// <param name="mensaje">Mensaje que se mostrará en el estado.</param>
        public void SeleccionarItemEstado(CIAItemArbol itemArbol, string mensaje = "")
        {
            if (itemArbol == null) return;

            // The status bar receives the message instead of a tooltip, so an empty tooltip text
            // is passed on.
            SeleccionarItem(itemArbol, "");
            OnMostrarEstado?.Invoke(mensaje);
        }

        #region Misc

        /// <summary>
        /// Verifica si existe un contendor más apropiado que el que ha mandado
        /// </summary>
        /// <param name="itemArbol"> </param>
        /// <returns></returns>
        private CIACustomContenedor VerificarContenedor(CIAItemArbol itemArbol)
        {
            // A CIAContenido with its own Contenedor keeps that container; one without falls back
            // to its PlanAlimentacion; any other item, or a contenido with neither, gives the
            // item's Contenedor.
            var cia = itemArbol as CIAContenido;
            if (cia?.Contenedor != null) return itemArbol.Contenedor;
            return cia?.PlanAlimentacion != null ? cia.PlanAlimentacion : itemArbol.Contenedor;
        }

        /// <summary>
        /// Verifica si existe un contendor más apropiado que el que ha mandado
        /// </summary>
        /// <param name="itemArbol"> </param>
        /// <returns> </returns>
        private CIAItemArbol VerificarContenido(CIAItemArbol itemArbol)
        {
            // Mirrors VerificarContenedor but returns the item to expand: the item itself, or the
            // PlanAlimentacion of a CIAContenido that has no Contenedor.
            var cia = itemArbol as CIAContenido;
            if (cia?.Contenedor != null) return itemArbol;
            return cia?.PlanAlimentacion != null ? cia.PlanAlimentacion : itemArbol;
        }

        #endregion

        #region Metodos que existen para compatibilidad, no usar
        #region IArbol

        /// <summary>
        /// Asigna el objeto raiz del DataSource del Arbol
        /// </summary>
        public override void AsignarRaiz(CIAItemArbol obj)
        {
            try
            {
                // Layout is suspended while the DataSource changes, and resumed in finally even if
                // setting it throws.
                _arbol.SuspendLayout();
                _arbol.DataSource = obj;
            }
            finally
            {
                _arbol.ResumeLayout();
            }
        }

        /// <summary>
        /// Retorna el elemento en el arbol que esta profundamente seleccionado
        /// </summary>
        /// <returns></returns>
        public override object Seleccionado()
        {
            return _arbol.SelectedItem;
        }

        /// <summary>
        /// Reconstruye todas las filas del arbol
        /// </summary>
        /// <param name="valor"> Indica si se reconstruyen las columnas</param>
        public override void RebuildAll(bool valor = true)
        {
            // The flag decides whether UpdateRows is called with true or with no argument.
            if (valor)
                _arbol.UpdateRows(true);
            else
                _arbol.UpdateRows();
        }

        public override void RefreshTree()
        {
            _arbol.UpdateRows();
        }

        /// <summary>
        /// Expande y muestra el elemento en el arbol
        /// </summary>
        public override void EnsureVisible(int index)
        {
            // Negative indexes are ignored; otherwise the row at that index is selected and
            // scrolled into view.
            if (index < 0) return;
            Row r = _arbol.GetRow(index);
            _arbol.SelectedItem = r;
            _arbol.EnsureItemVisible(r);
        }

        public override void EnsureModelVisible(CIAItemArbol nodo)
        {
            if (nodo == null) return;
            // Scrolls only when the row exists and is not visible, so already visible nodes do not
            // make the tree jump.
            var r = _arbol.FindRow(nodo);
            if (r != null && r.Visible == false)
                _arbol.EnsureItemVisible(nodo);
        }

        public override void SeleccionarElementoArbol(int index, bool expandAll = false)
        {
            // Rows are always rebuilt; the whole tree is expanded only when expandAll is true.
            RebuildAll(true);
            if (expandAll)
                ExpandAll(null);
        }
        #endregion

        /// <summary>
        /// No usado
        /// </summary>
        /// <param name="obj"> </param>
        public override void SetHideSelection(bool obj)
        {
        }

        /// <summary>
        /// Selecciona el elemento que esta en el indice
        /// </summary>
        /// <param name="index"> </param>
        public override void SetSelectedIndex(int index)
        {
            // When GetRow yields no row, SelectedItem is set to null and the selection is cleared.
            Row r = _arbol.GetRow(index);
            object item = r?.Item;
            _arbol.SelectedItem = item;
        }

        /// <summary>
        /// no usado
        /// </summary>
        /// <param name="texto"> </param>
        public override void MostrarNodoNavegacion(string texto)
        {
        }

        /// <summary>
        /// Selecciona y muestra una referencia en el arbol
        /// </summary>
        /// <param name="nodo"> </param>
        public override void ArbolEncontrados(CIAItemArbol nodo)
        {
            // Scrolls the node into view before selecting it, then gives the tree focus.
            if (nodo == null) return;
            _arbol.EnsureItemVisible(nodo);
            _arbol.SelectedItem = nodo;
            Focus();
        }

        public override CIAItemArbol GetRootItem()
        {
            // The root row's item is the DataSource, so this gives the same object as Raiz.
            Row r = _arbol.RootRow;
            return r.Item as CIAItemArbol;
        }

        
        #region Seleccion y navegacion
        public override void ClearObjects()
        {
            _arbol.DataSource = null;
        }

        public override void SeleccionarTodo()
        {
            _arbol.SelectAllRows();
        }

        public override IList<object> SelectedItems()
        {
            // Copies the selection into a new list, so later selection changes do not alter the
            // returned list.
            return _arbol.SelectedItems.Cast<object>().ToList();
        }

        public void SeleccionarObjeto(object objeto)
        {
            // Any object can be passed; null is ignored, and an object that is not a row item is
            // handed to the tree as is.
            var item = objeto;
            if (item == null) return;
            _arbol.EnsureItemVisible(item);
            _arbol.SelectedItem = item;
            Focus();
        }

        public override Control GetArbol()
        {
            return _arbol;
        }

        public override void SeleccionarItem(CIAItemArbol itemArbol)
        {
            if (itemArbol == null)
                return;
            // Same steps as SeleccionarObjeto for a typed item: scroll, select and focus.
            var item = itemArbol as object;
            if (item == null) return;
            _arbol.EnsureItemVisible(item);
            _arbol.SelectedItem = item;
            Focus();
        }
        #endregion
        #endregion

        #region Editores de Tipo

        protected void DoCambiarAlimento(CIACustomCliente cliente, ComposicionAlimento alimento)
        {
            // Name edits on an ingredient are handed to the main form's menu manager, which
            // replaces the food in the tree.
            FormMenusPlus.Principal.ManejadorMenus.CambiarAlimentoEnArbol(cliente, alimento);
        }

        protected void DoAgregarAlimento(CIACustomContenedor cliente, ComposicionAlimento alimento)
        {
            // Adds the chosen food to the container through the main form's menu manager.
            FormMenusPlus.Principal.ManejadorMenus.AgregarAlimentoCiclo(cliente, alimento);
        }

        protected void DoRecargarPreparacion(CIAContenedorDieta contenedor, CIAContenedorDieta preparacion, bool esMinutaPatron)
        {
            // Reloads the preparation and then updates the project for the container, in that
            // order.
            FormMenusPlus.Principal.ManejadorMenus.RecargarPreparacion(contenedor, preparacion, esMinutaPatron);
            FormMenusPlus.Principal.ManejadorMenus.ActualizarProyectoPorRecargar(contenedor);
        }

        protected void DoAgregarPreparacion(CIAContenedorDieta contenedor, CIAContenedorDieta preparacion, bool esMinutaPatron)
        {
            // Deferred through the main form so the add runs after the current editor event; the
            // added element is selected only when AgregarElementoUtilizado returns one.
            Mp.EjecutarAsincronico(() =>
            {
                var agregado = Mp.AgregarElementoUtilizado(new List<CIAItemArbol> {preparacion}, contenedor, esMinutaPatron);
                if (agregado != null)
                    Mp.SeleccionarArboles(agregado);
            });
        }

        #endregion

        #region Columnas

        public void Suspender()
        {
            // Pairs with Reanudar; both layout and data updates are paused so many model changes
            // cause a single refresh.
            _arbol?.SuspendLayout();
            _arbol?.SuspendDataUpdate();
        }

        public void Reanudar(bool reloadChildren = true)
        {
            // Unlike Suspender this needs a tree; reloadChildren is passed on to ResumeDataUpdate.
            _arbol.ResumeDataUpdate(reloadChildren);
            _arbol.ResumeLayout();
        }

        protected Column AgregarColumnaFrecuencia()
        {
            // Returns null when the project hides the frequency column, so callers must handle a
            // missing column.
            if (!Configuracion.Proyecto.VerFrecuencia.Checked)
                return null;
            var col = AgregarColumna("#", 30, CampoFrecuencia, "", true);
            col.ToolTip = CampoFrecuencia;
            // Overrides the Manual policy AgregarColumna gives non-first columns, so the narrow
            // "#" column can grow to fit its values.
            col.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            col.Hidable = false;
            col.Sortable = false;
            return col;
        }

        protected Column AgregarColumnaPrincipal(string nombre, int ancho = 300)
        {
            // The name column: pinned so it stays visible when scrolling sideways, capped at its
            // initial width when auto-sizing, and recorded as ColumnaPrincipal for EsColNombre.
            var col = AgregarColumna(nombre, ancho);
            col.Pinned = true;
            col.Hidable = false;
            col.Sortable = false;
            col.MaxAutoSizeWidth = ancho;
            ColumnaPrincipal = col;
            return col;
        }

        protected virtual void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null)
        {
            // Without a project there are no nutrients, so no columns are added.
            if (Configuracion.Proyecto == null)
                return;
            foreach (CNutriente nut in Configuracion.Proyecto.Nutrientes)
            {
                // One column per project nutrient, in project order; the header is the nutrient
                // name passed through StrUtil.RemplazarPrimerEspacio and the full name goes in the
                // tooltip.
                var col = AgregarColumna(StrUtil.RemplazarPrimerEspacio(nut.Nombre), 74);
                // DatoNutriente reads this Tag as the index passed to CantNutriente and to the
                // recommendation lookups.
                col.Tag = nut.Id;
                // Without a universal editor the column keeps whatever editor AgregarColumna set.
                if (_editorUniversal != null) col.CellEditor = _editorUniversal;
                col.ToolTip = nut.Nombre;
                col.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                col.MinWidth = 70;
                col.Sortable = false;
                if (recomendacionBinding != null)
                    col.Vincular(recomendacionBinding);
            }
        }

        /// <summary>
        /// Columna de Habilitados para mostrar información adicional, 
        /// ejemplo Frecuencia en composición quimica
        /// </summary>
        protected void AgregarColumnaPrefijo()
        {
            // Becomes the tree's prefix column; EsColPrefijo decides what each prefix cell shows
            // by comparing the column Name with "Prefijo".
            var col = AgregarColumna("Prefijo", 30);
            col.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            col.MaxAutoSizeWidth = 0;
            // The tree shows this column as its prefix column, filled by EsColPrefijo.
            Arbol.PrefixColumn = col;
        }

        protected Column AgregarColumnaVCT()
        {
            var col = AgregarColumna("VCT", 74);
            // ProcesarVCT recognises the column by this Tag.
            col.Tag = _colVct;
            col.ToolTip = "Valor calórico total: % de proteínas, grasas y carbohidratos";
            col.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            col.MinWidth = 70;
            col.Sortable = false;
            return col;
        }

        protected bool EsColPrefijo(CIAItemArbol data, GetCellDataEventArgs e)
        {
            // Returns false for any other column so the caller can try the next handler; true
            // means the cell has been handled.
            if (!e.Column.Name.Equals("Prefijo")) return false;
            // Rows with no model item are claimed without changing the cell.
            if (data == null)
            {
                return true;
            }
            var cia = data as CIACQuimica;
            // A frequency other than one is shown as a prefix; for example Frecuencia 2 gives "#2"
            // with the tooltip "Frecuencia de 2", and a frequency of exactly one leaves the cell
            // empty and without an editor.
            if (cia != null && !cia.Frecuencia.Equals(Decimal.One))
            {
                e.CellData.Value = $"#{cia.Frecuencia}";
                e.CellData.ToolTip = $"Frecuencia de {cia.Frecuencia}";
                e.CellData.AlwaysDisplayToolTip = true;
            }
            else
            {
                e.CellData.Value = null;
                e.CellData.Editor = null;
            }
            return true;
        }

        protected virtual bool EsColNombre(object data, GetCellDataEventArgs e)
        {
            // Handles only the name column; for other columns it returns false without touching
            // the cell.
            if (e.Column != ColumnaPrincipal)
                return false;
            // Any problem found for the item is shown as the cell's error.
            var problema = GetProblemaItem(data);
            e.CellData.Error = problema;
            var cia = data as CIAItemArbol;
            // Rows that are not model nodes get a read-only name cell.
            if (cia == null)
            {
                SinEditor(e.CellData);
                return true;
            }
            // cq is null when the item is a CIAItemArbol but not a CIACQuimica; then no switch
            // case matches and only the value and format below apply.
            var cq = data as CIACQuimica;
            CIAContenedorDieta cont = null;

            // Reads cont, which the switch assigns, so it must run after the switch. An optional
            // item inside an averaged container gives "(opcional)(promedio) {0}".
            void EstablecerFormato()
            {
                if (cq is IOpcional opcional && opcional.Opcional)
                {
                    if (cont != null && cont.Promedio)
                        e.CellData.Format = "(opcional)(promedio) {0}";
                    else
                        e.CellData.Format = "(opcional) {0}";
                    return;
                }
                if (cont != null && cont.Promedio)
                    e.CellData.Format = "(promedio) {0}";
            }

            // When the project asks for the source and the item is a CIACustomCliente, the name
            // becomes the trimmed name, " - " and the food's source code; otherwise it is the
            // plain name.
            void EstableceValor()
            {
                string nombre = "";
                if (Configuracion.Proyecto.VerNombreConFuente.Checked && cia is CIACustomCliente)
                    nombre = cia.Nombre.Trim() + " - " + cq?.FuenteCodigo;
                else
                    nombre = cia.Nombre;
                e.CellData.Value = nombre;
            }

            // Cases are tested in order and the first matching type wins; summary rows (contents,
            // dummies, recommendations, adequacy, menus) are read-only and return before the
            // format is set.
            EstableceValor();
            switch (cq)
            {
                case CIAContenido contenido:
                case CIADummyCQ dummy:
                case CIARecomendaciones rec:
                case CIAAdecuacion adecuacion:
                case CIAMenus menus:
                    SinEditor(e.CellData);
                    return true;
                case CIAPlanAlimentacion plan:
                    ConEditor(e.CellData, _editorUniversal);
                    return true;
                // Meal times and components are read-only; other diet containers are preparations
                // edited through the universal editor with a PreparacionEditor that reloads them.
                case CIAContenedorDieta contenedor:
                    cont = contenedor;
                    if (contenedor.EsTiempoComida(true) || contenedor.EsComponente(true))
                        SinEditor(e.CellData);
                    else
                    {
                        ConEditor(e.CellData, _editorUniversal);
                        e.CellData.TypeEditor = new PreparacionEditor
                        {
                            RecargarPreparacion = DoRecargarPreparacion,
                        };
                        e.CellData.UseDefaultTypeEditor = false;
                    }
                    break;
                // Ingredients are editable and use AlimentoEditor2, whose food change goes to
                // DoCambiarAlimento.
                case CIACustomCliente cliente:
                    ConEditor(e.CellData, _editorUniversal);
                    e.CellData.TypeEditor = new AlimentoEditor2
                    {
                        CambiarAlimento = DoCambiarAlimento,
                    };
                    e.CellData.UseDefaultTypeEditor = false;
                    break;
            }
            // Reached only by the cases that break and by items that match no case; the read-only
            // cases above returned early and get no prefix.
            EstablecerFormato();
            return true;
        }

        protected virtual string GetProblemaItem(object item)
        {
            // Override point; the base version asks MPUtil for the item's problems.
            return MPUtil.Problemas(item as CIAItemArbol);
        }

        protected virtual void IniciarEstilos()
        {
            // Every style is derived from the tree's row style, so IniciarEstilos must run after
            // the tree's own style is configured.
            var deltaNegrita = new StyleDelta();
            deltaNegrita.Font = new Font(Arbol.RowStyle.Font, FontStyle.Bold);
            _estiloNegrita = new Style(Arbol.RowStyle, deltaNegrita);
            _estiloNumeroNegrita = new Style(Arbol.RowStyle, deltaNegrita) {HorzAlignment = StringAlignment.Far};

            // Twelve slots, filled by the loop below for indexes 0 to 10, the range EstiloCelda
            // clamps to.
            EstilosProcentaje = new Style[12];

            _estiloTexto = new Style(Arbol.RowStyle)
            {
                BorderWidth = 1,
                BorderStyle = Border3DStyle.Flat,
                BorderColor = Color.LightGray
            };
            _estiloNumero = new Style(Arbol.RowStyle)
            {
                HorzAlignment = StringAlignment.Far,
                BorderWidth = 1,
                BorderStyle = Border3DStyle.Flat,
                BorderColor = Color.LightGray
            };

            var coloresSimple = new[]
            {
                "#ffffff", "#fff9e6", "#fff2cc", "#ffecb3", "#ffe699", "#ffdf80", "#ffd966",
                "#ffd24d", "#ffcc33", "#ffc61a", "#ffbf00", "#e6ac00"
            };
            // The colour list is read in reverse: slot i takes entry 10 - i, so slot 0 gets entry
            // 10 and slot 10 gets entry 0.
            for (var i = 0; i <= 10; i++)
            {
                EstilosProcentaje[i] = new Style(_estiloNumero)
                {
                    BackColor = ColorTranslator.FromHtml(coloresSimple[10 - i]),
                    BorderWidth = 1,
                    BorderStyle = Border3DStyle.Flat
                };
            }
            // Right-aligned numbers, used for nutrient cells that have no recommendation.
            EstiloNumerico = new Style(_estiloNumero);
            // Same as the numeric style but monospaced at the row font size, so the aligned
            // columns in the VCT tooltip text line up.
            EstiloNumericoVCT = new Style(_estiloNumero)
            {
                Font = new Font(FontFamily.GenericMonospace, Arbol.RowStyle.Font.Size)
            };
            EstiloEditor = new Style(_estiloNumero)
            {
                BorderWidth = 1,
                BorderColor = Color.Orange,
                BorderStyle = Border3DStyle.Sunken
            };

            EstiloEditorPar = new Style(_estiloNumero)
            {
                BorderWidth = 2,
                BorderColor = Color.Coral,
                BorderStyle = Border3DStyle.Sunken
            };

            _estiloConEditor = new Style(_estiloNumero)
            {
                BorderStyle = Border3DStyle.Sunken
            };
            _estiloTextoConEditor = new Style(_estiloTexto)
            {
                BorderStyle = Border3DStyle.Sunken
            };
            _estiloNegritaConEditor = new Style(_estiloNegrita)
            {
                BorderStyle = Border3DStyle.Sunken
            };
            _estiloNumeroNegritaConEditor = new Style(_estiloNumeroNegrita)
            {
                BorderStyle = Border3DStyle.Sunken
            };
        }

        public void Editor(CellData cellData, CellEditor cellEditor)
        {
            // A null cell is ignored; a null editor clears the editor but leaves the styles as
            // they are.
            if (cellData == null) return;
            cellData.Editor = cellEditor;
            if (cellEditor == null) return;
            cellData.EvenStyle = EstiloEditor;
            cellData.OddStyle = EstiloEditorPar;
        }

        public void SinEditor(CellData cellData, Style estilo = null)
        {
            if (cellData == null) return;
            cellData.Editor = null;
            if (estilo == null)
            {
                // Numeric cells are recognised by their current right alignment, and keep a
                // numeric style; all others get the text style.
                if (cellData.EvenStyle.HorzAlignment == StringAlignment.Far)
                    estilo = _estiloNumero;
                else
                    estilo = _estiloTexto;
            }
            cellData.EvenStyle = estilo;
            cellData.OddStyle = estilo;
        }

        public void ConEditor(CellData cellData, CellEditor cellEditor = null, Style estilo = null)
        {
            if (cellData == null) return;
            cellData.Editor = cellEditor;
            if (estilo == null)
            {
                if (cellData.EvenStyle.HorzAlignment == StringAlignment.Far)
                    estilo = _estiloConEditor;
                else
                    estilo = _estiloTextoConEditor;
            }
            // estilo is always set by this point, so the even and odd styles are always replaced.
            if (estilo != null)
            {
                cellData.EvenStyle = estilo;
                cellData.OddStyle = estilo;
            }
        }

        public void ConEditorNegrita(CellData cellData, CellEditor cellEditor, Style estilo = null)
        {
            if (cellData == null) return;
            cellData.Editor = cellEditor;
            // Clearing the editor keeps the current styles; the bold editor style is applied only
            // when an editor is given.
            if (cellEditor == null) return;
            if (estilo == null)
            {
                if (cellData.EvenStyle.HorzAlignment == StringAlignment.Far)
                    estilo = _estiloNumeroNegritaConEditor;
                else
                    estilo = _estiloNegritaConEditor;
            }
            cellData.EvenStyle = estilo;
            cellData.OddStyle = estilo;
        }

        /// <summary>
        /// Asigna a la celda el estilo de color que corresponde al porcentaje de adecuación.
        /// </summary>
        /// <param name="e">Parámetros para obtener el valor de cellData</param>
        /// <param name="porAdecuacion">Porcentaje de adecuación</param>
        private void EstiloCelda(GetCellDataEventArgs e, decimal porAdecuacion)
        {
            // Maps the ratio to tenths and clamps it to 0–10; for example 0.87 gives floor(8.7) =
            // 8, 1.35 gives 13 and is clamped to 10, and negative values become 0.
            var indiceEstilo = (int) Math.Floor(porAdecuacion*10);
            if (indiceEstilo > 10) indiceEstilo = 10;
            if (indiceEstilo < 0) indiceEstilo = 0;
            e.CellData.EvenStyle = EstilosProcentaje[indiceEstilo];
            e.CellData.OddStyle = EstilosProcentaje[indiceEstilo];
        }

        protected void DatoNutriente(GetCellDataEventArgs e, Type tipo)
        {
            // A row whose item is not a CIACQuimica gives a null cq, and a column without an int
            // Tag gives a null index; ProcesarNutriente handles both.
            var cq = e.Row.Item as CIACQuimica;
            var indice = e.Column.Tag as int?;
            ProcesarNutriente(e, tipo, indice, cq);
        }

        protected virtual void ProcesarNutriente(GetCellDataEventArgs e, Type tipo, int? indice, CIACQuimica cq)
        {
            // Columns without a nutrient index show an empty string.
            if (!indice.HasValue)
            {
                e.CellData.Value = string.Empty;
                return;
            }
            // Rows without chemical data get no editor and keep their value.
            if (cq == null)
            {
                e.CellData.Editor = null;
                return;
            }
            // The VCT column also goes through here; ProcesarVCT fills or skips it, and nutrient
            // handling stops.
            if (ProcesarVCT(e, indice, cq))
                return;
            // Only rows of exactly the type the caller names are editable; subclasses and other
            // types are read-only.
            if (cq.GetType() != tipo)
            {
                e.CellData.Editor = null;
            }
            else
            {
                ConEditor(e.CellData, _editorUniversal);
            }
            int nutIndex = indice.Value;
            // The amount is rounded before every later comparison, so a tiny amount that rounds to
            // zero shows as blank.
            var cant = cq.CantNutriente(nutIndex).RedondearDecimal();
            // Recommendation rows show their amount as is, zero included.
            if (cq is CIARecomendaciones)
            {
                e.CellData.Value = cant;
                return;
            }
            // Other rows leave zero amounts blank so only real contributions show.
            if (cant == 0)
            {
                e.CellData.Value = null;
                return;
            }
            // Adequacy rows draw a bar through MostrarAdecuacionNutriente; every other row is
            // compared with its recommendation.
            var adecuacion = cq as CIAAdecuacion;
            if (adecuacion != null)
            {
                MostrarAdecuacionNutriente(e, cq, nutIndex, adecuacion, cant);
                return;
            }
            MostrarAporteNutriente(e, cq, nutIndex, cant, true);
        }

        protected static void MostrarAdecuacionNutriente(GetCellDataEventArgs e, CIACQuimica cq, int nutIndex, CIAAdecuacion adecuacion, decimal cant, decimal? recomendado = null, CNutriente nutriente = null)
        {
            // Without a plan nothing is drawn and the cell keeps what was set before.
            var plan = cq.GetPlanAlimentacion();
            if (plan == null) return;

            // The recommended amount is read from the plan's recommendations for this nutrient
            // index.
            recomendado = plan.Recomendaciones.CantNutriente(nutIndex);
            e.CellData.ShowPreview = true;
            e.CellData.DrawPreviewBorder = false;
            e.CellData.PreviewSize = new Size(0, 0);
            e.CellData.ShowText = false;
            e.CellData.TypeEditor = new AdecuacionEditor();
            // The text is hidden and AdecuacionEditor draws the value; the quality factor is
            // passed only when the recommendations use it.
            e.CellData.Value = new ValorNutriente
            {
                Adecuacion = cant,
                FactorCalidad = plan.Recomendaciones.UsarFactorCalidad ? plan.Recomendaciones.FactorCalidad : (decimal?)null,
                Nutriente = nutriente,
                Recomendado = recomendado
            };
        }

        protected void MostrarAporteNutriente(GetCellDataEventArgs e, CIACQuimica cq, int nutIndex, decimal cant, bool incluirNombre = false)
        {
            // Rows with no adequacy to compare against are left as set so far.
            var adecuacion = cq.GetIAdecuacion();
            if (adecuacion == null) return;
            var nut = Configuracion.ConexionAQ.Nutrientes[nutIndex];
            var recomendado = adecuacion.Recomendaciones.CantNutriente(nutIndex);
            // With no recommendation no ratio can be computed, so the plain amount is shown in the
            // G format with the plain numeric style.
            if (recomendado == 0)
            {
                var rango = "";
                e.CellData.Value = ((incluirNombre ? "" : "") +
                                   $"{cant:G}{rango}");
                e.CellData.EvenStyle = EstiloNumerico;
                e.CellData.OddStyle = EstiloNumerico;
                return;
            }
            // For example 30 against a recommendation of 60 gives 0.5, which picks
            // EstilosProcentaje[5].
            var porAdecuacion = cant/recomendado;
            var maximo = adecuacion.Recomendaciones.CantNutrienteMax(nutIndex);
            var nutriente = nut;
            // Contents, plans and weeks are compared with the full recommendation and get the
            // detailed cell.
            switch (cq)
            {
                case CIAContenido _:
                case CIAPlanAlimentacion _:
                case Semana _:
                    MostrarCeldaNutriente(e, cant, porAdecuacion, adecuacion.Recomendaciones, maximo, recomendado,
                        incluirNombre ? nutriente : null, cq);
                    return;
                case CIAContenedorDieta contenedor:
                {
                    // Containers at or above the project's preparation level are compared with the
                    // share of the day's recommendation they are meant to cover.
                    if (cq.Nivel <= Configuracion.Proyecto.NivelPreparacion)
                    {
                        var porc = (decimal) contenedor.PorcentajeRec;
                        if (porc == 0)
                        {
                            // A container with no share of its own borrows the share of the meal
                            // that holds it; if that is zero too, it falls through to the simple
                            // cell below with the unscaled ratio.
                            porc = (decimal) (contenedor.BuscarComida(true)?.PorcentajeRec ?? 0);
                            if (porc == 0) break;
                        }
                        // For example a recommendation of 60 and a share of 0.25 give 15, so an
                        // amount of 30 becomes a ratio of 2 and, after clamping, the strongest
                        // colour.
                        recomendado *= porc;
                        porAdecuacion = cant/recomendado;
                        maximo *= porc;

                        MostrarCeldaNutriente(e, cant, porAdecuacion, adecuacion.Recomendaciones, maximo, recomendado, incluirNombre ? nutriente : null, cq);
                        return;
                    }
                    break;
                }
            }
            // Containers below the preparation level and rows of any other type get the simple
            // cell.
            MostrarCeldaNutriente(e, cant, porAdecuacion);
        }

        private void MostrarCeldaNutriente(GetCellDataEventArgs e, decimal cant, decimal porAdecuacion)
        {
            // Shows the amount as text with the ratio only in the tooltip; the ratio still picks
            // the colour.
            e.CellData.Value = string.Format("{0:N}", cant);
            e.CellData.ToolTip = $"{porAdecuacion:P2} Valor Recomendación";
            e.CellData.AlwaysDisplayToolTip = true;
            EstiloCelda(e, porAdecuacion);
        }

        protected void MostrarCeldaNutriente(GetCellDataEventArgs e, decimal? cant, decimal porAdecuacion,
            CIARecomendaciones rec, decimal? maximo, decimal? recomendado, CNutriente nutriente = null, CIACQuimica cq = null)
        {
            // Passes the quality factor only when the recommendations say to use it.
            var factorCalidad = rec.UsarFactorCalidad ? rec.FactorCalidad : (decimal?)null;
            MostrarCeldaNutriente(e, cant, porAdecuacion, factorCalidad, maximo, recomendado, nutriente, cq);
        }

        protected void MostrarCeldaNutriente(GetCellDataEventArgs e, decimal? cant, decimal porAdecuacion,
            decimal? factorCalidad, decimal? maximo, decimal? recomendado, CNutriente nutriente, CIACQuimica cq)
        {
            e.CellData.AutoFitHeight = true;
            e.CellData.ShowPreview = true;
            e.CellData.DrawPreviewBorder = true;
            e.CellData.ShowText = true;
            e.CellData.TypeEditor = new NutrienteAmdrEditor();
            // The ratio is stored as a percentage, so 0.5 becomes 50; the cell's tooltip comes
            // from the value object.
            var val = new ValorNutrienteAmdr(cq)
            {
                Cantidad = cant,
                Adecuacion = porAdecuacion*100,
                FactorCalidad = factorCalidad,
                Maximo = maximo,
                Recomendado = recomendado,
                Nutriente = nutriente
            };
            e.CellData.Value = val;
            e.CellData.ToolTip = val.Tooltip;
            
            e.CellData.AlwaysDisplayToolTip = true;
            EstiloCelda(e, porAdecuacion);

        }

        protected void MostrarCeldaVCT(GetCellDataEventArgs e, CAuxValorCalorico vct)
        {
            // Shows a precomputed calorie breakdown drawn by VctEditor; the cell is never
            // editable.
            if (vct == null) return;
            e.CellData.ShowPreview = true;
            e.CellData.EvenStyle = EstiloNumericoVCT;
            e.CellData.OddStyle = EstiloNumericoVCT;
            e.CellData.TypeEditor = new VctEditor();
            e.CellData.DrawPreviewBorder = false;
            e.CellData.PreviewSize = new Size(0, 0);
            e.CellData.Value = vct;
            e.CellData.ToolTip = string.Format("Calorías: {0}\r\n% Proteínas:{1}\r\n% Grasas:   {2}\r\n% CHO:      {3}",
                vct.Calorias, vct.Proteinas, vct.Grasas, vct.CHO);
            e.CellData.AlwaysDisplayToolTip = true;
            e.CellData.Editor = null;
        }
        /// <summary>
        /// Stores the row itself as the value so AmdrEditor can draw its energy split; the tooltip
        /// adds each macronutrient's AMDR range when one is set.
        /// </summary>
        protected void MostrarCeldaVCT(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (cq == null) return;
            e.CellData.ShowPreview = true;
            e.CellData.EvenStyle = EstiloNumericoVCT;
            e.CellData.OddStyle = EstiloNumericoVCT;
            e.CellData.TypeEditor = new AmdrEditor();
            e.CellData.DrawPreviewBorder = false;
            e.CellData.PreviewSize = new Size(0, 0);
            e.CellData.Value = cq;
            // The tooltip is built from the row's own calorie values and from the adequacy the row
            // belongs to.
            var vct = cq.ValorCaloricoAmdr();
            var adecuaciones = cq.GetAdecuacion();
            e.CellData.ToolTip =
                $"Calorías: {vct.Calorias}\r\n% Proteínas:{vct.Proteinas} {TextoRangoAmdr(adecuaciones, Nutriente.PROTEINAS)}" +
                $" \r\n% Grasas:   {vct.Grasas} {TextoRangoAmdr(adecuaciones, Nutriente.GRASAS)}" +
                $"\r\n% CHO:      {vct.CHO} {TextoRangoAmdr(adecuaciones, Nutriente.CHO)}";
            e.CellData.AlwaysDisplayToolTip = true;
            e.CellData.Editor = null;
        }

        protected bool ProcesarVCT(GetCellDataEventArgs e, int? indice, CIACQuimica cq)
        {
            // indice must have a value; ProcesarNutriente checks this before calling.
            // Recommendation and adequacy rows are claimed but left blank.
            if (indice.Value == _colVct)
            {
                if (cq is CIARecomendaciones)
                    return true;
                if (cq is CIAAdecuacion)
                {
                    return true;
                }
                MostrarCeldaVCT(e, cq);
                return true;
            }
            return false;
        }

        internal static string TextoRangoAmdr(CIAAdecuacion adecuacion, Nutriente nutriente)
        {
            if (adecuacion == null)
                return "";
            // An adequacy without recommendations or without a range for the nutrient gives an
            // empty string; otherwise the text starts with " AMDR ".
            var rangoRec = adecuacion?.Recomendaciones?.RangoAmdr((int) nutriente);
            return string.IsNullOrEmpty(rangoRec) ? "" : " AMDR " + rangoRec;
        }

        protected void IniciarEditorPeso()
        {
            // Builds the weight editor; GetControlValue returns the typed value as a decimal.
            DoubleInput inputEditor = CrearEditorDoubleInput();
            _cellEditorPeso = new CellEditor
            {
                Control = inputEditor
            };
            _cellEditorPeso.GetControlValue += CellEditorTamañoOnGetControlValue;
            _cellEditorPeso.InitializeControl += delegate(object sender, CellEditorInitializeEventArgs e)
            {
                // The edited cell widget is kept in the control's Tag each time the editor is
                // initialised.
                e.Control.Tag = e.CellWidget;
                // Controls are reused, so the calculator button and key handler are set up only
                // the first time to avoid adding the handler twice.
                if (!e.NewControl)
                    return;
                var ctrl = e.Control as DoubleInput;
                if (ctrl == null)
                    return;
                ctrl.ButtonCalculator.Visible = true;
                ctrl.KeyDown += EditorPesoKeyDown;
            };

            void CellEditorTamañoOnGetControlValue(object sender, CellEditorGetValueEventArgs e)
            {
                var ctrl = e.Control as DoubleInput;
                if (ctrl == null)
                    return;
                // The control works in double; the value is turned into a decimal for the model
                // and any open drop-down is closed.
                e.Value = Convert.ToDecimal(ctrl.Value);
                ctrl.CloseDropDown();
            }
        }

        protected static DoubleInput CrearEditorDoubleInput()
        {
            // Numeric input limited to 0–1,000,000, no spin buttons, shown in the general G
            // format.
            var input = new DoubleInput
            {
                FocusHighlightEnabled = true,
                Increment = 1.0,
                ShowUpDown = false,
                MinValue = 0,
                MaxValue = 1000000,
                DisplayFormat = "G",
            };
            return input;
        }

        /// <summary>
        /// Shows a 16×16 preview with no border.
        /// </summary>
        protected void MostrarPreview16(GetCellDataEventArgs e)
        {
            e.CellData.ShowPreview = true;
            e.CellData.PreviewSize = _cellDataPreviewSize16;
            e.CellData.DrawPreviewBorder = false;
        }

        /// <summary>
        /// Formats with the N pattern and pads on the left to pad characters so values line up.
        /// </summary>
        protected string Formato(decimal valor, int pad)
        {
            return valor.ToString("N").PadLeft(pad);
        }

        private string Porcentaje(decimal valor, int pad)
        {
            return valor.ToString("P2").PadLeft(pad);
        }

        /// <summary>
        /// Math.Round on decimals rounds halves to even: 0.25 gives 0.2 and 0.35 gives 0.4.
        /// </summary>
        protected decimal Round(decimal valor)
        {
            return Math.Round(valor, 1);
        }

        /// <summary>
        /// Rounds to a whole number, halves to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        protected decimal Round2(decimal valor)
        {
            return Math.Round(valor, 0);
        }

        /// <summary>
        /// The numeric keypad's decimal key is swallowed and replaced with the current culture's
        /// decimal separator, so a comma culture gets a comma.
        /// </summary>
        internal static void EditorUniversalKeyDown(object sender1, KeyEventArgs e1)
        {
            if (e1.KeyData != Keys.Decimal) return;
            e1.Handled = true;
            e1.SuppressKeyPress = true;
            SendKeys.Send(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        internal static void EditorSetControlValue(object sender, CellEditorSetValueEventArgs e)
        {
            var ctrl = e.Control as DoubleInput;
            // Any value that is not a decimal is shown as 0; the decimal is also kept in the
            // control's Tag.
            var val = e.Value is decimal ? (decimal) e.Value : (decimal) 0;
            if (ctrl == null) return;
            ctrl.Value = (double) val;
            ctrl.Tag = val;
        }

        #endregion

        #region Editores de Nutrientes

        /// <summary>
        /// Built by IniciarEstilos: the style for numbers without a recommendation and the even and
        /// odd styles for cells with an editor.
        /// </summary>
        public Style EstiloNumerico;
        public Style EstiloEditor;
        public Style EstiloEditorPar;

        /// <summary>
        /// Colour styles indexed from 0 to 10 by EstiloCelda according to the ratio between amount
        /// and recommendation.
        /// </summary>
        private Style[] EstilosProcentaje;

        /// <summary>
        /// Weight editor built by IniciarEditorPeso.
        /// </summary>
        protected CellEditor _cellEditorPeso;

        /// <summary>
        /// Same decimal-key replacement as EditorUniversalKeyDown, attached to the weight editor's
        /// control.
        /// </summary>
        internal static void EditorPesoKeyDown(object sender1, KeyEventArgs e1)
        {
            if (e1.KeyData != Keys.Decimal) return;
            e1.Handled = true;
            e1.SuppressKeyPress = true;
            SendKeys.Send(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        #region Editor Universal Cantidades

        protected void InicializarEditorUniversal()
        {
            // Takes the tree's second editor, so the tree must have at least two editors defined.
            this._editorUniversal = Arbol.Editors[1];

            // Runs on every initialisation; the key handler is attached only to newly created
            // controls so it is not attached twice.
            _editorUniversal.InitializeControl += delegate(object sender, CellEditorInitializeEventArgs e)
            {
                e.Control.Tag = e.CellWidget;
                e.Control.Tag = false;
                if (e.NewControl)
                {
                    e.Control.KeyDown += EditorUniversalKeyDown;
                }
            };
        }

        #endregion
        #endregion
    }
}
