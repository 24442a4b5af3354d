/*
 * Lets the user build an ordered list of nutrients for the current project, in a WinForms panel
 * split between a tree of chosen nutrients bound to the observable Destino collection and a picker
 * (controlNutrientes) that adds entries through its AgregarNutriente event. The constructor loads
 * the project's list and disables the already chosen nutrients in the picker. Adding, removing,
 * reordering and the macronutrient preset all edit Destino in place and refresh the tree. Nothing
 * reaches the project until save, which copies Destino into it, updates every nutrient's Visible
 * flag, rebuilds dependent columns and closes the panel asynchronously; closing without saving
 * leaves the project list untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using TormeRa.Controles;
using TormeRa.Dialogos;
using EvleLia.Clases;
using ToolboxItem = DevComponents.DotNetBar.Controls.ToolboxItem;

namespace TormeRa.Paneles {
  public class ucSeleccionarNutrientes : UserPanel {
    private readonly bool _designMode;

    public ucSeleccionarNutrientes() {
      InitializeComponent();
      // Inside the designer the panel only builds its controls; loading project data and wiring
      // the picker happen only at runtime.
      _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      if (_designMode)
        return;
      CargarNutrientes();
      // CargarNutrientes must run first so that Desactivar receives the loaded list.
      controlNutrientes.Desactivar(Destino.ToList());
      controlNutrientes.AgregarNutriente += OnAgregarNutriente;
    }

    /// <summary>
    /// Looks the nutrient up by its index in the global connection's list and appends it. A
    /// nutrient already in Destino is ignored, so duplicates never appear. The add dialog's picker
    /// also routes through here.
    /// </summary>
    private void OnAgregarNutriente(string nombre, int indice) {
      var nut = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes.Nutriente(indice);
      if (Destino.Contains(nut))
        return;

      Destino.Add(nut);
      arbolRegistro.UpdateRows(true);
      arbolRegistro.SelectedItem = nut;
    }

    private void btnSelMacro_Click(object sender, System.EventArgs e) {
      CargarMacronutrientes();
    }

    /// <summary>
    /// Replaces the whole list with the macronutrients, in the order Nut.Macronutrientes yields
    /// them, casting each enum value to an index. The last one added ends up selected; if the set
    /// were empty, nut would stay null and null would be selected.
    /// </summary>
    private void CargarMacronutrientes() {
      Destino.Clear();
      CNutriente nut = null;
      foreach (Nutriente nutr in Nut.Macronutrientes) {
        nut = IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes[(int)nutr];
        Destino.Add(nut);
      }

      arbolRegistro.UpdateRows(true);
      arbolRegistro.SelectedItem = nut;
      controlNutrientes.Desactivar(Destino.ToList());
    }

    [Browsable(false)]
    public System.Action<object, EventArgs> onClickSelMacro;


    [Browsable(false)]
    public ucBuscarAlimentos ControlAlimentos { get { return Mp.ControlAgregar.ControlAlimentos; } }

    /// <summary>
    /// Readonly so the tree's DataSource keeps pointing at this one instance; every edit mutates it
    /// with Clear, Add, Remove or Move instead of replacing it.
    /// </summary>
    private readonly ObservableCollection<CNutriente> _Destino = new ObservableCollection<CNutriente>();

    [Browsable(false)]
    public ObservableCollection<CNutriente> Destino { get { return _Destino; } }

    [Browsable(false)]
    internal FormMenusPlus Mp { get { return FormMenusPlus.Principal; } }

    private ucSeleccionarNutrientes Socio { get; set; }
    /// <summary>
    /// Captured once when the panel is constructed; a later change to Configuracion.Proyecto does
    /// not reach this panel.
    /// </summary>
    private readonly CProyectoMenus Proyecto = Configuracion.Proyecto;


    public event System.EventHandler CambioSeleccion;
    protected virtual void OnCambioSeleccion() {
      CambioSeleccion?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Copies the project's list rather than binding to it directly, so edits stay local until
    /// GuardarNutrientes runs.
    /// </summary>
    public void CargarNutrientes() {
      Destino.Clear();
      foreach (CNutriente nut in Proyecto.Nutrientes) {
        Destino.Add(nut);
      }

      arbolRegistro.DataSource = Destino;
    }


    /// <summary>
    /// Rewrites the project list in Destino's order, then sets Visible on every nutrient of the
    /// global connection by membership. For example, with global {A,B,C} and a saved list {A,C}, A
    /// and C become visible and B hidden. Columns in the food search control and both menu trees
    /// are then rebuilt, and a menu change is raised; the current menu control and the trees may be
    /// null and are then skipped.
    /// </summary>
    private void GuardarNutrientes() {
      Proyecto.Nutrientes.Clear();
      foreach (CNutriente nut in Destino) {
        Proyecto.Nutrientes.Add(nut);
      }

      foreach (CNutriente nut in Configuracion.ConexionAQ.Nutrientes) {
        nut.Visible = Proyecto.Nutrientes.Contains(nut);
      }
      ControlAlimentos.RecostruirColumnas();
      Mp.controlMenuActual?.ManArbol?.RecargarColumnas();
      Mp.historiaNutricional.planeacionRec.ManArbol?.RecargarColumnas();
      Mp.OnCambioMenuActual(null, null);

    }

    /// <summary>
    /// Marks the project modified before saving, then rebuilds the main form's trees; closing the
    /// panel is deferred through EjecutarAsincronico so it runs after this click handler returns.
    /// </summary>
    private void saveButton_Click(object sender, System.EventArgs e) {
      Proyecto.Modificado = true;
      GuardarNutrientes();
      Mp.RecostruirArboles(true);
      Mp.EjecutarAsincronico(Mp.CerrarControlNutrientes);
    }

    private void cancelButton_Click(object sender, System.EventArgs e) {
      CerrarPanel();
    }

    /// <summary>
    /// Closes without saving; Destino's edits are never copied to the project.
    /// </summary>
    internal override void CerrarPanel() {
      Mp.EjecutarAsincronico(Mp.CerrarControlNutrientes);
    }

    /// <summary>
    /// Only ToolboxItem data is accepted, and only as a copy.
    /// </summary>
    private void PanelSelecionados_DragOver(object sender, DragEventArgs e) {
      // Determinar si el elemento arrastrado se puede mover al control nuevo
      if (e.Data.GetDataPresent(typeof(ToolboxItem))) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }

    }

    private void PanelSelecionados_DragDrop(object sender, DragEventArgs e) {
      _ = (ToolboxItem)e.Data.GetData(typeof(ToolboxItem));
    }

    /// <summary>
    /// Shared by three cell editors, so the column decides the symbol and tooltip. Setup runs only
    /// for a newly created control: the row's nutrient is stored in Tag at that moment, and the
    /// click handler captures the column and reads the nutrient back from Tag.
    /// </summary>
    private void CellButtonX_InitializeControl(object sender, CellEditorInitializeEventArgs e) {
      if (e.NewControl) {
        Column columna = e.CellWidget.Column;
        var boton = (ButtonX) e.Control;
        boton.AccessibleRole = AccessibleRole.PushButton;
        boton.ColorTable = eButtonColor.OrangeWithBackground;
        boton.Style = eDotNetBarStyle.StyleManagerControlled;
        boton.SymbolSize = 16f;
        boton.Tag = e.CellWidget.Row.Item as CNutriente;
        boton.Click += (o, args) => {
          var b = o as ButtonX;
          ProcesarClic(columna, b.Tag as CNutriente);
        };
        if (columna == colSubir) {
          boton.Symbol = "\uF062";
          boton.Tooltip = "Subir grupo";
        } else if (columna == colBajar) {
          boton.Symbol = "\uF063";
          boton.Tooltip = "Bajar";
        } else if (columna == colBorrar) {
          boton.Tooltip = "Borrar";
          boton.Symbol = "\uF00D";
        }
      }
    }

    /// <summary>
    /// A null nutrient is ignored. After removal the picker is refreshed with the shorter list so
    /// the removed nutrient can be chosen again.
    /// </summary>
    public void BorrarGrupo(CNutriente registro) {
      if (registro == null)
        return;
      Destino.Remove(registro);
      arbolRegistro.UpdateRows(true);
      controlNutrientes.Desactivar(Destino.ToList());
    }

    /// <summary>
    /// IndexOf gives -1 for null or absent and 0 for the first row; both are ignored. With [A,B,C],
    /// moving C up calls Move(2,1) and gives [A,C,B].
    /// </summary>
    public void SubirGrupo(CNutriente registro) {
      var indActual = Destino.IndexOf(registro);
      if (indActual <= 0)
        return;
      Destino.Move(indActual, indActual - 1);
      arbolRegistro.UpdateRows(true);
      arbolRegistro.SelectedItem = registro;
    }

    /// <summary>
    /// An absent nutrient (-1) or the last row is ignored. With [A,B,C], moving A down calls
    /// Move(0,1) and gives [B,A,C].
    /// </summary>
    public void BajarGrupo(CNutriente registro) {
      var indActual = Destino.IndexOf(registro);
      if (indActual < 0 || indActual == Destino.Count - 1)
        return;
      Destino.Move(indActual, indActual + 1);
      arbolRegistro.UpdateRows(true);
      arbolRegistro.SelectedItem = registro;
    }

    /// <summary>
    /// Clicks in any other column do nothing.
    /// </summary>
    private void ProcesarClic(Column columna, CNutriente grupo) {
      if (columna == colSubir)
        SubirGrupo(grupo);
      else if (columna == colBajar)
        BajarGrupo(grupo);
      else if (columna == colBorrar)
        BorrarGrupo(grupo);
    }

    /// <summary>
    /// Every row gets the same fixed symbol; the row's data is not consulted.
    /// </summary>
    private void CellImagen_InitializeControl(object sender, CellEditorInitializeEventArgs e) {
      if (e.NewControl) {
        var columna = e.CellWidget.Column;
        var boton = (LabelX)e.Control;
        boton.AccessibleRole = AccessibleRole.PushButton;
        boton.Style = eDotNetBarStyle.StyleManagerControlled;
        boton.SymbolSize = 12f;
        boton.Symbol = "\uF043";
      }
    }

    /// <summary>
    /// The dialog receives a snapshot of the current list, and its additions go through
    /// OnAgregarNutriente, so duplicates are still filtered. The using block disposes it after the
    /// modal dialog closes.
    /// </summary>
    private void BtnAgregar_Click(object sender, EventArgs e) {
      using (var frm = new AgregarNutrientesDlg()) {
        frm.NutrientesUsados = Destino.ToList();
        frm.controlNutrientes.AgregarNutriente += OnAgregarNutriente;
        frm.ShowDialog();
      }
    }

    /// <summary>
    /// The row binding fills the cell first, which supplies Nombre for the name column. Only the
    /// three action columns then get an icon from the main form's image list and a tooltip; any
    /// other column keeps just the bound data.
    /// </summary>
    private void ArbolRegistro_GetCellData(object sender, GetCellDataEventArgs e) {
      arbolRegistro.GetRowBinding(e.Row).GetCellData(e.Row, e.Column, e.CellData);
      if (e.Column == colNombre)
        return;
      Image img = null;
      string tool = "";
      if (e.Column == colBorrar) {
        img = FormMenusPlus.Principal.ilSmall.Images[Iconos.Borrar];
        tool = "Borrar";
      } else if (e.Column == colSubir) {
        img = FormMenusPlus.Principal.ilSmall.Images[Iconos.Subir];
        tool = "Subir";
      } else if (e.Column == colBajar) {
        img = FormMenusPlus.Principal.ilSmall.Images[Iconos.Bajar];
        tool = "Bajar";
      } else {
        return;
      }
      e.CellData.ToolTip = tool;
      e.CellData.AlwaysDisplayToolTip = true;
      VirtualTreeUtil.CeldaImagen(e, img);
    }

    /// <summary>
    /// Expects the sender to be a CellWidget. The column is read now, but the action is deferred,
    /// so the list changes only after the click event has finished.
    /// </summary>
    private void ArbolRegistro_CellClick(object sender, System.EventArgs e) {
      var widget = sender as CellWidget;
      var column = widget.Column;
      FormMenusPlus.Principal.EjecutarAsincronico(() => ProcesarClic(column, widget.Row.Item as CNutriente));
    }

    /// <summary>
    /// With nothing selected the argument is null, and each Subir, Bajar and Borrar action below
    /// ignores null.
    /// </summary>
    private void BtnSubir_Click(object sender, EventArgs e) {
      SubirGrupo(arbolRegistro.SelectedItem as CNutriente);
    }

    private void BtnBajar_Click(object sender, EventArgs e) {
      BajarGrupo(arbolRegistro.SelectedItem as CNutriente);
    }


    private void btnBorrar_Click(object sender, EventArgs e) {
      BorrarGrupo(arbolRegistro.SelectedItem as CNutriente);
    }

    /// <summary>
    /// Checked is toggled by hand; the panel fills its parent when checked and is undocked
    /// otherwise.
    /// </summary>
    private void btnMaximizar_Click(object sender, System.EventArgs e) {
      btnMaximizar.Checked = !btnMaximizar.Checked;
      this.Dock = btnMaximizar.Checked ? DockStyle.Fill : DockStyle.None;
    }

    /// <summary>
    /// Builds a container holding three right-docked symbol buttons and a title carrying the item's
    /// text. The title is added last, so with LastChildFill it takes the remaining width. None of
    /// these buttons gets a click handler here.
    /// </summary>
    internal static DevComponents.DotNetBar.BaseItem bcs(ToolboxItem item) {
      var ret = new ItemDockContainer() { LastChildFill = true };
      var button2 = new ButtonItem() { ImagePaddingHorizontal = 6, Symbol = "\uF00D", SymbolSize = 16f };
      ret.SetDock(button2, eItemDock.Right);
      ret.SubItems.Add(button2);

      var button7 = new ButtonItem() { ImagePaddingHorizontal = 6, Symbol = "\uF063", SymbolSize = 16f };
      ret.SetDock(button7, eItemDock.Right);
      ret.SubItems.Add(button7);

      var button1 = new ButtonItem() {
        ImagePaddingHorizontal = 6, Symbol = "\uF062", SymbolSize = 16f
      };
      ret.SetDock(button1, eItemDock.Right);
      ret.SubItems.Add(button1);

      var titulo = new ButtonItem() {
        ForeColor = Color.Black, ButtonStyle = eButtonStyle.ImageAndText, ImagePosition = eImagePosition.Left
      };
      titulo.Text = (item.Text);
      titulo.Symbol = "\uF043";
      var button3 = titulo;
      ret.SubItems.Add(button3);

      return ret;
    }

    private IContainer components;
    private PanelEx panelEx1;
    private PanelEx panelEx3;
    private ButtonX saveButton;
    private ButtonX cancelButton;
    private VirtualTree arbolRegistro;
    private Column colNombre;
    private Column colImagen;
    private CellEditor cellImagen;
    private LabelX labelX1;
    private Column colSubir;
    private Column colBajar;
    private Column colBorrar;
    private CellEditor cellEditor1;
    private UniversalEditBox universalEditBox1;
    private CellEditor cellEditorReadOnly;
    private ReadOnlyUniversalEditBox readOnlyUniversalEditBox1;
    private CellEditor cellButtonX;
    private ButtonX buttonX2;
    private CellEditor cellQuitar;
    private ButtonX buttonX3;
    private CellEditor cellBajar;
    private ButtonX buttonX4;
    private ObjectRowBinding bindingGrupoEtario;
    private MetroToolbar metroToolbar1;
    private ButtonItem btnSubir;
    private ButtonItem btnBajar;
    private ButtonItem btnBorrar;
    private MetroToolbar barTitulo;
    private LabelItem labelEncabezado;
    private ButtonItem btnMaximizar;
    private ButtonItem btnCerrar;
    private SplitContainer splitContainer1;
    internal NutrientesControl controlNutrientes;
    private LabelItem labelItem2;
    private MetroToolbar metroToolbar2;
    private LabelItem labelItem3;
    private ButtonItem btnSelMacro;
    private PanelEx panelEx2;
    private PanelEx panelEx4;

    /// <summary>
    /// Disposes the designer's component container before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a title bar, a split container with the selected tree on the left (350 wide) and
    /// the picker on the right, and a bottom bar with save and close. The tree binds CNutriente
    /// rows, showing Nombre in colNombre, with no headers, no root row and single selection.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      ObjectCellBinding objectCellBinding1 = new ObjectCellBinding();
      this.colNombre = new Column();
      this.colSubir = new Column();
      this.cellButtonX = new CellEditor();
      this.buttonX2 = new ButtonX();
      this.colBajar = new Column();
      this.cellBajar = new CellEditor();
      this.buttonX4 = new ButtonX();
      this.colBorrar = new Column();
      this.cellQuitar = new CellEditor();
      this.buttonX3 = new ButtonX();
      this.panelEx1 = new PanelEx();
      this.panelEx3 = new PanelEx();
      this.saveButton = new ButtonX();
      this.cancelButton = new ButtonX();
      this.arbolRegistro = new VirtualTree();
      this.colImagen = new Column();
      this.cellImagen = new CellEditor();
      this.labelX1 = new LabelX();
      this.cellEditor1 = new CellEditor();
      this.universalEditBox1 = new UniversalEditBox();
      this.cellEditorReadOnly = new CellEditor();
      this.readOnlyUniversalEditBox1 = new ReadOnlyUniversalEditBox();
      this.bindingGrupoEtario = new ObjectRowBinding();
      this.metroToolbar1 = new MetroToolbar();
      this.labelItem2 = new LabelItem();
      this.btnBorrar = new ButtonItem();
      this.btnSubir = new ButtonItem();
      this.btnBajar = new ButtonItem();
      this.barTitulo = new MetroToolbar();
      this.labelEncabezado = new LabelItem();
      this.btnMaximizar = new ButtonItem();
      this.btnCerrar = new ButtonItem();
      this.splitContainer1 = new SplitContainer();
      this.panelEx4 = new PanelEx();
      this.panelEx2 = new PanelEx();
      this.controlNutrientes = new NutrientesControl();
      this.metroToolbar2 = new MetroToolbar();
      this.labelItem3 = new LabelItem();
      this.btnSelMacro = new ButtonItem();
      this.panelEx3.SuspendLayout();
      ((ISupportInitialize)(this.arbolRegistro)).BeginInit();
      ((ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.panelEx4.SuspendLayout();
      this.panelEx2.SuspendLayout();
      this.SuspendLayout();
      // 
      // colNombre
      // 
      this.colNombre.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
      this.colNombre.Caption = "Nombre";
      this.colNombre.MaxAutoSizeWidth = 400;
      this.colNombre.MinWidth = 150;
      this.colNombre.Name = "colNombre";
      this.colNombre.Pinned = true;
      this.colNombre.Width = 150;
      // 
      // colSubir
      // 
      this.colSubir.Active = false;
      this.colSubir.Caption = "";
      this.colSubir.MinWidth = 22;
      this.colSubir.Name = "colSubir";
      this.colSubir.Resizable = false;
      this.colSubir.Width = 22;
      // 
      // cellButtonX
      // 
      this.cellButtonX.Control = this.buttonX2;
      this.cellButtonX.DisplayMode = CellEditorDisplayMode.Always;
      this.cellButtonX.InitializeControl += new CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
      // 
      // buttonX2
      // 
      this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
      this.buttonX2.Location = new Point(0, 0);
      this.buttonX2.Name = "buttonX2";
      this.buttonX2.Size = new Size(0, 0);
      this.buttonX2.TabIndex = 59;
      this.buttonX2.Visible = false;
      // 
      // colBajar
      // 
      this.colBajar.Active = false;
      this.colBajar.Caption = "";
      this.colBajar.MinWidth = 22;
      this.colBajar.Name = "colBajar";
      this.colBajar.Resizable = false;
      this.colBajar.Width = 22;
      // 
      // cellBajar
      // 
      this.cellBajar.Control = this.buttonX4;
      this.cellBajar.DisplayMode = CellEditorDisplayMode.Always;
      this.cellBajar.InitializeControl += new CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
      // 
      // buttonX4
      // 
      this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
      this.buttonX4.Location = new Point(0, 0);
      this.buttonX4.Name = "buttonX4";
      this.buttonX4.Size = new Size(0, 0);
      this.buttonX4.TabIndex = 61;
      this.buttonX4.Visible = false;
      // 
      // colBorrar
      // 
      this.colBorrar.Caption = "";
      this.colBorrar.MinWidth = 22;
      this.colBorrar.Name = "colBorrar";
      this.colBorrar.Resizable = false;
      this.colBorrar.Width = 22;
      // 
      // cellQuitar
      // 
      this.cellQuitar.Control = this.buttonX3;
      this.cellQuitar.DisplayMode = CellEditorDisplayMode.Always;
      this.cellQuitar.InitializeControl += new CellEditorInitializeHandler(this.CellButtonX_InitializeControl);
      // 
      // buttonX3
      // 
      this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
      this.buttonX3.Location = new Point(0, 0);
      this.buttonX3.Name = "buttonX3";
      this.buttonX3.Size = new Size(0, 0);
      this.buttonX3.TabIndex = 60;
      this.buttonX3.Visible = false;
      // 
      // panelEx1
      // 
      this.panelEx1.CanvasColor = SystemColors.Control;
      this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
      this.panelEx1.DisabledBackColor = Color.Empty;
      this.panelEx1.Dock = DockStyle.Fill;
      this.panelEx1.Location = new Point(0, 38);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new Size(911, 414);
      this.panelEx1.Style.Alignment = StringAlignment.Center;
      this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
      this.panelEx1.Style.Border = eBorderType.SingleLine;
      this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      this.panelEx1.TabIndex = 10;
      // 
      // panelEx3
      // 
      this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
      this.panelEx3.Controls.Add(this.saveButton);
      this.panelEx3.Controls.Add(this.cancelButton);
      this.panelEx3.DisabledBackColor = Color.Empty;
      this.panelEx3.Dock = DockStyle.Bottom;
      this.panelEx3.Location = new Point(0, 452);
      this.panelEx3.Name = "panelEx3";
      this.panelEx3.Size = new Size(911, 56);
      this.panelEx3.Style.Alignment = StringAlignment.Center;
      this.panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
      this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
      this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
      this.panelEx3.Style.GradientAngle = 90;
      this.panelEx3.TabIndex = 54;
      // 
      // saveButton
      // 
      this.saveButton.AccessibleRole = AccessibleRole.PushButton;
      this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.saveButton.ColorTable = eButtonColor.OrangeWithBackground;
      this.saveButton.Location = new Point(713, 6);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new Size(88, 29);
      this.saveButton.Style = eDotNetBarStyle.StyleManagerControlled;
      this.saveButton.TabIndex = 35;
      this.saveButton.Text = "Guardar";
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
      this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
      this.cancelButton.Location = new Point(807, 6);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(88, 29);
      this.cancelButton.Style = eDotNetBarStyle.StyleManagerControlled;
      this.cancelButton.TabIndex = 34;
      this.cancelButton.Text = "Cerrar";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // arbolRegistro
      // 
      this.arbolRegistro.Columns.Add(this.colNombre);
      this.arbolRegistro.Columns.Add(this.colImagen);
      this.arbolRegistro.Columns.Add(this.colSubir);
      this.arbolRegistro.Columns.Add(this.colBajar);
      this.arbolRegistro.Columns.Add(this.colBorrar);
      this.arbolRegistro.Dock = DockStyle.Fill;
      this.arbolRegistro.EditOnKeyPress = true;
      this.arbolRegistro.Editors.Add(this.cellEditor1);
      this.arbolRegistro.Editors.Add(this.cellEditorReadOnly);
      this.arbolRegistro.Editors.Add(this.cellButtonX);
      this.arbolRegistro.Editors.Add(this.cellQuitar);
      this.arbolRegistro.Editors.Add(this.cellBajar);
      this.arbolRegistro.Editors.Add(this.cellImagen);
      this.arbolRegistro.Location = new Point(2, 32);
      this.arbolRegistro.MainColumn = this.colNombre;
      this.arbolRegistro.MinRowHeight = 22;
      this.arbolRegistro.Name = "arbolRegistro";
      this.arbolRegistro.PrefixColumn = this.colImagen;
      this.arbolRegistro.RowBindings.Add(this.bindingGrupoEtario);
      this.arbolRegistro.RowHeight = 22;
      this.arbolRegistro.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.Single;
      this.arbolRegistro.ShowColumnHeaders = false;
      this.arbolRegistro.ShowRootRow = false;
      this.arbolRegistro.Size = new Size(346, 380);
      this.arbolRegistro.TabIndex = 64;
      this.arbolRegistro.GetCellData += new GetCellDataHandler(this.ArbolRegistro_GetCellData);
      this.arbolRegistro.CellClick += new System.EventHandler(this.ArbolRegistro_CellClick);
      // 
      // colImagen
      // 
      this.colImagen.Caption = null;
      this.colImagen.CellEditor = this.cellImagen;
      this.colImagen.MinWidth = 22;
      this.colImagen.Name = "colImagen";
      this.colImagen.Pinned = true;
      this.colImagen.Resizable = false;
      this.colImagen.Width = 22;
      // 
      // cellImagen
      // 
      this.cellImagen.Control = this.labelX1;
      this.cellImagen.DisplayMode = CellEditorDisplayMode.Always;
      this.cellImagen.InitializeControl += new CellEditorInitializeHandler(this.CellImagen_InitializeControl);
      // 
      // labelX1
      // 
      this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
      this.labelX1.Location = new Point(0, 0);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new Size(0, 0);
      this.labelX1.TabIndex = 62;
      this.labelX1.Visible = false;
      // 
      // cellEditor1
      // 
      this.cellEditor1.Control = this.universalEditBox1;
      // 
      // universalEditBox1
      // 
      this.universalEditBox1.Location = new Point(212, 34);
      this.universalEditBox1.Name = "universalEditBox1";
      this.universalEditBox1.Size = new Size(195, 21);
      this.universalEditBox1.TabIndex = 63;
      this.universalEditBox1.Visible = false;
      // 
      // cellEditorReadOnly
      // 
      this.cellEditorReadOnly.Control = this.readOnlyUniversalEditBox1;
      // 
      // readOnlyUniversalEditBox1
      // 
      this.readOnlyUniversalEditBox1.Location = new Point(0, 0);
      this.readOnlyUniversalEditBox1.Name = "readOnlyUniversalEditBox1";
      this.readOnlyUniversalEditBox1.Size = new Size(195, 21);
      this.readOnlyUniversalEditBox1.TabIndex = 58;
      this.readOnlyUniversalEditBox1.Visible = false;
      // 
      // bindingGrupoEtario
      // 
      objectCellBinding1.Column = this.colNombre;
      objectCellBinding1.Editor = null;
      objectCellBinding1.Field = "Nombre";
      this.bindingGrupoEtario.CellBindings.Add(objectCellBinding1);
      this.bindingGrupoEtario.Name = "bindingGrupoEtario";
      this.bindingGrupoEtario.TypeName = "CNutriente";
      // 
      // metroToolbar1
      // 
      this.metroToolbar1.BackColor = Color.White;
      this.metroToolbar1.BackgroundStyle.CornerType = eCornerType.Square;
      this.metroToolbar1.ContainerControlProcessDialogKey = true;
      this.metroToolbar1.Dock = DockStyle.Top;
      this.metroToolbar1.DragDropSupport = true;
      this.metroToolbar1.ExpandButtonVisible = false;
      this.metroToolbar1.Font = new Font("Segoe UI", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.metroToolbar1.ForeColor = Color.Black;
      this.metroToolbar1.Items.AddRange(new BaseItem[] {
        this.labelItem2,
        this.btnBorrar,
        this.btnSubir,
        this.btnBajar});
      this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.metroToolbar1.Location = new Point(2, 2);
      this.metroToolbar1.Name = "metroToolbar1";
      this.metroToolbar1.Size = new Size(346, 30);
      this.metroToolbar1.TabIndex = 78;
      this.metroToolbar1.Text = "metroToolbar1";
      // 
      // labelItem2
      // 
      this.labelItem2.FontBold = true;
      this.labelItem2.ImageTextSpacing = 16;
      this.labelItem2.Name = "labelItem2";
      this.labelItem2.Text = "  Seleccionados";
      // 
      // btnBorrar
      // 
      this.btnBorrar.ItemAlignment = eItemAlignment.Center;
      this.btnBorrar.Name = "btnBorrar";
      this.btnBorrar.Symbol = "\uF014";
      this.btnBorrar.Text = "Borrar";
      this.btnBorrar.Tooltip = "Borrar el nutriente seleccionado";
      this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
      // 
      // btnSubir
      // 
      this.btnSubir.ItemAlignment = eItemAlignment.Far;
      this.btnSubir.Name = "btnSubir";
      this.btnSubir.Symbol = "\uF062";
      this.btnSubir.Text = "Subir";
      this.btnSubir.Tooltip = "Subir el nutriente seleccionado";
      this.btnSubir.Click += new System.EventHandler(this.BtnSubir_Click);
      // 
      // btnBajar
      // 
      this.btnBajar.ItemAlignment = eItemAlignment.Far;
      this.btnBajar.Name = "btnBajar";
      this.btnBajar.Symbol = "\uF063";
      this.btnBajar.Text = "Bajar";
      this.btnBajar.Tooltip = "Bajar el nutriente seleccionado";
      this.btnBajar.Click += new System.EventHandler(this.BtnBajar_Click);
      // 
      // barTitulo
      // 
      this.barTitulo.BackColor = Color.White;
      this.barTitulo.BackgroundStyle.CornerType = eCornerType.Square;
      this.barTitulo.ContainerControlProcessDialogKey = true;
      this.barTitulo.Dock = DockStyle.Top;
      this.barTitulo.DragDropSupport = true;
      this.barTitulo.ExpandButtonVisible = false;
      this.barTitulo.Font = new Font("Segoe UI", 14.25F);
      this.barTitulo.ForeColor = Color.Black;
      this.barTitulo.Items.AddRange(new BaseItem[] {
        this.labelEncabezado,
        this.btnMaximizar,
        this.btnCerrar});
      this.barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.barTitulo.Location = new Point(0, 0);
      this.barTitulo.Name = "barTitulo";
      this.barTitulo.Size = new Size(911, 38);
      this.barTitulo.TabIndex = 85;
      // 
      // labelEncabezado
      // 
      this.labelEncabezado.FontBold = true;
      this.labelEncabezado.ImageTextSpacing = 16;
      this.labelEncabezado.Name = "labelEncabezado";
      this.labelEncabezado.Symbol = "\uF043";
      this.labelEncabezado.Text = "Nutrientres seleccionados";
      // 
      // btnMaximizar
      // 
      this.btnMaximizar.ItemAlignment = eItemAlignment.Far;
      this.btnMaximizar.Name = "btnMaximizar";
      this.btnMaximizar.Symbol = "\uF096";
      this.btnMaximizar.Text = "Maximizar";
      this.btnMaximizar.Tooltip = "Maximizar";
      this.btnMaximizar.Click += new System.EventHandler(this.btnMaximizar_Click);
      // 
      // btnCerrar
      // 
      this.btnCerrar.ItemAlignment = eItemAlignment.Far;
      this.btnCerrar.Name = "btnCerrar";
      this.btnCerrar.Symbol = "\uF00D";
      this.btnCerrar.Text = "Cerrar";
      this.btnCerrar.Tooltip = "Cerrar";
      this.btnCerrar.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = DockStyle.Fill;
      this.splitContainer1.Location = new Point(0, 38);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.panelEx4);
      this.splitContainer1.Panel2.Controls.Add(this.panelEx2);
      this.splitContainer1.Size = new Size(911, 414);
      this.splitContainer1.SplitterDistance = 350;
      this.splitContainer1.TabIndex = 86;
      // 
      // panelEx4
      // 
      this.panelEx4.CanvasColor = SystemColors.Control;
      this.panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
      this.panelEx4.Controls.Add(this.arbolRegistro);
      this.panelEx4.Controls.Add(this.metroToolbar1);
      this.panelEx4.DisabledBackColor = Color.Empty;
      this.panelEx4.Dock = DockStyle.Fill;
      this.panelEx4.Location = new Point(0, 0);
      this.panelEx4.Name = "panelEx4";
      this.panelEx4.Padding = new Padding(2);
      this.panelEx4.Size = new Size(350, 414);
      this.panelEx4.Style.Alignment = StringAlignment.Center;
      this.panelEx4.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
      this.panelEx4.Style.Border = eBorderType.SingleLine;
      this.panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
      this.panelEx4.Style.BorderWidth = 2;
      this.panelEx4.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
      this.panelEx4.Style.GradientAngle = 90;
      this.panelEx4.TabIndex = 79;
      this.panelEx4.Text = "panelEx4";
      // 
      // panelEx2
      // 
      this.panelEx2.CanvasColor = SystemColors.Control;
      this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
      this.panelEx2.Controls.Add(this.controlNutrientes);
      this.panelEx2.Controls.Add(this.metroToolbar2);
      this.panelEx2.DisabledBackColor = Color.Empty;
      this.panelEx2.Dock = DockStyle.Fill;
      this.panelEx2.Location = new Point(0, 0);
      this.panelEx2.Name = "panelEx2";
      this.panelEx2.Padding = new Padding(2);
      this.panelEx2.Size = new Size(557, 414);
      this.panelEx2.Style.Alignment = StringAlignment.Center;
      this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
      this.panelEx2.Style.Border = eBorderType.SingleLine;
      this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
      this.panelEx2.Style.BorderWidth = 2;
      this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
      this.panelEx2.Style.GradientAngle = 90;
      this.panelEx2.TabIndex = 63;
      this.panelEx2.Text = "panelEx2";
      // 
      // controlNutrientes
      // 
      this.controlNutrientes.BackColor = Color.White;
      this.controlNutrientes.Dock = DockStyle.Fill;
      this.controlNutrientes.ForeColor = Color.Black;
      this.controlNutrientes.Location = new Point(2, 31);
      this.controlNutrientes.Name = "controlNutrientes";
      this.controlNutrientes.Size = new Size(553, 381);
      this.controlNutrientes.TabIndex = 60;
      // 
      // metroToolbar2
      // 
      this.metroToolbar2.BackColor = Color.White;
      this.metroToolbar2.BackgroundStyle.CornerType = eCornerType.Square;
      this.metroToolbar2.ContainerControlProcessDialogKey = true;
      this.metroToolbar2.Dock = DockStyle.Top;
      this.metroToolbar2.DragDropSupport = true;
      this.metroToolbar2.ExpandButtonVisible = false;
      this.metroToolbar2.Font = new Font("Segoe UI", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.metroToolbar2.ForeColor = Color.Black;
      this.metroToolbar2.Items.AddRange(new BaseItem[] {
        this.labelItem3,
        this.btnSelMacro});
      this.metroToolbar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.metroToolbar2.Location = new Point(2, 2);
      this.metroToolbar2.Name = "metroToolbar2";
      this.metroToolbar2.Size = new Size(553, 29);
      this.metroToolbar2.TabIndex = 62;
      this.metroToolbar2.Text = "metroToolbar2";
      // 
      // labelItem3
      // 
      this.labelItem3.FontBold = true;
      this.labelItem3.ImageTextSpacing = 16;
      this.labelItem3.Name = "labelItem3";
      this.labelItem3.Text = "  Disponibles";
      // 
      // btnSelMacro
      // 
      this.btnSelMacro.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnSelMacro.ImagePaddingHorizontal = 16;
      this.btnSelMacro.ItemAlignment = eItemAlignment.Far;
      this.btnSelMacro.Name = "btnSelMacro";
      this.btnSelMacro.Symbol = "57390";
      this.btnSelMacro.SymbolSet = eSymbolSet.Material;
      this.btnSelMacro.Text = "Agregar Macronutrientes";
      this.btnSelMacro.Click += new System.EventHandler(this.btnSelMacro_Click);
      // 
      // ucSeleccionarNutrientes
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.universalEditBox1);
      this.Controls.Add(this.labelX1);
      this.Controls.Add(this.buttonX2);
      this.Controls.Add(this.buttonX4);
      this.Controls.Add(this.buttonX3);
      this.Controls.Add(this.panelEx1);
      this.Controls.Add(this.panelEx3);
      this.Controls.Add(this.readOnlyUniversalEditBox1);
      this.Controls.Add(this.barTitulo);
      this.Name = "ucSeleccionarNutrientes";
      this.Size = new Size(911, 508);
      this.panelEx3.ResumeLayout(false);
      ((ISupportInitialize)(this.arbolRegistro)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.panelEx4.ResumeLayout(false);
      this.panelEx2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
