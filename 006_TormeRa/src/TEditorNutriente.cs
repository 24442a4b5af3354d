/*
 * Lets the user set one nutrient value on a CIANutriente item, either typed by hand or taken from
 * a food composition table. The caller fills IdFuente, IdCodigo, IdNutriente, Valor and item
 * before the form loads. On Load, the form builds the source list from the configured tables and
 * preselects the caller's table. Each key release in the food box goes to a TypeAssistant, whose
 * Idled event runs Buscar on the form's thread. Buscar switches the visible group and fills the
 * results list. Saving reads the value back, writes it into item, syncs it and raises
 * OnNutrienteActualizado before closing.
 */
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Layout;
using EvleLia;
using EvleLia.Clases;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
	public class TEditorNutriente : TitleMetroForm
	{
		/// <summary>
		/// Selected source table id. The value -1 means a hand-typed value; Load reads it to
		/// preselect a source and saving overwrites it.
		/// </summary>
		public int IdFuente;

		public string IdCodigo;

		/// <summary>
		/// Nutrient id. The value -1 makes the result column and the saved value use the PC field
		/// instead of a column named N plus the id.
		/// </summary>
		public int IdNutriente;

		public decimal Valor;

		/// <summary>
		/// Target written by btnAceptar_Click, so it must be set before Guardar is clicked.
		/// </summary>
		public CIANutriente item;

		public MEditorNutrient OnNutrienteActualizado;

		private TypeAssistant asistenteBuscar;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ListView lvAlimentos;

		private DevComponents.DotNetBar.PanelEx panelEx3;

		private DevComponents.DotNetBar.ButtonX saveButton;

		private DevComponents.DotNetBar.ButtonX cancelButton;

		internal DevComponents.DotNetBar.LabelX labelTipo;

		private DevComponents.DotNetBar.PanelEx panelEx1;

		private DevComponents.DotNetBar.ListBoxAdv cbFuente;

		private DevComponents.Editors.DoubleInput nudValor;

		private DevComponents.DotNetBar.Controls.TextBoxX txtAlimento;

		private DevComponents.DotNetBar.Layout.LayoutControl layoutControl1;

		private DevComponents.DotNetBar.Layout.LayoutGroup grupoOtra;

		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem1;

		private DevComponents.DotNetBar.Layout.LayoutGroup grupoTabla;

		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem2;

		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem3;

		private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;

		private DevComponents.DotNetBar.LabelX labelX2;

		private DevComponents.DotNetBar.Layout.LayoutControlItem layoutControlItem4;

		private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;

		protected internal DevComponents.DotNetBar.LabelItem labelEncabezado;

		private DevComponents.DotNetBar.ButtonItem btnCerrar;

		/// <summary>
		/// Items behind cbFuente. Entry 0 is the custom source with key -1, so list index i+1
		/// corresponds to table i.
		/// </summary>
		private List<KeyValuePair<int, string>> Fuentes = new List<KeyValuePair<int, string>>();

		public TEditorNutriente()
		{
			InitializeComponent();
			btnCerrar.Click += delegate
			{
				Close();
			};
			IdFuente = -1;
			IdCodigo = null;
			IdNutriente = -1;
			Valor = 0m;
			asistenteBuscar = new TypeAssistant(600);
			asistenteBuscar.Idled += asistenteBuscar_Idled;
			EnlazarPanelTitulo(barTitulo);
		}

		/// <summary>
		/// Marshals Buscar onto the form's thread with Invoke. It skips this once the form is
		/// disposed or has no handle, since Invoke would throw then.
		/// </summary>
		private void asistenteBuscar_Idled(object sender, EventArgs e)
		{
			if (!base.IsDisposed && base.IsHandleCreated)
			{
				Invoke(new MethodInvoker(delegate
				{
					Buscar();
				}));
			}
		}

		/// <summary>
		/// BeginInvoke queues the action, so it runs after the current handler returns rather than
		/// inside it.
		/// </summary>
		public void EjecutarAsincronico(Action action)
		{
			BeginInvoke(action);
		}

		private void TEditorNutriente_Load(object sender, EventArgs e)
		{
			ColResultados();
			cbFuente.DataSource = null;
			// Example: with tables of ids 3 and 7 and IdFuente 7, Fuentes becomes [-1, 3, 7] and
			// selectedIndex ends at 2.
			int selectedIndex = 0;
			Fuentes.Add(new KeyValuePair<int, string>(-1, "PERSONALIZADA"));
			int count = AnalisisQuimico.Configuracion.ConexionAQ.TablasCQ.Count;
			for (int i = 0; i < count; i++)
			{
				Fuentes.Add(new KeyValuePair<int, string>(AnalisisQuimico.Configuracion.ConexionAQ.TablasCQ[i].Id, AnalisisQuimico.Configuracion.ConexionAQ.TablasCQ[i].Nombre));
				if (AnalisisQuimico.Configuracion.ConexionAQ.TablasCQ[i].Id == IdFuente)
				{
					selectedIndex = i + 1;
				}
			}
			cbFuente.DisplayMember = "Value";
			cbFuente.ValueMember = "Key";
			cbFuente.DataSource = Fuentes;
			// For the custom source, show the stored Valor and stop. Otherwise, put the saved code
			// in the search box and select the table later, which raises SelectedIndexChanged and
			// so runs Buscar with that text.
			if (selectedIndex == 0)
			{
				nudValor.Value = Convert.ToDouble(Valor);
				return;
			}
			txtAlimento.Text = IdCodigo ?? "";
			EjecutarAsincronico(delegate
			{
				cbFuente.SelectedIndex = selectedIndex;
			});
		}

		public void ColResultados()
		{
			lvAlimentos.Columns.Add("Alimento", 370, HorizontalAlignment.Left);
			lvAlimentos.Columns.Add("Código", 80, HorizontalAlignment.Left);
			// Third column header: the nutrient's name, or the PC label when no nutrient is set.
			if (IdNutriente == -1)
			{
				lvAlimentos.Columns.Add("P. Comestible(%)", 130, HorizontalAlignment.Left);
			}
			else
			{
				lvAlimentos.Columns.Add(AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes[IdNutriente].Nombre, 370, HorizontalAlignment.Left);
			}
			lvAlimentos.View = View.Details;
		}

		private void cbFuente_SelectedIndexChanged(object sender, EventArgs e)
		{
			Buscar();
		}

		private void btnBuscarC_Click(object sender, EventArgs e)
		{
			Buscar();
		}

		private void Buscar()
		{
			lvAlimentos.Items.Clear();
			// Index 0 is the custom source: enable the number box, show its group and stop without
			// querying.
			if (cbFuente.SelectedIndex == 0)
			{
				nudValor.Enabled = true;
				txtAlimento.Enabled = false;
				grupoOtra.Visible = true;
				grupoTabla.Visible = false;
				return;
			}
			nudValor.Enabled = false;
			txtAlimento.Enabled = true;
			grupoOtra.Visible = false;
			grupoTabla.Visible = true;
			// Searches need at least two characters; shorter text leaves the list empty.
			if (txtAlimento.Text.Length <= 1)
			{
				return;
			}
			// Accents are stripped and the text lowercased before it is split into words for the
			// query.
			string text = StrUtil.QuitarAcentos(txtAlimento.Text).ToLower();
			string[] palabras = StrUtil.Palabras(text);
			int idFuenteCB = GetIdFuenteCB();
			ComposicionAlimentoDalc composicionAlimentoDalc = new ComposicionAlimentoDalc();
			composicionAlimentoDalc.ConsultarAlimentos(idFuenteCB, text, palabras, IdNutriente);
			int num = composicionAlimentoDalc.ListadoAlimentos.Count();
			for (int i = 0; i < num; i++)
			{
				ComposicionAlimento composicionAlimento = composicionAlimentoDalc.ListadoAlimentos[i];
				// Shows the nutrient amount, or PC when IdNutriente is -1, formatted with the
				// current culture.
				string valor = ((IdNutriente != -1) ? composicionAlimento.Nutriente.ToString(System.Globalization.CultureInfo.CurrentCulture) : composicionAlimento.PC.ToString(System.Globalization.CultureInfo.CurrentCulture));
				lvAlimentos.Items.Add(new ListViewItem(new string[3]
				{
					composicionAlimento.Nombre,
					composicionAlimento.IdAlimento.ToString(),
					valor
				}));
			}
		}

		/// <summary>
		/// Returns the selected source's key, or -1 when nothing is selected, which saving treats
		/// like the custom source.
		/// </summary>
		public int GetIdFuenteCB()
		{
			int selectedIndex = cbFuente.SelectedIndex;
			if (selectedIndex == -1)
			{
				return -1;
			}
			return Fuentes[selectedIndex].Key;
		}

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			IdFuente = GetIdFuenteCB();
			if (IdFuente > -1)
			{
				// A table source needs a selected result row; the code comes from its second
				// column.
				if (lvAlimentos.SelectedItems.Count > 0)
				{
					IdCodigo = lvAlimentos.SelectedItems[0].SubItems[1].Text;
				}
				else
				{
					IdCodigo = null;
				}
				if (IdCodigo == null)
				{
					FormUtil.MensajeAlerta("Error: Debe seleccionar un alimento o el código de alimento no es válido", "TormeRa");
					return;
				}
				object[] value = new object[2]
				{
					IdFuente,
					"'" + IdCodigo + "'"
				};
				// Looks up the row by table id and quoted code. If it is not found, the editor's
				// fields are reset and item is left unchanged.
				if (!AnalisisQuimico.Configuracion.ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", value))
				{
					FormUtil.MensajeError("Error al buscar el alimento", "TormeRa");
					IdFuente = -1;
					IdCodigo = null;
					Valor = 0m;
					return;
				}
				if (IdNutriente > -1)
				{
					// Nutrient columns are named N plus the id; for example, IdNutriente 12 reads
					// field N12.
					string fieldName = "N" + Convert.ToString(IdNutriente);
					Valor = AnalisisQuimico.Configuracion.ConexionAQ.AlimentosTb.FieldByName(fieldName).AsDecimal;
				}
				else
				{
					Valor = AnalisisQuimico.Configuracion.ConexionAQ.AlimentosTb.FieldByName("PC").AsDecimal;
				}
			}
			else
			{
				// The custom source stores the typed number with no code.
				IdCodigo = null;
				Valor = (decimal)nudValor.Value;
			}
			item.IdFuente = IdFuente;
			item.IdCodigo = IdCodigo;
			item.IdNutriente = IdNutriente;
			// Without a code, the value is copied directly; with a code, the item refreshes itself
			// through Actualizar.
			if (item.IdCodigo == null)
			{
				item.Valor = Valor;
			}
			else
			{
				item.Actualizar();
			}
			item.SincronizarItem();
			// Raised only after item is synced, so listeners see the new value.
			if (OnNutrienteActualizado != null)
			{
				OnNutrienteActualizado();
			}
			Close();
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void txtAlimento2_KeyUp(object sender, KeyEventArgs e)
		{
			asistenteBuscar.TextChanged();
		}

		private void txtAlimento_ButtonCustom2Click(object sender, EventArgs e)
		{
			// Clearing the text and then running Buscar later empties the results list.
			txtAlimento.Clear();
			EjecutarAsincronico(Buscar);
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
		/// Designer layout. saveButton runs btnAceptar_Click; the search button and key releases in
		/// txtAlimento feed the search; cbFuente selection changes rerun Buscar.
		/// </summary>
		private void InitializeComponent()
		{
			lvAlimentos = new System.Windows.Forms.ListView();
			panelEx3 = new DevComponents.DotNetBar.PanelEx();
			saveButton = new DevComponents.DotNetBar.ButtonX();
			cancelButton = new DevComponents.DotNetBar.ButtonX();
			labelTipo = new DevComponents.DotNetBar.LabelX();
			panelEx1 = new DevComponents.DotNetBar.PanelEx();
			layoutControl1 = new DevComponents.DotNetBar.Layout.LayoutControl();
			nudValor = new DevComponents.Editors.DoubleInput();
			txtAlimento = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX2 = new DevComponents.DotNetBar.LabelX();
			grupoOtra = new DevComponents.DotNetBar.Layout.LayoutGroup();
			layoutControlItem1 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			layoutControlItem4 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			grupoTabla = new DevComponents.DotNetBar.Layout.LayoutGroup();
			layoutControlItem2 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			layoutControlItem3 = new DevComponents.DotNetBar.Layout.LayoutControlItem();
			expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
			cbFuente = new DevComponents.DotNetBar.ListBoxAdv();
			barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
			labelEncabezado = new DevComponents.DotNetBar.LabelItem();
			btnCerrar = new DevComponents.DotNetBar.ButtonItem();
			panelEx3.SuspendLayout();
			panelEx1.SuspendLayout();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudValor).BeginInit();
			expandablePanel1.SuspendLayout();
			SuspendLayout();
			lvAlimentos.BackColor = System.Drawing.Color.White;
			lvAlimentos.ForeColor = System.Drawing.Color.Black;
			lvAlimentos.FullRowSelect = true;
			lvAlimentos.GridLines = true;
			lvAlimentos.HideSelection = false;
			lvAlimentos.Location = new System.Drawing.Point(8, 175);
			lvAlimentos.Margin = new System.Windows.Forms.Padding(0);
			lvAlimentos.MultiSelect = false;
			lvAlimentos.Name = "lvAlimentos";
			lvAlimentos.Size = new System.Drawing.Size(575, 117);
			lvAlimentos.TabIndex = 4;
			lvAlimentos.UseCompatibleStateImageBehavior = false;
			panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			panelEx3.Controls.Add(saveButton);
			panelEx3.Controls.Add(cancelButton);
			panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
			panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
			panelEx3.Location = new System.Drawing.Point(0, 517);
			panelEx3.Name = "panelEx3";
			panelEx3.Size = new System.Drawing.Size(591, 56);
			panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			panelEx3.Style.GradientAngle = 90;
			panelEx3.TabIndex = 62;
			saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			saveButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			saveButton.Location = new System.Drawing.Point(393, 6);
			saveButton.Name = "saveButton";
			saveButton.Size = new System.Drawing.Size(88, 29);
			saveButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			saveButton.TabIndex = 35;
			saveButton.Text = "Guardar";
			saveButton.Click += new System.EventHandler(btnAceptar_Click);
			cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(487, 6);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(88, 29);
			cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			cancelButton.TabIndex = 34;
			cancelButton.Text = "Cerrar";
			cancelButton.Click += new System.EventHandler(btnCancelar_Click);
			labelTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			labelTipo.Dock = System.Windows.Forms.DockStyle.Top;
			labelTipo.Font = new System.Drawing.Font("Segoe UI", 12f);
			labelTipo.ForeColor = System.Drawing.Color.Black;
			labelTipo.ImageTextSpacing = 16;
			labelTipo.Location = new System.Drawing.Point(0, 0);
			labelTipo.Name = "labelTipo";
			labelTipo.Size = new System.Drawing.Size(591, 32);
			labelTipo.TabIndex = 63;
			labelTipo.Text = "Grasas";
			panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			panelEx1.Controls.Add(layoutControl1);
			panelEx1.Controls.Add(expandablePanel1);
			panelEx1.Controls.Add(labelTipo);
			panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			panelEx1.Location = new System.Drawing.Point(0, 38);
			panelEx1.Name = "panelEx1";
			panelEx1.Size = new System.Drawing.Size(591, 479);
			panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			panelEx1.Style.GradientAngle = 90;
			panelEx1.TabIndex = 65;
			layoutControl1.BackColor = System.Drawing.Color.White;
			layoutControl1.Controls.Add(nudValor);
			layoutControl1.Controls.Add(txtAlimento);
			layoutControl1.Controls.Add(lvAlimentos);
			layoutControl1.Controls.Add(labelX2);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.ForeColor = System.Drawing.Color.Black;
			layoutControl1.Location = new System.Drawing.Point(0, 179);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.RootGroup.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[2] { grupoOtra, grupoTabla });
			layoutControl1.Size = new System.Drawing.Size(591, 300);
			layoutControl1.TabIndex = 69;
			nudValor.BackColor = System.Drawing.Color.White;
			nudValor.BackgroundStyle.Class = "DateTimeInputBackground";
			nudValor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			nudValor.ButtonCalculator.Visible = true;
			nudValor.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			nudValor.ForeColor = System.Drawing.Color.Black;
			nudValor.Increment = 1.0;
			nudValor.Location = new System.Drawing.Point(152, 27);
			nudValor.Margin = new System.Windows.Forms.Padding(0);
			nudValor.MinValue = 0.0;
			nudValor.Name = "nudValor";
			nudValor.ShowUpDown = true;
			nudValor.Size = new System.Drawing.Size(148, 20);
			nudValor.TabIndex = 0;
			txtAlimento.BackColor = System.Drawing.Color.White;
			txtAlimento.Border.Class = "TextBoxBorder";
			txtAlimento.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			txtAlimento.ButtonCustom.Symbol = "\uF002";
			txtAlimento.ButtonCustom.Visible = true;
			txtAlimento.ButtonCustom2.Symbol = "\uF00D";
			txtAlimento.ButtonCustom2.Visible = true;
			txtAlimento.DisabledBackColor = System.Drawing.Color.White;
			txtAlimento.ForeColor = System.Drawing.Color.Black;
			txtAlimento.Location = new System.Drawing.Point(134, 130);
			txtAlimento.Margin = new System.Windows.Forms.Padding(0);
			txtAlimento.Name = "txtAlimento";
			txtAlimento.PreventEnterBeep = true;
			txtAlimento.Size = new System.Drawing.Size(449, 20);
			txtAlimento.TabIndex = 3;
			txtAlimento.ButtonCustomClick += new System.EventHandler(btnBuscarC_Click);
			txtAlimento.ButtonCustom2Click += new System.EventHandler(txtAlimento_ButtonCustom2Click);
			txtAlimento.KeyUp += new System.Windows.Forms.KeyEventHandler(txtAlimento2_KeyUp);
			labelX2.AutoSize = true;
			labelX2.BackColor = System.Drawing.Color.White;
			labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			labelX2.ForeColor = System.Drawing.Color.Black;
			labelX2.Location = new System.Drawing.Point(8, 55);
			labelX2.Margin = new System.Windows.Forms.Padding(0);
			labelX2.Name = "labelX2";
			labelX2.Size = new System.Drawing.Size(567, 29);
			labelX2.Symbol = "\uF05A";
			labelX2.TabIndex = 1;
			labelX2.Text = "Información tomada de la etiqueta de información nutricional, ficha técnica, análisis bromatológico u otras fuentes";
			labelX2.WordWrap = true;
			grupoOtra.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.ToolBar;
			grupoOtra.CaptionStyle.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
			grupoOtra.Height = 100;
			grupoOtra.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[2] { layoutControlItem1, layoutControlItem4 });
			grupoOtra.MinSize = new System.Drawing.Size(120, 32);
			grupoOtra.Name = "grupoOtra";
			grupoOtra.Text = "PERSONALIZADO";
			grupoOtra.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
			grupoOtra.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
			grupoOtra.Width = 100;
			grupoOtra.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			layoutControlItem1.Control = nudValor;
			layoutControlItem1.Height = 28;
			layoutControlItem1.MinSize = new System.Drawing.Size(64, 18);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Text = "Digite el valor del nutriente:";
			layoutControlItem1.Width = 300;
			layoutControlItem4.Control = labelX2;
			layoutControlItem4.Height = 31;
			layoutControlItem4.MinSize = new System.Drawing.Size(64, 18);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Width = 575;
			grupoTabla.Appearance = DevComponents.DotNetBar.Layout.eGroupAppearance.ToolBar;
			grupoTabla.CaptionHeight = 22;
			grupoTabla.CaptionStyle.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
			grupoTabla.Height = 100;
			grupoTabla.HeightType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			grupoTabla.Items.AddRange(new DevComponents.DotNetBar.Layout.LayoutItemBase[2] { layoutControlItem2, layoutControlItem3 });
			grupoTabla.MinSize = new System.Drawing.Size(120, 32);
			grupoTabla.Name = "grupoTabla";
			grupoTabla.Text = "TABLA DE COMPOSICIÓN DE ALIMENTOS";
			grupoTabla.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Center;
			grupoTabla.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
			grupoTabla.Width = 100;
			grupoTabla.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			layoutControlItem2.Control = txtAlimento;
			layoutControlItem2.Height = 28;
			layoutControlItem2.MinSize = new System.Drawing.Size(120, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Text = "Buscar alimento:";
			layoutControlItem2.Width = 100;
			layoutControlItem2.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			layoutControlItem3.Control = lvAlimentos;
			layoutControlItem3.Height = 100;
			layoutControlItem3.HeightType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			layoutControlItem3.MinSize = new System.Drawing.Size(64, 18);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Text = "Alimentos encontrados:";
			layoutControlItem3.TextPosition = DevComponents.DotNetBar.Layout.eLayoutPosition.Left;
			layoutControlItem3.Width = 100;
			layoutControlItem3.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
			expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
			expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			expandablePanel1.Controls.Add(cbFuente);
			expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
			expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			expandablePanel1.HideControlsWhenCollapsed = true;
			expandablePanel1.Location = new System.Drawing.Point(0, 32);
			expandablePanel1.Name = "expandablePanel1";
			expandablePanel1.Size = new System.Drawing.Size(591, 147);
			expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			expandablePanel1.Style.GradientAngle = 90;
			expandablePanel1.TabIndex = 70;
			expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			expandablePanel1.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
			expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			expandablePanel1.TitleStyle.GradientAngle = 90;
			expandablePanel1.TitleText = "FUENTE DEL NUTRIENTE";
			cbFuente.AutoScroll = true;
			cbFuente.BackColor = System.Drawing.Color.White;
			cbFuente.BackgroundStyle.Class = "ListBoxAdv";
			cbFuente.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			cbFuente.ContainerControlProcessDialogKey = true;
			cbFuente.Dock = System.Windows.Forms.DockStyle.Fill;
			cbFuente.DragDropSupport = true;
			cbFuente.ForeColor = System.Drawing.Color.Black;
			cbFuente.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			cbFuente.Location = new System.Drawing.Point(0, 26);
			cbFuente.Name = "cbFuente";
			cbFuente.Size = new System.Drawing.Size(591, 121);
			cbFuente.TabIndex = 66;
			cbFuente.Text = "listBoxAdv1";
			cbFuente.SelectedIndexChanged += new System.EventHandler(cbFuente_SelectedIndexChanged);
			barTitulo.BackColor = System.Drawing.Color.White;
			barTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			barTitulo.ContainerControlProcessDialogKey = true;
			barTitulo.Dock = System.Windows.Forms.DockStyle.Top;
			barTitulo.DragDropSupport = true;
			barTitulo.ExpandButtonVisible = false;
			barTitulo.Font = new System.Drawing.Font("Segoe UI", 14.25f);
			barTitulo.ForeColor = System.Drawing.Color.Black;
			barTitulo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[2] { labelEncabezado, btnCerrar });
			barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			barTitulo.Location = new System.Drawing.Point(0, 0);
			barTitulo.Name = "barTitulo";
			barTitulo.Size = new System.Drawing.Size(591, 38);
			barTitulo.TabIndex = 90;
			labelEncabezado.FontBold = true;
			labelEncabezado.ImageTextSpacing = 16;
			labelEncabezado.Name = "labelEncabezado";
			labelEncabezado.Symbol = "\uF044";
			labelEncabezado.Text = "Modificar nutriente";
			btnCerrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			btnCerrar.Name = "btnCerrar";
			btnCerrar.Symbol = "\uF00D";
			btnCerrar.Text = "Cerrar";
			btnCerrar.Tooltip = "Cerrar";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.CancelButton = cancelButton;
			base.ClientSize = new System.Drawing.Size(591, 573);
			base.ControlBox = false;
			base.Controls.Add(panelEx1);
			base.Controls.Add(panelEx3);
			base.Controls.Add(barTitulo);
			DoubleBuffered = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TEditorNutriente";
			RenderFormText = false;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Load += new System.EventHandler(TEditorNutriente_Load);
			panelEx3.ResumeLayout(false);
			panelEx1.ResumeLayout(false);
			layoutControl1.ResumeLayout(false);
			layoutControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudValor).EndInit();
			expandablePanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
