/*
 * Edits a price list of foods held by Configuracion.ServidorPrecios, showing its foods in a
 * virtual tree with a property inspector beside it. Each user command is registered as an
 * AccionGui keyed by AccionMenusPlus, so toolbar buttons, the context menu, F2, Delete and double
 * click all run the same handlers. Add, modify and delete go through an editor dialog or the food
 * collection, push an undo action, then rebuild the tree and move the selection. The four lookup
 * switches and the password hash live on the server object and are copied to and from it by
 * GuardarOpciones and CargarOpciones. On closing, the button pressed decides whether prices are
 * backed up and saved or reloaded into the main form's price listing.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.Servidores;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using MenusPlus.Domain.Configuracion;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using TormeRa.Ayuda;
using TormeRa.Clases;
using TormeRa.Controles;
using TormeRa.Dialogos;
using TormeRa.Reportes;
using EvleLia;
using VelvaTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.Modulos.Precios
{
  public class PageListaPrecios : FormPage
  {
    /// <summary>
    /// Tree manager bound to the arbol control in IniciarManejadorArbol; every rebuild, selection
    /// and index lookup on this page goes through it.
    /// </summary>
    private ManArbolListaPrecios ManArbol = new ManArbolListaPrecios();
    /// <summary>
    /// Project options handed to the report built by Exportar.
    /// </summary>
    private readonly IOpcionesProyecto _opcionesProyecto = new OpcionesProyecto();
    /// <summary>
    /// Descriptor over PrecioAlimento whose weight, cost, name and portion properties are removed
    /// in the constructor.
    /// </summary>
    private readonly DynamicTypeDescriptor _plantilla = new DynamicTypeDescriptor(typeof (PrecioAlimento));
    /// <summary>
    /// Outcome chosen by the Guardar or Cerrar buttons and read in FormClosing; it stays No unless
    /// Guardar was pressed, so closing by other means follows the No branch.
    /// </summary>
    private DialogResult _resultado = DialogResult.No;
    /// <summary>
    /// Null until ProcesarSalir records whether the close was cancelled.
    /// </summary>
    private bool? CancelarCerrar;
    private readonly bool _designMode;
    private IContainer components;
    private MetroToolbar barTitulo;
    private LabelItem labelArchivo;
    private ButtonItem btnMaximizar;
    private ButtonItem btnCerrar;
    private PanelEx panelEx2;
    private ButtonX saveButton;
    private ButtonX cancelButton;
    private MetroToolbar barPrincipal;
    private ButtonItem tsbAgregar;
    private ButtonItem tsbDeshacer;
    private ButtonItem tsbRehacer;
    private ButtonItem tsbModificar;
    private ButtonItem tsbBorrar;
    private ButtonItem tsbOrdenar;
    private ButtonItem tsbBuscar;
    internal ButtonItem btnPropiedades;
    private ButtonItem btnMenuSistema;
    private ContextMenuStrip cmsArbol;
    private SplitContainer splitAlimentos;
    private VirtualTreeCw arbol;
    private Column column1;
    private CellEditor EditorUniversal;
    private UniversalEditBox universalEditBox1;
    private ucPropiedades controlPropiedades;
    private MetroToolbar metroToolbar4;
    private LabelItem labelItem7;
    private ButtonItem btnCerrarPropiedades;
    private LabelItem labelItem1;
    internal SuperTooltip superTooltip1;
    private LabelItem labelEncabezado;
    private SwitchButtonItem switchIncluirPersonalizados;
    private SwitchButtonItem switchPorNombre;
    private SwitchButtonItem switchPorCodigo;
    private SwitchButtonItem switchPorFuente;
    private ButtonItem btnArchivo;
    private ButtonItem btnExportarArchivo;
    private ButtonItem btnImportarArchivo;
    private ButtonItem btnRespaldar;
    private ButtonItem btnRestaurar;
    private LabelItem labelItem26;
    private LabelItem labelItem2;
    private ButtonItem btnImportarExcel;
    private ButtonItem btnExportarExcel;
    private ButtonItem btnPassword;
    internal ButtonItem btnAgregar;
    private LabelItem labelItem3;

    /// <summary>
    /// Not cached: every access reads the server's current Alimentos, so it follows any collection
    /// the server holds after a load or restore.
    /// </summary>
    private CIAAlimentos _alimentos
    {
      get => Configuracion.ServidorPrecios.Alimentos;
    }

    private ServidorListaPrecios _servidor => Configuracion.ServidorPrecios;

    public bool EsModificado { get; set; }

    public string HashPassword { get; set; }

    /// <summary>
    /// In design mode the constructor stops after InitializeComponent, so the designer never
    /// reaches Configuracion or the main form.
    /// </summary>
    public PageListaPrecios()
    {
      this.InitializeComponent();
      this._designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      if (this._designMode)
        return;
      // Lets the inspector report edits back so the tree can be rebuilt and undo recorded.
      this.controlPropiedades.OnActualizarItemArbol = new ActualizarItemArbolDelegate(this.OnActualizarItemArbol);
      this._plantilla.RemoveProperty("PesoCocido");
      this._plantilla.RemoveProperty("PesoBruto");
      this._plantilla.RemoveProperty("PesoCocido");
      this._plantilla.RemoveProperty("PesoNeto");
      this._plantilla.RemoveProperty("Costo");
      this._plantilla.RemoveProperty("Nombre");
      this._plantilla.RemoveProperty("Porcion");
      // The grid hides the same property names that were taken off the descriptor above.
      this.controlPropiedades.GrillaPropiedades.IgnoredProperties = new string[7]
      {
        "PesoCocido",
        "PesoBruto",
        "PesoCocido",
        "PesoNeto",
        "Costo",
        "Nombre",
        "Porcion"
      };
      this.controlPropiedades.navCategorias.Visible = false;
      // A failure while wiring the tree, menus or actions shows one message but does not stop the
      // constructor; key handling and the title bar are still hooked up afterwards.
      try
      {
        this.arbol.HeaderHeight *= 2;
        this.IniciarManejadorArbol();
        this.CargarMenuContextual();
        this.cmsArbol.ImageList = FormMenusPlus.Principal.ilSmall;
        this.InicarAcciones();
        this.SetTitle();
        this.AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle.ImageAndText);
      }
      catch (Exception ex)
      {
        int num = (int) FormUtil.MensajeError("Error al intentar acceder a los alimentos personalizados", "Error en alimentos personalizados");
      }
      // Routes keys seen by the tree to ProcesarComandosArbol, which returns true for the keys it
      // handles.
      this.arbol.ProcesarComandos = (Func<Keys, bool>) (c => this.ProcesarComandosArbol(c));
      this.EnlazarPanelTitulo(this.barTitulo);
      this.btnMenuSistema.ExpandChange += new EventHandler(this.btnMenuSistema_ExpandChange);
    }

    /// <summary>
    /// Points the inspector at the selected item and returns true, or clears it and returns false
    /// when nothing is selected.
    /// </summary>
    private bool PropiedadesItemArbol()
    {
      if (this.ItemArbol == null)
      {
        this.controlPropiedades.ItemArbol = null;
        return false;
      }
      this.controlPropiedades.ItemArbol = this.ItemArbol;
      return true;
    }

    /// <summary>
    /// Selects index 1 only when the tree holds more than one row; with zero or one row the
    /// selection is left as it is.
    /// </summary>
    private void SeleccionarItem()
    {
      int index = 1;
      if (index >= this.ManArbol.GetItemCount())
        return;
      this.ManArbol.SetSelectedIndex(index);
    }

    /// <summary>
    /// Called by the inspector after it edits an item. EsCambioValor is raised only for the
    /// duration of the rebuild. The action captured when the item was selected is then pushed as
    /// undo, and a fresh one is captured from the current item so a later edit has its own starting
    /// point.
    /// </summary>
    public void OnActualizarItemArbol(CIAItemArbol itemArbol, string propiedad, bool esCambioValor)
    {
      this.ManArbol.EsCambioValor = esCambioValor;
      this.ManArbol.RebuildAll(true);
      this.ManArbol.EsCambioValor = false;
      this.AgregarDeshacerAccion(this.AccionSeleccionada);
      this.CrearAccionSeleccionada(this.ItemArbol);
    }

    /// <summary>
    /// Comparison used by OrdenarAlimentos: culture-aware string order of Nombre; a null Nombre on
    /// the first argument throws.
    /// </summary>
    private int ItemArbolCompare(object i1, object i2)
    {
      return ((EnlaceNodoGUI) (CIAItemArbol) i1).Nombre.CompareTo(((EnlaceNodoGUI) (CIAItemArbol) i2).Nombre);
    }

    /// <summary>
    /// Runs only when EjecutarShortCut allows it and the user confirms the editor dialog; the new
    /// food is already in the collection before its undo action is recorded.
    /// </summary>
    private void AgregarAlimento(object sender)
    {
      try
      {
        if (!this.EjecutarShortCut(sender) || !this.CrearAlimento(out CIAAlimento alimento, "", "", null, null))
          return;
        this.NuevaAccionAgregar(alimento, null);
        this.ManArbol.RebuildAll(true);
        this.PropiedadesItemArbol();
        this.SeleccionarItemEstado(alimento, "Alimento agregado");
        this.ActualizarArbol();
      }
      catch (Exception ex)
      {
        int num = (int) FormUtil.MensajeError("Se presento un error al agregar el alimento.", "Agregar Alimento");
      }
    }

    /// <summary>
    /// Deletes every selected food after one confirmation; an empty selection or any answer but Yes
    /// does nothing. Each food gets its own undo action.
    /// </summary>
    private void BorrarAlimento(object sender)
    {
      try
      {
        if (!this.EjecutarShortCut(sender))
          return;
        LItemArbol list = ArbolUtil.CostruirListaItemArbol(this.GetManArbol().SelectedItems());
        if (list.Count == 0 || FormUtil.MensajePreguntaSiNo("¿Desea borrar los elementos seleccionados?", "Mensaje del sistema") != DialogResult.Yes)
          return;
        list.ForEach((Action<CIAItemArbol>) (i => this.BorrarAlimento((CIAAlimento) i)));
      }
      catch
      {
        int num = (int) FormUtil.MensajeError("Error al realizar la operación", "Alimentos Estandar - Borrar");
      }
    }

    /// <summary>
    /// The undo action is recorded before removal, and the index is read while the food is still in
    /// the tree so the selection can return to the same position.
    /// </summary>
    private void BorrarAlimento(CIAAlimento alimento)
    {
      this.NuevaAccionBorrar(alimento);
      using (this.CronometrarAccion("Borrar alimento"))
      {
        int index = this.ManArbol.IndexOf(alimento);
        this.BorrarAlimento(alimento, index);
      }
    }

    /// <summary>
    /// After removal the row at the old index, now the next food, is selected with a status
    /// message.
    /// </summary>
    private void BorrarAlimento(CIAAlimento alimento, int indice)
    {
      this._alimentos.Borrar(alimento);
      this.ActualizarArbol();
      this.SeleccionarItem(indice, "Elemento Borrado");
    }

    /// <summary>
    /// The search dialog works on the same tree and selects a match through SeleccionarItem.
    /// </summary>
    private void BuscarAlimento()
    {
      using (DlgBuscar dlgBuscar = new DlgBuscar() { MArbol = this.ManArbol.Arbol, SelectItem = new OpSeleccionar(this.SeleccionarItem) })
        FormUtil.MostrarDialogo(dlgBuscar, false);
    }

    /// <summary>
    /// Returns false, leaving the collection untouched, when the editor is cancelled; the out value
    /// is still assigned in that case. Without iniciado a new food with a fresh Guid is built, and
    /// when almTabla is given it is linked to that source table before editing.
    /// </summary>
    internal bool CrearAlimento(
      out CIAAlimento alimento,
      string nombre = "",
      string descripcion = "",
      CIAAlimentoTabla almTabla = null,
      CIAAlimento iniciado = null)
    {
      if (iniciado == null)
      {
        CIAAlimento ciaAlimento = new CIAAlimento()
        {
          Nombre = nombre,
          Descripcion = descripcion
        };
        alimento = ciaAlimento;
        alimento.SetID(Guid.NewGuid());
        if (almTabla != null)
        {
          alimento.SetFuenteAlimentos(almTabla.IdFuenteBD, almTabla.IdCodigoBD, true, true, true);
          alimento.SincronizarItem();
        }
      }
      else
        alimento = iniciado;
      // On OK the edited data is copied in, the item is synced and only then associated with the
      // collection.
      if (!PageListaPrecios.ModificarAlimento(alimento, true))
        return false;
      alimento.SincronizarItem();
      this._alimentos.Asociar(alimento);
      return true;
    }

    private void Exportar()
    {
      try
      {
        new ReporteAlimentosPersonalizados(this._opcionesProyecto)
        {
          EsPrecios = true
        }.GenerarReporte();
      }
      catch
      {
        int num = (int) FormUtil.MensajeError("Error al generar el reporte", "Reporte Lista de Alimentos");
      }
    }

    /// <summary>
    /// Copies the dialog's edited food into alm by writing it to a CAttribParser and loading alm
    /// from the same parser, then syncs the item.
    /// </summary>
    private static void GuardarAlimento(CIAAlimento alm, TEditorFuenteCQ dlg)
    {
      CAttribParser cattribParser = new CAttribParser();
      cattribParser.Clear();
      dlg.Alimento.Guardar(cattribParser, null);
      alm.Cargar(cattribParser, null);
      alm.SincronizarItem();
    }

    private void ImportarAlimentosExcel()
    {
      Mp.ImportarAlimentosExcel(true);
      this.ActualizarArbol();
    }

    /// <summary>
    /// Replaces the server's price file with a chosen file after a Yes confirmation; an empty path
    /// means the file dialog was cancelled. Errors show the text built by ArbolUtil.AllMessages.
    /// </summary>
    public void ImportarListaPrecios()
    {
      try
      {
        if (FormUtil.MensajePreguntaSiNo("La operación reemplazará el archivo de precios. ¿Desea continuar?", "Atención") != DialogResult.Yes)
          return;
        string str = FormUtil.SeleccionarArchivo("Abrir archivo de alimentos", "Archivo de Alimentos (*.est)|*.est|Todos los Archivos (*.*)|*.*");
        if (str == "")
          return;
        this._servidor.Cargar(str);
      }
      catch (Exception ex)
      {
        int num = (int) FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Cargar precios de alimentos");
      }
    }

    /// <summary>
    /// The undo action is pushed before the dialog opens so it holds the food's state before
    /// editing; if the dialog is cancelled that action is popped so no empty step stays on the undo
    /// stack.
    /// </summary>
    private void ModificarAlimento()
    {
      try
      {
        if (!(this.ManArbol.Seleccionado() is CIAAlimento alimento))
          return;
        this.NuevaAccionModificar(alimento);
        if (!PageListaPrecios.ModificarAlimento(alimento, false))
        {
          this.DeshacerAcciones.Pop();
        }
        else
        {
          this.ManArbol.RebuildAll(true);
          this.PropiedadesItemArbol();
          this.SeleccionarItemEstado(alimento, "Elemento modificado");
          this.ActualizarArbol();
        }
      }
      catch (Exception ex)
      {
        int num = (int) FormUtil.MensajeError("Error al modificar el alimento", "Alimentos Adicionales");
      }
    }

    /// <summary>
    /// Opens the food editor with a header that depends on esNuevo, and writes the result back into
    /// alimento only when the dialog returns OK.
    /// </summary>
    internal static bool ModificarAlimento(CIAAlimento alimento, bool esNuevo)
    {
      using (TEditorFuenteCQ tfuenteCq = new TEditorFuenteCQ() { TipoEditor = TTipoEditor.teAlimento })
      {
        if (esNuevo)
        {
          tfuenteCq.labelEncabezado.Symbol = "\uF067";
          tfuenteCq.labelEncabezado.Text = "Crear alimento personalizado";
        }
        else
        {
          tfuenteCq.labelEncabezado.Symbol = "\uF040";
          tfuenteCq.labelEncabezado.Text = "Modificar alimento personalizado";
        }
        string text = tfuenteCq.labelEncabezado.Text;
        tfuenteCq.TitleText = "<b>" + text + "</b>";
        tfuenteCq.CargarAlimento(alimento);
        if (FormUtil.MostrarDialogo(tfuenteCq, false) != DialogResult.OK)
          return false;
        PageListaPrecios.GuardarAlimento(alimento, tfuenteCq);
        return true;
      }
    }

    /// <summary>
    /// Sorts the foods by name. The tree is detached from the collection while Nodos is reordered,
    /// then reattached, refreshed and expanded. The undo history is cleared afterwards. Any
    /// exception is swallowed without a message, and finally always restores the cursor.
    /// </summary>
    private void OrdenarAlimentos(object sender)
    {
      if (!this.EjecutarShortCut(sender))
        return;
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        this.ManArbol.AsignarRaiz((CIAItemArbol) null);
        this._alimentos.Nodos.Sort(new Comparison<CIAItemArbol>(this.ItemArbolCompare));
        this.ManArbol.AsignarRaiz(this._alimentos);
        this.ManArbol.Arbol.UpdateRows(true);
        this.ManArbol.Expandir(this._alimentos);
        this.SeleccionarItem();
        this.DeshacerAcciones.Clear();
      }
      catch
      {
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void Restaurar()
    {
      Mp.RestaurarCopiaSeguridad(TTipoArchivo.Precios);
      this.ActualizarArbol();
    }

    /// <summary>
    /// Registers the page's own actions after the base ones, binding each to its toolbar button;
    /// only Modificar has a shortcut, F2. Tooltips are reloaded after Archivos adds the file
    /// actions so every registered action gets one.
    /// </summary>
    private void InicarAcciones()
    {
      base.IniciarAcciones();
      this.Acciones[AccionMenusPlus.AlimentosPersonalizados] = new AccionGui()
      {
        Nombre = "Agregar alimento personalizado",
        Titulo = "Alimento personalizado",
        Descripcion = "Agregar un nuevo alimento personalizado a MenusPlus",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.AgregarAlimento(a)),
        Boton1 = this.tsbAgregar
      };
      this.Acciones[AccionMenusPlus.ModificarAlimento] = new AccionGui()
      {
        Nombre = "Modificar alimento",
        Titulo = "Modificar",
        Descripcion = "Modificar el alimento seleccionado",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.ModificarAlimento()),
        Boton1 = this.tsbModificar,
        Shortcut = Shortcut.F2,
        Shortcuts = new DevComponents.DotNetBar.eShortcut[1]
        {
          DevComponents.DotNetBar.eShortcut.F2
        }
      };
      this.Acciones[AccionMenusPlus.BorrarAlimento] = new AccionGui()
      {
        Nombre = "Borrar alimento",
        Titulo = "Borrar",
        Descripcion = "Borrar el alimento seleccionado",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.BorrarAlimento(a)),
        Boton1 = this.tsbBorrar
      };
      this.Acciones[AccionMenusPlus.BuscarAlimento] = new AccionGui()
      {
        Nombre = "Buscar Alimentos",
        Titulo = "Buscar",
        Descripcion = "Buscar alimentos personalizados",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.BuscarAlimento()),
        Boton1 = this.tsbBuscar
      };
      this.Acciones[AccionMenusPlus.OrdenarAlimentos] = new AccionGui()
      {
        Nombre = "Ordenar",
        Titulo = "Ordenar",
        Descripcion = "Ordenar los alimentos personalizados",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.OrdenarAlimentos(a)),
        Boton1 = this.tsbOrdenar
      };
      this.Archivos();
      this.Acciones.Tooltip = this.superTooltip1;
      this.Acciones.RecargarTooltips();
      // After any action runs, the Archivo popup is closed.
      this.Acciones.OnEjecutarAccion = new Action(this.DoEjecutarAccion);
    }

    /// <summary>
    /// Registers the file actions: Excel import and export, backup and restore of the price file,
    /// and saving or loading the price list.
    /// </summary>
    private void Archivos()
    {
      this.Acciones[AccionMenusPlus.ImportarArchivoExcel] = new AccionGui()
      {
        Nombre = "Importar desde Excel",
        Titulo = "Importar",
        Descripcion = "Importar alimentos personalizados desde un archivo Excel",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.ImportarAlimentosExcel()),
        Boton1 = this.btnImportarExcel
      };
      this.Acciones[AccionMenusPlus.ExportarArchivoExcel] = new AccionGui()
      {
        Nombre = "Exportar archivo Excel",
        Titulo = "Exportar",
        Descripcion = "Exporta los alimentos personalizados a un archivo Excel",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => this.Exportar()),
        Boton1 = this.btnExportarExcel
      };
      this.Acciones[AccionMenusPlus.RestaurarPrecios] = new AccionGui()
      {
        Nombre = "Restaurar una copia de seguridad",
        Titulo = "Restaurar",
        Descripcion = AyudaContextual.RestaurarPrecios,
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) =>
        {
          this.Restaurar();
          this.ActualizarArbol();
        }),
        Boton1 = this.btnRestaurar
      };
      this.Acciones[AccionMenusPlus.CrearbackupPrecios] = new AccionGui()
      {
        Nombre = "Copia de seguridad",
        Titulo = "Copia de seguridad",
        Descripcion = AyudaContextual.BackupPrecios,
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) => Mp.CopiaSeguridad(TTipoArchivo.Precios.ToString())),
        Boton1 = this.btnRespaldar
      };
      this.Acciones[AccionMenusPlus.ExportarPrecios] = new AccionGui()
      {
        Nombre = "Guardar lista de precios",
        Titulo = "Guardar como",
        Descripcion = "Guardar la lista de precios en un archivo",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) =>
        {
          // The system menu popup is closed before the export dialog opens.
          this.btnMenuSistema.ClosePopup();
          FormMenusPlus.ExportarServidorArchivo(Configuracion.ServidorPrecios, "Exportar lista de precios");
        }),
        Boton1 = this.btnExportarArchivo
      };
      this.Acciones[AccionMenusPlus.ImportarPrecios] = new AccionGui()
      {
        Nombre = "Cargar lista de precios",
        Titulo = "Cargar archivo",
        Descripcion = "Cargar la lista de precios de alimentos de un archivo",
        OnEjecutar = (Action<AccionGui, object, EventArgs>) ((a , o , e) =>
        {
          this.ImportarListaPrecios();
          this.ActualizarArbol();
        }),
        Boton1 = this.btnImportarArchivo
      };
    }

    private void DoEjecutarAccion() => this.btnArchivo.ClosePopup();

    /// <summary>
    /// Builds a modify action that snapshots the item, with this page's undo and redo handlers
    /// attached, and pushes it on the undo stack.
    /// </summary>
    private void NuevaAccionModificar(CIAItemArbol item)
    {
      AccionModificar accionModificar = AccionUtil.CrearAccionModificar(item);
      accionModificar.OnDeshacer = new OnAccionDelegate(this.DeshacerAccionModificar);
      accionModificar.OnRehacer = new OnAccionDelegate(this.RehacerAccionModificar);
      this.AgregarDeshacerAccion(accionModificar);
    }

    /// <summary>
    /// Redo reloads the item from CadenaModificacion, the state that undo saved. If the parent or
    /// the item can no longer be found in the tree, nothing happens.
    /// </summary>
    protected override void RehacerAccionModificar(Accion accion)
    {
      AccionModificar accionModificar = accion as AccionModificar;
      if (AccionUtil.NoExisteItemPadre(accionModificar, this.ManArbol.IndexOf(accionModificar?.Padre), this._alimentos, out CIAItemArbol _) || AccionUtil.NoExisteAccionItem(accionModificar, this.ManArbol.IndexOf(accionModificar?.Item), this._alimentos, out CIAItemArbol itemArbol2))
        return;
      itemArbol2.CargarDesdeCadena(accionModificar.CadenaModificacion);
      this.EsModificado = true;
      this.ManArbol.RebuildAll(true);
      this.SeleccionarItemRehacer(itemArbol2, accion);
    }

    /// <summary>
    /// Before restoring the earlier state from CadenaElemento, the current state is copied into
    /// CadenaModificacion so a later redo can put it back. If the parent or the item is missing,
    /// nothing happens.
    /// </summary>
    protected override void DeshacerAccionModificar(Accion accion)
    {
      AccionModificar accionModificar = accion as AccionModificar;
      if (AccionUtil.NoExisteItemPadre(accionModificar, this.ManArbol.IndexOf(accionModificar?.Padre), this._alimentos, out CIAItemArbol _) || AccionUtil.NoExisteAccionItem(accionModificar, this.ManArbol.IndexOf(accionModificar?.Item), this._alimentos, out CIAItemArbol itemArbol2))
        return;
      accionModificar.CadenaModificacion = MPUtil.CopiarEnCadena(new LItemArbol() { itemArbol2 });
      itemArbol2.CargarDesdeCadena(accionModificar.CadenaElemento);
      this.EsModificado = true;
      this.ManArbol.RebuildAll(true);
      this.SeleccionarItemDeshacer(itemArbol2, accion);
    }

    private void ArbolAlimentos_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The tree control is bound to the manager first, because the handler, context menu and
    /// selection hooks below are set through ManArbol.Arbol. The root is assigned and fully
    /// expanded before the first selection is made.
    /// </summary>
    private void IniciarManejadorArbol()
    {
      this.ManArbol.Arbol = this.arbol;
      this.arbol.SetCellValue += new SetCellValueHandler(this.ManArbol.ArbolMenu_SetCellValue);
      this.ManArbol.Arbol.ContextMenuStrip = this.cmsArbol;
      this.ManArbol.OnSeleccionarItemArbol = new SeleccionarItemArbolDelegate(this.DoOnSeleccionarItemArbol);
      this.ManArbol.OnClick = new EventHandler(this.ArbolAlimentos_Click);
      this.ManArbol.OnDobleClick = new EventHandler(this.tlvArbol_DoubleClick);
      this.ManArbol.SetHideSelection(false);
      // Each selection change refreshes the header so the food count stays current.
      this.ManArbol.Arbol.SelectionChanged += (EventHandler) ((sender , e) => this.SetTitle());
      this.ManArbol.AsignarRaiz(this._alimentos);
      this.ManArbol.ExpandAll(null);
      this.ManArbol.EditorUniversal = this.EditorUniversal;
      this.SeleccionarItem();
    }

    public void ActualizarArbol() => this.ManArbol.RebuildAll(true);

    public override ManArbol GetManArbol() => this.ManArbol;

    /// <summary>
    /// Selections raised by a value change are skipped, and so are empty selections; otherwise a
    /// fresh selection action is captured for the item shown in the inspector.
    /// </summary>
    public void DoOnSeleccionarItemArbol(CIAItemArbol itemArbol, bool esCambioValor)
    {
      if (esCambioValor || !this.PropiedadesItemArbol())
        return;
      this.CrearAccionSeleccionada(this.ItemArbol);
    }

    /// <summary>
    /// Double click runs the Modificar action through EjecutarAsincronico rather than inline.
    /// </summary>
    private void tlvArbol_DoubleClick(object sender, EventArgs e)
    {
      this.EjecutarAsincronico((Action) (() => this.Acciones.Ejecutar(AccionMenusPlus.ModificarAlimento)));
    }

    /// <summary>
    /// Sets toolbar images by key from the main form's small image list.
    /// </summary>
    private void AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle estilo)
    {
      ImageList.ImageCollection images = FormMenusPlus.Principal.ilSmall.Images;
      this.tsbAgregar.Image = images[Iconos.Mas];
      this.tsbModificar.Image = images[Iconos.Modificar];
      this.tsbBorrar.Image = images[Iconos.Borrar];
      this.tsbOrdenar.Image = images[Iconos.Ordenar];
      this.tsbDeshacer.Image = images[Iconos.Deshacer];
      this.tsbRehacer.Image = images[Iconos.Rehacer];
    }

    /// <summary>
    /// Each context menu entry runs the same registered action as its toolbar button. ImageKey is
    /// looked up in cmsArbol.ImageList, which the constructor assigns right after this call.
    /// </summary>
    private void CargarMenuContextual()
    {
      AgregarItem("Agregar", Iconos.Mas, (EventHandler) ((sender, e) => this.Acciones.Ejecutar(AccionMenusPlus.AlimentosPersonalizados)));
      AgregarItem("Modificar", Iconos.Modificar, (EventHandler) ((sender, e) => this.Acciones.Ejecutar(AccionMenusPlus.ModificarAlimento)));
      AgregarItem("Borrar", Iconos.Borrar, (EventHandler) ((sender, e) => this.Acciones.Ejecutar(AccionMenusPlus.BorrarAlimento)));

      void AgregarItem(string nombre, string icono, EventHandler onClic)
      {
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(nombre)
        {
          ImageKey = icono
        };
        toolStripMenuItem.Click += onClic;
        this.cmsArbol.Items.Add(toolStripMenuItem);
      }
    }

    /// <summary>
    /// Undo and redo exist only as toolbar buttons; there are no menu entries for them.
    /// </summary>
    protected override ToolStripMenuItem GetMenuDeshacer() => null;

    protected override Component GetBotonDeshacer() => this.tsbDeshacer;

    protected override ToolStripMenuItem GetMenuRehacer() => null;

    protected override Component GetBotonRehacer() => this.tsbRehacer;

    /// <summary>
    /// Options are loaded into the switches before their ValueChanged handlers are attached, so
    /// loading does not write them back; afterwards every switch change is stored on the server
    /// immediately.
    /// </summary>
    private void PageListaPrecios_Shown(object sender, EventArgs e)
    {
      this.CargarOpciones();
      this.ActualizarArbol();
      this.ManArbol.Arbol.Focus();
      this.labelArchivo.Text = Path.GetFileNameWithoutExtension(Configuracion.ArchivoPrecios);
      this.barTitulo.Refresh();
      this.switchPorCodigo.ValueChanged += new EventHandler(SwitchValueChanged);
      this.switchPorNombre.ValueChanged += new EventHandler(SwitchValueChanged);
      this.switchPorFuente.ValueChanged += new EventHandler(SwitchValueChanged);
      this.switchIncluirPersonalizados.ValueChanged += new EventHandler(SwitchValueChanged);

      void SwitchValueChanged(object s, EventArgs ea) => this.GuardarOpciones();
    }

    /// <summary>
    /// Ends the page according to _resultado, which the Guardar and Cerrar buttons set just before
    /// calling Close.
    /// </summary>
    private void PageListaPrecios_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.IniciarCerrado();
      this.ProcesarSalir(e, this._resultado);
    }

    /// <summary>
    /// Home selects the first row and Delete queues the delete action; both return true as handled,
    /// while other keys return false.
    /// </summary>
    private bool ProcesarComandosArbol(Keys keyData)
    {
      if (keyData == Keys.Home)
      {
        ArbolUtil.SeleccionarElementoArbol(this.ManArbol, 0, false);
        return true;
      }
      if (keyData != Keys.Delete)
        return false;
      this.EjecutarAsincronico((Action) (() => this.Acciones.Ejecutar(AccionMenusPlus.BorrarAlimento)));
      return true;
    }

    /// <summary>
    /// Cancel keeps the form open. Yes stores options, makes a price backup and saves prices. No
    /// reloads prices into the main form's listing. In both Yes and No, when the MDI parent is
    /// closing, CancelarCerrar is left unchanged, and No also skips the reload.
    /// </summary>
    public override void ProcesarSalir(FormClosingEventArgs e, DialogResult res)
    {
      switch (res)
      {
        case DialogResult.Cancel:
          this.CancelarCerrar = new bool?(e.Cancel = true);
          break;
        case DialogResult.Yes:
          this.GuardarOpciones();
          MPUtil.CrearBackupPrecios("");
          MPUtil.GuardarPrecios();
          if (e.CloseReason == CloseReason.MdiFormClosing)
            break;
          this.CancelarCerrar = new bool?(false);
          break;
        case DialogResult.No:
          if (e.CloseReason == CloseReason.MdiFormClosing)
            break;
          this.Mp.Invoke(new MethodInvoker(this.Mp.ControlListadosPrecios.CargarPrecios));
          this.CancelarCerrar = new bool?(false);
          break;
      }
    }

    /// <summary>
    /// Writes the four switches and the password hash to the server object; CargarOpciones does the
    /// reverse.
    /// </summary>
    private void GuardarOpciones()
    {
      this._servidor.BuscarPorCodigo = this.switchPorCodigo.Value;
      this._servidor.BuscarPorNombre = this.switchPorNombre.Value;
      this._servidor.BuscarPorFuente = this.switchPorFuente.Value;
      this._servidor.IncluirPersonalizados = this.switchIncluirPersonalizados.Value;
      this._servidor.HashPassword = this.HashPassword;
    }

    private void CargarOpciones()
    {
      this.switchPorCodigo.Value = this._servidor.BuscarPorCodigo;
      this.switchPorNombre.Value = this._servidor.BuscarPorNombre;
      this.switchPorFuente.Value = this._servidor.BuscarPorFuente;
      this.switchIncluirPersonalizados.Value = this._servidor.IncluirPersonalizados;
      this.HashPassword = this._servidor.HashPassword;
    }

    /// <summary>
    /// Shows the number of direct children of the root, for example "Precios de alimentos (12)" for
    /// twelve foods; when the root is not a CIAAlimentos the nullable count prints empty, giving
    /// "()".
    /// </summary>
    private void SetTitle()
    {
      this.labelEncabezado.Text = string.Format("Precios de alimentos ({0})", (object) (this.ManArbol.Arbol.RootItem is CIAAlimentos rootItem ? new int?(rootItem.Nodos.Count<CIAItemArbol>()) : new int?()));
      this.barTitulo.Refresh();
    }

    private void btnCerrar_Click(object sender, EventArgs e)
    {
      this._resultado = DialogResult.No;
      this.Close();
    }

    private void btnMenuSistema_ExpandChange(object sender, EventArgs e)
    {
      DotNetBarUtil.MostrarDesplegableIzquierda(sender);
    }

    /// <summary>
    /// Toggles the checked state and maximizes without border to match it.
    /// </summary>
    private void btnMaximizar_Click(object sender, EventArgs e)
    {
      this.btnMaximizar.Checked = !this.btnMaximizar.Checked;
      FormUtil.MaximizarSinBorde(this, this.btnMaximizar.Checked);
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      this._resultado = DialogResult.No;
      this.Close();
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
      this._resultado = DialogResult.Yes;
      this.Close();
    }

    private void btnPropiedades_Click(object sender, EventArgs e)
    {
      this.VerInspector(!this.btnPropiedades.Checked);
    }

    /// <summary>
    /// Hiding the inspector collapses the split container's second panel and unchecks the toolbar
    /// button.
    /// </summary>
    private void VerInspector(bool estado)
    {
      this.btnPropiedades.Checked = estado;
      this.splitAlimentos.Panel2Collapsed = !this.btnPropiedades.Checked;
    }

    private void btnCerrarPropiedades_Click(object sender, EventArgs e)
    {
      this.VerInspector(false);
    }

    /// <summary>
    /// An empty first password clears protection. Otherwise the confirmation is asked again until
    /// it matches; an empty confirmation also clears protection. Only the hash from CalcularHash is
    /// stored, and each outcome is written to the server right away.
    /// </summary>
    private void btnPassword_Click(object sender, EventArgs e)
    {
      string password = MPInputBox.Show("Proteger este archivo", "Contraseña", "", new Func<string, bool>(Validar), true, null);
      if (string.IsNullOrWhiteSpace(password))
      {
        this.HashPassword = "";
        this.GuardarOpciones();
        return;
      }
      while (true)
      {
        string str = MPInputBox.Show("Proteger este archivo", "Repetir contraseña", "", null, true, null);
        if (string.IsNullOrWhiteSpace(str))
        {
          this.HashPassword = "";
          this.GuardarOpciones();
          return;
        }
        if (password == str)
          break;
        FormUtil.MensajeAlerta("La contraseña de confirmación no es idéntica.", "Proteger archivo");
      }
      this.HashPassword = password.CalcularHash();
      this.GuardarOpciones();

      bool Validar(string p) => true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.cmsArbol = new ContextMenuStrip(this.components);
      this.superTooltip1 = new SuperTooltip();
      this.splitAlimentos = new SplitContainer();
      this.arbol = new VirtualTreeCw();
      this.column1 = new Column();
      this.EditorUniversal = new CellEditor();
      this.universalEditBox1 = new UniversalEditBox();
      this.controlPropiedades = new ucPropiedades();
      this.metroToolbar4 = new MetroToolbar();
      this.labelItem7 = new LabelItem();
      this.btnCerrarPropiedades = new ButtonItem();
      this.labelItem1 = new LabelItem();
      this.barPrincipal = new MetroToolbar();
      this.btnArchivo = new ButtonItem();
      this.btnAgregar = new ButtonItem();
      this.tsbAgregar = new ButtonItem();
      this.tsbDeshacer = new ButtonItem();
      this.tsbRehacer = new ButtonItem();
      this.tsbModificar = new ButtonItem();
      this.tsbBorrar = new ButtonItem();
      this.tsbOrdenar = new ButtonItem();
      this.tsbBuscar = new ButtonItem();
      this.btnImportarExcel = new ButtonItem();
      this.btnExportarExcel = new ButtonItem();
      this.btnPropiedades = new ButtonItem();
      this.btnMenuSistema = new ButtonItem();
      this.labelItem3 = new LabelItem();
      this.btnPassword = new ButtonItem();
      this.btnExportarArchivo = new ButtonItem();
      this.btnImportarArchivo = new ButtonItem();
      this.btnRespaldar = new ButtonItem();
      this.btnRestaurar = new ButtonItem();
      this.labelItem26 = new LabelItem();
      this.switchPorNombre = new SwitchButtonItem();
      this.switchPorCodigo = new SwitchButtonItem();
      this.switchPorFuente = new SwitchButtonItem();
      this.labelItem2 = new LabelItem();
      this.switchIncluirPersonalizados = new SwitchButtonItem();
      this.panelEx2 = new PanelEx();
      this.saveButton = new ButtonX();
      this.cancelButton = new ButtonX();
      this.barTitulo = new MetroToolbar();
      this.labelArchivo = new LabelItem();
      this.btnMaximizar = new ButtonItem();
      this.btnCerrar = new ButtonItem();
      this.labelEncabezado = new LabelItem();
      ((ISupportInitialize) this.splitAlimentos).BeginInit();
      this.splitAlimentos.Panel1.SuspendLayout();
      this.splitAlimentos.Panel2.SuspendLayout();
      this.splitAlimentos.SuspendLayout();
      ((ISupportInitialize) this.arbol).BeginInit();
      this.panelEx2.SuspendLayout();
      this.SuspendLayout();
      this.cmsArbol.Name = "cmsArbol";
      this.cmsArbol.Size = new Size(61, 4);
      this.superTooltip1.DefaultTooltipSettings = new SuperTooltipInfo("", "", "", (Image) null, (Image) null, (eTooltipColor) 17);
      this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.splitAlimentos.BackColor = Color.White;
      this.splitAlimentos.Dock = DockStyle.Fill;
      this.splitAlimentos.FixedPanel = FixedPanel.Panel2;
      this.splitAlimentos.ForeColor = Color.Black;
      this.splitAlimentos.Location = new Point(0, 72);
      this.splitAlimentos.Name = "splitAlimentos";
      this.splitAlimentos.Panel1.BackColor = Color.FromArgb(204, 204, 204);
      this.splitAlimentos.Panel1.Controls.Add((Control) this.arbol);
      this.splitAlimentos.Panel1.ForeColor = Color.Black;
      this.splitAlimentos.Panel2.BackColor = Color.FromArgb(204, 204, 204);
      this.splitAlimentos.Panel2.Controls.Add((Control) this.controlPropiedades);
      this.splitAlimentos.Panel2.Controls.Add((Control) this.metroToolbar4);
      this.splitAlimentos.Panel2.ForeColor = Color.Black;
      this.splitAlimentos.Size = new Size(1101, 505);
      this.splitAlimentos.SplitterDistance = 760;
      this.splitAlimentos.TabIndex = 108;
      this.arbol.BackColor = Color.White;
      this.arbol.Columns.Add(this.column1);
      this.arbol.Dock = DockStyle.Fill;
      this.arbol.EditOnKeyPress = true;
      this.arbol.Editors.Add(this.EditorUniversal);
      this.arbol.ForeColor = Color.Black;
      this.arbol.Location = new Point(0, 0);
      this.arbol.Name = "arbol";
      this.arbol.NavegacionConEnter = true;
      this.arbol.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.FullRowSelect;
      this.arbol.ShowRootRow = false;
      this.arbol.Size = new Size(760, 505);
      this.arbol.TabIndex = 9;
      this.column1.Caption = (string) null;
      this.column1.Name = "column1";
      this.EditorUniversal.Control = (Control) this.universalEditBox1;
      this.universalEditBox1.BackColor = Color.White;
      this.universalEditBox1.ForeColor = Color.Black;
      this.universalEditBox1.Location = new Point(0, 0);
      this.universalEditBox1.Name = "universalEditBox1";
      this.universalEditBox1.Size = new Size(195, 21);
      this.universalEditBox1.TabIndex = 107;
      this.universalEditBox1.Visible = false;
      this.controlPropiedades.BackColor = Color.White;
      this.controlPropiedades.Dock = DockStyle.Fill;
      this.controlPropiedades.EsObjectoTemporal = false;
      this.controlPropiedades.ForeColor = Color.Black;
      this.controlPropiedades.GrillaPropiedadesActiva = true;
      this.controlPropiedades.ItemArbol = (CIAItemArbol) null;
      this.controlPropiedades.ListadoItemArbol = (LItemArbol) null;
      this.controlPropiedades.Location = new Point(0, 26);
      this.controlPropiedades.Name = "controlPropiedades";
      this.controlPropiedades.Size = new Size(337, 479);
      this.controlPropiedades.TabIndex = 11;
      this.metroToolbar4.BackColor = Color.White;
      this.metroToolbar4.BackgroundStyle.BackColor = Color.FromArgb(183, 71, 42);
      this.metroToolbar4.BackgroundStyle.CornerType = eCornerType.Square;
      this.metroToolbar4.ContainerControlProcessDialogKey = true;
      this.metroToolbar4.Dock = DockStyle.Top;
      this.metroToolbar4.DragDropSupport = true;
      this.metroToolbar4.ExpandButtonVisible = false;
      this.metroToolbar4.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.metroToolbar4.ForeColor = Color.Black;
      this.metroToolbar4.Items.AddRange(new BaseItem[3]
      {
        (BaseItem) this.labelItem7,
        (BaseItem) this.btnCerrarPropiedades,
        (BaseItem) this.labelItem1
      });
      this.metroToolbar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.metroToolbar4.Location = new Point(0, 0);
      this.metroToolbar4.Name = "metroToolbar4";
      this.metroToolbar4.Size = new Size(337, 26);
      this.metroToolbar4.TabIndex = 49;
      this.metroToolbar4.Text = "metroToolbar4";
      this.labelItem7.FontBold = true;
      this.labelItem7.ForeColor = Color.White;
      this.labelItem7.ImageTextSpacing = 8;
      this.labelItem7.ItemAlignment = eItemAlignment.Center;
      this.labelItem7.Name = "labelItem7";
      this.labelItem7.PaddingLeft = 8;
      this.labelItem7.Text = "Inspector";
      this.btnCerrarPropiedades.ItemAlignment = eItemAlignment.Far;
      this.btnCerrarPropiedades.Name = "btnCerrarPropiedades";
      this.btnCerrarPropiedades.Symbol = "\uF00D";
      this.btnCerrarPropiedades.SymbolColor = Color.White;
      this.btnCerrarPropiedades.SymbolSize = 12f;
      this.btnCerrarPropiedades.Text = "buttonItem3";
      this.btnCerrarPropiedades.Click += new EventHandler(this.btnCerrarPropiedades_Click);
      this.labelItem1.Name = "labelItem1";
      this.labelItem1.Symbol = "58409";
      this.labelItem1.SymbolColor = Color.White;
      this.labelItem1.SymbolSet = eSymbolSet.Material;
      this.labelItem1.SymbolSize = 12f;
      this.barPrincipal.BackColor = Color.White;
      this.barPrincipal.BackgroundStyle.CornerType = eCornerType.Square;
      this.barPrincipal.ContainerControlProcessDialogKey = true;
      this.barPrincipal.Dock = DockStyle.Top;
      this.barPrincipal.DragDropSupport = true;
      this.barPrincipal.ExpandButtonVisible = false;
      this.barPrincipal.Font = new Font("Segoe UI", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.barPrincipal.ForeColor = Color.Black;
      this.barPrincipal.Items.AddRange(new BaseItem[12]
      {
        (BaseItem) this.btnArchivo,
        (BaseItem) this.btnAgregar,
        (BaseItem) this.tsbDeshacer,
        (BaseItem) this.tsbRehacer,
        (BaseItem) this.tsbModificar,
        (BaseItem) this.tsbBorrar,
        (BaseItem) this.tsbOrdenar,
        (BaseItem) this.tsbBuscar,
        (BaseItem) this.btnImportarExcel,
        (BaseItem) this.btnExportarExcel,
        (BaseItem) this.btnPropiedades,
        (BaseItem) this.btnMenuSistema
      });
      this.barPrincipal.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.barPrincipal.Location = new Point(0, 38);
      this.barPrincipal.Name = "barPrincipal";
      this.barPrincipal.Size = new Size(1101, 34);
      this.barPrincipal.TabIndex = 101;
      this.barPrincipal.Text = "metroToolbar1";
      this.btnArchivo.AutoExpandOnClick = true;
      this.btnArchivo.ButtonStyle = eButtonStyle.TextOnlyAlways;
      this.btnArchivo.ColorTable = eButtonColor.Blue;
      this.btnArchivo.FontBold = true;
      this.btnArchivo.ItemAlignment = eItemAlignment.Far;
      this.btnArchivo.Name = "btnArchivo";
      this.btnArchivo.ShowSubItems = false;
      this.btnArchivo.SplitButton = true;
      this.btnArchivo.Symbol = "\uF0F6";
      this.btnArchivo.Text = "Archivo";
      this.btnArchivo.Visible = false;
      this.btnAgregar.AutoExpandOnClick = true;
      this.btnAgregar.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnAgregar.Name = "btnAgregar";
      this.btnAgregar.Shape = (ShapeDescriptor) new RoundRectangleShapeDescriptor(2);
      this.btnAgregar.ShowSubItems = false;
      this.btnAgregar.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.tsbAgregar
      });
      this.btnAgregar.Symbol = "57390";
      this.btnAgregar.SymbolSet = eSymbolSet.Material;
      this.btnAgregar.Text = "Agregar";
      this.tsbAgregar.ButtonStyle = eButtonStyle.ImageAndText;
      this.tsbAgregar.ItemAlignment = eItemAlignment.Center;
      this.tsbAgregar.Name = "tsbAgregar";
      this.tsbAgregar.Text = "Agregar ";
      this.tsbDeshacer.BeginGroup = true;
      this.tsbDeshacer.Name = "tsbDeshacer";
      this.tsbDeshacer.Text = "Deshacer";
      this.tsbRehacer.Name = "tsbRehacer";
      this.tsbRehacer.Text = "Rehacer";
      this.tsbModificar.BeginGroup = true;
      this.tsbModificar.Name = "tsbModificar";
      this.tsbModificar.Text = "Modificar";
      this.tsbBorrar.Name = "tsbBorrar";
      this.tsbBorrar.Text = "Borrar";
      this.tsbOrdenar.BeginGroup = true;
      this.tsbOrdenar.ButtonStyle = eButtonStyle.ImageAndText;
      this.tsbOrdenar.Name = "tsbOrdenar";
      this.tsbOrdenar.Text = "Ordernar";
      this.tsbBuscar.ButtonStyle = eButtonStyle.ImageAndText;
      this.tsbBuscar.ItemAlignment = eItemAlignment.Far;
      this.tsbBuscar.Name = "tsbBuscar";
      this.tsbBuscar.Symbol = "\uF002";
      this.tsbBuscar.Text = "Buscar";
      this.btnImportarExcel.BeginGroup = true;
      this.btnImportarExcel.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnImportarExcel.ItemAlignment = eItemAlignment.Far;
      this.btnImportarExcel.Name = "btnImportarExcel";
      this.btnImportarExcel.Symbol = "\uF019";
      this.btnImportarExcel.Text = "Importar";
      this.btnExportarExcel.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnExportarExcel.ItemAlignment = eItemAlignment.Far;
      this.btnExportarExcel.Name = "btnExportarExcel";
      this.btnExportarExcel.Symbol = "\uF093";
      this.btnExportarExcel.Text = "Exportar";
      this.btnPropiedades.BeginGroup = true;
      this.btnPropiedades.Checked = true;
      this.btnPropiedades.ColorTable = eButtonColor.OrangeWithBackground;
      this.btnPropiedades.ItemAlignment = eItemAlignment.Far;
      this.btnPropiedades.Name = "btnPropiedades";
      this.btnPropiedades.Shape = (ShapeDescriptor) new RoundRectangleShapeDescriptor(2);
      this.superTooltip1.SetSuperTooltip((IComponent) this.btnPropiedades, new SuperTooltipInfo("Inspector", "", "Muestra u oculta el panel inspector.  Sirve para consultar o cambiar las propiedades del alimento personalizado seleccionado.", (Image) null, (Image) null, (eTooltipColor) 7));
      this.btnPropiedades.Symbol = "58409";
      this.btnPropiedades.SymbolSet = eSymbolSet.Material;
      this.btnPropiedades.Text = "Inspector";
      this.btnPropiedades.Click += new EventHandler(this.btnPropiedades_Click);
      this.btnMenuSistema.AutoExpandOnClick = true;
      this.btnMenuSistema.ItemAlignment = eItemAlignment.Far;
      this.btnMenuSistema.Name = "btnMenuSistema";
      this.btnMenuSistema.ShowSubItems = false;
      this.btnMenuSistema.SplitButton = true;
      this.btnMenuSistema.SubItems.AddRange(new BaseItem[12]
      {
        (BaseItem) this.labelItem3,
        (BaseItem) this.btnPassword,
        (BaseItem) this.btnExportarArchivo,
        (BaseItem) this.btnImportarArchivo,
        (BaseItem) this.btnRespaldar,
        (BaseItem) this.btnRestaurar,
        (BaseItem) this.labelItem26,
        (BaseItem) this.switchPorNombre,
        (BaseItem) this.switchPorCodigo,
        (BaseItem) this.switchPorFuente,
        (BaseItem) this.labelItem2,
        (BaseItem) this.switchIncluirPersonalizados
      });
      this.superTooltip1.SetSuperTooltip((IComponent) this.btnMenuSistema, new SuperTooltipInfo("Más", "", "Muestra opciones adicionales", (Image) null, (Image) null, (eTooltipColor) 7));
      this.btnMenuSistema.Symbol = "\uF141";
      this.btnMenuSistema.Text = "Más";
      this.btnMenuSistema.ExpandChange += new EventHandler(this.btnMenuSistema_ExpandChange);
      this.labelItem3.BackColor = SystemColors.ButtonFace;
      this.labelItem3.BorderSide = eBorderSide.Bottom;
      this.labelItem3.BorderType = eBorderType.SingleLine;
      this.labelItem3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelItem3.FontBold = true;
      this.labelItem3.ForeColor = SystemColors.ControlDarkDark;
      this.labelItem3.Name = "labelItem3";
      this.labelItem3.PaddingBottom = 1;
      this.labelItem3.PaddingTop = 1;
      this.labelItem3.SingleLineColor = Color.DarkGray;
      this.labelItem3.Text = "  Archivo";
      this.btnPassword.Name = "btnPassword";
      this.btnPassword.Symbol = "\uF13E";
      this.btnPassword.Text = "Proteger";
      this.btnPassword.Click += new EventHandler(this.btnPassword_Click);
      this.btnExportarArchivo.BeginGroup = true;
      this.btnExportarArchivo.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnExportarArchivo.ImagePosition = eImagePosition.Top;
      this.btnExportarArchivo.ItemAlignment = eItemAlignment.Far;
      this.btnExportarArchivo.Name = "btnExportarArchivo";
      this.btnExportarArchivo.Symbol = "\uF0C7";
      this.btnExportarArchivo.Text = "Guardar como";
      this.btnImportarArchivo.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnImportarArchivo.ImagePosition = eImagePosition.Top;
      this.btnImportarArchivo.ItemAlignment = eItemAlignment.Far;
      this.btnImportarArchivo.Name = "btnImportarArchivo";
      this.btnImportarArchivo.Symbol = "\uF07C";
      this.btnImportarArchivo.Text = "Cargar";
      this.btnRespaldar.BeginGroup = true;
      this.btnRespaldar.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnRespaldar.ImagePosition = eImagePosition.Top;
      this.btnRespaldar.ItemAlignment = eItemAlignment.Far;
      this.btnRespaldar.Name = "btnRespaldar";
      this.btnRespaldar.Symbol = "57941";
      this.btnRespaldar.SymbolSet = eSymbolSet.Material;
      this.btnRespaldar.Text = "Respaldar";
      this.btnRestaurar.ButtonStyle = eButtonStyle.ImageAndText;
      this.btnRestaurar.ImagePosition = eImagePosition.Top;
      this.btnRestaurar.ItemAlignment = eItemAlignment.Far;
      this.btnRestaurar.Name = "btnRestaurar";
      this.btnRestaurar.Symbol = "59529";
      this.btnRestaurar.SymbolSet = eSymbolSet.Material;
      this.btnRestaurar.Text = "Restaurar";
      this.labelItem26.BackColor = SystemColors.ButtonFace;
      this.labelItem26.BorderSide = eBorderSide.Bottom;
      this.labelItem26.BorderType = eBorderType.SingleLine;
      this.labelItem26.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelItem26.FontBold = true;
      this.labelItem26.ForeColor = SystemColors.ControlDarkDark;
      this.labelItem26.Name = "labelItem26";
      this.labelItem26.PaddingBottom = 1;
      this.labelItem26.PaddingTop = 1;
      this.labelItem26.SingleLineColor = Color.DarkGray;
      this.labelItem26.Text = "  Asociar precios";
      this.switchPorNombre.Name = "switchPorNombre";
      this.switchPorNombre.OffText = "NO";
      this.switchPorNombre.OnText = "SI";
      this.switchPorNombre.Text = "Por nombre del alimento";
      this.switchPorNombre.TextPadding.Left = 38;
      this.switchPorCodigo.Name = "switchPorCodigo";
      this.switchPorCodigo.OffText = "NO";
      this.switchPorCodigo.OnText = "SI";
      this.switchPorCodigo.Text = "Por código personalizado";
      this.switchPorCodigo.TextPadding.Left = 38;
      this.switchPorFuente.Name = "switchPorFuente";
      this.switchPorFuente.OffText = "NO";
      this.switchPorFuente.OnText = "SI";
      this.switchPorFuente.Text = "Por fuente del alimento";
      this.switchPorFuente.TextPadding.Left = 38;
      this.labelItem2.BackColor = SystemColors.ButtonFace;
      this.labelItem2.BorderSide = eBorderSide.Bottom;
      this.labelItem2.BorderType = eBorderType.SingleLine;
      this.labelItem2.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelItem2.FontBold = true;
      this.labelItem2.ForeColor = SystemColors.ControlDarkDark;
      this.labelItem2.Name = "labelItem2";
      this.labelItem2.PaddingBottom = 1;
      this.labelItem2.PaddingTop = 1;
      this.labelItem2.SingleLineColor = Color.DarkGray;
      this.labelItem2.Text = "  Alimentos personalizados";
      this.switchIncluirPersonalizados.Name = "switchIncluirPersonalizados";
      this.switchIncluirPersonalizados.OffText = "NO";
      this.switchIncluirPersonalizados.OnText = "SI";
      this.switchIncluirPersonalizados.Text = "Usar precios de alimentos personalizados";
      this.switchIncluirPersonalizados.TextPadding.Left = 38;
      this.panelEx2.CanvasColor = SystemColors.Control;
      this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
      this.panelEx2.Controls.Add((Control) this.saveButton);
      this.panelEx2.Controls.Add((Control) this.cancelButton);
      this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
      this.panelEx2.Dock = DockStyle.Bottom;
      this.panelEx2.Location = new Point(0, 577);
      this.panelEx2.Name = "panelEx2";
      this.panelEx2.Size = new Size(1101, 56);
      this.panelEx2.Style.Alignment = StringAlignment.Center;
      this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
      this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
      this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
      this.panelEx2.Style.GradientAngle = 90;
      this.panelEx2.TabIndex = 100;
      this.saveButton.AccessibleRole = AccessibleRole.PushButton;
      this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.saveButton.ColorTable = eButtonColor.OrangeWithBackground;
      this.saveButton.Location = new Point(907, 6);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new Size(88, 29);
      this.saveButton.Style = eDotNetBarStyle.StyleManagerControlled;
      this.saveButton.TabIndex = 37;
      this.saveButton.Text = "Guardar";
      this.saveButton.Click += new EventHandler(this.saveButton_Click);
      this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
      this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
      this.cancelButton.DialogResult = DialogResult.Cancel;
      this.cancelButton.Location = new Point(1001, 6);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new Size(88, 29);
      this.cancelButton.Style = eDotNetBarStyle.StyleManagerControlled;
      this.cancelButton.TabIndex = 36;
      this.cancelButton.Text = "Cerrar";
      this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
      this.barTitulo.BackColor = Color.White;
      this.barTitulo.BackgroundStyle.CornerType = eCornerType.Square;
      this.barTitulo.ContainerControlProcessDialogKey = true;
      this.barTitulo.Dock = DockStyle.Top;
      this.barTitulo.DragDropSupport = true;
      this.barTitulo.ExpandButtonVisible = false;
      this.barTitulo.Font = new Font("Segoe UI", 14.25f);
      this.barTitulo.ForeColor = Color.Black;
      this.barTitulo.Items.AddRange(new BaseItem[4]
      {
        (BaseItem) this.labelArchivo,
        (BaseItem) this.btnMaximizar,
        (BaseItem) this.btnCerrar,
        (BaseItem) this.labelEncabezado
      });
      this.barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.barTitulo.Location = new Point(0, 0);
      this.barTitulo.Name = "barTitulo";
      this.barTitulo.Size = new Size(1101, 38);
      this.barTitulo.TabIndex = 88;
      this.labelArchivo.ImageTextSpacing = 16;
      this.labelArchivo.ItemAlignment = eItemAlignment.Center;
      this.labelArchivo.Name = "labelArchivo";
      this.labelArchivo.Text = "Lista de precios";
      this.btnMaximizar.ItemAlignment = eItemAlignment.Far;
      this.btnMaximizar.Name = "btnMaximizar";
      this.btnMaximizar.Symbol = "\uF096";
      this.btnMaximizar.Text = "Maximizar";
      this.btnMaximizar.Tooltip = "Maximizar";
      this.btnMaximizar.Click += new EventHandler(this.btnMaximizar_Click);
      this.btnCerrar.ItemAlignment = eItemAlignment.Far;
      this.btnCerrar.Name = "btnCerrar";
      this.btnCerrar.Symbol = "\uF00D";
      this.btnCerrar.Text = "Cerrar";
      this.btnCerrar.Tooltip = "Cerrar";
      this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
      this.labelEncabezado.FontBold = true;
      this.labelEncabezado.ImageTextSpacing = 16;
      this.labelEncabezado.Name = "labelEncabezado";
      this.labelEncabezado.Symbol = "\uF0D6";
      this.labelEncabezado.Text = "Precios de alimentos ";
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(1101, 633);
      this.ControlBox = false;
      this.Controls.Add((Control) this.splitAlimentos);
      this.Controls.Add((Control) this.universalEditBox1);
      this.Controls.Add((Control) this.barPrincipal);
      this.Controls.Add((Control) this.panelEx2);
      this.Controls.Add((Control) this.barTitulo);
      this.DoubleBuffered = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (PageListaPrecios);
      this.RenderFormIcon = false;
      this.RenderFormText = false;
      this.ShowIcon = false;
      this.FormClosing += new FormClosingEventHandler(this.PageListaPrecios_FormClosing);
      this.Shown += new EventHandler(this.PageListaPrecios_Shown);
      this.splitAlimentos.Panel1.ResumeLayout(false);
      this.splitAlimentos.Panel2.ResumeLayout(false);
      ((ISupportInitialize) this.splitAlimentos).EndInit();
      this.splitAlimentos.ResumeLayout(false);
      ((ISupportInitialize) this.arbol).EndInit();
      this.panelEx2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
