/*
 * Sets up and feeds the plan-editor tree. CrearBindings makes the item bindings, takes three
 * editors from Arbol.Editors by position and hooks the edit events, so it has to run before
 * IniciarColumnas, which binds columns to those bindings and assigns those editors.
 * IniciarColumnas picks columns from the project's view toggles and from EsGruposAlimentos and
 * VerGrupos. On_GetCellData fills cells by matching the column's header name, then falls back to
 * columns keyed by Tag. ArbolMenu_SetCellValue writes edits back through the binding, and for
 * tagged columns into per-group net weights or recommendation amounts. It then notifies listeners
 * and refreshes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using EvleLia.Clases;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using VelvaTix;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
  /// <summary>
  /// Controla el visualizador del editor de plan de alimentación y de modificaciones.
  /// </summary>
  public class ManejadorEditorPlan : ManArbolInfra
  {
    /// <summary>
    /// Identifica la fuente en la cual se encuentra el alimento.
    /// </summary>
    public int IndiceAQ = 0;

    /// <summary>
    /// Ligazon a la clase <see cref="CIAContenedorDieta"/>.
    /// </summary>
    private ItemArbolBinding _ContenedorBinding;

    /// <summary>
    /// Ligazon a la clase <see cref="CIAAlimentoTabla"/>.
    /// </summary>
    private ItemArbolBinding _AlimentoTablaBinding;

    /// <summary>
    /// This binding is created in CrearBindings for the CIAAlimentoCliente class name. It is
    /// chained into the frequency, description, portion and weight columns.
    /// </summary>
    protected ItemArbolBinding _AlimentoAdicionalBinding;

    /// <summary>
    /// Ligazon a la clase <see cref="CIAContenido"/>.
    /// </summary>
    private ItemArbolBinding _ContenidoBinding;

    /// <summary>
    /// Ligazon a la clase <see cref="CIAAnotacion"/>.
    /// </summary>
    private ItemArbolBinding _AnotacionBinding;

    /// <summary>
    /// Editor de celdas de tipo texto.
    /// </summary>
    private CellEditor _editorTexto;

    /// <summary>
    /// Editor universal de celdas.
    /// </summary>
    private CellEditor _editorUniversal;

    /// <summary>
    /// Editor de celdas de tipo decimal.
    /// </summary>
    private CellEditor _editorDecimal;

    #region Properties

    /// <summary>
    /// The constructor sets this to "Editor Plan".
    /// </summary>
    public string Nombre { get; set; }

    /// <summary>
    /// When true, IniciarColumnas skips in-grid editing and the source, frequency, description and
    /// portion columns, and assigns no editors. It must be set before the columns are built.
    /// </summary>
    public bool EsGruposAlimentos { get; set; }

    /// <summary>
    /// When true, the age-group net-weight columns are built, read and written in place of the VCT
    /// and nutrient columns.
    /// </summary>
    public bool VerGrupos { get; set; }

    #endregion

    /// <summary>
    /// Constructor por defecto.
    /// </summary>
    public ManejadorEditorPlan()
    {
      Nombre = "Editor Plan";
    }

    /// <summary>
    /// Compone los bindings de plan de alimentación, alimento y contenido.
    /// </summary>
    protected override void CrearBindings()
    {
      _ContenedorBinding = CrearBinding(@"CIAContenedorDieta");
      _AlimentoAdicionalBinding = CrearBinding(@"CIAAlimentoCliente");
      _AlimentoTablaBinding = CrearBinding(@"CIAAlimentoTablaCliente");
      _ContenidoBinding = CrearBinding(@"CIAContenido");
      _AnotacionBinding = CrearBinding(@"CIAAnotacion");

      // The editors are taken by position, so the tree's Editors collection must hold the text,
      // universal and decimal editors at 0, 1 and 2.
      _editorTexto = Arbol.Editors[0];
      _editorUniversal = Arbol.Editors[1];
      _editorDecimal = Arbol.Editors[2];
      
      Arbol.SetCellValue += new SetCellValueHandler(ArbolMenu_SetCellValue);
      _editorTexto.InitializeControl += new CellEditorInitializeHandler(EditorTextoOnInitializeControl);
    }

    private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
    {
      //Se guarda la referencia de la celda para utilizarse en el evento del editor de tipo texto
      e.Control.Tag = e.CellWidget;

      // The handler is added only for a newly created control, so a reused control does not
      // receive it twice.
      if (e.NewControl)
        e.Control.Validating += ControlOnValidating;
    }

    private void ControlOnValidating(object sender, CancelEventArgs e)
    {
      //Validaciones a la edición de la celda
      TextBox tb = sender as TextBox;
      CellWidget celda = tb.Tag as CellWidget;

      // Only the main column rejects empty or whitespace text. Cancelling the Validating event
      // keeps the user in the editor.
      if (celda.Column == Arbol.MainColumn)
      {
      if (string.IsNullOrWhiteSpace(tb.Text))
      {
        e.Cancel = true;
      }
      }
      
    }

    protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
    {
      // The binding gets the raw old and new values first. The value converted by GetNewValueCell
      // is used only for the tagged-column writes below.
      var binding = Arbol.GetRowBinding(e.Row);
      var valor = GetNewValueCell(e.OldValue, e.NewValue);
      if (binding != null)
        binding.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
      var tag = e.Column.Tag as int?;
      // In group mode the Tag is an age-group index set by AgregarColumnasGrupos, so the edit goes
      // into PesoNetoGrupos at that position. Convert.ToDecimal turns a null value into 0.
      if (VerGrupos)
      {
        if (tag != null)
        {
          var dummyFuenteCQ = e.Row.Item as CIADummyFuenteCQ;
          dummyFuenteCQ.PesoNetoGrupos[tag.Value] = Convert.ToDecimal(valor);
          dummyFuenteCQ.SincronizarItem();
        } 
      }
      else
      {
        if (tag != null)
        {
          // Otherwise the Tag is a nutrient Id set by AgregarColumnasNutrientes. The amount is
          // stored only when the row is a DummyRecomendacion.
          var dummyRecomendacion = e.Row.Item as DummyRecomendacion;
          if (dummyRecomendacion != null)
          {
            var recomendacion = dummyRecomendacion?.CQ as CIARecomendaciones;
            recomendacion.SetCantNutriente(tag.Value, Convert.ToDecimal(valor));
            recomendacion.SincronizarItem();
          }
        } 
      }
      // After the model changes, listeners are told which item and DataField changed. The property
      // grid is then refreshed asynchronously and the search path is updated.
      OnActualizarItemArbol?.Invoke(e.Row.Item as CIAItemArbol, e.Column.DataField, true);
      Form.EjecutarAsincronico(Form.ActualizarGrillaPropiedades);
      Form.ActualizarRutaArbolBusqueda((CIAItemArbol)e.Row.Item);
    }

    /// <summary>
    /// Crea columnas para el final, porción y peso.
    /// </summary>
    protected override void IniciarColumnas()
    {
      // In-grid editing is turned on only when the tree is not in food-group mode.
      if (!EsGruposAlimentos)
      {
        EditarEnGrilla();
      }

      Column colPrincipal = AgregarColumnaPrincipal("Nombre", 300)?.
      Vincular(_ContenedorBinding).
        Vincular(_AnotacionBinding);
      if (!EsGruposAlimentos)
        colPrincipal.CellEditor = _editorTexto;
      
      if (!EsGruposAlimentos)
      {
        // Optional columns follow the project's view toggles. Their header texts are the keys
        // matched in On_GetCellData, so renaming a header means changing both places.
        if (AnalisisQuimico.Configuracion.Proyecto.VerFuente.Checked)
        {
          AgregarColumna("Fuente", 80, "");
        }
        var colFrecuencia = AgregarColumnaFrecuencia()?.
          Vincular(_AlimentoAdicionalBinding).
          Vincular(_AlimentoTablaBinding).
          Vincular(_ContenedorBinding);
        
        if (colFrecuencia != null)
          colFrecuencia.CellEditor = _editorUniversal;
        if (colFrecuencia != null)
          colFrecuencia.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;

        if (AnalisisQuimico.Configuracion.Proyecto.VerDescripcion.Checked)
          AgregarColumna("Descripción", 120, "Descripcion").
            Vincular(_AlimentoAdicionalBinding).
            Vincular(_AlimentoTablaBinding).
            Vincular(_ContenedorBinding).
            Vincular(_ContenedorBinding).CellEditor = _editorTexto;
        if (AnalisisQuimico.Configuracion.Proyecto.VerPorcion.Checked)
          AgregarColumna("Porción", 60, "Porcion").
            Vincular(_AlimentoAdicionalBinding).
            Vincular(_AlimentoTablaBinding).
            Vincular(_ContenedorBinding).CellEditor = _editorUniversal;
      }

      // Gross weight can be shown in food-group mode, but it gets no editor there.
      if (AnalisisQuimico.Configuracion.Proyecto.VerPesoBruto.Checked)
      {
        var colPesoBruto = AgregarColumna("Peso Bruto(g)", 75, "PesoBruto").
          Vincular(_AlimentoAdicionalBinding).
          Vincular(_AlimentoTablaBinding).
          Vincular(_ContenedorBinding);
        colPesoBruto.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
        if (!EsGruposAlimentos)
          colPesoBruto.CellEditor = _editorDecimal;
      }
      
      // The net-weight column is always added.
      var colPesoNeto = AgregarColumna("Peso Neto(g)", 80, "PesoNeto").
        Vincular(_AlimentoAdicionalBinding).
        Vincular(_AlimentoTablaBinding).
        Vincular(_ContenedorBinding);
      colPesoNeto.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
      if (!EsGruposAlimentos)
        colPesoNeto.CellEditor = _editorDecimal;
      // Cost has no data field, and On_GetCellData fills it with the rounded cost.
      if (AnalisisQuimico.Configuracion.Proyecto.VerCosto.Checked)
        AgregarColumna("Costo", 60, "").CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;

      if (VerGrupos)
      {
        AgregarColumnasGrupos();
      }
      else
      {
        AgregarColumnaVCT();
        AgregarColumnasNutrientes();
      }
    }

    /// <summary>
    /// One column is added per project nutrient. Its Tag is the nutrient Id, which the fallback
    /// branch of On_GetCellData and the write in ArbolMenu_SetCellValue use as the key.
    /// </summary>
    protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null)
    {
      foreach (CNutriente nut in AnalisisQuimico.Configuracion.Proyecto.Nutrientes)
      {
        Column col = AgregarColumna(nut.Nombre, 70, "");
        col.Tag = nut.Id;
        col.CellStyle.HorzAlignment = StringAlignment.Far;
        col.AutoSizePolicy = ColumnAutoSizePolicy.Equal;
        col.MinWidth = 70;
        if (!EsGruposAlimentos)
          col.CellEditor = _editorDecimal;
      }
    }

    protected void AgregarColumnasGrupos()
    {
      var lge = AnalisisQuimico.Configuracion.Proyecto.GruposEtarios;
      // i holds the group count and ind runs from 0 to Count-1. For example, three age groups give
      // columns tagged 0, 1 and 2, each headed "Peso Neto(g) " plus the group text. Because these
      // headers differ from "Peso Neto(g)", their cells reach the fallback branch of
      // On_GetCellData.
      for (int i = lge.Count, ind = 0; ind < i; ind++)
      {
        var colPesoNeto = AgregarColumna($"Peso Neto(g) {lge[ind]}", 140, "").
          Vincular(_AlimentoAdicionalBinding).
          Vincular(_AlimentoTablaBinding);
        colPesoNeto.Tag = ind;
        colPesoNeto.CellEditor = _editorDecimal;
      }
    }

    /// <summary>
    /// Provee los datos de las columnas de la clase <see cref="CIAAlimento"/>.
    /// </summary>
    internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
    {
      var item = e.Row.Item as CIAItemArbol;
      // Rows that are not CIAItemArbol items are left unfilled.
      if (item == null)
        return;

      CIAItemArbol delegado = item;
      // The base helpers fill the name and prefix columns first. When they do, nothing more is
      // done here.
      if (EsColNombre(delegado, e))
        return;

      if (EsColPrefijo(delegado, e))
        return;

      // alimento is null for items that are not CIACQuimica, so each case guards for null.
      var alimento = delegado as CIACQuimica;
      string name = e.Column.Name;
      switch (name)
      {
        case "Descripción":
          e.CellData.Value = alimento?.Descripcion;
          break;
        case "Fuente":
          e.CellData.Value = alimento?.FuenteCodigo;
          break;
        case "#":
          e.CellData.Value = alimento?.Frecuencia;
          // Because && binds tighter than ||, the editor is removed unless the item is a
          // CIACustomCliente or a CIAContenedorDieta, and it is always removed for a CIAContenido.
          if (!(alimento is CIACustomCliente) && !(alimento is CIAContenedorDieta) ||
              alimento is CIAContenido)
          {
            e.CellData.Editor = null;
          }
          break;
        case "Porción":
          e.CellData.Value = alimento?.Porcion;
          break;
        case "Costo":
          if (alimento == null)
          {
            e.CellData.Value = string.Empty;
            break;
          }

          e.CellData.Value = MathUtil.RedondearCosto(alimento.Costo);
          break;
        case "Peso Bruto(g)":
          if (alimento == null)
          {
            e.CellData.Value = string.Empty;
            break;
          }

          if (!(alimento is CIACustomCliente) && !(alimento is CIAContenedorDieta) ||
              alimento is CIAContenido)
          {
            e.CellData.Editor = null;
            // On read-only rows, "C.S." replaces the number when both the item's CS flag and
            // Configuracion.CSPesoNeto are set. Otherwise a zero net weight leaves the cell blank.
            if (alimento.CS && AnalisisQuimico.Configuracion.CSPesoNeto)
            {
              e.CellData.Value = @"C.S.";
              break;
            }
            else if (alimento.PesoNeto == 0)
            {
              //Muestra celda en blanco si el peso neto es 0.
              e.CellData.Value = @"";
              break;
            }
          }
          e.CellData.Value = MathUtil.RedondearPeso(alimento.PesoBruto);
          break;
        case "Peso Neto(g)":
          if (alimento != null)
          {
            if (!(alimento is CIACustomCliente) && !(alimento is CIAContenedorDieta) ||
                alimento is CIAContenido)
            {
              e.CellData.Editor = null;
              if (alimento.CS && AnalisisQuimico.Configuracion.CSPesoNeto)
              {
                e.CellData.Value = @"C.S.";
                break;
              }
              else if (alimento.PesoNeto == 0)
              {
                //Muestra celda en blanco si el peso neto es 0.
                e.CellData.Value = @"";
                break;
              }
            }
            // Editable rows always show the rounded value, even when it is zero.
            e.CellData.Value = MathUtil.RedondearPeso(alimento.PesoNeto);
            break;
          }
          // Rows without a CIACQuimica item show "C.S." only when Configuracion.CSAnotacion is
          // set.
          e.CellData.Value = AnalisisQuimico.Configuracion.CSAnotacion ? @"C.S." : @"";
          break;
        default:
          var custom = alimento as CIACustomMenu;
          // The "Tipo" column has data only for CIACustomMenu items. For any other item, the
          // column falls through to the nutrient and group lookups.
          if (custom != null && name == "Tipo")
          {
            e.CellData.Value = custom.Tipo;
            break;
          }
          DatoNutriente(e, typeof(DummyRecomendacion));
          if (VerGrupos)
          {
            // In group mode the age-group columns are filled from PesoNetoGrupos. Otherwise the
            // nutrient value comes from the recommendation row.
            DatoGrupo(e, typeof(CIARecomendaciones));
          }
          else
          {
            DatoNutriente(e, typeof(CIARecomendaciones));
          }
          break;
      }
    }

    /// <summary>
    /// Provee los datos de las columnas de grupos, antropométrica.
    /// </summary>
    protected static void DatoGrupo(GetCellDataEventArgs e, Type tipo)
    {
      // Example: on a CIADummyFuenteCQ row, a column tagged 2 with PesoNetoGrupos[2] = 125.5 shows
      // the rounded 125.5, and a zero amount shows blank. A non-int Tag blanks the cell, and any
      // other row type only loses its editor. The tipo argument is not used.
      var fuenteCQ = e.Row.Item as CIADummyFuenteCQ;
      int valor;
      decimal cantidad;
      object tag = e.Column.Tag;
      if (tag is int)
        valor = (int)tag;
      else
      {
        e.CellData.Value = string.Empty;
        return;
      }

      if (fuenteCQ == null)
      {
        e.CellData.Editor = null;
        return;
      }
      cantidad = fuenteCQ.PesoNetoGrupos[valor];
      if (cantidad == 0)
      {
        e.CellData.Value = string.Empty;
        return;
      }

      e.CellData.Value = MathUtil.RedondearPeso(cantidad);
    }

    protected override void AsignarImangenNodo(GetRowDataEventArgs e)
    {
      base.AsignarImangenNodo(e);
      // The base class assigns the node image first, then the row height is fitted to its content.
      e.RowData.AutoFitHeight = true;
    }
  }
}
