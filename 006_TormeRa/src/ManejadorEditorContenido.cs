/*
 * Sets up a virtual tree for editing diet contents, and keeps its columns, cell display and cell
 * edits in step. CrearBindings creates the row bindings, takes three editors from the tree and
 * hooks the edit events. IniciarColumnas then attaches those bindings and editors to columns, so
 * it relies on CrearBindings having run first. Which columns appear depends on EsGruposAlimentos,
 * VerGrupos and the project's visibility flags. On_GetCellData fills cells by column name, and
 * ArbolMenu_SetCellValue writes edits back, using an int Column.Tag as the index into group
 * weights or nutrients.
 */
namespace TormeRa
{
    using System;
    using Infralution.Controls.VirtualTree;
    using IxveLin.AnalisisQuimico;
    using System.ComponentModel;
    using System.Drawing;
    using IxveLin.Antro;
    using EvleLia.Clases;

		public class ManejadorEditorContenido : ManArbolInfra
		{
			public int IndiceAQ;

			public string Nombre { get; set; }
			/// <summary>
			/// When true, IniciarColumnas skips grid editing, the cell editors and the source,
			/// frequency, description and portion columns, so the weight columns are display only.
			/// </summary>
			public bool EsGruposAlimentos { get; set; }
			/// <summary>
			/// Chooses per-age-group net weight columns over VCT and nutrient columns, both when
			/// building columns and when reading or writing cells.
			/// </summary>
			public bool VerGrupos { get; set; }

			public ManejadorEditorContenido() 
			{
				IndiceAQ = 0;
				Nombre = "Editor Plan";
			}

			#region Implementación diferida

			#region CrearBindings
			/// <summary>
			/// Metodo que define los diferentes tipos y columnas que se muestra en el arbol
			/// </summary>
			protected override void CrearBindings()
			{
				_ContenedorBinding = CrearBinding("CIAContenedorDieta");
				_AlimentoAdicionalBinding = CrearBinding("CIAAlimentoCliente");
				_AlimentoTablaBinding = CrearBinding("CIAAlimentoTablaCliente");
				_ContenidoBinding = CrearBinding("CIAContenido");
				_AnotacionBinding = CrearBinding("CIAAnotacion");

				// The editors are taken by position: 0 is text, 1 is for frequency and portion,
				// and 2 is decimal. The order of the tree's Editors collection therefore decides
				// which editor each column gets.
				_editorTexto = Arbol.Editors[0];
				adi = Arbol.Editors[1];
				_editorDecimal = Arbol.Editors[2];
				Arbol.SetCellValue += ArbolMenu_SetCellValue;
				_editorTexto.InitializeControl += EditorTextoOnInitializeControl;
			}

			/// <summary>
			/// Personaliza el control de texto usado como editor, para prevenir que el nombre se deje vacio.
			/// </summary>
			/// <param name="sender">origen del evento</param>
			/// <param name="e">Parámetros binarios del evento de inicializar editor</param>
			private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
			{
				// The cell widget is kept on the control so ControlOnValidating can tell which
				// column the textbox is editing.
				e.Control.Tag = e.CellWidget;
				// A reused control already carries the handler, so subscribing again would attach
				// it twice.
				if (e.NewControl)
				{
					e.Control.Validating += ControlOnValidating;
				}
			}

			/// <summary>
			/// Al validarse el control inicializado en <see cref="EditorTextoOnInitializeControl"/> valida la integridad de la 
			/// información en ese momento. El texto en la columna de nombre no puede ser vacio, si lo esta entonces no
			/// se procede con el cambio.
			/// </summary>
			/// <param name="sender">control que produce el evento</param>
			/// <param name="e">parámetro del evento</param>
			private void ControlOnValidating(object sender, CancelEventArgs e)
			{
				var control = (sender as System.Windows.Forms.TextBox);
				var cellWidget = (control.Tag as CellWidget);
				// The description column shares this text editor, but only the main column is
				// refused when blank. For example, a name of only spaces cancels validation and
				// the edit is not accepted.
				if (cellWidget.Column == Arbol.MainColumn)
				{
					if (string.IsNullOrWhiteSpace(control.Text))
					{
						e.Cancel = true;
					}
				}
			}

			/// <summary>
			/// Cuando se cambia el valor de una celda donde se puede modificar. Luego del cambio
			/// lo sincroniza con el item correspondiente.
			/// </summary>
			protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
			{
				RowBinding rowBinding = Arbol.GetRowBinding(e.Row);
                // The row binding gets the raw values, while the group and nutrient writes below
                // use the value returned by GetNewValueCell.
                var newValue = GetNewValueCell(e.OldValue, e.NewValue);
				if (rowBinding != null)
					rowBinding.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);

				// Columns without an int tag give null here and skip the numeric writes. In group
				// mode the tag is the age-group index, and otherwise it is passed as the nutrient
				// index.
				var valor = e.Column.Tag as int?;
				if (VerGrupos)
				{
					if (valor != null)
					{
						var dummyFuenteCQ = e.Row.Item as CIADummyFuenteCQ;
						// For example, editing the column tagged 2 sets PesoNetoGrupos[2] and then
						// resynchronizes the item.
						dummyFuenteCQ.PesoNetoGrupos[valor.Value] = Convert.ToDecimal(newValue);
						dummyFuenteCQ.SincronizarItem();
					}
				}
				else
				{
					if (valor != null)
					{
						var dummy = e.Row.Item as DummyRecomendacion;
						if (dummy != null)
						{
							var recomendacion = dummy.CQ as CIARecomendaciones;
							recomendacion.SetCantNutriente(valor.Value, Convert.ToDecimal(newValue));
							recomendacion.SincronizarItem();
						}
					}
				}
				// After any edit, listeners are notified with the column's data field, the
				// property grid is refreshed asynchronously and the search path is updated to the
				// edited item.
				OnActualizarItemArbol?.Invoke(e.Row.Item as IxveLin.ItemArbol.CIAItemArbol, e.Column.DataField, true);
				Form.EjecutarAsincronico(Form.ActualizarGrillaPropiedades);
				Form.ActualizarRutaArbolBusqueda((IxveLin.ItemArbol.CIAItemArbol)e.Row.Item);
			}
			
			#endregion

			#region IniciarColumnas
			/// <summary>
			/// Define las columnas que se muestran en el arbol
			/// </summary>
			protected override void IniciarColumnas()
			{
				if (!EsGruposAlimentos)
				{
					EditarEnGrilla();
					
				}
				// The main column is bound to containers and annotations. It also becomes
				// Arbol.MainColumn, which ControlOnValidating compares against.
				var colNombre = AgregarColumnaPrincipal("Nombre", 300)
					?.Vincular(_ContenedorBinding)
					.Vincular(_AnotacionBinding);
				if (!EsGruposAlimentos)
				{
					colNombre.CellEditor = _editorTexto;
				}
				Arbol.MainColumn = colNombre;
				if (!EsGruposAlimentos)
				{
					if (Configuracion.Proyecto.VerFuente.Checked)
						AgregarColumna("Fuente", 80);
					// This local shadows the field of the same name; this.adi below is the editor
					// taken from Editors[1].
					var adi = AgregarColumnaFrecuencia()
						?.Vincular(_AlimentoAdicionalBinding)
						.Vincular(_AlimentoTablaBinding)
						.Vincular(_ContenedorBinding);
					if (adi != null)
					{
						adi.CellEditor = this.adi;
					}
					if (adi != null)
					{
						adi.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
					}
					if (Configuracion.Proyecto.VerDescripcion.Checked)
						AgregarColumna("Descripción", 120, "Descripcion")
								.Vincular(_AlimentoAdicionalBinding)
								.Vincular(_AlimentoTablaBinding)
								.Vincular(_ContenedorBinding)
								.Vincular(_ContenedorBinding)
								.CellEditor = _editorTexto;
					if (Configuracion.Proyecto.VerPorcion.Checked)
						AgregarColumna("Porción", 60, "Porcion")
							.Vincular(_AlimentoAdicionalBinding)
							.Vincular(_AlimentoTablaBinding)
							.Vincular(_ContenedorBinding)
							.CellEditor = this.adi;
				}
				// Gross weight is optional, while the net weight column below is always added.
				if (Configuracion.Proyecto.VerPesoBruto.Checked)
				{
					var pesoBruto = AgregarColumna("Peso Bruto(g)", 75, "PesoBruto")
																		.Vincular(_AlimentoAdicionalBinding)
																		.Vincular(_AlimentoTablaBinding)
																		.Vincular(_ContenedorBinding);
																		pesoBruto.CellStyle.HorzAlignment = StringAlignment.Far;
					if (!EsGruposAlimentos)
					{
						pesoBruto.CellEditor = _editorDecimal;
					}
				}
				var pesoNeto = AgregarColumna("Peso Neto(g)", 80, "PesoNeto")
					.Vincular(_AlimentoAdicionalBinding)
					.Vincular(_AlimentoTablaBinding)
					.Vincular(_ContenedorBinding);
				pesoNeto.CellStyle.HorzAlignment = StringAlignment.Far;
				if (!EsGruposAlimentos)
				{
					pesoNeto.CellEditor = _editorDecimal;
				}

				if (Configuracion.Proyecto.VerCosto.Checked)
					AgregarColumna("Costo", 60)
						.CellStyle.HorzAlignment = StringAlignment.Far;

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

			protected void AgregarColumnasGrupos()
			{
				var colGrupos = Configuracion.Proyecto.GruposEtarios;
				var size = colGrupos.Count;
				for (int i = 0; i < size; i++)
				{
					// One column is added per age group. The loop index stored in Tag ties the
					// column to PesoNetoGrupos[i], so three groups give tags 0, 1 and 2.
					var groupColumn = AgregarColumna($"Peso Neto(g) {colGrupos[i]}", 140)
						.Vincular(_AlimentoAdicionalBinding)
						.Vincular(_AlimentoTablaBinding);
					groupColumn.Tag = i;
					groupColumn.CellEditor = _editorDecimal;
				}
			}
			#endregion

			#region Área de visualización de nodo
			
			/// <summary>
			/// Cuando se solicita el dato que se va a mostrar en la celda.
			/// Determina el item que que representa la fuente y asigna el dato asociado a la columna
			/// </summary>
			internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
			{
				// Rows whose item is not a CIAItemArbol get no data. The name and prefix columns
				// are then resolved by the helpers before the switch.
				var dummy = e.Row.Item as IxveLin.ItemArbol.CIAItemArbol;
				if (dummy == null)
					return;
				var item = dummy;
				if (EsColNombre(item, e))
					return;
				if (EsColPrefijo(item, e))
					return;
				var cq = item as CIACQuimica;
				var columnName = e.Column.Name;
				switch (columnName)
				{
					case "Descripción":
						e.CellData.Value = cq?.Descripcion;
						break;
					case "Fuente":
						e.CellData.Value = cq?.FuenteCodigo;
						break;
					case "#":
						e.CellData.Value = cq == null ? (decimal?)null : cq.Frecuencia;
						// The editor is removed unless the item is a CIACustomCliente or
						// CIAContenedorDieta that is not also a CIAContenido.
						if (!(cq is CIACustomCliente || cq is CIAContenedorDieta) || cq is CIAContenido)
						{
							e.CellData.Editor = null;
						}
						break;
					case "Porción":
						e.CellData.Value = cq?.Porcion;
						break;
					case "Costo":
						e.CellData.Value = cq == null ? string.Empty : cq.Costo.RedondearCosto();
						break;
					case "Peso Bruto(g)":
						if (cq == null)
							e.CellData.Value = string.Empty;
						else
						{
							// Non-editable items show "C.S." when the item's CS flag and
							// Configuracion.CSPesoNeto are both set, and a blank when net weight
							// is zero. This blank check uses PesoNeto even in the gross column.
							// Editable items always show the rounded value.
							if (!(cq is CIACustomCliente || cq is CIAContenedorDieta) || cq is CIAContenido)
							{
								e.CellData.Editor = null;
								if (cq.CS && Configuracion.CSPesoNeto)
								{
									e.CellData.Value = "C.S.";
									break;
								}
								else if (cq.PesoNeto == 0.0M)
								{
									e.CellData.Value = "";
									break;
								}
							}
							e.CellData.Value = cq.PesoBruto.RedondearPeso();
						}
						break;
					case "Peso Neto(g)":
						if (cq == null)
							e.CellData.Value = Configuracion.CSAnotacion ? "C.S." : "";
						else
						{
							if (!(cq is CIACustomCliente || cq is CIAContenedorDieta) || cq is CIAContenido)
							{
								e.CellData.Editor = null;
								if (cq.CS && Configuracion.CSPesoNeto)
								{
									e.CellData.Value = "C.S.";
									break;
								}
								else if (cq.PesoNeto == 0.0M)
								{
									e.CellData.Value = "";
									break;
								}
							}
							e.CellData.Value = cq.PesoNeto.RedondearPeso();
						}
						break;
					default:
						// Only CIACustomMenu items fill the Tipo column. Every other column falls
						// through to the nutrient or group data.
						var customMenu = (cq as CIACustomMenu);
						if (customMenu != null && columnName == "Tipo")
						{
							e.CellData.Value = customMenu.Tipo;
							break;
						}
						DatoNutriente(e, typeof(DummyRecomendacion));
						if (VerGrupos)
							DatoGrupo(e, typeof (CIARecomendaciones));
						else
							DatoNutriente(e, typeof(CIARecomendaciones));
						break;
				}
			}

			/// <summary>
			/// A column without an int tag shows an empty cell. Rows that are not CIADummyFuenteCQ
			/// lose the editor, and a zero group weight shows blank instead of a rounded zero.
			/// </summary>
			protected static void DatoGrupo(GetCellDataEventArgs e, Type tipo)
			{
				var dummyFuenteCQ = e.Row.Item as CIADummyFuenteCQ;
				int index;
				var otag = e.Column.Tag;
				if (otag is int)
				{
					index = (int) otag;
				}
				else
				{
					e.CellData.Value = string.Empty;
					return;
				}
				if (dummyFuenteCQ == null)
				{
					e.CellData.Editor = null;
					return;
				}
				var item = dummyFuenteCQ;
				var pesoNeto = item.PesoNetoGrupos[index];
				if (pesoNeto == 0.0M)
				{
					e.CellData.Value = string.Empty;
					return;
				}
				else
				{
					e.CellData.Value = pesoNeto.RedondearPeso();
				}
			}

			protected override void AsignarImangenNodo(GetRowDataEventArgs e)
			{
				base.AsignarImangenNodo(e);
				// Rows grow to fit their content, on top of the image the base assigns.
				e.RowData.AutoFitHeight = true;
			}
			#endregion

			#endregion

			#region Implementación con variables visivilidad ajustada


			private CellEditor _editorTexto;
			private CellEditor _editorDecimal;

			private ItemArbolBinding _ContenedorBinding;

			private ItemArbolBinding _AlimentoTablaBinding;

			/// <summary>
			/// This binding is protected, so derived handlers can attach it to their own columns,
			/// unlike the other private bindings.
			/// </summary>
			protected ItemArbolBinding _AlimentoAdicionalBinding;

			private ItemArbolBinding _ContenidoBinding;

			private ItemArbolBinding _AnotacionBinding;

			#endregion
		}
}
