/*
 * Runs a food-exchange window in four steps. The user picks a food group in the crumb bar, picks
 * the current food in arbolOrigen and its exchange in arbolCambiar, then picks a replacement food
 * in the search control, and the Cambiar button swaps that food into the item selected in the main
 * menu tree. Each crumb bar selection reloads both trees through CargarDatos from GabaBll. When
 * the form loads with a food already selected in the main tree, that food's group decides the
 * first list instead. Selecting in arbolCambiar, or typing in txtBuscar, runs the search control's
 * Buscar with txtBuscar's text. Before the swap, CambiarAlimento scales the item's net weight by
 * the ratio of the two portion weights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.BD;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using TormeRa.Properties;
using MPBll;
using EvleLia;

namespace TormeRa
{
    public class FormGABA : MetroForm
    {
        /// <summary>
        /// Taken from FormMenusPlus.Principal when the form is constructed. The plan, the menu
        /// manager, the ItemArbol selection and the main tree are all reached through this one
        /// reference.
        /// </summary>
        private readonly FormMenusPlus Mp = FormMenusPlus.Principal;
        /// <summary>
        /// Notified on each key release in txtBuscar. Its Idled event is what actually runs the
        /// search, so this handler never searches directly.
        /// </summary>
        private readonly TypeAssistant asistenteBuscar;
        /// <summary>
        /// Set in Load from the main tree's selection. CargarDatos uses it once to choose the list
        /// by food group and then clears it. After that, every reload follows the crumb bar only.
        /// </summary>
        public CIAAlimentoTablaCliente AlimentoSeleccionado { get; set; }

        private IContainer components;
        private ItemContainer itemContainer1;
        private LabelItem labelItem1;
        private TextBoxItem txtBuscarAlimentos;
        /// <summary>
        /// The step-4 search control. Its AgregarFuenteCQ.Seleccionado is the food passed to
        /// CambiarAlimentoEnArbol and must be set before a swap.
        /// </summary>
        public ucBuscarAlimentos ControlAlimentos;
        private PanelEx panelEx5;
        private Button btnCerrar;
        private Button btnCambiar;
        /// <summary>
        /// Each crumb item's Tag is a KeyValuePair whose key is the level (0 root, 1 group, 2
        /// subgroup) and whose value is the id passed to GabaBll.
        /// </summary>
        private CrumbBar barGrupoAlimentos;
        /// <summary>
        /// Bound to the GabaDTO list for the current food. AlimentoOrigen reads the selected node's
        /// DataKey as a GabaDTO.
        /// </summary>
        private AdvTree arbolOrigen;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        /// <summary>
        /// Bound to a copy of the same list, holding the exchange food. Its selection also feeds
        /// the search box.
        /// </summary>
        private AdvTree arbolCambiar;
        private NodeConnector nodeConnector2;
        private ElementStyle elementStyle2;
        private ItemPanel itemPanel1;
        private TextBoxItem txtBuscar;
        private CollapsibleSplitContainer collapsibleSplitContainer1;
        private ExpandablePanel expandablePanel1;
        private ExpandablePanel expandablePanel2;
        private CollapsibleSplitContainer collapsibleSplitContainer2;
        private ExpandablePanel expandablePanel3;

        public FormGABA ()
        {
            InitializeComponent();
            // The Idled handler is attached here, after InitializeComponent, because the assistant
            // is not a designer component.
            asistenteBuscar = new TypeAssistant(600);
            asistenteBuscar.Idled += asistenteBuscar_Idled;
        }

        /// <summary>
        /// Order matters here. The search control and the crumb bar are set up first, then the main
        /// tree's selection is captured, and only then is the first load triggered. That way
        /// CargarDatos sees AlimentoSeleccionado and picks lists by its group.
        /// </summary>
        private void FormGABA_Load (object sender, EventArgs e)
        {
            ControlAlimentos.IniciarBarraBusqueda();

            InitGrids();
            InitCrumbBar();
            // The 'as' cast yields null when the main tree's selection is not a
            // CIAAlimentoTablaCliente. In that case the first load follows the crumb bar's
            // selected root and lists every food.
            AlimentoSeleccionado = Mp.Trabajo.ControlMenus.ManArbol.Arbol.SelectedItem as CIAAlimentoTablaCliente;
            // Called with null arguments, so e?.NewSelectedItem is null and CargarDatos falls back
            // to AlimentoSeleccionado or the crumb bar's current item.
            crumbBar1_SelectedItemChanged(null, null);
        }

        private void asistenteBuscar_Idled (object sender, EventArgs e)
        {
            // Invoke throws on a disposed form or before the window handle exists, so the event is
            // dropped in those states. Otherwise the search runs on the form's UI thread through
            // Invoke.
            if (IsDisposed || !IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() =>
                {
                    EjecutarBusqueda();
                }));
        }

        private void grid2_SelectionChanged (object sender, GridEventArgs e)
        {
        }

        private void EjecutarBusqueda ()
        {
            // Always searches the text of txtBuscar. That text is either typed by the user or
            // filled in by ArbolCambiar_SelectionChanged.
            ControlAlimentos.Buscar(txtBuscar.Text);
        }

        /// <summary>
        /// Wired to txtBuscar.KeyUp in InitializeComponent, despite its name. Every key release,
        /// including arrows and modifiers, restarts the assistant instead of searching at once.
        /// </summary>
        private async void txtBuscarAlimentos_KeyUp (object sender, KeyEventArgs e)
        {
            asistenteBuscar.TextChanged();
        }

        private void btnCambiar_Click (object sender, EventArgs e)
        {
            CambiarAlimento();
        }

        /// <summary>
        /// Also callable from outside the form because it is internal. Three checks run in order,
        /// each showing a tray message and returning: a project item must be selected, both trees
        /// must have a selection, and the search control must have a chosen food.
        /// </summary>
        internal void CambiarAlimento ()
        {
            // Mp.ItemArbol must be a CIACustomCliente; any other kind of tree item, or none, stops
            // the exchange here.
            var intercambiable = Mp.ItemArbol as CIACustomCliente;
            if (intercambiable == null)
            {
                FormUtil.MensajeTray("Por favor seleccione un alimento del proyecto", "Intercambio de alimentos", ToolTipIcon.Error);
                return;
            }
            // Both values come from the DataKey of the selected node in each tree, so a tree with
            // no selection gives null.
            var origen = AlimentoOrigen();
            var destino = AlimentoDestino();
            if (origen == null || destino == null)
            {
                FormUtil.MensajeTray("Debe seleccionar el intercambio", "Intercambio de alimentos", ToolTipIcon.Error);
                return;
            }
            if (ControlAlimentos.AgregarFuenteCQ.Seleccionado == null)
            {
                FormUtil.MensajeTray("Debe seleccionar un alimento para cambiar", "Intercambio de alimentos", ToolTipIcon.Error);
                return;
            }

            // The factor is the exchange's portion weight over the current food's portion weight.
            // For example, origin 30 and destination 60 give 2, so a PesoNeto of 90 becomes 180. A
            // zero origin PesoPorcion throws DivideByZeroException, because decimal division has
            // no infinity.
            decimal fcPorcionEquivalente = destino.PesoPorcion / origen.PesoPorcion;
            // A null intercambiable already returned above, so this only depends on a plan being
            // loaded.
            if (intercambiable != null && Mp.ManejadorMenus.PlanAlimentacion != null)
            {
                // The net weight is scaled in place before the swap, so the item that takes the
                // new food already carries the adjusted quantity. Without a plan nothing is scaled.
                intercambiable.PesoNeto *= fcPorcionEquivalente;
                DoCambiarAlimento();
            }
        }

        /// <summary>
        /// Returns null when no node is selected or the node's DataKey is not a GabaDTO.
        /// </summary>
        private GabaDTO AlimentoOrigen ()
        {
            return arbolOrigen.SelectedNode?.DataKey as GabaDTO;
        }

        /// <summary>
        /// Same lookup as AlimentoOrigen, but on arbolCambiar; CambiarAlimento rejects a null
        /// result.
        /// </summary>
        private GabaDTO AlimentoDestino ()
        {
            return arbolCambiar.SelectedNode?.DataKey as GabaDTO;
        }

        private void DoCambiarAlimento ()
        {
            // Without a loaded plan the food is not replaced, and the caller does not rescale
            // PesoNeto.
            if (Mp.ManejadorMenus.PlanAlimentacion != null)
            {
                // Reads the main tree's SelectedItem again rather than Mp.ItemArbol. The cast
                // gives null if that item is not a CIACustomCliente.
                var customCliente = Mp.Trabajo.ControlMenus.ManArbol.Arbol.SelectedItem as CIACustomCliente;
                // The replacement is the food chosen in the search control, not the GabaDTO from
                // arbolCambiar. The trees only supply the weight ratio and the search text.
                Mp.ManejadorMenus.CambiarAlimentoEnArbol(customCliente, ControlAlimentos.AgregarFuenteCQ.Seleccionado);
            }
        }

        /// <summary>
        /// Builds a three-level crumb bar: a root tagged (0, -1), one item per group tagged (1,
        /// group key), and under each group one item per subgroup tagged (2, subgroup key).
        /// ObtenerSubGrupos is called once per group.
        /// </summary>
        private void InitCrumbBar ()
        {
            var grupos = GabaBll.ObtenerGrupos();
            CrumbBarItem crumb = new CrumbBarItem { Text = "1. Seleccione el grupo de alimentos:", Tag = new KeyValuePair<int, int>(0, -1) };

            grupos.ForEach(i =>
                {
                    var grupo = new CrumbBarItem { Text = i.Value, Tag = new KeyValuePair<int, int>(1, i.Key) };
                    crumb.SubItems.Add(grupo);
                    var subgrupos = GabaBll.ObtenerSubGrupos(i.Key);
                    subgrupos.ForEach(j =>
                    {
                        var c = grupo.SubItems.Add(new CrumbBarItem { Text = j.Value, Tag = new KeyValuePair<int, int>(2, j.Key) });
                    });
                });
            // The root is added and selected only after the whole hierarchy is built, so the bar
            // starts at the root with every group available below it.
            barGrupoAlimentos.Items.Add(crumb);
            barGrupoAlimentos.SelectedItem = crumb;
        }

        private void crumbBar1_SelectedItemChanged (object sender, CrumbBarSelectionEventArgs e)
        {
            // e is null when Load calls this directly; the null then flows into CargarDatos as "no
            // explicit crumb item".
            CargarDatos(e?.NewSelectedItem);
        }

        /// <summary>
        /// Picks the food list from the group of AlimentoSeleccionado. idGrupo starts at 0 and
        /// becomes -1 when the food source has no usable group. Any value the switch does not list,
        /// including 0 and -1, falls to the full list from Consultar.
        /// </summary>
        private List<GabaDTO> ObtenerDatos1()
        {
            var datos1 = new List<GabaDTO>();
            int idGrupo = 0;
            if (AlimentoSeleccionado != null)
            {
                // Tries FuenteCQ as a CIAAlimentoTabla first, then as a CIAAlimento. If FuenteCQ
                // is a CIAAlimento, the first cast gives null, ?? turns it into -1, and the second
                // lookup supplies the group.
                idGrupo = (AlimentoSeleccionado.FuenteCQ as CIAAlimentoTabla)?.IdGrupo ?? -1;
                if (idGrupo == -1)
                {
                    idGrupo = (AlimentoSeleccionado.FuenteCQ as CIAAlimento)?.IdGrupo ?? -1;
                }
            }
            // Each CIGrupoAlimentos value maps to one fixed query. Some query by subgroup and
            // others by whole group, and the literal passed is a GabaBll id, not the
            // CIGrupoAlimentos value itself.
            switch (idGrupo)
            {
                case CIGrupoAlimentos.VegetalesExcedentarios:
                    datos1 = GabaBll.ConsultarPorSubGrupo(1);
                    break;
                case CIGrupoAlimentos.FrutasFruitos:
                    datos1 = GabaBll.ConsultarPorSubGrupo(6);
                    break;
                case CIGrupoAlimentos.PanPapasCereales:
                    datos1 = GabaBll.ConsultarPorSubGrupo(5);
                    break;
                case CIGrupoAlimentos.CereaTuberosPapaA:
                    datos1 = GabaBll.ConsultarPorGrupo(5);
                    break;
                case CIGrupoAlimentos.LegProFullFetePatE:
                    datos1 = GabaBll.ConsultarPorSubGrupo(11);
                    break;
                case CIGrupoAlimentos.LecheYEquivalentes:
                    datos1 = GabaBll.ConsultarPorGrupo(3);
                    break;
                case CIGrupoAlimentos.GrasasYAceites:
                    datos1 = GabaBll.ConsultarPorGrupo(13);
                    break;
                case CIGrupoAlimentos.AzucarMieles:
                    datos1 = GabaBll.ConsultarPorGrupo(6);
                    break;
                default:
                    datos1 = GabaBll.Consultar();
                    break;
            }
            return datos1;
        }

        /// <summary>
        /// Uses the crumb item from the event, or the bar's current selection when that is null. An
        /// empty list is returned only when neither exists.
        /// </summary>
        private List<GabaDTO> ObtenerDatos2 (CrumbBarItem cb)
        {
            var item = cb ?? barGrupoAlimentos.SelectedItem;
            if (item == null) return new List<GabaDTO>();
            // Unboxes the Tag. Every item made in InitCrumbBar carries a KeyValuePair<int, int>;
            // an item with any other Tag would throw InvalidCastException here.
            var grupo = (KeyValuePair<int, int>)item.Tag;
            // Level 2 queries one subgroup; for example, a subgroup item tagged (2, 7) gives
            // ConsultarPorSubGrupo(7). Level 1 queries a whole group, and the root (level 0) falls
            // through to the full list.
            if (grupo.Key == 2)
            {
                return GabaBll.ConsultarPorSubGrupo(grupo.Value);
            }
            if (grupo.Key == 1)
            {
                return GabaBll.ConsultarPorGrupo(grupo.Value);
            }
            return GabaBll.Consultar();
        }

        /// <summary>
        /// Fills both trees from a single query, so the current food and its exchange are always
        /// chosen from the same list.
        /// </summary>
        private void CargarDatos (CrumbBarItem cb = null)
        {
            List<GabaDTO> datos;
            if (AlimentoSeleccionado != null)
            {
                datos = ObtenerDatos1();
                // Cleared right after use. This way the main tree's selection only shapes the load
                // that follows Load, and later crumb bar changes are not overridden by it.
                AlimentoSeleccionado = null;
            }
            else
            {
                datos = ObtenerDatos2(cb);
            }

            // Builds new GabaDTO objects with the same field values. arbolCambiar is therefore
            // bound to a separate list and separate objects from arbolOrigen, and each tree's
            // DataKey points into its own list.
            var datos2 = datos.Select(s => new GabaDTO
            {
                Alimento = s.Alimento,
                Grupo = s.Grupo,
                IdAlimento = s.IdAlimento,
                IdGrupo = s.IdGrupo,
                IdSubGrupo = s.IdSubGrupo,
                MedidaCasera = s.MedidaCasera,
                PesoPorcion = s.PesoPorcion,
                SubGrupo = s.SubGrupo,
            }).ToList();

            // DisplayMembers names the GabaDTO properties shown as columns. It is set before
            // DataSource in both trees.
            arbolOrigen.DisplayMembers = "Alimento,Medida";
            arbolOrigen.DataSource = datos;

            arbolCambiar.DisplayMembers = "Alimento,Medida";
            arbolCambiar.DataSource = datos2;
        }

        private void InitGrids ()
        {
        }

        /// <summary>
        /// Close raises FormClosing, where a close with reason UserClosing is cancelled and turned
        /// into Hide.
        /// </summary>
        private void btnCerrar_Click (object sender, EventArgs e)
        {
            Close();
        }

        private void FormGABA_FormClosing (object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and the form hidden, which keeps the instance and its
            // loaded trees. Any other CloseReason, such as an application exit or the owner
            // closing, lets the form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void ArbolCambiar_SelectionChanged (object sender, EventArgs e)
        {
            // With no selection, or a node whose DataKey is not a GabaDTO, the box is emptied and
            // the search runs with an empty string.
            txtBuscar.Text = AlimentoDestino()?.Alimento ?? "";
            EjecutarBusqueda();
        }

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base form
        /// release its controls and handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the crumb bar at the top and a left/right split below it. The left
        /// side holds a nested split with the two trees, and the right side holds the search box,
        /// the search control and the button strip. Every event handler of the form except
        /// asistenteBuscar's is wired here.
        /// </summary>
        private void InitializeComponent ()
        {
            var resources = new ComponentResourceManager(typeof(FormGABA));
            panelEx5 = new PanelEx();
            btnCerrar = new Button();
            btnCambiar = new Button();
            itemContainer1 = new ItemContainer();
            labelItem1 = new LabelItem();
            txtBuscarAlimentos = new TextBoxItem();
            barGrupoAlimentos = new CrumbBar();
            arbolOrigen = new AdvTree();
            nodeConnector1 = new NodeConnector();
            elementStyle1 = new ElementStyle();
            arbolCambiar = new AdvTree();
            nodeConnector2 = new NodeConnector();
            elementStyle2 = new ElementStyle();
            ControlAlimentos = new ucBuscarAlimentos();
            itemPanel1 = new ItemPanel();
            txtBuscar = new TextBoxItem();
            collapsibleSplitContainer1 = new CollapsibleSplitContainer();
            expandablePanel1 = new ExpandablePanel();
            expandablePanel2 = new ExpandablePanel();
            collapsibleSplitContainer2 = new CollapsibleSplitContainer();
            expandablePanel3 = new ExpandablePanel();
            // Layout is suspended and the ISupportInitialize controls are put in init mode before
            // properties are set. They are resumed and ended in matching order at the end of this
            // method.
            panelEx5.SuspendLayout();
            ((ISupportInitialize)arbolOrigen).BeginInit();
            ((ISupportInitialize)arbolCambiar).BeginInit();
            ((ISupportInitialize)collapsibleSplitContainer1).BeginInit();
            collapsibleSplitContainer1.Panel1.SuspendLayout();
            collapsibleSplitContainer1.Panel2.SuspendLayout();
            collapsibleSplitContainer1.SuspendLayout();
            expandablePanel1.SuspendLayout();
            expandablePanel2.SuspendLayout();
            ((ISupportInitialize)collapsibleSplitContainer2).BeginInit();
            collapsibleSplitContainer2.Panel1.SuspendLayout();
            collapsibleSplitContainer2.Panel2.SuspendLayout();
            collapsibleSplitContainer2.SuspendLayout();
            expandablePanel3.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx5
            // 
            panelEx5.CanvasColor = SystemColors.Control;
            panelEx5.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx5.Controls.Add(btnCerrar);
            panelEx5.Controls.Add(btnCambiar);
            panelEx5.DisabledBackColor = Color.Empty;
            panelEx5.Dock = DockStyle.Bottom;
            panelEx5.Location = new Point(0, 392);
            panelEx5.Name = "panelEx5";
            panelEx5.Size = new Size(471, 47);
            panelEx5.Style.Alignment = StringAlignment.Center;
            panelEx5.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx5.Style.Border = eBorderType.SingleLine;
            panelEx5.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx5.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx5.Style.GradientAngle = 90;
            panelEx5.TabIndex = 7;
            // 
            // btnCerrar
            // 
            btnCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Together with CancelButton being set to this button near the end, pressing Escape
            // clicks Cerrar, which hides the form.
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.Location = new Point(384, 12);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(75, 23);
            btnCerrar.TabIndex = 1;
            btnCerrar.Text = "Cerrar";
            btnCerrar.UseVisualStyleBackColor = true;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // btnCambiar
            // 
            btnCambiar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCambiar.Location = new Point(303, 12);
            btnCambiar.Name = "btnCambiar";
            btnCambiar.Size = new Size(75, 23);
            // TabIndex 0 makes Cambiar the first of the two buttons to take focus within panelEx5.
            btnCambiar.TabIndex = 0;
            btnCambiar.Text = "Cambiar";
            btnCambiar.UseVisualStyleBackColor = true;
            btnCambiar.Click += btnCambiar_Click;
            // 
            // itemContainer1
            // 
            itemContainer1.BackgroundStyle.CornerType = eCornerType.Square;
            itemContainer1.Name = "itemContainer1";
            itemContainer1.SubItems.AddRange(new BaseItem[] { labelItem1, txtBuscarAlimentos });
            itemContainer1.TitleMouseOverStyle.CornerType = eCornerType.Square;
            itemContainer1.TitleStyle.CornerType = eCornerType.Square;
            // 
            // labelItem1
            // 
            labelItem1.BeginGroup = true;
            labelItem1.FontBold = true;
            labelItem1.Name = "labelItem1";
            labelItem1.Symbol = "\uF002";
            labelItem1.Text = "BUSCAR";
            // 
            // txtBuscarAlimentos
            // 
            txtBuscarAlimentos.ButtonCustom.Image = Resources.controls_23;
            txtBuscarAlimentos.ButtonCustom.Visible = true;
            txtBuscarAlimentos.Name = "txtBuscarAlimentos";
            txtBuscarAlimentos.TextBoxWidth = 600;
            txtBuscarAlimentos.WatermarkBehavior = eWatermarkBehavior.HideNonEmpty;
            txtBuscarAlimentos.WatermarkColor = SystemColors.GrayText;
            txtBuscarAlimentos.WatermarkText = "Buscar por nombre";
            // 
            // barGrupoAlimentos
            // 
            barGrupoAlimentos.AutoSize = true;
            barGrupoAlimentos.BackgroundStyle.Class = "CrumbBarBackgroundKey";
            barGrupoAlimentos.BackgroundStyle.CornerType = eCornerType.Square;
            barGrupoAlimentos.ContainerControlProcessDialogKey = true;
            barGrupoAlimentos.Dock = DockStyle.Top;
            barGrupoAlimentos.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            barGrupoAlimentos.Location = new Point(0, 0);
            barGrupoAlimentos.Name = "barGrupoAlimentos";
            barGrupoAlimentos.PathSeparator = ";";
            barGrupoAlimentos.Size = new Size(804, 22);
            barGrupoAlimentos.Style = eCrumbBarStyle.Metro;
            barGrupoAlimentos.TabIndex = 16;
            // Every crumb selection change reloads both trees through
            // crumbBar1_SelectedItemChanged and CargarDatos.
            barGrupoAlimentos.SelectedItemChanged += crumbBar1_SelectedItemChanged;
            // 
            // arbolOrigen
            // 
            arbolOrigen.AccessibleRole = AccessibleRole.Outline;
            arbolOrigen.BackColor = SystemColors.Window;
            arbolOrigen.BackgroundStyle.Class = "TreeBorderKey";
            arbolOrigen.BackgroundStyle.CornerType = eCornerType.Square;
            arbolOrigen.Dock = DockStyle.Fill;
            arbolOrigen.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            arbolOrigen.Location = new Point(0, 26);
            arbolOrigen.Name = "arbolOrigen";
            // arbolOrigen has no selection handler; its selection is read only when Cambiar is
            // pressed.
            arbolOrigen.NodesConnector = nodeConnector1;
            arbolOrigen.NodeStyle = elementStyle1;
            arbolOrigen.PathSeparator = ";";
            arbolOrigen.Size = new Size(313, 190);
            arbolOrigen.Styles.Add(elementStyle1);
            arbolOrigen.TabIndex = 0;
            arbolOrigen.Text = "advTree1";
            // 
            // nodeConnector1
            // 
            nodeConnector1.LineColor = SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.CornerType = eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = SystemColors.ControlText;
            // 
            // arbolCambiar
            // 
            arbolCambiar.AccessibleRole = AccessibleRole.Outline;
            arbolCambiar.BackColor = SystemColors.Window;
            arbolCambiar.BackgroundStyle.Class = "TreeBorderKey";
            arbolCambiar.BackgroundStyle.CornerType = eCornerType.Square;
            arbolCambiar.Dock = DockStyle.Fill;
            arbolCambiar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            arbolCambiar.Location = new Point(0, 26);
            arbolCambiar.Name = "arbolCambiar";
            arbolCambiar.NodesConnector = nodeConnector2;
            arbolCambiar.NodeStyle = elementStyle2;
            arbolCambiar.PathSeparator = ";";
            arbolCambiar.Size = new Size(313, 177);
            arbolCambiar.Styles.Add(elementStyle2);
            arbolCambiar.TabIndex = 1;
            arbolCambiar.Text = "advTree1";
            // Selecting an exchange food copies its name into txtBuscar and searches at once,
            // without waiting for the assistant.
            arbolCambiar.SelectionChanged += ArbolCambiar_SelectionChanged;
            // 
            // nodeConnector2
            // 
            nodeConnector2.LineColor = SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            elementStyle2.CornerType = eCornerType.Square;
            elementStyle2.Name = "elementStyle2";
            elementStyle2.TextColor = SystemColors.ControlText;
            // 
            // ControlAlimentos
            // 
            ControlAlimentos.Dock = DockStyle.Fill;
            ControlAlimentos.EsAgregar = false;
            ControlAlimentos.Location = new Point(0, 51);
            ControlAlimentos.Margin = new Padding(3, 4, 3, 4);
            ControlAlimentos.Name = "ControlAlimentos";
            ControlAlimentos.Size = new Size(471, 388);
            ControlAlimentos.TabIndex = 2;
            // 
            // itemPanel1
            // 
            itemPanel1.BackgroundStyle.Class = "ItemPanel";
            itemPanel1.BackgroundStyle.CornerType = eCornerType.Square;
            itemPanel1.ContainerControlProcessDialogKey = true;
            itemPanel1.Dock = DockStyle.Top;
            itemPanel1.DragDropSupport = true;
            itemPanel1.Items.AddRange(new BaseItem[] { txtBuscar });
            itemPanel1.LayoutOrientation = eOrientation.Vertical;
            itemPanel1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            itemPanel1.Location = new Point(0, 26);
            itemPanel1.Name = "itemPanel1";
            itemPanel1.ReserveLeftSpace = false;
            itemPanel1.Size = new Size(471, 25);
            itemPanel1.TabIndex = 17;
            itemPanel1.Text = "itemPanel1";
            // 
            // txtBuscar
            // 
            txtBuscar.AlwaysShowCaption = true;
            txtBuscar.Caption = "Buscar";
            txtBuscar.Name = "txtBuscar";
            txtBuscar.WatermarkBehavior = eWatermarkBehavior.HideNonEmpty;
            txtBuscar.WatermarkColor = SystemColors.GrayText;
            txtBuscar.WatermarkText = "Nombre del nuevo alimento";
            // This KeyUp subscription is the only path from typing to the assistant; typed text is
            // searched only after Idled fires.
            txtBuscar.KeyUp += txtBuscarAlimentos_KeyUp;
            // 
            // collapsibleSplitContainer1
            // 
            collapsibleSplitContainer1.Dock = DockStyle.Fill;
            collapsibleSplitContainer1.Location = new Point(0, 0);
            collapsibleSplitContainer1.Name = "collapsibleSplitContainer1";
            // Horizontal orientation stacks the panels, with the current-food tree (step 2) above
            // the exchange tree (step 3).
            collapsibleSplitContainer1.Orientation = Orientation.Horizontal;
            collapsibleSplitContainer1.Panel1.Controls.Add(expandablePanel1);
            collapsibleSplitContainer1.Panel2.Controls.Add(expandablePanel2);
            collapsibleSplitContainer1.Size = new Size(313, 439);
            collapsibleSplitContainer1.SplitterDistance = 216;
            collapsibleSplitContainer1.SplitterWidth = 20;
            collapsibleSplitContainer1.TabIndex = 38;
            // 
            // expandablePanel1
            // 
            expandablePanel1.CanvasColor = SystemColors.Control;
            expandablePanel1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel1.Controls.Add(arbolOrigen);
            expandablePanel1.DisabledBackColor = Color.Empty;
            expandablePanel1.Dock = DockStyle.Fill;
            expandablePanel1.ExpandButtonVisible = false;
            expandablePanel1.HideControlsWhenCollapsed = true;
            expandablePanel1.Location = new Point(0, 0);
            expandablePanel1.Name = "expandablePanel1";
            expandablePanel1.Size = new Size(313, 216);
            expandablePanel1.Style.Alignment = StringAlignment.Center;
            expandablePanel1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel1.Style.Border = eBorderType.SingleLine;
            expandablePanel1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel1.Style.GradientAngle = 90;
            expandablePanel1.TabIndex = 1;
            expandablePanel1.TitleStyle.Alignment = StringAlignment.Center;
            expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel1.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel1.TitleStyle.Font = new Font("Segoe UI", 9.75F);
            expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            expandablePanel1.TitleStyle.GradientAngle = 90;
            expandablePanel1.TitleText = "2. Seleccione el tipo de alimento actual";
            // 
            // expandablePanel2
            // 
            expandablePanel2.CanvasColor = SystemColors.Control;
            expandablePanel2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel2.Controls.Add(arbolCambiar);
            expandablePanel2.DisabledBackColor = Color.Empty;
            expandablePanel2.Dock = DockStyle.Fill;
            expandablePanel2.ExpandButtonVisible = false;
            expandablePanel2.HideControlsWhenCollapsed = true;
            expandablePanel2.Location = new Point(0, 0);
            expandablePanel2.Name = "expandablePanel2";
            expandablePanel2.Size = new Size(313, 203);
            expandablePanel2.Style.Alignment = StringAlignment.Center;
            expandablePanel2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel2.Style.Border = eBorderType.SingleLine;
            expandablePanel2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel2.Style.GradientAngle = 90;
            expandablePanel2.TabIndex = 1;
            expandablePanel2.TitleStyle.Alignment = StringAlignment.Center;
            expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel2.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel2.TitleStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            expandablePanel2.TitleStyle.GradientAngle = 90;
            expandablePanel2.TitleText = "3. Seleccione el intercambio";
            // 
            // collapsibleSplitContainer2
            // 
            collapsibleSplitContainer2.Dock = DockStyle.Fill;
            collapsibleSplitContainer2.Location = new Point(0, 22);
            collapsibleSplitContainer2.Name = "collapsibleSplitContainer2";
            // The left pane holds the nested split with both trees, and the right pane holds the
            // step-4 search panel.
            collapsibleSplitContainer2.Panel1.Controls.Add(collapsibleSplitContainer1);
            collapsibleSplitContainer2.Panel2.Controls.Add(expandablePanel3);
            collapsibleSplitContainer2.Size = new Size(804, 439);
            collapsibleSplitContainer2.SplitterDistance = 313;
            collapsibleSplitContainer2.SplitterWidth = 20;
            collapsibleSplitContainer2.TabIndex = 39;
            // 
            // expandablePanel3
            // 
            expandablePanel3.CanvasColor = SystemColors.Control;
            expandablePanel3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel3.Controls.Add(panelEx5);
            expandablePanel3.Controls.Add(ControlAlimentos);
            expandablePanel3.Controls.Add(itemPanel1);
            expandablePanel3.DisabledBackColor = Color.Empty;
            expandablePanel3.Dock = DockStyle.Fill;
            expandablePanel3.ExpandButtonVisible = false;
            expandablePanel3.HideControlsWhenCollapsed = true;
            expandablePanel3.Location = new Point(0, 0);
            expandablePanel3.Name = "expandablePanel3";
            expandablePanel3.Size = new Size(471, 439);
            expandablePanel3.Style.Alignment = StringAlignment.Center;
            expandablePanel3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel3.Style.Border = eBorderType.SingleLine;
            expandablePanel3.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel3.Style.GradientAngle = 90;
            expandablePanel3.TabIndex = 0;
            expandablePanel3.TitleStyle.Alignment = StringAlignment.Center;
            expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel3.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel3.TitleStyle.Font = new Font("Segoe UI", 9.75F);
            expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            expandablePanel3.TitleStyle.GradientAngle = 90;
            expandablePanel3.TitleText = "4. Buscar el intercambio en las tablas de alimentos";
            // 
            // FormGABA
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btnCerrar;
            ClientSize = new Size(804, 461);
            // The Fill container is added before the Top crumb bar, so the bar takes the top strip
            // and the container fills the rest, starting at (0, 22).
            Controls.Add(collapsibleSplitContainer2);
            Controls.Add(barGrupoAlimentos);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormGABA";
            Text = "Intercambio de alimentos";
            // TopMost keeps the tool window above the main window while the user works in both.
            TopMost = true;
            // FormClosing must be wired for Hide to replace a user close; without it, Cerrar would
            // dispose the form.
            FormClosing += FormGABA_FormClosing;
            Load += FormGABA_Load;
            panelEx5.ResumeLayout(false);
            ((ISupportInitialize)arbolOrigen).EndInit();
            ((ISupportInitialize)arbolCambiar).EndInit();
            collapsibleSplitContainer1.Panel1.ResumeLayout(false);
            collapsibleSplitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)collapsibleSplitContainer1).EndInit();
            collapsibleSplitContainer1.ResumeLayout(false);
            expandablePanel1.ResumeLayout(false);
            expandablePanel2.ResumeLayout(false);
            collapsibleSplitContainer2.Panel1.ResumeLayout(false);
            collapsibleSplitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)collapsibleSplitContainer2).EndInit();
            collapsibleSplitContainer2.ResumeLayout(false);
            expandablePanel3.ResumeLayout(false);
            // PerformLayout applies the docking of the three controls added to expandablePanel3
            // now that layout is resumed.
            expandablePanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
