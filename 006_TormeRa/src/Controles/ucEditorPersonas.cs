/*
 * A WinForms user control that shows a list of Persona objects and their ControlPersona records as
 * a two-level tree, lets the user add, delete, reorder and edit them, and reports index changes.
 * The VirtualTree gets its structure from the GetChildren and GetParent handlers, which read the
 * working list _personas. The Persona and ControlPersona types are mapped to columns by two row
 * bindings. The Personas setter loads both _personas and the _personasOriginal snapshot, which
 * CalcularCambiosPersonas later compares. Cell edits pass through SetCellValue and GetNewValueCell
 * and then raise OnRegistroModificado.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using TormeRa.Properties;
using EvleLia;
using MPDalc;
using MP = EvleLia.FormUtil;
using M = IxveLin.Extensiones.MPUtil;

namespace TormeRa.Controles
{
	public class ucEditorPersonas : UserControl
	{
		/// <summary>
		/// Working list bound as the tree's data source; its persons are the top-level rows.
		/// </summary>
		private ListaPersona _personas = new ListaPersona();

		/// <summary>
		/// Snapshot filled only by the Personas setter and used as the "before" list by
		/// CalcularCambiosPersonas.
		/// </summary>
		private ListaPersona _personasOriginal = new ListaPersona();

		/// <summary>
		/// True when the control is hosted by the designer; in that case no tree handlers are
		/// attached and the selection getters return null.
		/// </summary>
		private bool _designMode;

		private bool _editable;

		private IContainer components;

		internal VirtualTree arbolRegistro;

		private Column colNombre;

		private CellEditor cellEditor1;

		private UniversalEditBox universalEditBox1;

		private Column colEdad;

		private Column colPeso;

		private Column colTalla;

		private Column colActividadFisica;

		private Column colGestacionT;

		private Column colGestacionA;

		private Column colLactPeriodo;

		private Column colLactEstado;

		private Column colMenorF;

		private ObjectRowBinding bindingGrupoEtario;

		private ObjectRowBinding bindingAntropometria;

		private Column colNombres;

		private Column colApellidos;

		private Column colDocumento;

		private Column colFechaNacimiento;

		private Column colGenero;

		private Column colFecha;

		private Column colDiagnosticoNutricional;

		[Browsable(false)]
		internal ListaPersona Personas
		{
			get
			{
				return _personas;
			}
			set
			{
				// Copiar is called on both lists so that later comparisons measure edits against
				// the state at assignment.
				_personas.Copiar(value);
				_personasOriginal.Copiar(value);
				arbolRegistro.DataSource = _personas;
				arbolRegistro.RootRow.Expand();
				arbolRegistro.RootRow.ExpandChildren(recursive: true);
			}
		}

		public bool Editable
		{
			get
			{
				return _editable;
			}
			set
			{
				_editable = value;
				// Rebinding and reloading makes the visible cells request data again, because
				// GetCellData reads Editable to decide whether a cell gets an editor.
				arbolRegistro.DataSource = _personas;
				arbolRegistro.RootRow.Expand();
				arbolRegistro.RootRow.ExpandChildren(recursive: true);
				arbolRegistro.UpdateRows(reload: true);
			}
		}

		[Browsable(false)]
		internal Persona Persona
		{
			get
			{
				if (!_designMode)
				{
					// Returns null when the selected row is a ControlPersona rather than a
					// Persona.
					return arbolRegistro.SelectedItem as Persona;
				}
				return null;
			}
		}

		[Browsable(false)]
		internal ControlPersona ControlPersona
		{
			get
			{
				if (!_designMode)
				{
					return arbolRegistro.SelectedItem as ControlPersona;
				}
				return null;
			}
		}

		[Browsable(false)]
		internal CIACustomContenedor Seleccion => arbolRegistro.SelectedItem as CIACustomContenedor;

		public System.EventHandler OnRegistroSelecionado
		{
			get;
			set;
		}

		public System.EventHandler OnRegistroModificado
		{
			get;
			set;
		}

		public ucEditorPersonas()
		{
			InitializeComponent();
			_designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
			if (!_designMode)
			{
				arbolRegistro.GetCellData += arbolRegistro_GetCellData;
				arbolRegistro.SetCellValue += arbolRegistro_SetCellValue;
				arbolRegistro.GetChildren += arbolRegistro_GetChildren;
				arbolRegistro.GetParent += arbolRegistro_GetParent;
				arbolRegistro.SelectionChanged += arbolRegistro_SelectionChanged;
			}
		}

		public void Actualizar(bool recargar = false)
		{
			arbolRegistro.UpdateRows(recargar);
		}

		public void AgregarPersona(string nombres, string apellidos)
		{
			arbolRegistro.AbandonEdit();
			Persona persona = new Persona
			{
				Nombres = nombres,
				Apellidos = apellidos
			};
			// Each new person gets one ControlPersona right away. The selection therefore moves to
			// that control first, and then to the person.
			Personas.Add(persona);
			AgregarControl(persona);
			arbolRegistro.UpdateRows(reload:true);
			arbolRegistro.SelectedItem = persona;
		}

		public void AgregarControl()
		{
			arbolRegistro.AbandonEdit();
			// If a control row is selected, the new control goes to that control's person.
			// Otherwise it goes to the selected person, and nothing happens when no row is
			// selected.
			ControlPersona controlPersona = ControlPersona;
			if (controlPersona != null)
			{
				AgregarControl(controlPersona.Persona);
				return;
			}
			Persona persona = Persona;
			if (persona != null)
			{
				AgregarControl(persona);
			}
		}

		private void AgregarControl(Persona persona)
		{
			ControlPersona controlPersona = new ControlPersona
			{
				Contenedor = persona
			};
			// The new control is appended at the end of the person's Nodos.
			persona.Nodos.Add(controlPersona);
			arbolRegistro.UpdateRows();
			arbolRegistro.SelectedItem = controlPersona;
			OnRegistroModificado?.Invoke(null, null);
		}

		public void BorrarPersona(Persona registro)
		{
			// No confirmation is asked and OnRegistroModificado is not raised here.
			Personas.Remove(registro);
			arbolRegistro.UpdateRows(reload:true);
		}

		internal void BorrarControl()
		{
			// Proceeds only if a ControlPersona is selected and the user answers Yes.
			if (ControlPersona == null || arbolRegistro.SelectedItem == null || MP.MensajePreguntaSiNo("¿Desea eliminar el control seleccionado?", "BORRAR CONTROL") != DialogResult.Yes)
			{
				return;
			}
			ControlPersona controlPersona = ControlPersona;
			if (controlPersona != null)
			{
				controlPersona.Persona.Nodos.Remove(controlPersona);
			}
			else
			{
				Persona p = Persona;
				Personas.Remove(p);
			}
			arbolRegistro.UpdateRows(reload:true);
			OnRegistroModificado?.Invoke(null, null);
		}

		public void SubirGrupo(Persona registro)
		{
			int num = Personas.IndexOf(registro);
			// Index 0 is already the top, so nothing moves.
			if (num != 0)
			{
				Personas.Move(num, num - 1);
				arbolRegistro.UpdateRows(reload:true);
				arbolRegistro.SelectedItem = registro;
			}
		}

		/// <summary>
		/// Swaps the selected item with its predecessor in its own list. For example, with nodes
		/// [A,B,C] and B selected, B is at index 1 and the result is [B,A,C]. The selection is not
		/// reassigned.
		/// </summary>
		public void Subir()
		{
			if (arbolRegistro.SelectedItem == null)
			{
				return;
			}
			ControlPersona controlPersona = ControlPersona;
			if (controlPersona != null)
			{
				LItemArbol nodos = controlPersona.Persona.Nodos;
				int num = nodos.IndexOf(controlPersona);
				if (num > 0)
				{
					int index = num - 1;
					CIAItemArbol value = nodos[index];
					nodos[num] = value;
					nodos[index] = controlPersona;
				}
			}
			else
			{
				Persona persona = Persona;
				int num2 = Personas.IndexOf(persona);
				if (num2 > 0)
				{
					int index2 = num2 - 1;
					Persona value2 = Personas[index2];
					Personas[num2] = value2;
					Personas[index2] = persona;
				}
			}
			arbolRegistro.UpdateRows(reload:true);
		}

		public void BajarGrupo(Persona registro)
		{
			int num = Personas.IndexOf(registro);
			// The last index is already the bottom, so nothing moves.
			if (num != Personas.Count - 1)
			{
				Personas.Move(num, num + 1);
				arbolRegistro.UpdateRows(reload:true);
				arbolRegistro.SelectedItem = registro;
			}
		}

		/// <summary>
		/// Mirror of Subir: swaps the selected item with its successor. For example, [A,B,C] with B
		/// selected becomes [A,C,B].
		/// </summary>
		private void Bajar()
		{
			if (arbolRegistro.SelectedItem == null)
			{
				return;
			}
			ControlPersona controlPersona = ControlPersona;
			if (controlPersona != null)
			{
				LItemArbol nodos = controlPersona.Persona.Nodos;
				int num = nodos.IndexOf(controlPersona);
				if (num < nodos.Count - 1)
				{
					int index = num + 1;
					CIAItemArbol value = nodos[index];
					nodos[num] = value;
					nodos[index] = controlPersona;
				}
			}
			else
			{
				Persona persona = Persona;
				int num2 = Personas.IndexOf(persona);
				if (num2 < Personas.Count - 1)
				{
					int index2 = num2 + 1;
					Persona value2 = Personas[index2];
					Personas[num2] = value2;
					Personas[index2] = persona;
				}
			}
			arbolRegistro.UpdateRows(reload:true);
		}

		private void arbolRegistro_GetChildren(object sender, GetChildrenEventArgs e)
		{
			// The root row holds the ListaPersona itself, so its children are the persons. A
			// Persona's children are its Nodos, and any other item, such as a ControlPersona, has
			// no children and is a leaf.
			if (!(e.Row.Item?.ClassName() == "ListaPersona"))
			{
				if (e.Row.Item?.ClassName() == "Persona")
				{
					e.Children = (e.Row.Item as Persona)?.Nodos;
				}
			}
			else
			{
				e.Children = e.Row.Item as IList;
			}
		}

		private void arbolRegistro_GetParent(object sender, GetParentEventArgs e)
		{
			// Inverse of GetChildren: a Persona's parent is the working list, and a
			// ControlPersona's parent is its Contenedor.
			if (!(e.Item?.ClassName() == "ControlPersona"))
			{
				if (e.Item?.ClassName() == "Persona")
				{
					e.Parent = Personas;
				}
			}
			else
			{
				e.Parent = (e.Item as ControlPersona)?.Contenedor;
			}
		}

		private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
		{
			// The cell widget is kept in Tag. Validating is attached only when the editor control
			// is newly created, so a reused control is not subscribed twice.
			e.Control.Tag = e.CellWidget;
			if (e.NewControl)
			{
				e.Control.Validating += ControlOnValidating;
			}
		}

		private void ControlOnValidating(object sender, CancelEventArgs e)
		{
			UniversalEditBox universalEditBox = sender as UniversalEditBox;
			_ = universalEditBox.Tag;
			// Cancelling keeps focus in the editor, so an empty or whitespace value cannot be
			// committed.
			if (string.IsNullOrWhiteSpace(universalEditBox?.Value?.ToString()))
			{
				e.Cancel = true;
			}
		}

		private void arbolRegistro_SelectionChanged(object sender, System.EventArgs e)
		{
			OnRegistroSelecionado?.Invoke(sender, e);
		}

		private void arbolRegistro_SetCellValue(object sender, SetCellValueEventArgs e)
		{
			RowBinding rowBinding = arbolRegistro.GetRowBinding(e.Row);
			// Only text typed over a value that is not text goes through the edit rules.
			object newValue = e.NewValue is string && !(e.OldValue is string) ? GetNewValueCell(e.OldValue,e.NewValue) : e.NewValue;
			if (rowBinding != null)
			{
				rowBinding.SetCellValue(e.Row, e.Column, e.OldValue,newValue);
			}
			OnRegistroModificado?.Invoke(sender, e);
		}

		/// <summary>
		/// Traces: "0" returns "0", and "12.5" parses as nonzero and is kept. "abc" or "0.0" parse
		/// to 0, so the old value is returned instead; for example, an old value of 70 stays 70,
		/// and a null old value gives null. Only an old value whose text is exactly empty yields
		/// the integer 0. Parsing uses decimal.TryParse with the current culture.
		/// </summary>
		public virtual object GetNewValueCell(object oldValue, object newValue)
		{
			if (newValue == null)
			{
				return null;
			}
			if (newValue.ToString() == "0")
			{
				return newValue;
			}
			decimal.TryParse(newValue?.ToString(), out decimal result);
			if (result != 0m)
			{
				return newValue;
			}
			if (!(oldValue?.ToString() == ""))
			{
				return oldValue;
			}
			return 0;
		}

		private void arbolRegistro_GetCellData(object sender, GetCellDataEventArgs e)
		{
			// The row binding fills the cell. Removing the editor when not Editable makes every
			// cell read-only.
			arbolRegistro.GetRowBinding(e.Row).GetCellData(e.Row, e.Column, e.CellData);
			if (!Editable)
			{
				e.CellData.Editor = null;
			}
		}

		private void ucEditorPersonas_Load(object sender, System.EventArgs e)
		{
			if (!_designMode)
			{
				// Attached on Load so that editor controls created later get validation.
				cellEditor1.InitializeControl += EditorTextoOnInitializeControl;
			}
		}

		public List<CambioGrupos> CalcularCambiosPersonas()
		{
			ListaPersona actual = _personasOriginal;
			ListaPersona nuevos = Personas;
			return CalcularCambiosPersonas(actual, nuevos);
		}

		/// <summary>
		/// Builds one entry per person in nuevos, pairing its position there with its position in
		/// actual. Each key is a new Guid, so keys never collide. For example, actual [P1,P2] and
		/// nuevos [P2,P1] yield pairs (0,1) and (1,0).
		/// </summary>
		public List<CambioGrupos> CalcularCambiosPersonas(ListaPersona actual, ListaPersona nuevos)
		{
			Dictionary<string, CambioGrupos> dictionary = new Dictionary<string, CambioGrupos>();
			for (int i = 0; i < nuevos.Count; i++)
			{
				Persona valor = nuevos[i];
				dictionary.Add(System.Guid.NewGuid().ToString(), new CambioGrupos
				{
					IndiceNuevo = i,
					IndiceAnterior = CalcularIndiceAnterior(actual, valor)
				});
			}
			return dictionary.Values.ToList();
		}

		private int CalcularIndiceAnterior(ListaPersona actual, Persona valor)
		{
			Persona persona = valor;
			// Persons that have an Original are matched through it. The match is by Id; when no Id
			// matches, FirstOrDefault gives null and IndexOf searches for that null.
			if (persona.Original != null)
			{
				persona = persona.Original;
			}
			return actual.IndexOf(actual.FirstOrDefault((Persona g) => g.Id.Equals(persona.Id)));
		}

		public void AsignarPersona(CIAItemArbol itemArbol)
		{
			// The tree is reduced to the root person of the given item. If that root is not a
			// Persona, the list is emptied.
			Persona persona = M.BuscarElementoRaiz(itemArbol) as Persona;
			if (persona == null)
			{
				Personas.Clear();
				arbolRegistro.UpdateRows(reload:true);
				return;
			}
			Personas.Clear();
			Personas.Add(persona);
			arbolRegistro.UpdateRows(reload:true);
			ControlPersona controlPersona = M.BuscarControl(itemArbol);
			// Selects the matching control when M.BuscarControl finds one, otherwise selects the
			// person.
			if (controlPersona == null)
			{
				arbolRegistro.SelectedItem = persona;
			}
			else
			{
				arbolRegistro.SelectedItem = controlPersona;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: a Persona row shows name, document, birth date and gender fields, while
		/// a ControlPersona row shows date, age, weight, height, activity and diagnosis. Both kinds
		/// of row share the Nombre column and cellEditor1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding3 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding4 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding5 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding6 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding15 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding7 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding8 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding9 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding10 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding11 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding12 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
			this.arbolRegistro = new Infralution.Controls.VirtualTree.VirtualTree();
			this.colNombre = new Infralution.Controls.VirtualTree.Column();
			this.colNombres = new Infralution.Controls.VirtualTree.Column();
			this.colApellidos = new Infralution.Controls.VirtualTree.Column();
			this.colDocumento = new Infralution.Controls.VirtualTree.Column();
			this.colFechaNacimiento = new Infralution.Controls.VirtualTree.Column();
			this.colGenero = new Infralution.Controls.VirtualTree.Column();
			this.colEdad = new Infralution.Controls.VirtualTree.Column();
			this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
			this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
			this.colFecha = new Infralution.Controls.VirtualTree.Column();
			this.colPeso = new Infralution.Controls.VirtualTree.Column();
			this.colTalla = new Infralution.Controls.VirtualTree.Column();
			this.colActividadFisica = new Infralution.Controls.VirtualTree.Column();
			this.colGestacionT = new Infralution.Controls.VirtualTree.Column();
			this.colGestacionA = new Infralution.Controls.VirtualTree.Column();
			this.colLactPeriodo = new Infralution.Controls.VirtualTree.Column();
			this.colLactEstado = new Infralution.Controls.VirtualTree.Column();
			this.colMenorF = new Infralution.Controls.VirtualTree.Column();
			this.colDiagnosticoNutricional = new Infralution.Controls.VirtualTree.Column();
			this.bindingGrupoEtario = new Infralution.Controls.VirtualTree.ObjectRowBinding();
			this.bindingAntropometria = new Infralution.Controls.VirtualTree.ObjectRowBinding();
			((System.ComponentModel.ISupportInitialize)(this.arbolRegistro)).BeginInit();
			this.SuspendLayout();
			// 
			// arbolRegistro
			// 
			this.arbolRegistro.Columns.Add(this.colNombre);
			this.arbolRegistro.Columns.Add(this.colNombres);
			this.arbolRegistro.Columns.Add(this.colApellidos);
			this.arbolRegistro.Columns.Add(this.colDocumento);
			this.arbolRegistro.Columns.Add(this.colFechaNacimiento);
			this.arbolRegistro.Columns.Add(this.colGenero);
			this.arbolRegistro.Columns.Add(this.colEdad);
			this.arbolRegistro.Columns.Add(this.colFecha);
			this.arbolRegistro.Columns.Add(this.colPeso);
			this.arbolRegistro.Columns.Add(this.colTalla);
			this.arbolRegistro.Columns.Add(this.colActividadFisica);
			this.arbolRegistro.Columns.Add(this.colGestacionT);
			this.arbolRegistro.Columns.Add(this.colGestacionA);
			this.arbolRegistro.Columns.Add(this.colLactPeriodo);
			this.arbolRegistro.Columns.Add(this.colLactEstado);
			this.arbolRegistro.Columns.Add(this.colMenorF);
			this.arbolRegistro.Columns.Add(this.colDiagnosticoNutricional);
			this.arbolRegistro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.arbolRegistro.EditOnKeyPress = true;
			this.arbolRegistro.Editors.Add(this.cellEditor1);
			this.arbolRegistro.Location = new System.Drawing.Point(0, 0);
			this.arbolRegistro.Name = "arbolRegistro";
			this.arbolRegistro.RowBindings.Add(this.bindingGrupoEtario);
			this.arbolRegistro.RowBindings.Add(this.bindingAntropometria);
			this.arbolRegistro.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.Row;
			this.arbolRegistro.ShowRootRow = false;
			this.arbolRegistro.ShowRowHeaders = true;
			this.arbolRegistro.Size = new System.Drawing.Size(1048, 794);
			this.arbolRegistro.TabIndex = 25;
			// 
			// colNombre
			// 
			this.colNombre.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.EntireTree;
			this.colNombre.Caption = "Nombre";
			this.colNombre.MaxAutoSizeWidth = 300;
			this.colNombre.MinWidth = 200;
			this.colNombre.Name = "colNombre";
			this.colNombre.Pinned = true;
			this.colNombre.Width = 200;
			// 
			// colNombres
			// 
			this.colNombres.Caption = "Nombres";
			this.colNombres.ContextSensitive = true;
			this.colNombres.Name = "colNombres";
			// 
			// colApellidos
			// 
			this.colApellidos.Caption = "Apellidos";
			this.colApellidos.ContextSensitive = true;
			this.colApellidos.Name = "colApellidos";
			// 
			// colDocumento
			// 
			this.colDocumento.Caption = "Documento";
			this.colDocumento.ContextSensitive = true;
			this.colDocumento.Name = "colDocumento";
			// 
			// colFechaNacimiento
			// 
			this.colFechaNacimiento.Caption = "Fecha Nacimiento";
			this.colFechaNacimiento.ContextSensitive = true;
			this.colFechaNacimiento.Name = "colFechaNacimiento";
			// 
			// colGenero
			// 
			this.colGenero.Caption = "Genero";
			this.colGenero.ContextSensitive = true;
			this.colGenero.Name = "colGenero";
			// 
			// colEdad
			// 
			this.colEdad.Caption = "Edad";
			this.colEdad.CellEditor = this.cellEditor1;
			this.colEdad.ContextSensitive = true;
			this.colEdad.Name = "colEdad";
			// 
			// cellEditor1
			// 
			this.cellEditor1.Control = this.universalEditBox1;
			// 
			// universalEditBox1
			// 
			this.universalEditBox1.Location = new System.Drawing.Point(212, 34);
			this.universalEditBox1.Name = "universalEditBox1";
			this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
			this.universalEditBox1.TabIndex = 24;
			this.universalEditBox1.Visible = false;
			// 
			// colFecha
			// 
			this.colFecha.Caption = "Fecha";
			this.colFecha.ContextSensitive = true;
			this.colFecha.Name = "colFecha";
			// 
			// colPeso
			// 
			this.colPeso.Caption = "Peso (kg)";
			this.colPeso.ContextSensitive = true;
			this.colPeso.Name = "colPeso";
			// 
			// colTalla
			// 
			this.colTalla.Caption = "Talla (m)";
			this.colTalla.ContextSensitive = true;
			this.colTalla.Name = "colTalla";
			// 
			// colActividadFisica
			// 
			this.colActividadFisica.Caption = "Actividad Fisica";
			this.colActividadFisica.ContextSensitive = true;
			this.colActividadFisica.Name = "colActividadFisica";
			// 
			// colGestacionT
			// 
			this.colGestacionT.Caption = "Gestación - Trimestre";
			this.colGestacionT.ContextSensitive = true;
			this.colGestacionT.Name = "colGestacionT";
			// 
			// colGestacionA
			// 
			this.colGestacionA.Caption = "Gestación - Energía";
			this.colGestacionA.ContextSensitive = true;
			this.colGestacionA.Name = "colGestacionA";
			// 
			// colLactPeriodo
			// 
			this.colLactPeriodo.Caption = "Lactancia - Periodo";
			this.colLactPeriodo.ContextSensitive = true;
			this.colLactPeriodo.Name = "colLactPeriodo";
			// 
			// colLactEstado
			// 
			this.colLactEstado.Caption = "Lactancia - Estado";
			this.colLactEstado.ContextSensitive = true;
			this.colLactEstado.Name = "colLactEstado";
			// 
			// colMenorF
			// 
			this.colMenorF.Caption = "Niño Menor - Alimentación";
			this.colMenorF.ContextSensitive = true;
			this.colMenorF.Name = "colMenorF";
			// 
			// colDiagnosticoNutricional
			// 
			this.colDiagnosticoNutricional.Caption = "Diagnostico Nutricional";
			this.colDiagnosticoNutricional.ContextSensitive = true;
			this.colDiagnosticoNutricional.Name = "colDiagnosticoNutricional";
			this.colDiagnosticoNutricional.Width = 200;
			// 
			// bindingGrupoEtario
			// 
			objectCellBinding.Column = this.colNombre;
			objectCellBinding.Field = "Nombre";
			objectCellBinding2.Column = this.colNombres;
			objectCellBinding2.Editor = this.cellEditor1;
			objectCellBinding2.Field = "Nombres";
			objectCellBinding3.Column = this.colApellidos;
			objectCellBinding3.Editor = this.cellEditor1;
			objectCellBinding3.Field = "Apellidos";
			objectCellBinding4.Column = this.colDocumento;
			objectCellBinding4.Editor = this.cellEditor1;
			objectCellBinding4.Field = "Documento";
			objectCellBinding4.FormatUsingTypeConverter = true;
			objectCellBinding5.Column = this.colFechaNacimiento;
			objectCellBinding5.Editor = this.cellEditor1;
			objectCellBinding5.Field = "FechaNacimiento";
			objectCellBinding5.FormatUsingTypeConverter = true;
			objectCellBinding6.Column = this.colGenero;
			objectCellBinding6.Editor = this.cellEditor1;
			objectCellBinding6.Field = "Genero";
			objectCellBinding6.FormatUsingTypeConverter = true;
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding);
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding2);
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding3);
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding4);
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding5);
			this.bindingGrupoEtario.CellBindings.Add(objectCellBinding6);
			this.bindingGrupoEtario.Image = global::TormeRa.Properties.Resources.Actions_051;
			this.bindingGrupoEtario.Name = "bindingGrupoEtario";
			this.bindingGrupoEtario.TypeName = "IxveLin.Antro.Persona, IxveLin";
			// 
			// bindingAntropometria
			// 
			objectCellBinding15.Column = this.colNombre;
			objectCellBinding15.Editor = null;
			objectCellBinding15.Field = "Nombre";
			objectCellBinding15.FormatUsingTypeConverter = true;
			objectCellBinding7.Column = this.colFecha;
			objectCellBinding7.Field = "Fecha";
			objectCellBinding7.FormatField = "FechaMedidas";
			objectCellBinding8.Column = this.colEdad;
			objectCellBinding8.Field = "Edad";
			objectCellBinding8.FormatUsingTypeConverter = true;
			objectCellBinding9.Column = this.colPeso;
			objectCellBinding9.Editor = this.cellEditor1;
			objectCellBinding9.Field = "Peso";
			objectCellBinding10.Column = this.colTalla;
			objectCellBinding10.Editor = this.cellEditor1;
			objectCellBinding10.Field = "Talla";
			objectCellBinding11.Column = this.colActividadFisica;
			objectCellBinding11.Editor = this.cellEditor1;
			objectCellBinding11.Field = "ActividadFisica";
			objectCellBinding11.FormatUsingTypeConverter = true;
			objectCellBinding12.Column = this.colDiagnosticoNutricional;
			objectCellBinding12.Field = "DiagnosticoNutricional";
			this.bindingAntropometria.CellBindings.Add(objectCellBinding15);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding7);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding8);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding9);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding10);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding11);
			this.bindingAntropometria.CellBindings.Add(objectCellBinding12);
			this.bindingAntropometria.Image = global::TormeRa.Properties.Resources.General_2_104;
			this.bindingAntropometria.Name = "bindingAntropometria";
			this.bindingAntropometria.TypeName = "IxveLin.Antro.ControlPersona, IxveLin";
			// 
			// ucEditorPersonas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.arbolRegistro);
			this.Controls.Add(this.universalEditBox1);
			this.Name = "ucEditorPersonas";
			this.Size = new System.Drawing.Size(1048, 794);
			this.Load += new System.EventHandler(this.ucEditorPersonas_Load);
			((System.ComponentModel.ISupportInitialize)(this.arbolRegistro)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

}
