/*
 * A WinForms user control that shows the project's plans, menus and people in a virtual tree and
 * turns clicks, double-clicks and keyboard shortcuts into actions on the main form. A
 * ManArbolMenusNutrientes instance, built in IniciarManejadorArbol, owns the tree, reports
 * selection and edits back through DoOnSeleccionarItemArbol and DoOnActualizarItemArbol, and
 * supplies the current item that most members read through ItemArbol. Add operations choose
 * between a new preparation, food or person record by comparing the item's level with the
 * project's preparation level. Long text properties are edited in a shared slide-in MemoControl,
 * with the save handler swapped onto its button for each edit. Many actions are queued with
 * BeginInvoke so they run after the current input event has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelvaTix;
using MenusPlus.Domain.Tipos;
using EvleLia;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.AnalisisQuimico;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using TormeRa.Paneles;
using TormeRa.Acciones;

namespace TormeRa.Controles
{
	/// <summary>
	/// Tree view for the menus tab; ManejadorMenus must be assigned and IniciarManejadorArbol
	/// called before any member that touches ManArbol is used.
	/// </summary>
	public class ucListadoMenus : UserControl
	{
		/// <summary>
		/// Captured once in the constructor; when true the memo panel and its save commands are
		/// never created.
		/// </summary>
		private readonly bool _designMode;

		/// <summary>
		/// Save commands for the memo panel, created only at run time; MostrarMemo hands
		/// guardarPropiedad to the save button.
		/// </summary>
		private Command guardarDiagnostioNutricional;

		private Command guardarDescripcion;

		private Command guardarPropiedad;

		private bool _esConstruyendoRuta;

		private CIACustomContenedor _Contenedor;

		/// <summary>
		/// One shared editor panel for every long text field; its save button's Command changes
		/// with each edit, so only one memo edit can be pending at a time.
		/// </summary>
		protected internal MemoControl MemoControl;

		private IContainer components;

		private VirtualTreeCw ArbolMenus;

		private CellEditor EditorTexto;

		private TextBox _textEditorControl;

		private CellEditor EditorUniversal;

		private UniversalEditBox universalEditBox1;

		private CellEditor EditorDecimal;

		private NumericUpDown numericUpDown1;

		private CellEditor EditorDropDownList;

		private VirtualDropDownList virtualDropDownList1;

		private CellEditor EditorComboBox;

		private ComboBox comboBox1;

		private Bar bar1;

		private LabelItem labelItem2;

		internal ComboBoxItem cboxCompararGrupos;

		private ButtonItem btnAgregarColumnas;

		internal CheckBoxItem chkPesoBruto;

		internal CheckBoxItem chkPesoCocido;

		internal CheckBoxItem checkBoxItem1;

		internal CheckBoxItem chkCantidad;

		internal CheckBoxItem chkPorcion;

		internal CheckBoxItem chkFuente;

		internal CheckBoxItem chkNombreconFuente;

		internal CheckBoxItem chkDescripcion;

		internal CheckBoxItem chkCosto;

		internal CheckBoxItem chkFrecuencia;

		internal CheckBoxItem chkPorcentajeObjetivo;

		/// <summary>
		/// Set by the owner; IniciarManejadorArbol and the save handlers dereference it, so it must
		/// be set before they run.
		/// </summary>
		[Browsable(false)]
		internal PageManejadorMenus ManejadorMenus { get; set; }

		/// <summary>
		/// Null until IniciarManejadorArbol runs; GetItemArbol and DoOnSeleccionarItemArbol check
		/// for that and return or do nothing.
		/// </summary>
		[Browsable(false)]
		public ManArbolMenusNutrientes ManArbol { get; private set; }

		/// <summary>
		/// Every access goes to the static main form instance, so this control assumes that one
		/// main form exists.
		/// </summary>
		[Browsable(false)]
		public FormMenusPlus Mp
		{
			get
			{
				return FormMenusPlus.Principal;
			}
		}

		private AccionesGui _acciones
		{
			get
			{
				return Mp.ManejadorMenus.Acciones;
			}
		}

		/// <summary>
		/// Recomputed from the tree selection on each read rather than cached, so two reads in one
		/// method can differ if the selection changes between them.
		/// </summary>
		protected internal CIAItemArbol ItemArbol
		{
			get
			{
				return GetItemArbol();
			}
		}

		private CIAContenedorDieta Contenedor
		{
			get
			{
				return GetContenedor();
			}
		}

		/// <summary>
		/// Resolves the diet container for the current selection: the item itself when it is a
		/// CIAContenedorDieta, otherwise its parent when that parent is one, otherwise null. A food
		/// inside a preparation yields the preparation; a plan whose parent is not a diet container
		/// yields null.
		/// </summary>
		private CIAContenedorDieta GetContenedor()
		{
			CIAContenedorDieta result;
			if (ItemArbol == null)
			{
				result = null;
			}
			else
			{
				if (ItemArbol is CIAContenedorDieta)
				{
					result = (CIAContenedorDieta)ItemArbol;
				}
				else
				{
					if (ItemArbol.Contenedor is CIAContenedorDieta)
					{
						result = ((CIAContenedorDieta)ItemArbol.Contenedor);
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}

		[Browsable(false)]
		internal CIACustomContenedor ContenedorSeleccionado
		{
			get
			{
				return this._Contenedor;
			}
			set
			{
				// Clearing to null before assigning has no other effect, since the backing field
				// has no side effects of its own.
				this._Contenedor = null;
				this._Contenedor = value;
			}
		}

		/// <summary>
		/// Looked up from the current tree selection; the "Ver Visita" cell button uses it to
		/// decide whether there is a history to open.
		/// </summary>
		[Browsable(false)]
		public ControlPersona VisitaActual
		{
			get
			{
				return IxveLin.Extensiones.MPUtil.BuscarControl(ItemArbol);
			}
		}

		/// <summary>
		/// Returns null both when the tree manager is not initialized yet and when the selected
		/// object is not a CIAItemArbol, because of the as-cast.
		/// </summary>
		public CIAItemArbol GetItemArbol()
		{
			CIAItemArbol result;
			if (this.ManArbol == null)
			{
				result = null;
			}
			else
			{
				result = (this.ManArbol.Seleccionado() as CIAItemArbol);
			}
			return result;
		}

		/// <summary>
		/// Property name captured by MostrarMemo from the column's DataField and read back by
		/// OnGuardadPropiedad; it links opening the memo to saving it.
		/// </summary>
		private string nombrePropiedad = "";

		public ucListadoMenus()
		{
			// Must run first, because the Command objects below are created with the components
			// container that InitializeComponent builds.
			this.InitializeComponent();
			// LicenseManager reports designer hosting correctly inside the constructor, where
			// DesignMode is not yet reliable.
			this._designMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
			bool designMode = this._designMode;
			if (!designMode)
			{
				this.MemoControl = new MemoControl();
				ButtonX cancelButton = this.MemoControl.cancelButton;
				// Cancel is wired once for the lifetime of the control; save is rebound for each
				// edit through the button's Command.
				cancelButton.Click += this.OnMemoCancelar;
				this.guardarDiagnostioNutricional = new Command(this.components, new EventHandler(this.OnGuardarDiagnostico));
				this.guardarDescripcion = new Command(this.components, new EventHandler(this.OnGuardarDescripcion));
				this.guardarPropiedad = new Command(this.components, new EventHandler(this.OnGuardadPropiedad));
			}
		}

		public void CargarRutaRaiz()
		{
		}

		/// <summary>
		/// Updates the selected container for the item being shown; null or the root menus node
		/// clears it and shows the project's plans in the selection bar.
		/// </summary>
		internal void MostrarRuta(CIAItemArbol itemArbol)
		{
			this._esConstruyendoRuta = true;
			Stack<int> stack = new Stack<int>();
			if (itemArbol == null || itemArbol is CIAMenus)
			{
				this.ContenedorSeleccionado = null;
				Mp.barraSeleccion.MostrarRuta(IxveLin.AnalisisQuimico.Configuracion.Proyecto.Planes);
			}
			else
			{
				CIAItemArbol iAItemArbol = itemArbol;
				CIAContenido iacontenido = iAItemArbol as CIAContenido;
				CIAContenedorDieta iacontenedorDieta = iAItemArbol as CIAContenedorDieta;
				// Preference order: a diet container itself, then a content item's plan, then the
				// content item, then a plan, then the item's parent. For example, a CIAContenido
				// that belongs to a plan selects that plan.
				this.ContenedorSeleccionado = iacontenedorDieta ?? iacontenido?.PlanAlimentacion ?? iacontenido ?? iAItemArbol as CIAPlanAlimentacion ?? iAItemArbol.Contenedor;
				this._esConstruyendoRuta = false;
			}
		}

		internal void RutaMenu_SelectedItemChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Dispatches an add on the main form's current item by its type and returns true when the
		/// action was handled; it returns false only in the final fallback, which shows the generic
		/// add panel. Nothing selected also counts as handled.
		/// </summary>
		internal bool EjecutarAgregar()
		{
			bool result;
			if (IxveLin.Extensiones.Extensiones.IsNull(Mp.ItemArbol))
			{
				result = true;
			}
			else
			{
				this.ManArbol.Expandir(Mp.ItemArbol);
				if (Mp.ItemArbol is CIAMenus)
				{
					// With people in the project the root adds a visit; without people it adds a
					// food.
					bool hayPersonas = FormMenusPlus.HayPersonas;
					if (hayPersonas)
					{
						Mp.Acciones[AccionMenusPlus.AgregarVisita].Execute();
					}
					else
					{
						Mp.Acciones[AccionMenusPlus.AgregarAlimento].Execute();
					}
					result = true;
				}
				else
				{
					if (Mp.ItemArbol is CIAPlanAlimentacion)
					{
						// A plan with no meal times configured opens the add panel; otherwise it
						// adds a child through ContextualTab.
						if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.Comidas.Count == 0)
						{
							Mp.ControlAgregar.MostrarAgregar(false, true);
						}
						else
						{
							this.ManArbol.Expandir(Mp.ItemArbol);
							this.ContextualTab();
						}
						result = true;
					}
					else
					{
						if (Mp.ItemArbol is PlaneacionAntro || Mp.ItemArbol is EvaluacionIngesta)
						{
							this.ManejadorMenus.AgregarMenu(null);
							result = true;
						}
						else
						{
							Persona persona = Mp.ItemArbol as Persona;
							if (persona != null)
							{
								Mp.AgregarControlAntropometria(persona, false);
								result = true;
							}
							else
							{
								if (Mp.ItemArbol is Semana)
								{
									this.ManejadorMenus.AgregarMenu(null);
									result = true;
								}
								else
								{
									// Fallback: tells the add panel whether the item sits exactly
									// at the project's preparation level.
									bool esNivelPredefinido = Mp.ItemArbol.Nivel == IxveLin.AnalisisQuimico.Configuracion.Proyecto.NivelPreparacion;
									Mp.ControlAgregar.MostrarAgregar(esNivelPredefinido, true);
									result = false;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the memo panel for a text column of the selected item, loaded through PropUtil by
		/// the column's DataField, and binds save to OnGuardadPropiedad. It does nothing while
		/// another modal panel is shown, and any exception is logged to the console and telemetry
		/// and then swallowed.
		/// </summary>
		private void MostrarMemo(Column column)
		{
			if (column != null)
			{
				if (Mp != null)
				{
					bool isModalPanelDisplayed = Mp.IsModalPanelDisplayed;
					if (!isModalPanelDisplayed)
					{
						try
						{
							CIAItemArbol itemArbol = Mp?.ItemArbol;
							if (itemArbol != null)
							{
								this.MemoControl.lblTitulo.Text = column.Caption;
								this.MemoControl.lbRuta.Text = itemArbol.RutaGui;
								this.MemoControl.saveButton.Command = this.guardarPropiedad;
								this.nombrePropiedad = column.DataField;
								// A null property value leaves the editor with null text rather
								// than raising an error.
								this.MemoControl.richTextBox.Text = PropUtil.ConsultarValor(itemArbol, this.nombrePropiedad)?.ToString();
								Mp.ShowModalPanel(this.MemoControl, eSlideSide.Left);
							}
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex);
							Telemetry.TrackException(ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the edited text back to the property named by nombrePropiedad, detaches the save
		/// command, closes the panel and marks the project modified. It writes nothing when no item
		/// is selected.
		/// </summary>
		private void OnGuardadPropiedad(object sender, EventArgs e)
		{
			CIAItemArbol itemArbol = Mp.ItemArbol;
			if (itemArbol != null)
			{
				PropUtil.AsignarValor(itemArbol, this.nombrePropiedad, this.MemoControl.richTextBox.Text);
				this.MemoControl.saveButton.Command = null;
				Mp.CloseModalPanel(this.MemoControl, eSlideSide.Left);
				this.ManejadorMenus.ProyectoModificado(false);
			}
		}

		/// <summary>
		/// Expects the selected item to be a ControlPersona; for any other item the as-cast yields
		/// null and the assignment throws.
		/// </summary>
		private void OnGuardarDiagnostico(object sender, EventArgs e)
		{
			(Mp.ItemArbol as ControlPersona).DiagnosticoNutricional = this.MemoControl.richTextBox.Text;
			this.MemoControl.saveButton.Command = null;
			Mp.CloseModalPanel(this.MemoControl, eSlideSide.Left);
			this.ManejadorMenus.ProyectoModificado(false);
		}

		/// <summary>
		/// Same save sequence for the medical diagnosis; it expects the selected item to be
		/// InformacionMedica.
		/// </summary>
		private void OnGuardarDiagnoticoMedico(object sender, EventArgs e)
		{
			(Mp.ItemArbol as InformacionMedica).DiagnosticoMedico = this.MemoControl.richTextBox.Text;
			this.MemoControl.saveButton.Command = null;
			Mp.CloseModalPanel(this.MemoControl, eSlideSide.Left);
			this.ManejadorMenus.ProyectoModificado(false);
		}

		private void OnGuardarDescripcion(object sender, EventArgs e)
		{
			Mp.ItemArbol.Descripcion = this.MemoControl.richTextBox.Text;
			this.MemoControl.saveButton.Command = null;
			Mp.CloseModalPanel(this.MemoControl, eSlideSide.Left);
			this.ManejadorMenus.ProyectoModificado(false);
		}

		/// <summary>
		/// Closes without writing anything back; the save button keeps whatever Command it had.
		/// </summary>
		private void OnMemoCancelar(object sender, EventArgs e)
		{
			Mp.CloseModalPanel(this.MemoControl, eSlideSide.Left);
		}

		private void ArbolMenus_GetContextMenuStrip(object sender, Infralution.Controls.VirtualTree.GetContextMenuStripEventArgs e)
		{
			// The menu is rebuilt by the manager on every request, so it reflects the current
			// selection.
			e.ContextMenuStrip = Mp.ManejadorMenus.ConstruirMenuContextual();
		}

		/// <summary>
		/// Builds the tree manager with this control's click and selection callbacks and the main
		/// form's status and tooltip providers, binds drag and drop, and sets the project's plans
		/// as the root. It then expands the root and restores the last root selection. It needs
		/// ManejadorMenus and Mp.ManejadorMenus to be set already.
		/// </summary>
		internal void IniciarManejadorArbol()
		{
			this.ManArbol = new ManArbolMenusNutrientes
			{
				HabilitarDragAndDrop = true,
				Arbol = this.ArbolMenus,
				OnClick = new EventHandler(this.ArbolMenus_Click),
				OnDobleClick = new EventHandler(this.ArbolMenus_DoubleClick),
				OnSeleccionarItemArbol = new SeleccionarItemArbolDelegate(this.DoOnSeleccionarItemArbol),
				OnMostrarEstado = new Action<string>(Mp.ManejadorMenus.MostrarEstado),
				OnGetTooltip = new Func<SuperTooltip>(Mp.ManejadorMenus.GetToolTip)
			};
			this.ManArbol.OnActualizarItemArbol += this.DoOnActualizarItemArbol;
			// The last predicate does more than test: each call adds a default food and reports
			// whether one was created.
			this.ManArbol.SetConfigBinding(Mp, ManejadorMenus.DoOnSoltarAgregar, ManejadorMenus.DoOnSoltarBorrar, () => Mp.ManejadorMenus.DoAgregarAlimento() != null, false, true);
			this.ManArbol.AsignarRaiz(IxveLin.AnalisisQuimico.Configuracion.Proyecto.Planes);
			this.ManArbol.RefreshObject(null);
			// Keeps the selected row highlighted while focus is elsewhere, such as in the memo
			// panel.
			this.ManArbol.SetHideSelection(false);
			this.ManArbol.Expandir(IxveLin.AnalisisQuimico.Configuracion.Proyecto.Planes);
			// Restores the previously active root by converting it to a row index, then selecting
			// it and scrolling it into view.
			if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.RaizActual != null)
			{
				int value = this.ManArbol.IndexOf(IxveLin.AnalisisQuimico.Configuracion.Proyecto.RaizActual);
				this.ManArbol.SetSelectedIndex(value);
				this.ManArbol.EnsureVisible(value);
				this.ManArbol.Focus();
			}
			this.ManejadorMenus.AjustarEstiloBarrarHerramientas(ToolStripItemDisplayStyle.ImageAndText);
		}

		/// <summary>
		/// Shortcuts are ignored while a modal panel is shown. Edit keys (Ctrl+Enter, Ctrl+Tab,
		/// Delete) apply only when the project is not read-only. Returning true consumes the key,
		/// and actions are queued so key handling returns before they run.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (!this.EjecutarShortCut(null))
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			if (!Mp.SoloLectura)
			{
				if (keyData == (Keys.Enter | Keys.Control))
				{
					this.AgregarElementoHermano();
					return true;
				}
				if (keyData == (Keys.Tab | Keys.Control))
				{
					this.AgregarElementoHijo();
					return true;
				}
				if (keyData == Keys.Delete)
				{
					// Delete only acts when the tree has focus, so Delete still reaches text boxes
					// and other editors normally.
					if (!this.ManArbol.Arbol.Focused)
					{
						return base.ProcessCmdKey(ref msg, keyData);
					}
					this.EjecutarAsincronico(delegate
					{
						this.Ejecutar(AccionMenusPlus.BorrarObjetoSeleccionado);
					});
					return true;
				}
			}
			// Numeric keypad * expands everything under the selection and / collapses the whole
			// tree.
			if (keyData == Keys.Multiply)
			{
				this.ExpandirTodo(this.ItemArbol);
				return true;
			}
			if (keyData == Keys.Divide)
			{
				this.Contraer();
				return true;
			}
			if (keyData == Keys.Home)
			{
				// Home selects row index 0, the first row of the tree.
				ArbolUtil.SeleccionarElementoArbol(this.ManArbol, 0, false);
				return true;
			}
			if (keyData == (Keys.C | Keys.Control))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.Copiar);
				});
				return true;
			}
			if (keyData == (Keys.V | Keys.Control))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.Pegar);
				});
				return true;
			}
			if (keyData == (Keys.X | Keys.Control))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.Cortar);
				});
				return true;
			}
			// Alt plus an arrow key runs one of four report or list actions on the main form.
			if (keyData == (Keys.Up | Keys.Alt))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.GenerarExcelPasos);
				});
				return true;
			}
			if (keyData == (Keys.Down | Keys.Alt))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.GenerarBienvenida);
				});
				return true;
			}
			if (keyData == (Keys.Left | Keys.Alt))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.ListaAlimentosPersonalizados);
				});
				return true;
			}
			if (keyData == (Keys.Right | Keys.Alt))
			{
				this.EjecutarAsincronico(delegate
				{
					this._acciones.Ejecutar(AccionMenusPlus.GenerarGrupoExcelPasos);
				});
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Syncs the path, the add configuration and the cycle view with the selection. If the
		/// clicked column's Tag holds a group index, the group tab also switches. For example, Tag
		/// "2" with 4 groups while group 0 is active selects tab 2; an index outside 0..count-1 or
		/// equal to the active group changes nothing.
		/// </summary>
		private void ArbolMenus_Click(object sender, EventArgs e)
		{
			this.MostrarRuta(this.ItemArbol);
			Mp.Trabajo.ConfigurarAgregar(this.ItemArbol);
			Mp.ControlCiclo.AsignarContenedorCiclo(this.ItemArbol);
			string obj = this.ArbolMenus.SelectedColumn?.Tag as string;

			if (obj == null)
				return;
			int num = MathUtil.ToIntDef(obj, 0);

			if (num < 0 || num >= IxveLin.AnalisisQuimico.Configuracion.Proyecto.GruposCount || Mp.Proyecto.IndiceGrupoActual == num)
				return;
			Mp.stripGrupos.SelectedTabIndex = num;
		}

		private void ArbolMenus_DoubleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each of the seven long text columns opens the memo editor; double-clicks on any other
		/// column are ignored. The sender is expected to be a CellWidget.
		/// </summary>
		private void ArbolMenus_CellDoubleClick(object sender, EventArgs e)
		{
			Column column = (sender as CellWidget).Column;
			if (column == this.ManArbol._colDiagnosticoNutricional)
			{
				this.MostrarMemo(column);
			}
			else
			{
				if (column == this.ManArbol._colDescripcion)
				{
					this.MostrarMemo(column);
				}
				else
				{
					if (column == this.ManArbol.ColResumen)
					{
						this.MostrarMemo(column);
					}
					else
					{
						if (column == this.ManArbol.ColCaracteristicas)
						{
							this.MostrarMemo(column);
						}
						else
						{
							if (column == this.ManArbol.ColAntecedentes)
							{
								this.MostrarMemo(column);
							}
							else
							{
								if (column == this.ManArbol.ColMedicamentos)
								{
									this.MostrarMemo(column);
								}
								else
								{
									if (column == this.ManArbol.ColDiagnosticoMedico)
									{
										this.MostrarMemo(column);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The cycle container follows the clicked row before anything else. In the add column, the
		/// cell's tooltip text decides the action, and nothing happens in read-only mode.
		/// </summary>
		private void ArbolMenus_CellClick(object sender, EventArgs e)
		{
			CellWidget cellWidget = sender as CellWidget;
			Column column = cellWidget.Column;
			Mp.ControlCiclo.AsignarContenedorCiclo((CIAItemArbol)cellWidget.Row.Item);
			if (column == this.ManArbol.ColOpciones)
			{
				this.MostrarMenu(column);
			}
			else
			{
				if (column == this.ManArbol.ColAgregar)
				{
					CellData cellData = cellWidget.CellData;
					if (!Mp.EsSoloLectura())
					{
						Action action;
						// Tooltips are matched as literal strings, so changing a tooltip's text
						// silently disables its case. Each case first makes the clicked row the
						// main form's current item, because the queued action reads Mp.ItemArbol
						// and the clicked row need not be the selected one.
						switch (cellData.ToolTip)
						{
						case "Borrar":
							Mp.ItemArbol = (CIAItemArbol)cellWidget.Row.Item;
							Mp.EjecutarAsincronico(delegate
							{
								Mp.Acciones[AccionMenusPlus.BorrarObjetoSeleccionado]?.Ejecutar(null, null);
							});
							return;
						case "Agregar":
						{
							Mp.ItemArbol = (CIAItemArbol)cellWidget.Row.Item; 
							action = delegate
							{
								this.EjecutarAgregar();
							};
							Mp.EjecutarAsincronico(action);
							return;
						}
						case "Cambiar alimento":

							Mp.ItemArbol = (CIAItemArbol)cellWidget.Row.Item;

							action = delegate
							{
								Mp.ManejadorMenus.CambiarAlimentoPorBoton();
							};
							Mp.EjecutarAsincronico(action);
							return;
						// The row is expanded before the queued add-meal action runs, so the new
						// meal becomes visible.
						case "Tiempos de Comida":
							Mp.ItemArbol = (CIAItemArbol)cellWidget.Row.Item; 

							if (!IxveLin.Extensiones.Extensiones.IsNull(Mp.ItemArbol))
							{
								ManArbol.Expandir(Mp.ItemArbol);
								action = delegate
								{
									Mp.Acciones[AccionMenusPlus.AgregarComida].Ejecutar(null, null);
								};
								Mp.EjecutarAsincronico(action);
							}
							return;
						case "Ver Visita":
							Mp.ItemArbol = (CIAItemArbol)cellWidget.Row.Item; 

							if (this.VisitaActual != null)
							{
								action = delegate
								{
									Mp.VerHistoriaNutricional();
								};
								Mp.EjecutarAsincronico(action);
								return;
							}
							break;
						}
						// Reached for "Ver Visita" when there is no visit and for any tooltip not
						// listed; it only moves the focus to the name column.
						this.SeleccionarColumnaNombre(false);
					}
				}
			}
		}

		private void MostrarMenu(Column column)
		{
		}

		/// <summary>
		/// Ignores notifications caused by value edits. It also reads the tree's current selection
		/// rather than the itemArbol argument. A multi-row selection is passed to the main form as
		/// a list, while a single row becomes the main form's current item and refreshes the path,
		/// the cycle and the current menu.
		/// </summary>
		public void DoOnSeleccionarItemArbol(CIAItemArbol itemArbol, bool esCambioValor)
		{
			if (this.ManArbol != null)
			{
				if (!esCambioValor)
				{
					if (this.ItemArbol == null)
					{
						this.ManejadorMenus.PlanAlimentacion = null;
						Mp.ItemArbol = null;
					}
					else
					{
						
						bool isNodoAdi = MPUtil.EsNodoAdicional(this.ItemArbol);
						bool flag4 = !isNodoAdi && !(this.ItemArbol is CIAAdecuacion);
						// The property grid is active only for ordinary nodes, and not for
						// additional nodes or adequacy items.
						Mp.Trabajo.Propiedades.GrillaPropiedadesActiva = flag4;
						LItemArbol listaItemArbol = this.GenerarListaItemArbol();
						listaItemArbol.Tag = "Manejador";
						if (listaItemArbol?.Count > 1)
						{
							Mp.ListadoItemArbol = listaItemArbol;
							this.CargarRutaRaiz();
						}
						else
						{
							this.ManejadorMenus.PlanAlimentacion = null;
							Mp.ItemArbol = this.ItemArbol;
							this.MostrarRuta(this.ItemArbol);
							Mp.ControlCiclo.SeleccionarElemento(this.ItemArbol);
							Mp.controlMenuActual.Cargar(null);
						}
						if (this.ItemArbol != null)
						{
							this.ManejadorMenus.CrearAccionSeleccionada(this.ItemArbol);
						}
					}
				}
			}
		}

		protected LItemArbol GenerarListaItemArbol()
		{
			return ArbolUtil.CostruirListaItemArbol(this.ManArbol.SelectedItems());
		}

		/// <summary>
		/// Rebuilds the tree with EsCambioValor set only for the rebuild. For a changed item it
		/// pushes the previous action onto undo before recording the new one, marks the project
		/// modified and queues cycle validation. Renaming a plan also copies the new name to the
		/// caption of the cycle tree's selected column.
		/// </summary>
		public void DoOnActualizarItemArbol(CIAItemArbol itemArbol, string propiedad, bool esCambioValor)
		{
			this.ManArbol.EsCambioValor = esCambioValor;
			this.ManArbol.RebuildAll(true);
			this.ManArbol.EsCambioValor = false;
			if (itemArbol != null)
			{
				this.ManejadorMenus.AgregarDeshacerAccion(this.ManejadorMenus.AccionSeleccionada);
				this.ManejadorMenus.CrearAccionSeleccionada(itemArbol);
				if (itemArbol is CIAPlanAlimentacion)
				{
					this.ManejadorMenus.ActualizarRutaArbolBusqueda(null, true);
					this.ManejadorMenus.ProyectoModificado(false);
					if (propiedad == "Nombre")
					{
						Column selectedColumn = Mp.ControlCiclo.ManArbol.Arbol.SelectedColumn;
						if (selectedColumn != null)
						{
							selectedColumn.Caption = itemArbol.Nombre;
						}
					}
				}
				else
				{
					if (itemArbol is CIACustomContenedor)
					{
						this.ManejadorMenus.ActualizarRutaArbolBusqueda(null, true);
					}
				}
				IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
				Mp.ControlSeleccion.ActualizarRutaActual();
				this.ManejadorMenus.EjecutarAsincronico(delegate
				{
					Mp.ControlCiclo.ValidarActualizarCiclo(itemArbol, propiedad);
				});
			}
		}

		/// <summary>
		/// Reads the selected container before refreshing, then shows it again so the path stays on
		/// the same container after the reload.
		/// </summary>
		public void RecargarRuta()
		{
			CIACustomContenedor contenedor = ContenedorSeleccionado;
			Mp.ControlSeleccion.ActualizarInterfaz();
			this.CargarRutaRaiz();
			this.MostrarRuta(contenedor);
		}

		/// <summary>
		/// Returns false while a modal panel is shown; the sender argument plays no part in the
		/// result.
		/// </summary>
		protected bool EjecutarShortCut(object sender = null)
		{
			return !Mp.IsModalPanelDisplayed;
		}

		/// <summary>
		/// Ctrl+Tab: adds a child of the selected item, queued until after the key event.
		/// </summary>
		public void AgregarElementoHijo()
		{
			this.EjecutarAsincronico(delegate
			{
				this.ContextualTab();
			});
		}

		/// <summary>
		/// Ctrl+Enter: adds a sibling of the selected item, queued until after the key event.
		/// </summary>
		public void AgregarElementoHermano()
		{
			this.EjecutarAsincronico(delegate
			{
				this.ContextualEnter();
			});
		}

		internal void SeleccionarColumnaNombre(bool editar)
		{
			this.ArbolMenus.SelectedColumn = this.ManArbol.ColumnaPrincipal;
			if (editar)
			{
				// Editing starts on a later message so the column change has taken effect before
				// the cell editor opens.
				this.EjecutarAsincronico(delegate
				{
					this.ArbolMenus.EditCurrentCellInFocusRow();
				});
			}
		}

		/// <summary>
		/// Target container: the item if it is a diet container, else its parent if that is one,
		/// else the plan's diet; a plan item always uses its own diet, and
		/// MPUtil.ContenedorAlimento then adjusts the choice. Without tabla a default food is
		/// created; with tabla a dummy is built with code "374", weight 10 and net weight unless
		/// the caller overrides them. The creator may replace the container through its out
		/// parameter, and that replacement is the one registered. Returns null when nothing is
		/// created.
		/// </summary>
		public CIACustomCliente AgregarAlimento(CIAItemArbol itemArbol, int? tabla = null, string codigo = null, decimal? peso = null, bool? esNeto = null)
		{
			CIAPlanAlimentacion planAlimentacion = MPUtil.GetPlanAlimentacion(itemArbol);
			CIAContenedorDieta iacontenedorDieta;
			if (itemArbol is CIAContenedorDieta)
			{
				iacontenedorDieta = (CIAContenedorDieta)itemArbol;
			}
			else
			{
				if (itemArbol.Contenedor is CIAContenedorDieta)
				{
					iacontenedorDieta = (CIAContenedorDieta)itemArbol.Contenedor;
				}
				else
				{
					iacontenedorDieta = planAlimentacion.Dieta;
				}
			}
			CIAContenedorDieta iacontenedorDieta2 = iacontenedorDieta;
			if (planAlimentacion == itemArbol)
			{
				iacontenedorDieta2 = planAlimentacion.Dieta;
			}
			iacontenedorDieta2 = MPUtil.ContenedorAlimento(iacontenedorDieta2);
			CIACustomCliente iacustomCliente = null;
			CIACustomCliente result;
			if (tabla == null)
			{
				CIACustomCliente iacustomCliente2 = MPUtil.CrearAlimentoPorDefecto(iacontenedorDieta2, out iacontenedorDieta2);
				iacustomCliente = iacustomCliente2;
			}
			else
			{
				CIAContenedorDieta ciacontenedorDieta = iacontenedorDieta2;
				// tabla is known to be non-null here, so this just unwraps it.
				int intAlimentosMenuPlus1 = tabla.GetValueOrDefault();
				string text = codigo ?? 374.ToString();
				decimal peso1 = peso.GetValueOrDefault(10m);
				CIACustomCliente iacustomCliente2 = MPUtil.CrearAlimentoDummy(ciacontenedorDieta, out iacontenedorDieta2, intAlimentosMenuPlus1, text, peso1, esNeto.GetValueOrDefault(true));
				iacustomCliente = iacustomCliente2;
			}
			CIAAlimentoCliente iaalimentoCliente = iacustomCliente as CIAAlimentoCliente;
			if (iaalimentoCliente != null)
			{
				// New foods start with their first cooking method selected.
				iaalimentoCliente.PrimerMetodoCocción();
			}
			if (iacustomCliente == null)
			{
				result = null;
			}
			else
			{
				Mp.ManejadorMenus.AgregarAlimentoCliente(iacustomCliente, iacontenedorDieta2, false);
				Mp.ManejadorMenus.MenuModificado(true);
				var controlMenuActual = Mp.controlMenuActual.ManArbol;
				controlMenuActual?.RebuildAll(true);
				result = iacustomCliente;
			}
			return result;
		}

		/// <summary>
		/// Uses the same container resolution as AgregarAlimento, then adds an annotation with the
		/// next free annotation name.
		/// </summary>
		private void AgregarAnotacion(CIAItemArbol itemArbol)
		{
			CIAPlanAlimentacion planAlimentacion = MPUtil.GetPlanAlimentacion(itemArbol);
			CIAContenedorDieta iacontenedorDieta;
			if (itemArbol is CIAContenedorDieta)
			{
				iacontenedorDieta = (CIAContenedorDieta)itemArbol;
			}
			else
			{
				if (itemArbol.Contenedor is CIAContenedorDieta)
				{
					iacontenedorDieta = (CIAContenedorDieta)itemArbol.Contenedor;
				}
				else
				{
					iacontenedorDieta = planAlimentacion.Dieta;
				}
			}
			Mp.ManejadorMenus.AgregarAnotacion(iacontenedorDieta, MPUtil.SiguienteNombreAnotacion(itemArbol));
		}

		/// <summary>
		/// Target: a plan uses its diet; otherwise the item if it is a diet container, else its
		/// parent, else the plan's diet. A content item whose current selection is not an
		/// additional node also goes to the plan's diet. With mismoNivel the target moves up one
		/// level; ordinary nodes fall back to the plan's diet and additional nodes fall back to
		/// themselves. The name column is then selected, with editing started when editar is true.
		/// </summary>
		internal void AgregarPreparacion(CIAItemArbol itemArbol, bool mismoNivel, string nombre = null, bool editar = true)
		{
			CIAPlanAlimentacion planAlimentacion = MPUtil.GetPlanAlimentacion(itemArbol);
			CIACustomContenedor iacustomContenedor = null;
			if (planAlimentacion == itemArbol)
			{
				iacustomContenedor = planAlimentacion.Dieta;
			}
			else
			{
				iacustomContenedor = ((itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor ?? planAlimentacion.Dieta);
			}
			if (itemArbol is CIAContenido && !MPUtil.EsNodoAdicional(this.ItemArbol))
			{
				iacustomContenedor = planAlimentacion.Dieta;
			}
			if (mismoNivel)
			{
				if (!MPUtil.EsNodoAdicional(itemArbol))
				{
					iacustomContenedor = (iacustomContenedor.Contenedor ?? planAlimentacion.Dieta);
				}
				else
				{
					iacustomContenedor = (iacustomContenedor.Contenedor ?? iacustomContenedor);
				}
			}
			// A target that is not a CIAContenedorDieta is passed on as null by the as-cast.
			Mp.ManejadorMenus.AgregarContenedor2(iacustomContenedor as CIAContenedorDieta, nombre ?? MPUtil.SiguienteNombreContenedor(iacustomContenedor, ""));
			if (editar)
			{
				this.EjecutarAsincronico(delegate
				{
					this.SeleccionarColumnaNombre(true);
				});
			}
			else
			{
				this.EjecutarAsincronico(delegate
				{
					this.SeleccionarColumnaNombre(false);
				});
			}
		}

		/// <summary>
		/// Adds a child. Null or the root falls back to EjecutarAgregar, and people and controls
		/// have their own adds. Plan items are placed by level against N, the preparation level.
		/// With N = 2, a level-2 item gets a new preparation inside it. A level-1 container gets
		/// one inside its first level-2 preparation, if one is found. Preparation-level or deeper
		/// items get a food.
		/// </summary>
		private void ContextualTab()
		{
			CIAItemArbol itemArbol = this.ItemArbol;
			if (itemArbol != null && !(itemArbol is CIAMenus))
			{
				if (itemArbol is Persona)
				{
					Mp.AgregarControlAntropometria(null, false);
				}
				else
				{
					if (itemArbol is ControlPersona)
					{
						Mp.AgregarMenuPersona();
					}
					else
					{
						if (itemArbol is Semana || itemArbol is EtapaControl)
						{
							Mp.ManejadorMenus.NuevoMenu();
						}
						else
						{
							CIAPlanAlimentacion planAlimentacion = MPUtil.GetPlanAlimentacion(itemArbol);
							bool mismoNivel = false;
							if (planAlimentacion != null)
							{
								if (planAlimentacion == itemArbol)
								{
									// A plan with no meal times gets a food directly; otherwise a
									// preparation goes into the plan's preparation container, and
									// nothing happens when none is found.
									if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.Comidas.Count == 0)
									{
										this.AgregarAlimento(itemArbol, null, null, null, null);
									}
									else
									{
										CIAContenedorDieta ciacontenedorDieta = planAlimentacion.BuscarContenedorPreparacion();
										if (ciacontenedorDieta != null)
										{
											this.AgregarPreparacion(ciacontenedorDieta, false, null, true);
										}
									}
								}
								else
								{
									int nivelPreparacion = IxveLin.AnalisisQuimico.Configuracion.Proyecto.NivelPreparacion;
									if (itemArbol.Nivel == nivelPreparacion)
									{
										mismoNivel = false;
										this.AgregarPreparacion(itemArbol, mismoNivel, null, true);
									}
									else
									{
										CIAContenedorDieta iacontenedorDieta = itemArbol as CIAContenedorDieta;
										if (itemArbol.Nivel < nivelPreparacion && iacontenedorDieta != null)
										{
											mismoNivel = false;
											iacontenedorDieta = MPUtil.BuscarPrimeraPreparacion(iacontenedorDieta, nivelPreparacion);
											if (iacontenedorDieta != null)
											{
												this.AgregarPreparacion(iacontenedorDieta, false, null, true);
											}
										}
										else
										{
											if (MPUtil.EsNivelPreparacion(itemArbol))
											{
												mismoNivel = true;
												this.AgregarAlimento(itemArbol, null, null, null, null);
											}
											else
											{
												if (itemArbol.Nivel > nivelPreparacion)
												{
													this.AgregarAlimento(itemArbol, null, null, null, null);
												}
												else
												{
													mismoNivel = true;
													this.AgregarPreparacion(itemArbol, mismoNivel, null, true);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				this.EjecutarAgregar();
			}
		}

		/// <summary>
		/// Adds a sibling by type: week, menu, person or anthropometric control. Inside a plan,
		/// with N = 2, a level-2 item still gets a preparation inside it. A level-3 food gets
		/// another food in the same container, and a level-3 non-food gets a preparation one level
		/// up. Deeper items get a food, and shallower non-containers get a preparation one level
		/// up.
		/// </summary>
		private void ContextualEnter()
		{
			CIAItemArbol itemArbol = this.ItemArbol;
			if (!(itemArbol is CIAMenus))
			{
				if (itemArbol is Semana)
				{
					Mp.AgregarSemana();
				}
				else
				{
					if (itemArbol is CIACustomMenu || itemArbol is EtapaControl)
					{
						Mp.ManejadorMenus.NuevoMenu();
					}
					else
					{
						if (itemArbol is Persona)
						{
							Mp.AgregarPersona();
						}
						else
						{
							if (itemArbol is ControlPersona)
							{
								Mp.AgregarControlAntropometria(null, false);
							}
							else
							{
								CIAPlanAlimentacion planAlimentacion = MPUtil.GetPlanAlimentacion(itemArbol);
								bool mismoNivel = false;
								if (planAlimentacion != null)
								{
									int nivelPreparacion = IxveLin.AnalisisQuimico.Configuracion.Proyecto.NivelPreparacion;
									if (itemArbol.Nivel == nivelPreparacion)
									{
										mismoNivel = false;
										this.AgregarPreparacion(itemArbol, mismoNivel, null, true);
									}
									else
									{
										CIAContenedorDieta iacontenedorDieta = itemArbol as CIAContenedorDieta;
										if (itemArbol.Nivel < nivelPreparacion && iacontenedorDieta != null)
										{
											mismoNivel = false;
											iacontenedorDieta = MPUtil.BuscarPrimeraPreparacion(iacontenedorDieta, nivelPreparacion);
											if (iacontenedorDieta != null)
											{
												this.AgregarPreparacion(iacontenedorDieta, false, null, true);
											}
										}
										else
										{
											if (itemArbol.Nivel == nivelPreparacion + 1)
											{
												mismoNivel = true;
												if (itemArbol is CIACustomCliente)
												{
													this.AgregarAlimento(itemArbol, null, null, null, null);
												}
												else
												{
													this.AgregarPreparacion(itemArbol, mismoNivel, null, true);
												}
											}
											else
											{
												if (itemArbol.Nivel > nivelPreparacion)
												{
													this.AgregarAlimento(itemArbol, null, null, null, null);
												}
												else
												{
													mismoNivel = true;
													this.AgregarPreparacion(itemArbol, mismoNivel, null, true);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				this.EjecutarAgregar();
			}
		}

		private void Ejecutar(AccionMenusPlus accion)
		{
			Mp.Acciones.Ejecutar(accion);
		}

		/// <summary>
		/// BeginInvoke queues the action on this control's UI thread and returns immediately; the
		/// control's window handle must already exist.
		/// </summary>
		public void EjecutarAsincronico(Action action)
		{
			this.BeginInvoke(action);
		}

		private void ContraerTodo()
		{
		}

		private void ExpandirTodo(CIAItemArbol item)
		{
			this.Expandir(item);
		}

		/// <summary>
		/// Expands every descendant, then reselects the item so the selection stays on it.
		/// </summary>
		internal void Expandir(CIAItemArbol item)
		{
			this.ManArbol.ExpandAll(item);
			this.ManArbol.SeleccionarItem(item, "");
		}

		public void Contraer()
		{
			// Collapses all top-level rows and their descendants, then reselects the manager's
			// current item.
			this.ManArbol.Arbol.RootRow.CollapseChildren(true);
			this.ManArbol.SeleccionarItem(this.ManArbol.GetItemArbol(), "");
		}

		/// <summary>
		/// Binding happens only when the editor control is first created; the favorites list
		/// becomes the source, and free text is accepted as well as listed entries.
		/// </summary>
		private void EditorDropDownList_InitializeControl(object sender, CellEditorInitializeEventArgs e)
		{
			bool newControl = e.NewControl;
			if (newControl)
			{
				VirtualDropDownList virtualDropDownList = e.Control as VirtualDropDownList;
				LItemArbol nodos = IxveLin.AnalisisQuimico.Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
				virtualDropDownList.DataSource = nodos;
				virtualDropDownList.ConstrainToList = false;
			}
		}

		private void EditorComboBox_InitializeControl(object sender, CellEditorInitializeEventArgs e)
		{
			bool newControl = e.NewControl;
			if (newControl)
			{
				ComboBox comboBox = e.Control as ComboBox;
				LItemArbol nodos = IxveLin.AnalisisQuimico.Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
				comboBox.DataSource = nodos;
			}
		}

		private void EditorComboBox_SetControlValue(object sender, CellEditorSetValueEventArgs e)
		{
			ComboBox comboBox = e.Control as ComboBox;
			// The old selection is cleared first so the shown text is the cell's value and not a
			// stale list item; the value must not be null.
			comboBox.SelectedItem = null;
			comboBox.Text = e.Value.ToString();
		}

		private void EditorComboBox_GetControlValue(object sender, CellEditorGetValueEventArgs e)
		{
			ComboBox comboBox = e.Control as ComboBox;
			// Returns the typed text and not the selected item, so free text entries are kept.
			e.Value = comboBox?.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a hidden detail bar with column toggles, the tree filling the control,
		/// and five cell editors whose host controls are added hidden. The tree's context menu,
		/// click and double-click events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.bar1 = new Bar();
			this.labelItem2 = new LabelItem();
			this.cboxCompararGrupos = new ComboBoxItem();
			this.btnAgregarColumnas = new ButtonItem();
			this.chkPesoBruto = new CheckBoxItem();
			this.chkPesoCocido = new CheckBoxItem();
			this.checkBoxItem1 = new CheckBoxItem();
			this.chkCantidad = new CheckBoxItem();
			this.chkPorcion = new CheckBoxItem();
			this.chkFuente = new CheckBoxItem();
			this.chkNombreconFuente = new CheckBoxItem();
			this.chkDescripcion = new CheckBoxItem();
			this.chkCosto = new CheckBoxItem();
			this.chkFrecuencia = new CheckBoxItem();
			this.chkPorcentajeObjetivo = new CheckBoxItem();
			this.ArbolMenus = new VirtualTreeCw();
			this.EditorTexto = new CellEditor();
			this._textEditorControl = new TextBox();
			this.EditorUniversal = new CellEditor();
			this.universalEditBox1 = new UniversalEditBox();
			this.EditorDecimal = new CellEditor();
			this.numericUpDown1 = new NumericUpDown();
			this.EditorDropDownList = new CellEditor();
			this.virtualDropDownList1 = new VirtualDropDownList();
			this.EditorComboBox = new CellEditor();
			this.comboBox1 = new ComboBox();
			((ISupportInitialize)this.bar1).BeginInit();
			((ISupportInitialize)this.ArbolMenus).BeginInit();
			((ISupportInitialize)this.numericUpDown1).BeginInit();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.AntiAlias = true;
			this.bar1.Dock = DockStyle.Bottom;
			this.bar1.Font = new Font("Segoe UI", 9F);
			this.bar1.IsMaximized = false;
			this.bar1.Items.AddRange(new BaseItem[] { this.labelItem2, this.cboxCompararGrupos, this.btnAgregarColumnas });
			this.bar1.Location = new Point(0, 474);
			this.bar1.Name = "bar1";
			this.bar1.Size = new Size(960, 36);
			this.bar1.Stretch = true;
			this.bar1.Style = (eDotNetBarStyle)9;
			this.bar1.TabIndex = 37;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			this.bar1.Visible = false;
			// 
			// labelItem2
			// 
			this.labelItem2.FontBold = true;
			this.labelItem2.ImageTextSpacing = 12;
			this.labelItem2.Name = "labelItem2";
			this.labelItem2.SymbolSet = eSymbolSet.Material;
			this.labelItem2.SymbolSize = 12F;
			this.labelItem2.Text = "Detalles";
			// 
			// cboxCompararGrupos
			// 
			this.cboxCompararGrupos.AlwaysShowCaption = true;
			this.cboxCompararGrupos.Caption = "Editar grupos por:";
			this.cboxCompararGrupos.ComboWidth = 90;
			this.cboxCompararGrupos.DropDownHeight = 106;
			this.cboxCompararGrupos.ItemAlignment = eItemAlignment.Far;
			this.cboxCompararGrupos.ItemHeight = 18;
			this.cboxCompararGrupos.Name = "cboxCompararGrupos";
			// 
			// btnAgregarColumnas
			// 
			this.btnAgregarColumnas.AutoExpandOnClick = true;
			this.btnAgregarColumnas.BeginGroup = true;
			this.btnAgregarColumnas.ButtonStyle = eButtonStyle.ImageAndText;
			this.btnAgregarColumnas.ColorTable = eButtonColor.Orange;
			this.btnAgregarColumnas.ForeColor = Color.Black;
			this.btnAgregarColumnas.ItemAlignment = eItemAlignment.Far;
			this.btnAgregarColumnas.Name = "btnAgregarColumnas";
			this.btnAgregarColumnas.NotificationMarkPosition = (eNotificationMarkPosition)3;
			this.btnAgregarColumnas.PopupSide = ePopupSide.Top;
			this.btnAgregarColumnas.SplitButton = true;
			this.btnAgregarColumnas.SubItems.AddRange(new BaseItem[] { this.chkPesoBruto, this.chkPesoCocido, this.chkCantidad, this.chkPorcion, this.chkFuente, this.chkNombreconFuente, this.chkDescripcion, this.chkCosto, this.chkFrecuencia, this.chkPorcentajeObjetivo });
			this.btnAgregarColumnas.Symbol = "58422";
			this.btnAgregarColumnas.SymbolSet = eSymbolSet.Material;
			this.btnAgregarColumnas.Text = "Más columnas";
			// 
			// chkPesoBruto
			// 
			this.chkPesoBruto.Name = "chkPesoBruto";
			this.chkPesoBruto.Text = "Peso Bruto";
			// 
			// chkPesoCocido
			// 
			this.chkPesoCocido.Name = "chkPesoCocido";
			this.chkPesoCocido.SubItems.AddRange(new BaseItem[] { this.checkBoxItem1 });
			this.chkPesoCocido.Text = "Peso Cocido";
			// 
			// checkBoxItem1
			// 
			this.checkBoxItem1.AutoCollapseOnClick = false;
			this.checkBoxItem1.Name = "checkBoxItem1";
			this.checkBoxItem1.Text = "Porción Servida";
			// 
			// chkCantidad
			// 
			this.chkCantidad.Name = "chkCantidad";
			this.chkCantidad.Text = "Cantidad";
			// 
			// chkPorcion
			// 
			this.chkPorcion.Name = "chkPorcion";
			this.chkPorcion.Text = "Porción Servida";
			// 
			// chkFuente
			// 
			this.chkFuente.BeginGroup = true;
			this.chkFuente.Name = "chkFuente";
			this.chkFuente.Text = "Tabla de alimentos";
			// 
			// chkNombreconFuente
			// 
			this.chkNombreconFuente.Name = "chkNombreconFuente";
			this.chkNombreconFuente.Text = "Nombre con tabla de alimentos";
			// 
			// chkDescripcion
			// 
			this.chkDescripcion.BeginGroup = true;
			this.chkDescripcion.Name = "chkDescripcion";
			this.chkDescripcion.Text = "Descripción";
			// 
			// chkCosto
			// 
			this.chkCosto.Name = "chkCosto";
			this.chkCosto.Text = "Costo";
			// 
			// chkFrecuencia
			// 
			this.chkFrecuencia.BeginGroup = true;
			this.chkFrecuencia.Name = "chkFrecuencia";
			this.chkFrecuencia.Text = "Frecuencia";
			// 
			// chkPorcentajeObjetivo
			// 
			this.chkPorcentajeObjetivo.Name = "chkPorcentajeObjetivo";
			this.chkPorcentajeObjetivo.Text = "% recomendación del\r\ntiempo de comida";
			// 
			// ArbolMenus
			// 
			this.ArbolMenus.Dock = DockStyle.Fill;
			this.ArbolMenus.DragSensitivity = 10;
			this.ArbolMenus.Editors.Add(this.EditorTexto);
			this.ArbolMenus.Editors.Add(this.EditorUniversal);
			this.ArbolMenus.Editors.Add(this.EditorDecimal);
			this.ArbolMenus.Editors.Add(this.EditorDropDownList);
			this.ArbolMenus.Editors.Add(this.EditorComboBox);
			this.ArbolMenus.HeaderHeight = 36;
			this.ArbolMenus.Location = new Point(0, 0);
			this.ArbolMenus.Name = "ArbolMenus";
			this.ArbolMenus.NavegacionConEnter = true;
			this.ArbolMenus.RowHeight = 20;
			this.ArbolMenus.RowStyle.BorderStyle = Border3DStyle.Flat;
			this.ArbolMenus.RowStyle.BorderWidth = 1;
			this.ArbolMenus.SelectBeforeEdit = true;
			this.ArbolMenus.SelectionMode = (Infralution.Controls.VirtualTree.SelectionMode)2;
			this.ArbolMenus.Size = new Size(960, 474);
			this.ArbolMenus.StyleTemplate = (StyleTemplate)2;
			this.ArbolMenus.TabIndex = 11;
			((VirtualTree)this.ArbolMenus).GetContextMenuStrip += new GetContextMenuStripHandler(this.ArbolMenus_GetContextMenuStrip);
			((VirtualTree)this.ArbolMenus).CellClick += new EventHandler(this.ArbolMenus_CellClick);
			((VirtualTree)this.ArbolMenus).CellDoubleClick += new EventHandler(this.ArbolMenus_CellDoubleClick);
			// 
			// EditorTexto
			// 
			this.EditorTexto.Control = this._textEditorControl;
			// 
			// _textEditorControl
			// 
			this._textEditorControl.BorderStyle = BorderStyle.FixedSingle;
			this._textEditorControl.Location = new Point(0, 0);
			this._textEditorControl.Multiline = true;
			this._textEditorControl.Name = "_textEditorControl";
			this._textEditorControl.Size = new Size(100, 20);
			this._textEditorControl.TabIndex = 8;
			this._textEditorControl.WordWrap = false;
			// 
			// EditorUniversal
			// 
			this.EditorUniversal.Control = this.universalEditBox1;
			// 
			// universalEditBox1
			// 
			this.universalEditBox1.Location = new Point(0, 0);
			this.universalEditBox1.Name = "universalEditBox1";
			this.universalEditBox1.Size = new Size(195, 21);
			this.universalEditBox1.TabIndex = 9;
			this.universalEditBox1.Visible = false;
			// 
			// EditorDecimal
			// 
			this.EditorDecimal.Control = this.numericUpDown1;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.DecimalPlaces = 2;
			this.numericUpDown1.Location = new Point(0, 0);
			this.numericUpDown1.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new Size(120, 20);
			this.numericUpDown1.TabIndex = 10;
			this.numericUpDown1.Visible = false;
			// 
			// EditorDropDownList
			// 
			this.EditorDropDownList.Control = this.virtualDropDownList1;
			this.EditorDropDownList.InitializeControl += new CellEditorInitializeHandler(this.EditorDropDownList_InitializeControl);
			// 
			// virtualDropDownList1
			// 
			this.virtualDropDownList1.ConstrainToList = false;
			this.virtualDropDownList1.Location = new Point(0, 0);
			this.virtualDropDownList1.Name = "virtualDropDownList1";
			this.virtualDropDownList1.Size = new Size(195, 21);
			this.virtualDropDownList1.TabIndex = 0;
			this.virtualDropDownList1.TextSearchEnabled = true;
			this.virtualDropDownList1.Visible = false;
			// 
			// EditorComboBox
			// 
			this.EditorComboBox.Control = this.comboBox1;
			this.EditorComboBox.InitializeControl += new CellEditorInitializeHandler(this.EditorComboBox_InitializeControl);
			this.EditorComboBox.SetControlValue += new CellEditorSetValueHandler(this.EditorComboBox_SetControlValue);
			this.EditorComboBox.GetControlValue += new CellEditorGetValueHandler(this.EditorComboBox_GetControlValue);
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new Point(0, 0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(121, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Visible = false;
			// 
			// ucListadoMenus
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.ArbolMenus);
			this.Controls.Add(this.bar1);
			this.Controls.Add(this._textEditorControl);
			this.Controls.Add(this.universalEditBox1);
			this.Controls.Add(this.numericUpDown1);
			this.Name = "ucListadoMenus";
			this.Size = new Size(960, 510);
			((ISupportInitialize)this.bar1).EndInit();
			((ISupportInitialize)this.ArbolMenus).EndInit();
			((ISupportInitialize)this.numericUpDown1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
