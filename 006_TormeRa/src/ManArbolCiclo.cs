/*
 * Drives a virtual tree grid that shows a menu cycle. The first column lists the meal structure
 * from Ciclo.EstructuraMenu (meals, components, preparations, ingredients). Each further column
 * stands for one plan in Ciclo.Planes and shows that plan's matching item, found with
 * BuscarPorPlan from the plan index stored in the column's Tag. RecargarColumnas builds or adjusts
 * the columns before AgregarColumnasMenus labels and tags them. The cell-data handlers then fill
 * in values, nutrient tooltips and type editors that replace or add foods and preparations. Edits
 * come back through ArbolMenu_SetCellValue, which renames or adds a container for preparation rows
 * and otherwise hands the value to the row binding and notifies listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VelvaTix;
using Infralution.Controls.VirtualTree;
using TormeRa.Ciclo;
using IxveLin;
using IxveLin.AnalisisQuimico;
using EvleLia;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using TormeRa.TypeEditor;
using IxveLin.ItemArbol;
using JetBrains.Annotations;
using IxveLin.Clases.Menus;

namespace TormeRa
{
    public class ManArbolCiclo : ManArbolInfra
    {
        /// <summary>
        /// Taken by position from Arbol.Editors in CrearBindings and cleared in DisposeArbol; cell
        /// editing in MostrarElementoListado goes through _editorUniversal.
        /// </summary>
        private CellEditor _editorTexto;
        private CellEditor _editorUniversal;
        private CellEditor _editorDecimal;
        /// <summary>
        /// Width of every plan column and also the minimum width of the name column.
        /// </summary>
        private const int _anchoColMenu = 160;


        public enum TipoColumna { Nutrientes, Nombres }
        public int IndiceAQ;
        /// <summary>
        /// Backing field for ContenedorCiclo; the setter compares against it to skip reloading when
        /// nothing changed.
        /// </summary>
        private CIACustomContenedor _contenedorCiclo;
        /// <summary>
        /// Invoked without a null check every time the tree asks for a context menu, so it must be
        /// assigned before the user can right-click.
        /// </summary>
        public Func<ContextMenuStrip> FnGetContextMenuStrip { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Holds the plans shown as columns and the menu structure used as the data source; its
        /// indexer turns a column's Tag into a plan.
        /// </summary>
        public CicloMenus Ciclo = new CicloMenus();

        public ManArbolCiclo()
        {
            IndiceAQ = 0;
            Nombre = "Menús";
        }

        /// <summary>
        /// The base call runs first so the tree is attached before the context-menu handler is
        /// added and grid editing is turned on.
        /// </summary>
        public override void SetArbol(VirtualTree arbol)
        {
            base.SetArbol(arbol);
            arbol.GetContextMenuStrip += ArbolMenus_GetContextMenuStrip;
            EditarEnGrilla();
        }

        [UsedImplicitly]
        private void ArbolMenus_GetContextMenuStrip(object _sender, GetContextMenuStripEventArgs _e)
        {
            _e.ContextMenuStrip = FnGetContextMenuStrip();
        }

        #region Binding

        private bool _iniciarBindings = true;
        /// <summary>
        /// Editors are picked by index, so the tree's editor collection needs at least three
        /// entries in the order text, universal, decimal.
        /// </summary>
        protected override void CrearBindings()
        {
            _editorTexto = Arbol.Editors[0];
            _editorUniversal = Arbol.Editors[1];
            _editorDecimal = Arbol.Editors[2];

            // Paired with the unsubscribe in DisposeArbol so a disposed tree no longer calls back
            // into this manager.
            Arbol.SetCellValue += ArbolMenu_SetCellValue;
        }

        public override void DisposeArbol()
        {
            _editorTexto = null;
            _editorUniversal = null;
            _editorDecimal = null;
            Arbol.SetCellValue -= ArbolMenu_SetCellValue;
            base.DisposeArbol();
        }

        /// <summary>
        /// Blank or whitespace-only values are dropped before anything happens, so typing an empty
        /// string never clears a cell.
        /// </summary>
        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding rowBinding = Arbol.GetRowBinding(e.Row);
            if (string.IsNullOrWhiteSpace((string)e.NewValue))
            {
                return;
            }

            CIAItemArbol itemObjetivo = null;
            ElementoMenu elemento = e.Row.Item as ElementoMenu;
            // Each plan column stores its plan index in Tag, set in AgregarColumnasMenus. A column
            // without a Tag falls back to plan 0.
            int? indexed = (int?)e.Column.Tag;
            // An untagged column falls back to plan 0, and a null plan from the indexer ends the
            // edit with no change.
            CIAPlanAlimentacion plan = Ciclo[indexed ?? 0];
            if (plan == null)
            {
                return;
            }

            // Only used at the end for the notification and search-path update; preparation rows
            // return earlier and never reach that code.
            itemObjetivo = elemento?.BuscarPorPlan(plan);
            // Preparation rows are handled entirely here and skip the generic binding path below:
            // an existing item in this plan is renamed, and a missing one is created under the
            // parent's container.
            if (e.Row.Item is Preparacion preparacion)
            {
                CIAItemArbol componente = preparacion.BuscarPorPlan(plan);
                // Ends the in-place edit before the model is changed directly.
                Arbol.AbandonEdit();
                if (componente != null)
                {
                    // The undo action is recorded before the name changes, so the change can be
                    // undone to the previous name.
                    Mp.ManejadorMenus.NuevaAccionModificar(componente);
                    componente.Nombre = e.NewValue as string;
                    Mp.ManejadorMenus.MenuModificado(false);
                    componente?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(componente, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    Mp.ManejadorMenus.ActualizarRutaArbolBusqueda(componente, false);
                }
                else
                {
                    // The parent element must exist in this plan as a diet container;
                    // otherwise nothing is added.
                    CIAContenedorDieta contenedorPadre = preparacion.Padre.BuscarPorPlan(plan) as CIAContenedorDieta;
                    if (contenedorPadre == null)
                    {
                        return;
                    }
                    // The new container takes the typed text as its name and is registered as an
                    // add action, then the parent is expanded and the cycle refreshed.
                    CIAContenedorDieta contenedorCiclo = contenedorPadre.AgregarContenedor((string)e.NewValue);
                    Mp.ManejadorMenus.NuevaAccionAgregar(contenedorCiclo, contenedorCiclo.GetContenedor());
                    Mp.ManejadorMenus.ManArbol.Expandir(contenedorPadre);
                    Mp.ControlCiclo.ActualizarCiclo(contenedorCiclo);
                    // Selecting the new container and raising the modified flag are deferred by
                    // 800 ms instead of running inline.
                    EvleLia.FormUtil.InvokeDelayed(() =>
                    {
                        Mp.ManejadorMenus.SeleccionarItemEstado(contenedorCiclo, "Contenedor agregado");
                        Mp.ManejadorMenus.MenuModificado(true);
                    }, 800);
                }
                return;
            }

            GetNewValueCell(e.OldValue, e.NewValue);
            rowBinding?.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
            // The plan index is passed as text; a column tagged 2 sends "2", an untagged one sends
            // "0".
            OnActualizarItemArbol?.Invoke(itemObjetivo, (indexed ?? 0).ToString(), true);
            Form.EjecutarAsincronico(Form.ActualizarGrillaPropiedades);
            Form.ManejadorMenus.ActualizarRutaArbolBusqueda(itemObjetivo, true);
            Form.ProyectoModificado(false);
        }

        #endregion

        /// <summary>
        /// Column 0 is the name column, so plan i goes into column i + 1; for three plans, columns
        /// 1, 2 and 3 get tags 0, 1 and 2. This needs at least Planes.Count + 1 columns, which
        /// RecargarColumnas adds before calling here.
        /// </summary>
        protected void AgregarColumnasMenus()
        {
            if (Ciclo.Planes == null)
            {
                return;
            }

            int lenPlanes = Ciclo.Planes.Count;
            for (int i = 0; i < lenPlanes; i++)
            {
                CIAPlanAlimentacion plan = Ciclo.Planes[i];
                Column column = Arbol.Columns[i + 1];
                column.Caption = plan.Nombre;
                column.ToolTip = plan.Nombre;
                // IndexOf returns the first match, so it equals i unless the same plan appears
                // more than once in the list.
                column.Tag = Ciclo.Planes.IndexOf(plan);
            }
        }


        protected override void IniciarColumnas()
        {
            AgregarColumnasMenus();
        }

        public override void RecargarColumnas()
        {
            try
            {
                _arbol.SuspendLayout();
                // Only on the first load: creates the name column and binds the tree to the menu
                // structure's children.
                if (ColumnaPrincipal == null)
                {
                    Column col = AgregarColumnaPrincipal("Nombre", _anchoColNombre);
                    col.MinWidth = _anchoColMenu;
                    ColumnaPrincipal.Caption = "Elemento";

                    Arbol.DataSource = Ciclo.EstructuraMenu.Hijos;
                }

                int colMenusCount = Ciclo.Planes?.Count ?? 0;
                int colCount = Arbol.Columns.Count;
                // Plan columns beyond the current plan count are deactivated, not removed. With
                // five columns and two plans, columns 1 and 2 stay active and columns 3 and 4 are
                // hidden.
                for (int i = 0; i < colCount - 1; i++)
                {
                    Arbol.Columns[i + 1].Active = i < colMenusCount;
                }

                // Grows the column set until there is one column per plan plus the name column.
                while (Arbol.Columns.Count < colMenusCount + 1)
                {
                    AgregarColumna("", _anchoColMenu, "", "", false).Sortable = false;
                }

                // Drops the per-cell bindings of the previous layout before the columns are
                // relabelled.
                foreach (RowBinding rowBinding in _arbol.RowBindings)
                {
                    (rowBinding).CellBindings.Clear();
                }

                IniciarColumnas();
            }
            finally
            {
                // Runs even if an exception occurs, but the resume itself is deferred through
                // InvokeDelayed.
                EvleLia.FormUtil.InvokeDelayed(() => { _arbol.ResumeLayout(); });
            }
        }

        [CanBeNull]
        public CIACustomContenedor ContenedorCiclo
        {
            get => _contenedorCiclo;
            set
            {
                if (_contenedorCiclo == value)
                {
                    return;
                }

                _contenedorCiclo = value;
                FormMenusPlus.Principal.ControlCiclo.CargarCiclo();
            }
        }
        /// <summary>
        /// Rebuilds the cycle from the plans chosen by MenusCiclo while tree data updates are
        /// suspended. It returns false in every case.
        /// </summary>
        public bool AnalizarComidasNuevo()
        {
            try
            {
                Arbol.SuspendDataUpdate();
                Ciclo.ProcesarMenus(MenusCiclo(), null);
            }
            finally
            {
                Arbol.ResumeDataUpdate();
            }

            return false;
        }
        /// <summary>
        /// Same suspension pattern as AnalizarComidasNuevo, but reprocesses the menus already in
        /// the cycle.
        /// </summary>
        public bool AnalizarComidasActual()
        {
            try
            {
                Arbol.SuspendDataUpdate();
                Ciclo.ReprocesarMenus(null);
            }
            finally
            {
                Arbol.ResumeDataUpdate();
            }

            return false;
        }
        /// <summary>
        /// With no container, or a CIAMenus container, every menu comes from TotalMenus. Otherwise
        /// the container's plans are used, with the project's pattern menus placed ahead of them.
        /// </summary>
        private List<CIAPlanAlimentacion> MenusCiclo()
        {
            if (ContenedorCiclo == null || ContenedorCiclo is CIAMenus)
            {
                return IxveLin.Extensiones.MPUtil.TotalMenus(true, true, false);
            }

            List<CIAPlanAlimentacion> planes = ContenedorCiclo.Nodos.OfType<CIAPlanAlimentacion>().ToList();
            // Walking the project plans in reverse and inserting each at 0 keeps the pattern menus
            // in project order. For pattern menus A then B, B is inserted first, then A in front
            // of it, giving A, B followed by the container's plans.
            foreach (CIAPlanAlimentacion menu in Form.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Reverse().ToList())
            {
                if (menu.EsMinutaPatron)
                {
                    planes.Insert(0, menu);
                }
            }

            return planes;
        }
        /// <summary>
        /// The root data source is a List&lt;ElementoMenu&gt; and serves as its own child list. Any
        /// ElementoPadre supplies Hijos, and every other item leaves Children unset.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            object item = e.Row.Item;
            if (item is List<ElementoMenu>)
            {
                e.Children = e.Row.Item as IList;
                return;
            }

            if (item is ElementoPadre)
            {
                e.Children = (e.Row.Item as ElementoPadre)?.Hijos;
                return;
            }
        }

        /// <summary>
        /// The root row gets the cycle icon and meals get their own icon. Other rows are chosen by
        /// ClassName, and an unmatched class keeps the initial key.
        /// </summary>
        protected override void AsignarImangenNodo(GetRowDataEventArgs e)
        {
            ImageList il = Form.ilSmall;
            if (ReferenceEquals(Arbol.DataSource, e.Row.Item))
            {
                e.RowData.Image = il.Images[Clases.Iconos.Ciclo];
                return;
            }

            ElementoMenu elemento = e.Row.Item as ElementoMenu;
            bool hayComponentes = IxveLin.Extensiones.MPUtil.HayComponentes();
            string key = "Food-28.png";
            switch (e.Row.Item)
            {
                case Comida _:
                    key = "Food-39.png";
                    break;
                default:
                    switch (elemento.ClassName())
                    {
                        case ComponenteClass:
                            // Components use the food icon only when MPUtil.HayComponentes reports
                            // components; otherwise they share the container icon.
                            key = hayComponentes ? "Food-28.png" : Clases.Iconos.Contenedor;
                            break;
                        case PreparacionClass:
                            key = Clases.Iconos.Contenedor;
                            break;
                        case IngredienteClass:
                            key = Clases.Iconos.Esfera;
                            break;
                    }

                    break;
            }

            e.RowData.Image = il.Images[key];
        }

        /// <summary>
        /// Meals report the root list as parent, matching the object bound as DataSource. The other
        /// known classes return their Padre, and an unknown class leaves Parent unset.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            switch (e.Item?.ClassName())
            {
                case ComponenteClass:
                    e.Parent = (e.Item as ElementoMenu)?.Padre;
                    break;
                case ComidaClass:
                    e.Parent = Ciclo.EstructuraMenu.Hijos;
                    break;
                case PreparacionClass:
                    e.Parent = (e.Item as ElementoMenu).Padre;
                    break;
                case IngredienteClass:
                    e.Parent = (e.Item as ElementoMenu).Padre;
                    break;
            }
        }

        /// <summary>
        /// Compared against the ClassName() result in the icon, parent and cell handlers.
        /// </summary>
        private const string ComidaClass = "Comida";
        private const string ComponenteClass = "Componente";
        private const string PreparacionClass = "Preparacion";
        private const string IngredienteClass = "Ingrediente";
        /// <summary>
        /// Column position, not Tag, decides whether a cell is the name column. Plan columns look
        /// up the plan from the Tag and show that plan's data for the row.
        /// </summary>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            int columnaIndice = Arbol.Columns.IndexOf(e.Column);
            if (ReferenceEquals(e.Row.Item, Arbol.DataSource) && columnaIndice == 0)
            {
                e.CellData.Value = "Ciclo de menús";
                return;
            }

            switch (e.Row.Item)
            {
                case Comida comida:
                {
                    if (columnaIndice == 0)
                    {
                        e.CellData.Value = comida.Nombre;
                        return;
                    }

                    if (e.Column.Tag == null)
                    {
                        return;
                    }

                    int? indexed = (int?)e.Column.Tag;

                    CIAPlanAlimentacion plan = Ciclo[indexed ?? 0];
                    if (plan == null)
                    {
                        return;
                    }

                    CIAItemArbol itemDatosComida = comida.BuscarPorPlan(plan);
                    if (itemDatosComida?.Nodos == null)
                    {
                        IxveLin.Extensiones.MPUtil.HayComponentes();
                        return;
                    }

                    if (!(itemDatosComida is CIACQuimica cqDatosComida))
                    {
                        return;
                    }

                    // Shows a pluralised count of the plan item's nodes, with a nutrient breakdown
                    // as an always-visible tooltip.
                    e.CellData.Value = Plural.PluralDe("elemento", (decimal)Configuracion.NodosCount(cqDatosComida));
                    e.CellData.ToolTip = DatosNutrientes(plan, cqDatosComida);
                    e.CellData.AlwaysDisplayToolTip = true;
                }
                    break;
                case Componente componente:
                {
                    if (columnaIndice == 0)
                    {
                        e.CellData.Value = componente.Nombre;
                        return;
                    }

                    Componente datos = componente;
                    Comida comida = datos.Comida;
                    int? indexed = (int?)e.Column.Tag;
                    CIAPlanAlimentacion plan = Ciclo[indexed ?? 0];
                    CIAItemArbol itemDatosComponente = componente.BuscarPorPlan(plan);

                    if (itemDatosComponente == null)
                    {
                        return;
                    }

                    e.CellData.Value = Plural.PluralDe("elemento", (decimal)Configuracion.NodosCount(itemDatosComponente));
                    e.CellData.ToolTip = DatosNutrientes(plan, itemDatosComponente as CIACQuimica);
                    e.CellData.AlwaysDisplayToolTip = true;
                }
                    break;
                // Any remaining listed element (preparations, ingredients and similar rows) is
                // rendered and made editable by MostrarElementoListado.
                case IElementoListado itemListado:
                    MostrarElementoListado(itemListado, e);
                    break;
            }
        }

        /// <summary>
        /// Initial width of the name column created in RecargarColumnas.
        /// </summary>
        private static int _anchoColNombre = 220;

        private void MostrarElementoListado(IElementoListado itemListado, GetCellDataEventArgs e)
        {
            if (!(e.Row.Item is ElementoMenu item))
            {
                return;
            }

            int columnaIndice = Arbol.Columns.IndexOf(e.Column);
            if (columnaIndice == 0)
            {
                // The name is followed by the row's 1-based position among its siblings with no
                // separator, so the third child named "Opción" shows "Opción3".
                e.CellData.Value = item.Nombre + (item.Padre.Hijos.IndexOf(item) + 1);
                return;
            }

            int? indexed = (int?)e.Column.Tag;
            CIAPlanAlimentacion plan = Ciclo[indexed ?? 0];
            CIAItemArbol itemDatos = item.BuscarPorPlan(plan);

            // An existing container gets a preparation editor that replaces it, and a food item
            // gets a food editor. Any other existing item gets no editor and falls through to the
            // shared name and tooltip code. A row with no item in this plan gets an add editor
            // instead.
            switch (itemDatos)
            {
                case CIAContenedorDieta contenedor:
                    ConEditor(e.CellData, _editorUniversal, null);
                    e.CellData.TypeEditor = new PreparacionCicloEditor()
                    {
                        Plan = plan,
                        RecargarPreparacion = (ciaContenedorDieta, dieta2, arg3) => DoRecargarPreparacion(ciaContenedorDieta, dieta2, arg3)
                    };
                    e.CellData.UseDefaultTypeEditor = false;
                    e.CellData.Error = IxveLin.Extensiones.MPUtil.Problemas(contenedor);
                    break;
                case CIACustomCliente cm:
                    ConEditor(e.CellData, _editorUniversal, null);
                    e.CellData.TypeEditor = new AlimentoEditor2()
                    {
                        Fuente = cm, CambiarAlimento = (aliment, alimento) => DoCambiarAlimento(aliment, alimento)
                    };
                    e.CellData.UseDefaultTypeEditor = false;
                    e.CellData.Error = IxveLin.Extensiones.MPUtil.Problemas(cm);
                    break;
                default:
                    // Existing items of other types leave the switch with no editor and still get
                    // their name and tooltip below.
                    if (itemDatos != null)
                    {
                        break;
                    }

                    // An empty preparation cell opens the preparation editor in add mode
                    // (EstaVacio) and shows a blank value.
                    if (e.Row.Item is Preparacion preparacion)
                    {
                        ConEditor(e.CellData, _editorUniversal, null);
                        e.CellData.TypeEditor = new PreparacionCicloEditor()
                        {
                            Plan = plan, EstaVacio = true,
                            RecargarPreparacion = (ciaContenedorDieta1, dieta, arg3) => DoAgregarPreparacion(ciaContenedorDieta1, dieta, arg3)
                        };
                        e.CellData.UseDefaultTypeEditor = false;
                        e.CellData.Value = "";
                        return;
                    }

                    // Only ingredient rows can add a food to an empty cell; any other empty row
                    // shows nothing.
                    if (!(e.Row.Item is Ingrediente))
                    {
                        return;
                    }

                    ConEditor(e.CellData, _editorUniversal, null);
                    e.CellData.TypeEditor = new AgregarAlimentoEditor()
                    {
                        Plan = plan, AgregarAlimento = DoAgregarAlimento
                    };
                    e.CellData.UseDefaultTypeEditor = false;
                    e.CellData.Value = "";
                    return;
            }

            // The tooltip is empty when the item is not a CIACQuimica, because DatosNutrientes
            // returns "" for null.
            e.CellData.ToolTip = DatosNutrientes(plan, itemDatos as CIACQuimica);
            string valor = itemDatos?.Nombre;
            e.CellData.Value = valor;
            e.CellData.AlwaysDisplayToolTip = true;
        }

        /// <summary>
        /// Null is ignored. Otherwise the item is scrolled into view, selected, and the control
        /// takes focus.
        /// </summary>
        internal void SeleccionarItem(ElementoMenu item)
        {
            if (item == null)
            {
                return;
            }

            _arbol.EnsureItemVisible(item);
            _arbol.SelectedItem = item;
            Focus();
        }

        /// <summary>
        /// Lists each nutrient with a nonzero recommendation in the plan as the amount and its
        /// ratio to that recommendation, shown as a percent. Nutrients without a recommendation are
        /// skipped, which also avoids dividing by zero.
        /// </summary>
        private string DatosNutrientes([CanBeNull] CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            if (cq == null)
            {
                return "";
            }

            StringBuilder stringBuilder = new StringBuilder();
            int errores = 0;
            var porVct = cq.PorVctSumatoria;

            foreach (CNutriente nutriente in Configuracion.Proyecto.Nutrientes)
            {
                int idNutriente = nutriente.Id;
                decimal nutrienteRecomendadoCantidad = (plan.Recomendaciones).CantNutriente(idNutriente);
                if (nutrienteRecomendadoCantidad == decimal.Zero)
                {
                    continue;
                }

                // The counter counts listed nutrients, and only the first ten get a line. With 13
                // nutrients, ten lines are written followed by "..Y 3 más...".
                if (errores < 10)
                {
                    decimal aporteCantidad = cq.CantNutriente(idNutriente) / nutrienteRecomendadoCantidad;

                    stringBuilder.AppendLine($"{nutriente.Nombre}: {cq.CantNutriente(idNutriente):N2} ({aporteCantidad:P2})");
                }

                errores++;
            }

            if (errores >= 10)
            {
                stringBuilder.AppendLine($"..Y {errores - 10} más...");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds a temporary CIAContenido from the given nodes so their amounts are combined
        /// before the same per-nutrient lines are written. This overload writes every nutrient with
        /// no ten-line cap.
        /// </summary>
        private string DatosNutrientes([CanBeNull] CIAPlanAlimentacion plan, [CanBeNull] List<CIAItemArbol> nodos)
        {
            if (nodos == null)
            {
                return "";
            }

            CIAContenido cq = new CIAContenido();
            foreach (CIAItemArbol nodo in nodos)
            {
                cq.Nodos.Add(nodo);
            }

            StringBuilder stringBuilder = new StringBuilder();

            foreach (CNutriente nutriente in Configuracion.Proyecto.Nutrientes)
            {
                int idNutriente = nutriente.Id;
                decimal nutrienteRecomendadoCantidad = (plan.Recomendaciones).CantNutriente(idNutriente);
                if (nutrienteRecomendadoCantidad == decimal.Zero)
                {
                    continue;
                }

                decimal aporteCantidad = cq.CantNutriente(idNutriente) / nutrienteRecomendadoCantidad;

                stringBuilder.AppendLine($"{nutriente.Nombre}: {cq.CantNutriente(idNutriente):N2} ({aporteCantidad:P2})");
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Forwards the item's nodes, so a null item gives a null result.
        /// </summary>
        private string DatosPreparaciones([CanBeNull] CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            return DatosPreparaciones(plan, cq?.Nodos);
        }
        /// <summary>
        /// Writes one bracketed line per component for at most ten components, marking optional
        /// ones. At ten or more it appends the remainder count, so 12 components give ten lines
        /// plus "..Y 2 más...". A null list returns null rather than an empty string.
        /// </summary>
        private string DatosPreparaciones([CanBeNull] CIAPlanAlimentacion plan, [CanBeNull] List<CIAItemArbol> componentes)
        {
            if (componentes == null)
            {
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder();
            int count = componentes.Count;
            for (int i = 0; i < count && i < 10; i++)
            {
                CIAItemArbol componente = componentes[i];
                if (componente is IOpcional opcional && opcional.Opcional)
                {
                    stringBuilder.AppendLine("[(opcional) " + componente.Nombre + "]");
                    continue;
                }

                stringBuilder.AppendLine("[" + componente.Nombre + "]");
            }

            if (componentes.Count >= 10)
            {
                stringBuilder.AppendLine($"..Y {componentes.Count - 10} más...");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Clears the tree's current selection.
        /// </summary>
        public void LimpiarSeleccion()
        {
            Arbol.SelectedItem = null;
        }
    }
}
