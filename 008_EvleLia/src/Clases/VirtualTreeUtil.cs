using Infralution.Controls.VirtualTree;
using EvleLia;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Color = System.Drawing.Color;

namespace EvleLia.Clases {
	/// <summary>
	///  Métodos para el control VirtualTree
	/// </summary>
	public static class VirtualTreeUtil {

		/// <summary>
		/// Configuración básica de visualización del árbol
		/// </summary>
		/// <param name="arbol"></param>
		public static void ConfiracionBasica(VirtualTree arbol) {
			arbol.RowOddStyle.BackColor = Color.Linen;
			arbol.RowEvenStyle.BorderWidth = 1;
			arbol.RowOddStyle.BorderWidth = 1;
			ConfigurarMenuContextual(arbol);
		}

		/// <summary>
		/// Configurar el menú contextual del encabezado
		/// </summary>
		/// <param name="arbol"></param>
		public static void ConfigurarMenuContextual(VirtualTree arbol) {
			// Items are addressed by position, so this depends on the default order of the header
			// menu; the skipped indexes 2, 6 and 8 keep their own text.
			void Texto(int indice, string s) {
				arbol.HeaderContextMenu.Items[indice].Text = s;
			}
			Texto(0, "Ordenar Ascendente");
			Texto(1, "Ordenar Descendente");
			Texto(3, "Mejor Ajuste");
			Texto(4, "Mejor Ajuste a Todos");
			Texto(5, "Auto Ajuste (sin desplazamiento)");
			Texto(7, "Bloqueado");
			Texto(9, "Mostrar /Ocultar Columnas"); 
			Texto(10, "Selector de Columnas");
		}

		public static void Vincular(this ObjectRowBinding biding,string campo, Column col) {
			var cb = new ObjectCellBinding {
				Column = col,
				Field = campo
			};
			biding.CellBindings.Add(cb);
		}

		/// <summary>
		/// Vincular columna con binding
		/// </summary>
		/// <param name="col"></param>
		/// <param name="binding"></param>
		/// <param name="campo"></param>
		/// <returns></returns>
		public static Column Vincular(this Column col, ObjectRowBinding binding, string campo) {
			// A null binding leaves the column unbound and still returns it, so chained calls
			// continue.
			if (binding == null)
				return col;	
			var cellBinding = new ObjectCellBinding {
				Column = col,
				Field = campo,
			};
			binding.CellBindings.Add(cellBinding);
			return col;
		}

		public static Column Vincular(this Column col, ObjectRowBinding binding, CellEditor cellEditor = null, bool formatUsingTypeConverter = false) {
			if (binding == null)
				return col;
			// The bound field is taken from col.DataField, so the column's DataField must be set
			// before this call.
			var cellBinding = new ObjectCellBinding {
				Column = col,
				Field = col.DataField,
				Editor = cellEditor,
				FormatUsingTypeConverter = formatUsingTypeConverter
			};
			binding.CellBindings.Add(cellBinding);
			return col;
		}

		/// <summary>
		/// Configurar formato para las las celdas del editor
		/// </summary>
		/// <param name="col"></param>
		/// <param name="justificacion">Justificación de los datos</param>
		public static Column FormatoEditor (this Column col, StringAlignment justificacion = StringAlignment.Far) {
			col.CellStyle.HorzAlignment = justificacion;
			col.CellStyle.BorderStyle = Border3DStyle.Sunken;
			return col;
		}

		/// <summary>
		/// Agregar columna
		/// </summary>
		/// <param name="titulo">Texto mostrado en el encabezado de la columna</param>
		/// <param name="ancho">Ancho de la columna</param>
		/// <param name="campo">Nombre de la propiedad para el binding de los datos; si NULL utiliza el parámetro <see cref="titulo"/></param>
		/// <param name="toolTip">Texto mostrado en el encabezado como ayuda</param>
		/// <param name="contextSensitive"></param>
		/// <returns>Nueva columna</returns>
		public static Column AgregarColumna(string titulo, int ancho, string campo = "", string toolTip = "", bool contextSensitive = false) {
			// An empty or null campo binds to the caption, so titulo must then match a property
			// name. Name also takes titulo, so duplicate captions give duplicate column names.
			return new Column {
				Caption = titulo,
				DataField = string.IsNullOrEmpty(campo) ? titulo : campo,
				Movable = false,
				Name = titulo,
				Width = ancho,
				MinWidth = 30,
				ToolTip = toolTip,
				ContextSensitive = contextSensitive
			};
		}

		/// <summary>
		/// Tamaño de las celdas para los editores
		/// </summary>
		public static readonly Size _cellDataPreviewSize16 = new Size(16, 16);

		/// <summary>
		/// Configurar el editor de la celda
		/// </summary>
		/// <param name="cellData"></param>
		/// <param name="cellEditor"></param>
		public static void EstiloEditor(this CellData cellData, CellEditor cellEditor) {
			// A null cellData is ignored without error.
			if (cellData == null)
				return;
			cellData.Editor = cellEditor;
		}


		public static void CeldaImagen(GetCellDataEventArgs e, Image imagen, string tooltip=null) {
			e.CellData.TypeEditor = new TypeEditor.ImagenEditor { Imagen = imagen };
			e.CellData.PreviewSize = _cellDataPreviewSize16;
			e.CellData.ShowPreview = true;
			e.CellData.ShowText = false;
			e.CellData.DrawPreviewBorder = false;
			// Without a tooltip the cell keeps whatever ToolTip it already had.
			if (string.IsNullOrEmpty(tooltip))
				return;
			e.CellData.ToolTip = tooltip;
			e.CellData.AlwaysDisplayToolTip = true;
		}

		
		/// <summary>
		/// Establecer el estilo y propiedades del arbol en forma uniforme
		/// </summary>
		/// <param name="arbol"></param>
		public static void AsignarEstilo(VirtualTree arbol, bool esMenusProcesados = false) {
			// Both branches set MinRowHeight to 20; only the default case also sets RowHeight to
			// 30.
			if (esMenusProcesados) {
				arbol.MinRowHeight = 20;
			} else {
				arbol.MinRowHeight = 20;
				arbol.RowHeight = 30;
			}
			
			arbol.ForeColor = SystemColors.ControlText;
			arbol.LineColor = SystemColors.ControlDarkDark;
			arbol.RowEvenStyle.BorderWidth = 1;
			// The unfocused selection copies the focused selected colours, so a selected row looks
			// the same when the tree loses focus. The copy is taken now, so later changes to
			// RowSelectedStyle are not carried over.
			arbol.RowSelectedUnfocusedStyle = new Infralution.Controls.Style {
				BackColor = arbol.RowSelectedStyle.BackColor,
				BorderColor = arbol.RowSelectedStyle.BorderColor
			};
			arbol.RowOddStyle.BorderWidth = 1;
		}

		public static bool ProcesarNavegacion(VirtualTree arbol, Keys keyData, bool navegacionConEnter) {

			// Plain Enter is only handled when navegacionConEnter is set; Shift+Enter below is
			// checked regardless of that flag.
			if(keyData == Keys.Enter && navegacionConEnter) {
				// The move happens only if the pending edit completes; when CompleteEdit fails,
				// false lets the key reach the default handling and the row stays selected.
				if(arbol.CompleteEdit()) {
					// The selection change is queued through FormUtil.InvocarAsinc instead of
					// running inside the key handler.
					FormUtil.InvocarAsinc(arbol, delegate {
						arbol.SelectNextRow();
					});
					return true;
				}
				return false;
			}
			if(keyData == Keys.Tab) {
				FormUtil.InvocarAsinc(arbol, delegate {
					arbol.SelectNextCell();
				});
				return true;
			}
			if(keyData == (Keys.Shift | Keys.Enter)) {
				FormUtil.InvocarAsinc(arbol, delegate {
					arbol.SelectPriorRow();
				});
				return true;
			}
			if(keyData == (Keys.Shift | Keys.Tab)) {
				FormUtil.InvocarAsinc(arbol, delegate {
					arbol.SelectPriorCell();
				});
				return true;
			}
			return false;
		}
	}
}
