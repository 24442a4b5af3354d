/*
 * Sets up and drives a virtual tree grid that shows menus, food items, people and their follow-up
 * records side by side with nutrient, weight, measure, person and anthropometry columns.
 * CrearBindings creates one row binding per record type and hooks the text editor and the
 * cell-write event. IniciarColumnas then builds the columns and links each one to those bindings,
 * so CrearBindings has to run first or the binding fields are still null. When a cell is drawn,
 * On_GetCellData runs ProcesarCelda, a chain of column checks that picks the value and editor,
 * with DatoGrupo handling the per-age-group columns. Edits come back through
 * ArbolMenu_SetCellValue. VerGrupos decides whether the group columns are shown and which quantity
 * both paths read or write in them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Ciclo;
using IxveLin.Clases;
using IxveLin.Converter;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.TypeEditor;
using DevComponents.Editors;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using EvleLia.Clases;

namespace TormeRa
{
    public class ManArbolMenusNutrientes : ManArbolMenusBase
    {
        public int IndiceAQ =0;

        public ManArbolMenusNutrientes()
        {
            Nombre = "Menús";
        }

        public string Nombre { get; set; }

        /// <summary>
        /// Upper limit for the main column's automatic width. It is static, so every instance
        /// shares the same 420.
        /// </summary>
        static int _anchoColNombre = 420;


        /// <summary>
        /// Taken from Arbol.Editors[0] in CrearBindings and reused as the main column's editor. Its
        /// InitializeControl hook adds the empty-name validation.
        /// </summary>
        private CellEditor _editorTexto;
        /// <summary>
        /// Each binding is created in CrearBindings from a record type's full name. IniciarColumnas
        /// attaches them to columns through Vincular.
        /// </summary>
        private ObjectRowBinding _PersonaBinding;
        private ObjectRowBinding _ControlBinding;
        private ObjectRowBinding _informacionMedicaBinding;
        private ObjectRowBinding _datosSocioeconomicosBinding;
        private ObjectRowBinding _valoracionAntroBinding;
        private ObjectRowBinding _evaluacionAntroBinding;
        private ObjectRowBinding _planeacionAntroBinding;
	    /// <summary>
	    /// These column references are reset to null at the start of IniciarColumnas and reassigned
	    /// in AgregarColumnasAntropometria. ProcesarCelda compares e.Column against them to read
	    /// values straight from the record.
	    /// </summary>
	    internal Column _colDiagnosticoNutricional;
	    public Column ColResumen;
	    public Column ColCaracteristicas;
	    public Column ColAntecedentes;
	    public Column ColMedicamentos;
	    public Column ColDiagnosticoMedico;

	    /// <summary>
	    /// Holds one column per age group in the order of GruposEtarios. Position i matches the
	    /// column's Tag, which holds i as a string.
	    /// </summary>
	    internal List<Column> colGrupos = new List<Column>();
		
	    private Column colEdad;
	    private Column colPeso;
	    private Column colTalla;
	    private Column colActividadFisica;
	    private CompararGrupo _verGrupos;

	    /// <summary>
	    /// The setter stores the value before its switch and then sets Active on every group
	    /// column. No hides them, and each listed quantity mode shows them. Any other value throws
	    /// after the field has already changed. Assigning the current value again just reapplies
	    /// visibility.
	    /// </summary>
	    public CompararGrupo VerGrupos
	    {
		    get { return _verGrupos; }
		    set
		    {
			    _verGrupos = value;
			    switch (_verGrupos)
			    {
				    default:
					    throw new ArgumentOutOfRangeException();
				    case CompararGrupo.No:
					    ActivarColumnasGrupos(false);
					    break;
				    case CompararGrupo.Cantidad:
				    case CompararGrupo.Porcion:
				    case CompararGrupo.PesoNeto:
				    case CompararGrupo.PesoBruto:
				    case CompararGrupo.PesoCocido:
				    case CompararGrupo.PesoServido:
					    ActivarColumnasGrupos(true);
					    break;
			    }
		    }
	    }

	    /// <summary>
	    /// Sets Active on each group column. When colGrupos is empty this does nothing.
	    /// </summary>
	    private void ActivarColumnasGrupos(bool activar)
	    {
		    foreach (var col in colGrupos)
		    {
			    col.Active = activar;
		    }
	    }

		/// <summary>
		/// Menu bindings come first, then one binding per person-related record type, then the
		/// editors. The SetCellValue subscription at the end is undone in DisposeArbol.
		/// </summary>
		protected override void CrearBindings()
		{
			BindingMenus();
			_PersonaBinding = CrearObjectRowBinding(typeof(Persona).FullName);
			_ControlBinding = CrearObjectRowBinding(typeof(ControlPersona).FullName);
			_informacionMedicaBinding = CrearObjectRowBinding(typeof(InformacionMedica).FullName);
			_datosSocioeconomicosBinding = CrearObjectRowBinding(typeof(DatosSocioeconomicos).FullName);
			_valoracionAntroBinding = CrearObjectRowBinding(typeof(ValoracionAntro).FullName);
			_evaluacionAntroBinding = CrearObjectRowBinding(typeof(EvaluacionIngesta).FullName);
			_planeacionAntroBinding = CrearObjectRowBinding(typeof(PlaneacionAntro).FullName);

			// Requires the tree to already have at least one editor at position 0.
			_editorTexto = Arbol.Editors[0];
			_editorTexto.InitializeControl += EditorTextoOnInitializeControl;

			InicializarEditorUniversal();
			IniciarEditorMedida();
			InicializarEditorTamaño();
			IniciarEditorPeso();
            Arbol.SetCellValue += ArbolMenu_SetCellValue;
        }

        /// <summary>
        /// Unhooks the cell-write handler and drops the editor references before the base class
        /// tears down the tree.
        /// </summary>
        public override void DisposeArbol()
        {
            _editorTexto = null;
            adi = null;
            Arbol.SetCellValue -= ArbolMenu_SetCellValue;
            base.DisposeArbol();
        }
       /// <summary>
       /// The cell widget goes into the control's Tag on every initialization, because the same
       /// control can be reused for different cells. The Validating handler is attached only when
       /// the control is new, so it is added once per control.
       /// </summary>
       private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
        {
            e.Control.Tag = e.CellWidget;
            if (e.NewControl == false)
                return;
            var _editor = e.Control as System.Windows.Forms.TextBox;
            e.Control.Validating += ControlOnValidating;
        }

        /// <summary>
        /// Cancels validation only for the main column when the text is empty or whitespace: for
        /// example "   " keeps the editor open, while other columns always pass. It expects a
        /// TextBox whose Tag holds the CellWidget set in EditorTextoOnInitializeControl.
        /// </summary>
        private void ControlOnValidating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if ((textBox.Tag as CellWidget).Column == ColumnaPrincipal)
            {
                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    e.Cancel = true;  // cancel validación
                }
            }
        }

        /// <summary>
        /// Opens a dropdown list of household measures under the DoubleInput whose Tag is a
        /// ValorTamaño. The list's client, taken from Cliente, feeds the local functions below. A
        /// mouse-up or the Enter key closes the dropdown, and so does Escape.
        /// </summary>
        private void OnButtonCustomClick(object sender, EventArgs e)
        {
            var di = sender as DoubleInput;
            var cellWidget = di.Tag as ValorTamaño;
            var fuente = cellWidget.Cliente;
            var lista = LlenarListaMedidaPreparacion(di);
            if (lista == null)
                return;
            var arbol = new FastObjectListView
            {
                MultiSelect = false,
                BorderStyle = BorderStyle.None,
                GridLines = true,
                FullRowSelect = true,
                Width = 300
            };
            CrearColumnasGridTamaños(arbol);
            arbol.Objects = lista;
            arbol.MouseUp += (sender2, e2) =>
            {
                var list = (FastObjectListView)sender2;
                var selectedObject = list.SelectedObject;

                di.CloseDropDown();
            };
            arbol.KeyDown += delegate(object sender2, KeyEventArgs e2)
            {
                switch (e2.KeyCode)
                {
                    case Keys.Return:
                        var list2 = (FastObjectListView)sender2;
                        var selectedObject2 = list2.SelectedObject;
                        di.CloseDropDown();
                        break;
                    case Keys.Escape:
                        di.CloseDropDown();
                        break;
                }
            };
            // Makes the list twice its preferred height so more measures are visible without
            // scrolling.
            arbol.Height = arbol.PreferredSize.Height * 2;
            di.DropDownControl = arbol;
            di.ShowDropDown();

            arbol.Focus();

            // The "gramo" entry with factor 1 always comes first. With no client, it is the only
            // entry. For a CIAAlimento with 2 household measures and one matching preparation
            // holding 3 measures, the list has 1 + 2 + 3 = 6 rows.
            IList LlenarListaMedidaPreparacion(DoubleInput di2)
            {
                var gramo = new MedidaPreparacion
                {
                    Preparacion = "",
                    Medida = new MedidaCasera("gramo", 1m)
                };
                var medidas = new List<MedidaPreparacion> { gramo };
                if (fuente != null)
                {
                    if (fuente.FuenteCQ is CIAAlimento alimento)
                    {
                        foreach (MedidaCasera medida in alimento.MedidasCaseras)
                        {
                            medidas.Add(new MedidaPreparacion { Preparacion = "", Medida = medida });
                        }
                    }
                    AgregarMedidasPreparaciones(medidas);
                }
                return medidas;
            }

            // Removes commas from the client's name, splits it into words and keeps those longer
            // than 3 characters. For example, "Pan de trigo" keeps only "trigo". Every measure of
            // each configured preparation that MPUtil.TieneAlgunaPalabra matches against those
            // words is added, tagged with the preparation name.
            void AgregarMedidasPreparaciones(List<MedidaPreparacion> list)
            {
                var palabras = StrUtil.Palabras(fuente.Nombre.Replace(",", string.Empty))
                    .Where(p => p.Length > 3)
                    .ToArray();
                foreach (PreparacionPorcion porcion in Configuracion.Porciones)
                {
                    if (MPUtil.TieneAlgunaPalabra(porcion.Nombre, palabras))
                    {
                        foreach (MedidaCasera medida in porcion.Medidas)
                        {
                            var medidaPreparacion = new MedidaPreparacion { Preparacion = porcion.Nombre, Medida = medida };
                            list.Add(medidaPreparacion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the two dropdown columns, Medida and Preparación. Each column goes into both
        /// AllColumns and Columns. The tooltip falls back to the title when no help text is given.
        /// </summary>
        private void CrearColumnasGridTamaños(FastObjectListView arbol)
        {
            OLVColumn CrearColumna(string titulo, int ancho, HorizontalAlignment textAlign, string ayuda)
            {
                var olvColumn1 = new OLVColumn
                {
                    AspectName = titulo,
                    Text = titulo,
                    Width = ancho,
                    TextAlign = textAlign,
                    ToolTipText = ayuda ?? titulo
                };
                arbol.AllColumns.Add(olvColumn1);
                arbol.Columns.Add(olvColumn1);
                return olvColumn1;
            }

            var col = CrearColumna("Medida", 100, HorizontalAlignment.Left, null);
            // GetMedidaLocal returns null for rows that are not MedidaPreparacion, and the ?. then
            // yields a null aspect instead of throwing.
            col.AspectGetter = x => GetMedidaLocal(x)?.Medida.Nombre;

            col = CrearColumna("Preparación", 200, HorizontalAlignment.Left, null);
            col.AspectGetter = x => GetMedidaLocal(x)?.Preparacion;           
        }

        private static MedidaPreparacion GetMedidaLocal(object x)
        {
            return x as MedidaPreparacion;
        }

        /// <summary>
        /// Returns true only when a CIAContenedor at Nivel 1 is being edited in the column named
        /// "Nombre".
        /// </summary>
        private bool EsCambioNombreTC(SetCellValueEventArgs e)
        {
            CIAContenedor cc = e.Row.Item as CIAContenedor;
            if (cc == null)
                return false;
            if (cc.Nivel != 1)
                return false;
            if (e.Column.Name != "Nombre")
                return false;

            return true;
        }

        /// <summary>
        /// Clears the group list and rebuilds the menu columns first. It then nulls the optional
        /// column references, so a column switched off in the configuration leaves no stale
        /// reference for ProcesarCelda to match. The remaining columns are added in the sequence of
        /// the calls below.
        /// </summary>
        protected override void IniciarColumnas()
        {
			colGrupos.Clear();
			IniciarColumnasMenus();


			_colDescripcion = null;
			_colDiagnosticoNutricional = null;
			this.ColResumen = null;
			this.ColCaracteristicas = null;
			this.ColAntecedentes = null;
			this.ColMedicamentos = null;
			this.ColDiagnosticoMedico = null;
			ColumnaPrincipal = null;
            EditarEnGrilla();

			// The name column covers plan, container, annotation, person, control and week rows.
			// Its width is manual: 320 to start, at least 120, and at most _anchoColNombre when
			// auto-sized.
			ColumnaPrincipal = AgregarColumnaPrincipal("Nombre", 300)
                        .Vincular(_planAlimentacionBinding).
                        Vincular(_ContenedorBinding).
                        Vincular(_AnotacionBinding).
                        Vincular(_PersonaBinding).
                        Vincular(_ControlBinding).
                        Vincular(_SemanaBinding);
			ColumnaPrincipal.DataField = "Nombre";
			ColumnaPrincipal.CellEditor = _editorTexto;
			ColumnaPrincipal.Resizable = true;
            ColumnaPrincipal.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
			ColumnaPrincipal.Width = 320;
			ColumnaPrincipal.MaxAutoSizeWidth = _anchoColNombre;
            ColumnaPrincipal.MinWidth = 120;
			ColumnaPrincipal.Caption = "Elemento";
			AgregarColumnaAgregar();
			AgregarColumnaOpciones();

			
			AgregarColumnasGrupos();
			AgregarColumnasFuenteFrecuencia();
			AgregarColumnaPersona();
			AgregarColumnaDescripcion();
			AgregarColumnaCubrimiento();

			AgregarColumnasPeso();
			AgregarColumnasMedidaCasera();

			AgregarColumnaCosto();
			AgregarColumnaVCT();
			AgregarColumnasNutrientes(null);
			AgregarColumnasAntropometria();
        }

        /// <summary>
        /// Adds one right-aligned, orange-headed column per age group. Each caption is the group
        /// name plus the description of the current VerGrupos mode on a second line. For 3 groups,
        /// the tags are "0", "1" and "2", and DatoGrupo and ArbolMenu_SetCellValue read them back
        /// as the group index.
        /// </summary>
        protected void AgregarColumnasGrupos()
        {
	        var personalizado = VelvaTix.EnumUtil.GetDescription(VerGrupos);
	        var grupos = Configuracion.Proyecto.GruposEtarios;
	        int cant = grupos.Count;
	        colGrupos.Clear();
	        for (int i = 0; i < cant; i++)
	        {
		        var col = AgregarColumna(string.Format("{0}\n{1}", grupos[i], personalizado), 140, "", "", false)
			        .Vincular(_AlimentoAdicionalBinding)
			        .Vincular(_AlimentoTablaBinding)
			        .Vincular(_ContenedorBinding)
			        ;
				col.Tag = i.ToString();
				col.CellStyle.HorzAlignment = StringAlignment.Far;
				col.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
		        col.MinWidth = 120;
		        col.ToolTip = personalizado ?? "";
				col.HeaderStyle.BackColor = Color.Orange;
				colGrupos.Add(col);
	        }

	        // Reassigning the property runs its setter, which hides or shows the new columns to
	        // match the mode.
	        VerGrupos = VerGrupos; // actualiza el visible
        }

	    /// <summary>
	    /// Re-captions the existing group columns for the current mode. It indexes GruposEtarios by
	    /// column position, so that list needs at least as many entries as colGrupos. Every group
	    /// column is made active whatever VerGrupos holds, and then the tree is rebuilt.
	    /// </summary>
	    public void ActualizarColumnasGrupos()
	    {
		    var personalizado = VelvaTix.EnumUtil.GetDescription(VerGrupos);
		    var grupos = Configuracion.Proyecto.GruposEtarios;
		    int cant = colGrupos.Count;

		    for (int i = 0; i < cant; i++)
		    {
				var col = colGrupos[i];
			    col.Caption = string.Format("{0}\n{1}", grupos[i], personalizado);
				col.ToolTip = personalizado ?? "";
				col.Active = true;

			}
		    RebuildAll(true);
	    }


	    /// <summary>
	    /// The quantity column appears only when VerCantidad is checked, and the portion column
	    /// only when VerPorcion is checked.
	    /// </summary>
	    private void AgregarColumnasMedidaCasera()
	    {
	        if (Configuracion.Proyecto.VerCantidad.Checked)
	        {
		        AgregarColumnaCantidad();
	        }
	        if (Configuracion.Proyecto.VerPorcion.Checked)
	        {
		        int ancho = 100;
		        _colPorcion = AgregarColumna("Porción\nservida (reportes)", ancho, "Porcion", "", true)
			                       .Vincular(_planAlimentacionBinding)
			                       .Vincular(_AlimentoAdicionalBinding)
			                       .Vincular(_AlimentoTablaBinding)
			                       .Vincular(_ContenedorBinding)
			                       .FormatoEditor(StringAlignment.Far);
				// The portion column starts at 100, never shrinks below it, and auto-sizes up to
				// 300.
				_colPorcion.Width = ancho;
				_colPorcion.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
	            _colPorcion.MaxAutoSizeWidth = 300;
		        _colPorcion.MinWidth = ancho;
		        // DataField is emptied after creation. Edits to this column are written by
		        // ArbolMenu_SetCellValue, which sets CIACQuimica.Porcion directly.
		        _colPorcion.DataField = "";
	        }
		}

        /// <summary>
        /// Adds the five person columns, all linked only to the person binding. Gender passes an
        /// extra true to Vincular.
        /// </summary>
        private void AgregarColumnaPersona()
	    {
		    AgregarColumna("Nombres", 120, "Nombre", "Nombres de la Persona", true)
				.Vincular(_PersonaBinding, adi).FormatoEditor(StringAlignment.Near);
		    AgregarColumna("Apellidos", 120, "Apellidos", "Apellidos de la Persona", true)
			    .Vincular(_PersonaBinding, adi).FormatoEditor(StringAlignment.Near);
		    AgregarColumna("Género", 120, "Genero", "Género de la Persona", true)
			    .Vincular(_PersonaBinding, adi, true).FormatoEditor(StringAlignment.Near);
		    AgregarColumna("Documento", 100, "Documento", "Documento de identificación de la persona", true)
			    .Vincular(_PersonaBinding, adi).FormatoEditor(StringAlignment.Far);
		    AgregarColumna("Fecha\nnacimiento", 80, "FechaNacimiento", "Fecha de nacimiento de la Persona", true)
			    .Vincular(_PersonaBinding, adi).FormatoEditor(StringAlignment.Far);

	    }


	    /// <summary>
	    /// Age, weight, height, IMC, activity and nutritional diagnosis read from control records.
	    /// Diagnosis, history and medication read from medical information. Características reads
	    /// from intake evaluation and planning. Resumen reads from four record types. ProcesarCelda
	    /// matches several of these fields by reference to fill their values directly.
	    /// </summary>
	    private void AgregarColumnasAntropometria()
	    {
		    colEdad = AgregarColumna("Edad", 60, "Edad", "", true)
				.Vincular(_ControlBinding, adi);
		    colPeso = AgregarColumna("Peso\n(kg)", 60, "Peso", "", true)
				.Vincular(_ControlBinding, adi);

		    colTalla = AgregarColumna("Talla\n(m)", 60, "Talla", "", true)
			    .Vincular(_ControlBinding, adi);

		    colTalla = AgregarColumna("IMC", 60, "IMC", "", true)
			    .Vincular(_ControlBinding, adi);

		    colActividadFisica = AgregarColumna("Actividad\nfísica", 110, "ActividadFisica", "", true)
			    .Vincular(_ControlBinding, adi, true);

		    _colDiagnosticoNutricional = AgregarColumna("Diagnóstico nutricional", 200, "DiagnosticoNutricional", "", true)
			    .Vincular(_ControlBinding);

		    ColDiagnosticoMedico = AgregarColumna("Diagnóstico médico", 200, "DiagnosticoMedico", "", true)
			    .Vincular(_informacionMedicaBinding);

		    ColAntecedentes = AgregarColumna("Antecedentes", 200, "Antecedentes", "", true)
			    .Vincular(_informacionMedicaBinding);

		    ColMedicamentos = AgregarColumna("Medicamentos", 200, "Drogas", "", true)
			    .Vincular(_informacionMedicaBinding);

		    ColCaracteristicas = AgregarColumna("Características", 200, "Caracteristicas", "", true)
			    .Vincular(_evaluacionAntroBinding).Vincular(_planeacionAntroBinding);

			ColResumen = AgregarColumna("Resumen", 200, "Resumen", "", true)
			    .Vincular(_informacionMedicaBinding)
			    .Vincular(_datosSocioeconomicosBinding).Vincular(_valoracionAntroBinding).Vincular(_evaluacionAntroBinding);
	    }


	    /// <summary>
	    /// The recommendation-percentage column exists only when VerObjetivoComida is checked.
	    /// Otherwise _colPorRecomendacion keeps the null left by IniciarColumnas.
	    /// </summary>
	    private void AgregarColumnaCubrimiento()
        {
            if (Configuracion.Proyecto.VerObjetivoComida.Checked)
            {
                _colPorRecomendacion = AgregarColumna("%\nrecomendación", 60, "PorcentajeRec", "Porcentaje de recomendación del tiempo de comida", true)
                                        .Vincular(_ContenedorBinding, adi, true)
                                        ;
            }
        }
        /// <summary>
        /// When enabled, the description column is linked to every record type's binding so any row
        /// can show a description.
        /// </summary>
        private void AgregarColumnaDescripcion()
        {
            if (Configuracion.Proyecto.VerDescripcion.Checked)
            {
                _colDescripcion = AgregarColumna("Descripción", 120, "Descripcion", "", false)
                    .Vincular(_planAlimentacionBinding)
                    .Vincular(_AlimentoAdicionalBinding)
                    .Vincular(_AlimentoTablaBinding)
                    .Vincular(_ContenedorBinding)
                    .Vincular(_PersonaBinding)
                    .Vincular(_ControlBinding)
                    .Vincular(_informacionMedicaBinding)
                    .Vincular(_datosSocioeconomicosBinding)
                    .Vincular(_valoracionAntroBinding)
                    .Vincular(_evaluacionAntroBinding)
                    .Vincular(_planeacionAntroBinding)
                    .FormatoEditor(StringAlignment.Near);
            }
            else
            {
                _colDescripcion = null;
            }
        }
        /// <summary>
        /// Handles edits. The size column only notifies and returns, and non-client rows in it are
        /// logged to Telemetry. The portion column writes Porcion and returns. Group columns write
        /// the value for the current mode and then continue. In every path that reaches the end,
        /// the row binding stores the value and listeners are notified. The finally block schedules
        /// a property-grid refresh even after an early return or an exception.
        /// </summary>
        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
	        try
	        {
		        var rb = Arbol.GetRowBinding(e.Row);
		        var itemAq = e.Row.Item as CIAItemArbol;

		        if (e.Column == _colTamaño)
		        {
					var cic = itemAq as CIACustomCliente;
					if (cic != null)
			        {
				        OnActualizarItemArbol?.Invoke(cic, e.Column.DataField, true);
				        // For a client row in the size column, this refresh and the one in finally
				        // both run, so two refreshes are queued.
				        Form.EjecutarAsincronico(new Action(Form.ActualizarGrillaPropiedades));
			        }
					else
					{
						Telemetry.TrackEvent("Error en ManArbolMenusNutrienes en SetCellValue con la columna _colTamaño, la clase es: " + itemAq.ClassName());
					}

					return;
		        }

				if (e.Column == _colPorcion)
		        {
			        var cq = itemAq as CIACQuimica;
			        if (cq != null)
			        {
				        // A null new value is stored as an empty string.
				        cq.Porcion = (e.NewValue)?.ToString() ?? "";
			        }
			        OnActualizarItemArbol?.Invoke(itemAq, e.Column.DataField, true);
			        return;
		        }

		        if (VerGrupos != CompararGrupo.No)
		        {
			        var tagEditor = e.Column.Tag as string;
			        if (tagEditor != null)
			        {
				        // The group index comes from the column Tag set in AgregarColumnasGrupos.
				        // Convert.ToDecimal turns null into 0 and throws on text that is not a
				        // number.
				        object newValue = GetNewValueCell(e.OldValue, e.NewValue);
				        var peso = e.Row.Item as CIADummyFuenteCQ;
				        int indice = tagEditor.ToIntDef(0);
				        switch (VerGrupos)
				        {
					        case CompararGrupo.No:
						        var recomendaciones = e.Row.Item as CIARecomendaciones;
						        if (recomendaciones != null)
						        {
									recomendaciones.SetCantNutriente(indice, Convert.ToDecimal(newValue));
									recomendaciones.SincronizarItem();
						        }
						        break;
					        // Quantity edits in group columns make no group-specific write here.
					        // Only the row binding below receives them.
					        case CompararGrupo.Cantidad:
						        break;
					        case CompararGrupo.PesoNeto:
						        peso?.SetPesoNetoGrupo(indice, Convert.ToDecimal(newValue));
						        break;
					        case CompararGrupo.PesoBruto:
						        peso?.SetPesoBruto(indice, Convert.ToDecimal(newValue));
						        break;
					        case CompararGrupo.PesoCocido:
						        peso?.SetPesoCocido(indice, Convert.ToDecimal(newValue));
						        break;
					        case CompararGrupo.Porcion:
						        var porc = e.Row.Item as IPorciones;
						        if (porc != null)
						        {
							        // Stores the text per group. Unlike the portion column, a null
							        // value stays null here.
							        porc.Porciones[indice] = (e.NewValue)?.ToString();
						        }
						        break;
					        case CompararGrupo.PesoServido:
						        // Meal-level containers take the value as their desired cooked
						        // weight, and CIADummyFuenteCQ rows take it as their cooked
						        // weight. Any other row type writes nothing.
						        var controlPeso = e.Row.Item as CIAContenedorDieta;
								if (controlPeso != null) // nivel de comidas
						        {
							        controlPeso.SetPesoCocidoDeseado(indice, Convert.ToDecimal(newValue));
						        }
						        else if (e.Row.Item is CIADummyFuenteCQ)
						        {
									peso.SetPesoCocido(indice, Convert.ToDecimal(newValue));
								}
						        break;
				        }

				        // Notifies with the group index as the property name: for example, "2" for
				        // the third group.
				        OnActualizarItemArbol?.Invoke(itemAq, indice.ToString(), true);
			        }
		        }

		        // When the row type has no binding, rb is null and the value is not stored through
		        // a binding.
		        rb?.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
		        OnActualizarItemArbol?.Invoke(itemAq, e.Column.DataField, true);
	        }
	        finally
	        {
		        Form.EjecutarAsincronico(new Action(Form.ActualizarGrillaPropiedades));
	        }
	        
        }


		// para que se actualice la grilla con los datos
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            // ProcesarCelda fills the value and editor before the editor checks below.
            ProcesarCelda(e);
            if (e.CellData?.Editor == null)
            {
	            // A cell without an editor is marked non-editable unless its column Tag is a boxed
	            // int. Group columns carry string tags, so they are still marked.
	            if (!(e.Column.Tag is int?))
	            {
					SinEditor(e.CellData);
				}
                return; // sin editor
            }

            // When the main form is read-only, every cell that received an editor loses it.
            if (e.CellData?.Editor != null && FormMenusPlus.Principal.SoloLectura)
            {
                SinEditor(e.CellData);
            }
        }

        protected override void Arbol_GetRowData(object sender, GetRowDataEventArgs e)
        {
            base.Arbol_GetRowData(sender, e);
            // Set after the base fills the row data, so every row fits its height to its content.
            e.RowData.AutoFitHeight = true;
        }
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            // Expects every row item to be a CIAItemArbol, since the cast throws otherwise. A plan
            // row lists its client's nodes instead of its own, which is why GetParent maps those
            // nodes back to the plan.
            var item = (CIAItemArbol) e.Row.Item;
			e.Children = e.Row.Item is CIAPlanAlimentacion pa ? ((CIAItemArbol)((CIACustomMenu) pa).Cliente).Nodos : item?.Nodos;                
        }

        /// <summary>
        /// A node whose container is a CIAContenido with no container of its own, but with a plan,
        /// reports that plan as its parent, matching GetChildren. Otherwise the parent is the
        /// node's container, or Raiz when there is none.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            var item = e.Item as CIAItemArbol;
            var cic = item?.Contenedor as CIAContenido;
			if ((cic?.Contenedor) == null)
			{
				if (cic?.PlanAlimentacion != null)
				{
					e.Parent = cic.PlanAlimentacion;
					return;
				}
			}

	        CIACustomContenedor cnt = item?.Contenedor;
	        e.Parent = (object) cnt ?? Raiz;
        }

        protected override void AsignarImangenNodo(GetRowDataEventArgs e)
        {
            ImageList imageList = Form.ilSmall;
            var tipoItem = e.Row.Item as CIAItemArbol;
            if (tipoItem == null) return;
            // An index of -1 means no image. The expanded image is set only when IndiceExpandido
            // is not -1.
            int num = IndiceNodo(tipoItem);
            if (num == -1)
                return;
            e.RowData.Image = imageList.Images[num];
            num = tipoItem.IndiceExpandido;
            if (num == -1)
                return;
            e.RowData.ExpandedImage = imageList.Images[num];
        }


        /// <summary>
        /// Semana and EtapaControl rows use their own IndiceImagen. Every other node, including
        /// null, is resolved by the IndiceImagen extension method.
        /// </summary>
        public static int IndiceNodo(CIAItemArbol nodo)
        {
			int indice = nodo?.IndiceImagen ?? 0;
			if (nodo is Semana) { 
				return indice;
			}
			if (nodo is EtapaControl) { 
				return indice;
			}
		 return IxveLin.Extensiones.Extensiones.IndiceImagen(nodo);
        }
	    

	    /// <summary>
	    /// Each EsCol check returns true once it has filled the cell, so the first match wins and
	    /// the order sets precedence. Rows that are not tree items show "". Type-specific columns
	    /// come next, and whatever is left goes to DatoGrupo for group columns or DatoNutriente for
	    /// the rest.
	    /// </summary>
	    private void ProcesarCelda(GetCellDataEventArgs e)
        {
            var itemAq = e.Row.Item as CIAItemArbol;
            if (itemAq == null)
            {
                e.CellData.Value = "";
                return;
            }
            if (EsColNombre(itemAq, e)) return;
            if (EsColPrefijo(itemAq, e)) return;
            // cq is null for rows that are not CIACQuimica. The measure, quantity and size checks
            // treat that as "no client" and remove the editor.
            var cq = itemAq as CIACQuimica;

           if (EsColAgregar(e, itemAq)) return;
            if (EsColOpciones(e, itemAq)) return;
            if (EsColPorRecomendacion(e, cq)) return;
            if (EsColPesoNeto(e, itemAq)) return;
            if (EsColPesoBruto(e, itemAq)) return;
		    if (EsColPesoCocido(e, itemAq)) return;
			if (EsFrecuencia(e, cq)) return;
            if (EsColDescripcion(e, itemAq)) return;

		if (EsColTamaño(e, cq)) return;
		    if (EsColCantidad(e, cq)) return;
		    if (EsColMedida(e, cq)) return;
		    if (EsColPorcion(e, cq)) return;

		    if (EsColPrecio(e, cq)) return;
			if (EsColFuente(e, cq)) return;

			// Person rows take every remaining column from their binding, with editing switched
			// off when the binding gives no editor.
			if (itemAq is Persona)
			{
				Arbol.GetRowBinding(e.Row).GetCellData(e.Row, e.Column, e.CellData);
				if (e.CellData?.Editor == null)
				{
					SinEditor(e.CellData);
				}

			    return;
		    }

			// return, para que no continue evaluando el resto
			if (itemAq is ControlPersona cp)
		    {
			    // The diagnosis cell gets the image type editor, while other control columns come
			    // from the binding and keep any editor it supplies.
			    if (e.Column == _colDiagnosticoNutricional)
			    {
				    e.CellData.Value = cp.DiagnosticoNutricional;
					ImagenEditor(e);

					return;
				}

			    Arbol.GetRowBinding(e.Row).GetCellData(e.Row, e.Column, e.CellData);
				if (e.CellData?.Editor != null)
				{
					ConEditor(e.CellData, adi);
				}

			    return;
		    }

			if (itemAq is InformacionMedica im)
		    {
			  
				// Each medical column is read directly and made editable. A column not listed here
				// does not return and continues to the later checks.
				if (e.Column == ColDiagnosticoMedico)
				{
				    e.CellData.Value = im.DiagnosticoMedico;
				    ConEditor(e.CellData);

				    return;
			    }

			    var item = ((InformacionMedica) im);
			    if (e.Column == ColMedicamentos)
			    {
				    e.CellData.Value = item.Drogas;
				    ConEditor(e.CellData);

				    return;
			    }

			    var medicalInformation = ((InformacionMedica)im);
			    if (e.Column == ColAntecedentes)
			    {
				    e.CellData.Value = medicalInformation.Antecedentes;
				    ConEditor(e.CellData);

				    return;
			    }

			    var informacionMedica = ((InformacionMedica)im);
			    if (e.Column == ColResumen)
			    {
				    e.CellData.Value = informacionMedica.Resumen;
				    ConEditor(e.CellData);

				    return;
			    }

		    }

			if (itemAq is DatosSocioeconomicos ds)
		    {
			    if (e.Column == ColResumen)
			    {
				    e.CellData.Value = ds.Resumen;
				    ConEditor(e.CellData);

				    return;
			    }

		    }


			if (itemAq is ValoracionAntro va)
		    {
			    if (e.Column == ColResumen)
			    {
				    e.CellData.Value = va.Resumen;
				    ConEditor(e.CellData);

				    return;
			    }

		    }

			if (itemAq is EvaluacionIngesta ea)
		    {
			    if (e.Column == ColCaracteristicas)
			    {
				    e.CellData.Value = ea.Caracteristicas;
				    ConEditor(e.CellData);

				    return;
			    }

				var evaluacion = ((EvaluacionIngesta)ea);
				if (e.Column == ColResumen)
				{
					e.CellData.Value = evaluacion.Resumen;
					ConEditor(e.CellData);

					return;
				}

			}

			if (itemAq is PlaneacionAntro pa)
		    {
				if (e.Column == ColCaracteristicas)
				{
				    e.CellData.Value = pa.Caracteristicas;
				    ConEditor(e.CellData);
					return;
				}

		    }

            // Group columns are resolved per age group. Every other column is treated as a
            // nutrient column.
            if (colGrupos.Contains(e.Column))
            {
	            DatoGrupo(e, typeof(CIARecomendaciones));
            }
            else
            {
                DatoNutriente(e, typeof(CIARecomendaciones));                
            }
        }

	    /// <summary>
	    /// Enables editing, then replaces the type editor with one showing the Modificar icon from
	    /// the main form's image list before drawing the preview.
	    /// </summary>
	    private void ImagenEditor(GetCellDataEventArgs e)
	    {
		    ConEditor(e.CellData);
		    e.CellData.TypeEditor = new EvleLia.TypeEditor.ImagenEditor() {Imagen = FormMenusPlus.Principal.ilSmall.Images[TormeRa.Clases.Iconos.Modificar]};
		    MostrarPreview16(e);
	    }


	    /// <summary>
	    /// Runs only for the main column. A person missing a birth date or with Genero.NoAplica
	    /// gets an error listing what is missing. A control with Edad.Valor, Peso or Talla equal to
	    /// 0, or the default activity, gets one too: for Peso 0 and Talla 0, the error lists "-
	    /// Peso" and "- Talla" on separate lines. Person, control and stage rows show their name
	    /// without an editor. Other rows go to the base class.
	    /// </summary>
	    protected override bool EsColNombre(object data, GetCellDataEventArgs e)
        {
            if (e.Column != ColumnaPrincipal)
                return false;
	        if (data is Persona p)
	        {
		        var faltantes = new StringBuilder();
		        if (!p.FechaNacimiento.HasValue)
		        {
			        faltantes.AppendLine("- Fecha de Nacimiento");
		        }
		        if (p.Genero == Genero.NoAplica)
		        {
			        faltantes.AppendLine("- Género");
		        }
		        if (faltantes.Length > 0)
		        {
			        e.CellData.Error = "Ingrese los siguientes datos: " + Environment.NewLine + faltantes.ToString();
		        }
			}
	        else
	        {
		        if (data is ControlPersona cp)
		        {
			        var faltantes = new StringBuilder();
			        if (cp.Edad.Valor == 0)
			        {
				        faltantes.AppendLine("- Edad");
			        }
			        if (cp.Peso == 0)
			        {
				        faltantes.AppendLine("- Peso");
			        }
			        if (cp.Talla == 0)
			        {
				        faltantes.AppendLine("- Talla");
			        }
			        if (cp.ActividadFisica == default(ActividadFisica))
			        {
				        faltantes.AppendLine("- Actividad Física");
			        }
					if (faltantes.Length > 0)
					{
						e.CellData.Error = "Ingrese los siguientes datos: " + Environment.NewLine + faltantes.ToString();
					}
				}
				
	        }
			if (data is Persona || data is ControlPersona || data is EtapaControl)
            {
                e.CellData.Value = ((CIAItemArbol)data).Nombre;
                SinEditor(e.CellData);
                return true; // ya la atendio
            }                    

            return base.EsColNombre(data, e);
        }
		
        /// <summary>
        /// Client rows get their MedidaCasera with the measure type editor, converter and cell
        /// editor. Other rows are made non-editable.
        /// </summary>
        private bool EsColMedida(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column==_colMedida)
            {
                var cic = cq as CIACustomCliente;
                if (cic == null)
                {
                    SinEditor(e.CellData);
                    return true;
                }
                e.CellData.TypeEditor = new MedidaCaseraEditor2();
                e.CellData.Value = cic?.MedidaCasera;
                e.CellData.TypeConverter = new MedidaCaseraConverter();
                e.CellData.Editor = _cellEditorMedida;

                return true;
            }
            return false;
        }
        /// <summary>
        /// Client rows show Cantidad, and the editor already on the cell is left as it is.
        /// </summary>
        private bool EsColCantidad(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column == _colCantidad)
            {
                var cic = cq as CIACustomCliente;
                if (cic == null)
                {
                    SinEditor(e.CellData);
                    return true;
                }
                e.CellData.Value = cic?.Cantidad ?? 0;
				return true;
            }
            return false;
        }
        /// <summary>
        /// Client rows get a ValorTamaño value without a group index. Other rows lose their editor.
        /// </summary>
        private bool EsColTamaño(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column == _colTamaño)
            {
	            var cic = cq as CIACustomCliente;
	            if (cic == null)
	            {
		            SinEditor(e.CellData);
		            return true;
	            }

	            CeldaTamaño(e, cic);

	            return true;
            }
            return false;
        }

        /// <summary>
        /// Menu and plan rows are claimed but left with their default cell. Diet containers at or
        /// above the configured preparation level read from their binding: a non-zero own
        /// percentage is shown in bold. At zero, the cell format is built from the percentage of
        /// the meal found by BuscarComida(true), with 0 when no meal is found. Other rows return
        /// false so later checks run.
        /// </summary>
        private bool EsColPorRecomendacion(GetCellDataEventArgs e, CIACQuimica cq)
        {
            if (e.Column != _colPorRecomendacion)
                return false;

            if (cq is CIAMenus || cq is CIAPlanAlimentacion)
            {
	            return true; // el nivel superior no tiene porcentajes de recomendaciones
            }
            if (cq is CIAContenedorDieta cc && cq.Nivel <= Configuracion.Proyecto.NivelPreparacion)
            {
                var porcentajeRec = cc.PorcentajeRec;
                Arbol.GetRowBinding(e.Row)?.GetCellData(e.Row, e.Column, e.CellData);
                if (porcentajeRec != 0)
                {
                    ConEditorNegrita(e.CellData, adi);
                }
                else
                {
                    e.CellData.Format = string.Format("{0:P}", cc.BuscarComida(true)?.PorcentajeRec ?? 0);
                    ConEditor(e.CellData, adi);
                }

	            return true;
            }

            return false;
        }

		/// <summary>
		/// armar el valor de la celda de tamaño con custom cliente asociado
		/// </summary>
		/// <param name="e"></param>
		/// <param name="cliente"></param>
	    private void CeldaTamaño(GetCellDataEventArgs e, CIACustomCliente cliente, int? indiceGrupo = null)
	    {
		    // A null client leaves the cell untouched. IndiceGrupo is null for the size column and
		    // holds the group index in the Cantidad group mode.
		    if (cliente == null) return;
		    e.CellData.Value = new ValorTamaño()
		    {
			    Cliente = cliente, 
			    IndiceGrupo = indiceGrupo
		    };
		    e.CellData.Editor = _cellEditorTamaño;
	    }


	    /// <summary>
	    /// Handles the read side of a group column. A missing tag gives an empty cell, and an index
	    /// outside 0 to GruposCount - 1 removes the editor. Portion mode shows IPorciones text.
	    /// Served-weight mode shows desired cooked weights. The weight and quantity modes need a
	    /// CIADummyFuenteCQ row.
	    /// </summary>
	    protected void DatoGrupo(GetCellDataEventArgs e, Type tipo)
		{
			var peso = e.Row.Item as CIADummyFuenteCQ;
			var cq = e.Row.Item as CIACQuimica;
			var tagEditor = e.Column.Tag as string;
			if (tagEditor == null)
		    {
			    e.CellData.Value = string.Empty;
			    return;
		    }

			int indice = tagEditor.ToIntDef(0);
			if (indice < 0 || indice >= Configuracion.Proyecto.GruposCount)
			{
				e.CellData.Editor = null;
				return;
			}
			
		    var itemGrupo = e.Row.Item as IPorciones;
		    if (itemGrupo != null && VerGrupos == CompararGrupo.Porcion)
		    {
			    CeldaPorcion(e, cq, itemGrupo.Porciones[indice], indice);
			    return;
		    }

			// A null amount means this row has no value for the group, so the editor is removed. A
			// zero amount keeps the weight editor but shows an empty cell. Any other amount is
			// shown rounded by RedondearPeso.
			void EditorPesoCocido(decimal? cantidad)
			{
				if (cantidad == null)
				{
					e.CellData.Editor = null;
					return;
				}

				decimal cantidadLocal = cantidad.Value;
				e.CellData.Editor = _cellEditorPeso;
				if (cantidadLocal == 0)
				{
					e.CellData.Value = string.Empty;
					return;
				}

				e.CellData.Value = cantidadLocal.RedondearPeso();
			}


			if (VerGrupos == CompararGrupo.PesoServido)
        {
			    decimal? pesoDeseado = null;
			    switch (e.Row.Item)
			    {
				    case CIADummyFuenteCQ cq1:
					    pesoDeseado = cq1.GetPesoCocidoGrupo(indice);
					    break;
				    
				    // Only containers at the preparation level or the containers level have a
				    // desired cooked weight. At other levels, pesoDeseado stays null and the cell
				    // gets no editor.
				    case CIAContenedorDieta controlPeso: // nivel de comidas
					    if(controlPeso.EsNivelPreparacion())
					    {
						    pesoDeseado = controlPeso.GetPesoCocidoDeseado(indice);
					    }
					    else
					    {
						    CIAContenedorDieta cos = controlPeso;
						    if (cos.EsNivelContenedores())
						    {
							    pesoDeseado = cos.GetPesoCocidoDeseado(indice);
						    }
					    }

					    break;
			    }

				EditorPesoCocido(pesoDeseado);

				return;
		    }

			if (peso == null)
			{
			    e.CellData.Editor = null; // fija el editor que es el del padre
			    return;
		    }   

			ConEditor(e.CellData, e.CellData.Editor);
			decimal valor = 0;
			switch (VerGrupos)
		    {
			    case CompararGrupo.No:
				    return;
				case CompararGrupo.Cantidad:
				    // Quantity mode reuses the size cell, passing the group index so the
				    // ValorTamaño knows which group it edits.
				    CeldaTamaño(e, peso as CIACustomCliente, indice);
					return;
				case CompararGrupo.PesoNeto:
					valor = peso.GetPesoNetoGrupo(indice);
					break;
				case CompararGrupo.PesoBruto:
					valor = peso.GetPesoBrutoGrupo(indice);
					break;
				case CompararGrupo.PesoCocido:
				    valor = peso.GetPesoCocido(indice);                    
				    break;
				default:
				    throw new ArgumentOutOfRangeException();
        }


		    // Weight modes use the weight editor. A zero weight shows as an empty cell instead of
		    // 0, while any other value is shown rounded by RedondearPeso.
		    e.CellData.Editor = _cellEditorPeso;
		    if (valor == 0)
			{
				e.CellData.Value = string.Empty;				
			}
		    else
		    {
			    e.CellData.Value = valor.RedondearPeso();
		    }

	    }


	    /// <summary>
	    /// After the base assigns the new root, the form's menu handler selects its first child. A
	    /// null root, a root without children, or a null Form skips the selection.
	    /// </summary>
	    public override void AsignarRaiz(CIAItemArbol obj)
        {
            base.AsignarRaiz(obj);
            if (obj != null && obj.Nodos.Count > 0)
            {
	            Form?.ManejadorMenus.SeleccionarItem(obj.Nodos[0]);
            }
        }
    }
}
