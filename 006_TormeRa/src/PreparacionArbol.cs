/*
 * Configures a virtual tree for editing preparations and menus, and also holds a small list-view
 * manager for household measures and a quantity adapter. CrearBindings registers the node-type
 * bindings, keeps the first grid editor as the text editor and hooks edit events. IniciarColumnas
 * relies on those bindings and that editor. Which columns it adds depends on EsGruposAlimentos,
 * the project's visibility flags and VerGrupos, which picks per-age-group weight columns or the
 * caloric total plus nutrient columns. On_GetCellData runs a chain of column handlers where the
 * first match wins. ArbolMenu_SetCellValue writes edits through the row binding and then into the
 * indexed group or nutrient values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.TypeEditor;
using DevComponents.DotNetBar.Controls;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using MPUtil = IxveLin.Extensiones.MPUtil;
using AnalisisQuimico = IxveLin.AnalisisQuimico;


namespace TormeRa
{
    public class ManejadorPreparaciones : ManArbolMenusBase
    {


        #region Miembros

        private ItemArbolBinding _ContenidoBinding;

        /// <summary>
        /// Created only when the tree is not in food-groups mode and the project's VerFuente option
        /// is checked; otherwise it stays null.
        /// </summary>
        private Column _colFuente;

        // editores a utilizar
        private CellEditor _editorTexto;

        #endregion



        #region Constructores

        public ManejadorPreparaciones()
        {
            IndiceAQ = 0;
            Nombre = "Editor Plan";
        }


        #endregion



        #region Propiedades

        public int IndiceAQ;
        public string Nombre { get; set; }
        /// <summary>
        /// When true, grid editing stays off, the main column gets no text editor, and the source,
        /// frequency, description and portion columns are left out.
        /// </summary>
        public bool EsGruposAlimentos { get; set; }
        /// <summary>
        /// Chooses between one weight column per age group and the caloric total plus nutrient
        /// columns. It also changes how edited values are stored and how cells are filled.
        /// </summary>
        public bool VerGrupos { get; set; }

        #endregion



        #region Metodos

        #region Bindin y Edicion

        // crear los bindings para los nodos
        protected override void CrearBindings()
        {
            _ContenedorBinding = CrearBinding("CIAContenedorDieta");    // es igual para padres hijos y nietos
            _AlimentoAdicionalBinding = CrearBinding("CIAAlimentoCliente");     // es igual para ambos alimentos
            _AlimentoTablaBinding = CrearBinding("CIAAlimentoTablaCliente");
            _ContenidoBinding = CrearBinding("CIAContenido");
            _AnotacionBinding = CrearBinding("CIAAnotacion");

            // Salvar la referencias a los editores 
            _editorTexto = Arbol.Editors[0];

            InicializarEditorUniversal();

            IniciarEditorMedida();
            InicializarEditorTamaño();
            IniciarEditorPeso();

            // capturar eventos lanzados durante la edición               
            Arbol.SetCellValue += ArbolMenu_SetCellValue;
            // Each editor control gets its cell widget in Tag so validation can tell which column
            // it belongs to.
            _editorTexto.InitializeControl += EditorTextoOnInitializeControl;
        }

        private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
        {
            e.Control.Tag = e.CellWidget;
            // Editor controls are reused, so the Validating handler is attached only when a
            // control is newly created; otherwise it would be subscribed again on every edit.
            if (e.NewControl)
                e.Control.Validating += ControlOnValidating;
        }

        /// <summary>
        /// Cancelling keeps the editor open, so a node's name in the main column cannot be left
        /// empty or whitespace. Text in other columns is accepted as typed.
        /// </summary>
        private void ControlOnValidating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            bool esColPrincipal = (tb.Tag as CellWidget)?.Column == Arbol.MainColumn;
            if (esColPrincipal && String.IsNullOrWhiteSpace(tb.Text))
                e.Cancel = true;

        }

        #endregion

        // crear las columnas
        protected override void IniciarColumnas()
        {
            // crear las columnas base de los menus
            IniciarColumnasMenus();

            // hasbilitar la edicion
            if (!EsGruposAlimentos)
                EditarEnGrilla();

            // metodo creador de la columna principal
            ColumnaPrincipal = AgregarColumnaPrincipal("Nombre", 300)?.Vincular(_ContenedorBinding)
                .Vincular(_AnotacionBinding);
            if (!EsGruposAlimentos)
                ColumnaPrincipal.CellEditor = _editorTexto;

            // En Rombos no ponemos estas columnas
            if (!EsGruposAlimentos)
            {
                if (AnalisisQuimico.Configuracion.Proyecto.VerFuente.Checked)
                {
                    _colFuente = AgregarColumna("Fuente", 80,"", "", false);
                    // The caption is replaced with a two-line label after the column is created.
                    _colFuente.Caption = "Tabla de\nalimentos";
                }

                // The frequency cell resolves through the additional-food, table-food and
                // container bindings, is edited with adi and is right-aligned like the other
                // numeric columns.
                var colFrecuencia = AgregarColumnaFrecuencia()?.Vincular(_AlimentoAdicionalBinding)
                    .Vincular(_AlimentoTablaBinding)
                    .Vincular(_ContenedorBinding);
                if (colFrecuencia != null) colFrecuencia.CellEditor = adi;
                if (colFrecuencia != null) colFrecuencia.CellStyle.HorzAlignment = StringAlignment.Far;

                // crear la columna del nombre
                if (AnalisisQuimico.Configuracion.Proyecto.VerDescripcion.Checked)
                {
                    AgregarColumna("Descripción", 120, "Descripcion", "", false)
                        .Vincular(_AlimentoAdicionalBinding)
                        .Vincular(_AlimentoTablaBinding)
                        .Vincular(_ContenedorBinding)
                        .Vincular(_ContenedorBinding)
                        .CellEditor = _editorTexto;
                }

                //crear la columna de porcion
                if (AnalisisQuimico.Configuracion.Proyecto.VerPorcion.Checked)
                {
                    AgregarColumna("Porción", 60, "Porcion", "", false)
                        .Vincular(_AlimentoAdicionalBinding)
                        .Vincular(_AlimentoTablaBinding)
                        .Vincular(_ContenedorBinding)
                        .CellEditor = adi;
                }
            }

            // crear la columna peso
            AgregarColumnasPeso();

            // Added whether or not the tree is in food-groups mode, as long as the project shows
            // cost.
            if (AnalisisQuimico.Configuracion.Proyecto.VerCosto.Checked)
                AgregarColumna("Costo", 60, "", "", false).CellStyle.HorzAlignment = StringAlignment.Far;


            // si se utilizan los grupos de recomendacion ponemos una columna por cada grupo
            if (VerGrupos)
                AgregarColumnasGrupos();
            else
            {
                // agregamos primero la columna Valor Calorico Total
                AgregarColumnaVCT();
                // columnas de los nutrientes
                AgregarColumnasNutrientes();
            }
        }

        /// <summary>
        /// Proceso las columnas base
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected override string GetProblemaItem(object item)
        {
            // Only level-1 containers, the ones drawn with the preparation icon, get the
            // repeated-name check from MPUtil.ErrorRepetido. Every other item uses the base rule.
            if (!(item is CIAContenedor nodo))
                return base.GetProblemaItem(item);

            if (nodo.Nivel == 1)
            return MPUtil.ErrorRepetido((CIAItemArbol) nodo);

            return base.GetProblemaItem(item);

        }


        /// <summary>
        /// Each age group gets a column whose Tag holds its zero-based position. With three groups
        /// the tags are 0, 1 and 2. DatoGrupo and ArbolMenu_SetCellValue use that tag to index
        /// PesoNetoGrupos.
        /// </summary>
        protected void AgregarColumnasGrupos()
        {
            var gruposEtarios = AnalisisQuimico.Configuracion.Proyecto.GruposEtarios;
            var tam = gruposEtarios.Count;
            for (var i = 0; i < tam; i++)
            {
                var col = AgregarColumna($"Peso neto(g) {gruposEtarios[i]}", 140, "", "", false)
                    .Vincular(_AlimentoAdicionalBinding)
                    .Vincular(_AlimentoTablaBinding);
                col.Tag = i;
                col.CellEditor = adi;
            }
        }

        /// <summary>
        /// Columns without an int Tag show blank. Rows that are not CIADummyFuenteCQ lose their
        /// editor and keep their value. A zero weight shows blank, so an untouched group looks
        /// empty. Any other weight is shown rounded by MathUtil.RedondearPeso.
        /// </summary>
        protected static void DatoGrupo(GetCellDataEventArgs e, Type tipo)
        {
            object tag = e.Column.Tag;
            if (!(tag is int indice))
            {
                e.CellData.Value = string.Empty;
                return;
            }

            if (!(e.Row.Item is CIADummyFuenteCQ alimento))
            {
                e.CellData.Editor = null;
                return;
            }

            decimal valor = alimento.PesoNetoGrupos[indice];
            if (valor == 0)
            {
                e.CellData.Value = string.Empty;
                return;
            }

            e.CellData.Value = MathUtil.RedondearPeso(valor);
        }

        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding bind = Arbol.GetRowBinding(e.Row);
            // Computed from the old and new values before the binding applies the change.
            object valCalculado = GetNewValueCell(e.OldValue, e.NewValue);

            // desbindear para truncar el evento en cadena y pasarlo a una capa mas sencilla de operaciones
            bind?.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);

            // Only group or nutrient index columns carry an int Tag; every other column yields
            // null here and skips the indexed write.
            int? indice = e.Column.Tag as int?;

            // notificar algunas cosas
            if (VerGrupos)
            {
                // In groups mode an edit to the column tagged 2 with value 150 stores 150 in
                // PesoNetoGrupos[2] and then resyncs the item. The row is cast directly, so these
                // columns must only hold CIADummyFuenteCQ rows.
                if (indice != null)
                {
                    CIADummyFuenteCQ alimento = (CIADummyFuenteCQ) e.Row.Item;
                    alimento.PesoNetoGrupos[indice.Value] = Convert.ToDecimal(valCalculado);
                    alimento.SincronizarItem();
                }

            }
            else
            {
                if (indice != null)
                {
                    // Without groups, only DummyRecomendacion rows pass the value on, as the
                    // nutrient amount at that index of their CIARecomendaciones.
                    var dummy = e.Row.Item as DummyRecomendacion;
                    if (dummy != null)
                    {
                        CIARecomendaciones cia = dummy?.CQ as CIARecomendaciones;
                        cia.SetCantNutriente(indice.Value, Convert.ToDecimal(valCalculado));
                        cia.SincronizarItem();
                    }
                }
            }

            // Listeners get the index as text for indexed columns, such as "2", and the column's
            // DataField for all others.
            var item = e.Row.Item as CIAItemArbol;
            if(indice != null)
            OnActualizarItemArbol?.Invoke(item, indice.ToString(), true);
            else
                OnActualizarItemArbol?.Invoke(item, e.Column.DataField, true);
        }


        // Todo lo relacionado con la informacion mostrada en las columnas base se procesa aqui, a menos que 
        // se use un control como el INparentBindingColumn
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {

            // obtener la informacion del nodo bindeado
            CIAItemArbol item = e.Row.Item as CIAItemArbol;
            // Rows that are not tree items keep default cell data. The handlers below are tried in
            // order, and the first one that claims the column ends the method. After them,
            // nutrient data is filled for DummyRecomendacion, and group weights or recommendation
            // nutrients are filled depending on VerGrupos.
            if (item == null)
                return;

            CIAItemArbol ciaitem = item;

            if (EsColNombre(ciaitem, e))
                return;

            if (EsColPrefijo(ciaitem, e))
                return;

            // Null for items that are not chemical-composition nodes; the handlers that take cq
            // receive it as is.
            CIACQuimica cq = ciaitem as CIACQuimica;

            if (EsColFuente(e, cq))
                return;

            if (EsColPesoNeto(e, ciaitem))
                return;

            if (EsColPesoBruto(e, ciaitem))
                return;
            if (EsColPesoCocido(e, ciaitem))
                return;

            // seteamos el valor de la columna frecuencia
            if (EsFrecuencia(e, cq))
                return;

            if (EsColDescripcion(e, ciaitem))
                return;

            //seteamos el valor de la columna porcion.
            if (EsColPorcion(e, cq))
                return;

            // obtener informacion del precio y setear un valor por defecto
            if (EsColPrecio(e, cq))
                return;

            // si es un item custom asignamos el tipo (FamGuia)
            string col = e.Column.Name;
            var custom = cq as CIACustomMenu;
            // The Tipo column is filled only for custom menu items; other items fall through to
            // the nutrient and group handlers.
            if (custom != null && col == "Tipo")
            {
                e.CellData.Value = custom.Tipo;
                return;
            }

            // proceso la encargada de setear los valores de todos los food dynamics hacia las celdas
            DatoNutriente(e, typeof(DummyRecomendacion));

            // Si utilizo grupos utilizo este metodo
            if (VerGrupos)
                DatoGrupo(e, typeof(CIARecomendaciones));
            else
            {
                // si no utilizo grupos no se usa este metodo
                DatoNutriente(e, typeof(CIARecomendaciones));
            }


        }

        // dar la imagen al nodo
        protected override void AsignarImangenNodo(GetRowDataEventArgs e)
        {

            // The default image is the item's own IndiceImagen, or 0 when the row is not a tree
            // item. Diet containers override it: level 1 gets the preparation image and deeper
            // levels get the container image, each with an averaged variant when Promedio is set.
            ImageList ilSmall = Form.ilSmall;
            CIAItemArbol item = e.Row.Item as CIAItemArbol;
            int indiceImagen = item?.IndiceImagen ?? 0;

            if (item is CIAContenedorDieta contenedor)
            {
                if (contenedor.Nivel == 1)
                    indiceImagen = contenedor.Promedio ? Configuracion.IMG_PREPARACION_PROMEDIO : Configuracion.IMG_PREPARACION;
                else
                {
                    indiceImagen = contenedor.Promedio ? Configuracion.IMG_CONTENEDOR_DIETA_PROMEDIO : Configuracion.IMG_CONTENEDOR_DIETA;
                }
            }

            e.RowData.Image = ilSmall.Images[indiceImagen];
            // Lets rows grow to fit wrapped text such as multi-line names.
            e.RowData.AutoFitHeight = true;

        }

        #endregion
    }

    internal class MedidaPreparacionManArbolOLV : ManArbolOLV
	{
		/// <summary>
		/// Returns before touching anything when no tree is given. Columns are cleared before being
		/// rebuilt, so calling this again does not duplicate them. The list uses single, full-row
		/// selection with grid lines.
		/// </summary>
		public override void SetArbol(TreeListView val)
		{
			FArbol = val;
			if (FArbol == null) return;

			Arbol.Columns.Clear();

			IniciarColumnas();

			Arbol.MultiSelect = false;
			Arbol.BorderStyle = BorderStyle.None;
			Arbol.GridLines = true;
			Arbol.FullRowSelect = true;

			// para poder bindear con los eventos
			Arbol.SelectedIndexChanged += DoArbol_SelectChange;
		}

		protected override void IniciarColumnas()
		{
			// Each getter casts the row to MedidaPreparacion. Rows of other types show empty text,
			// and weight shows 0.
			AgregarColumna("Medida", 100).AspectGetter = x => AMedidaPreparacion(x)?.Medida.Medida;
			AgregarColumna("Peso", 40, HorizontalAlignment.Right).AspectGetter = x => AMedidaPreparacion(x)?.Medida.Peso ?? 0;
			AgregarColumna("Preparación", 200).AspectGetter = x => AMedidaPreparacion(x)?.Preparacion;
		}

		internal static MedidaPreparacion AMedidaPreparacion(object x)
		{
			return x as MedidaPreparacion;
		}
	}

    #region Utiles (Clases)
    /// <summary>
    /// Exposes one client's quantity for a single group index together with its household measure.
    /// Cliente must be set before any property is read or written.
    /// </summary>
    public class ValorTamaño
    {
        public CIACustomCliente Cliente;

        public decimal Cantidad
        {
            // The quantity is read and written through the client for the current IndiceGrupo, so
            // changing the index switches which group's amount is seen.
            get => Cliente.GetCantidad(IndiceGrupo);
            set
            {
                Cliente.SetCantidad(IndiceGrupo, value);
            }
        }

        public MedidaCasera Medida
        {
            get => Cliente.MedidaCasera;
            set
            {
                Cliente.MedidaCasera = value;
            }
        }

        public int? IndiceGrupo { get; set; }

        public override string ToString()
        {
            // Formats the quantity through the measure and gives an empty string when no measure
            // is set.
            return Medida?.FormatearCantidad(Cantidad) ?? "";
        }
    }
    #endregion
}
