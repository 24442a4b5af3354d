/*
 * A four-step wizard that imports preparations from an Excel sheet. PasoActual holds the current
 * step, and each click on Siguiente runs the work for that step. The steps are: process the file
 * into proyectoImportado, hand the missing foods to ucEditarConflictos1, then resolve them and
 * show the result text. After each step, SetTabPage picks the step's tab through lstTabs, and the
 * tab change updates the progress indicator. Load has to run before Shown: Load builds lstTabs and
 * the default-table combo, and Shown creates fileManager, fills the column combos and restores the
 * last options from PathOpciones.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using TormeRa.Importar;
using TormeRa.Importar.Modelos;
using TormeRa.Importar.Menus;
using EvleLia;
using EvleLia.Clases;
using Newtonsoft.Json;
using FormUtil = EvleLia.FormUtil;
using Part = TormeRa.Importar.Menus.Part;

#endregion

namespace TormeRa.ProyectoMenus
{
	public partial class DlgImportarPreparaciones : TitleMetroForm
	{
		/// <summary>
		/// Per-user JSON file holding the last used import options. It is read when the dialog is
		/// shown and rewritten after each successful processing of a file.
		/// </summary>
		private string PathOpciones
		{
			get
			{
				return MPUtil.ArchivoLocalUser( "Importar\\OpcionesPreparaciones.json", "" );
			}
		}

		/// <summary>
		///     Propiedad encargada de guardar temporalmente dentro la ventana, un Arbol procesado de Menus Seleccionados por el
		///     usuario
		/// </summary>
		public CMAAQuimicoBruto ManArbol;

		
		/// <summary>
		/// Maps each step to an array of tabs indexed by (int)TipoImportacion. IniciarControles
		/// fills it; the paso2 row sets only the first slot and leaves the others null.
		/// </summary>
		private Dictionary<int, TabItem[]> lstTabs = new Dictionary<int, TabItem[]>();
		private readonly bool _designMode;
		private ImportarArchivoExcel fileManager;
		private ProyectoExtraido proyectoImportado;

		private TormeRa.Importar.Menus.enumTipoImportacion TipoImportacion = TormeRa.Importar.Menus.enumTipoImportacion.CicloMenu;

		private enumPasoPreparacion PasoActual;


		/// <summary>
		/// Number of foods in the source server when the dialog loads, handed to ResolverConflictos
		/// in the last step.
		/// </summary>
		private int almEstInicial;

		#region Constructores

		public DlgImportarPreparaciones()
		{
			InitializeComponent();

			// In the designer only the generated layout is needed, so the runtime wiring below is
			// skipped.
			_designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

			if( _designMode )
			{
				return;
			}

			// The preview's own file panel is hidden because txtArchivo and its browse button take
			// its place. ReadOnly means the path can only change through that button or a loaded
			// template.
			VistaPrevia.VerPanelArchivo = false;
			txtArchivo.ReadOnly = true;

			btnCerrar.Click += (sender, args) =>
			{
				Close();
			};

			this.EnlazarPanelTitulo( barTitulo );

			btnMaximizar.Click += ( a, b ) =>
			{
				btnMaximizar.Checked = !btnMaximizar.Checked;
				FormUtil.MaximizarSinBorde( this, btnMaximizar.Checked );
			};

			// GetInfoFile casts this combo's SelectedValue straight to TipoPeso, so it relies on
			// the values this helper puts in.
			DotNetBarUtil.IniciarComboTipoPeso( cboxTipoPeso );
			
		}
		
		#endregion

		/// <summary>
		/// Keys are the values stored in templates and in InfoArchivoListadoMenus.TablaPorDefecto;
		/// the empty key is the "No Aplica" entry. Index 2 preselects the "2015" entry until a
		/// loaded template overrides it.
		/// </summary>
		private void CargarComboTablasD()
		{
			var data = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>( "", "-No Aplica-" ),
				new KeyValuePair<string, string>( "2018", "TCAC 2018" ),
				new KeyValuePair<string, string>( "2015", "TCAC 2015" ),
				new KeyValuePair<string, string>( "2005", "TCAC 2005" ),
				new KeyValuePair<string, string>( "1978", "ICBF 1978" ),
				new KeyValuePair<string, string>( "usda", "USDA SR 28" ),
			};

			cboTablaPorDefecto.ComboBoxEx.ValueMember = "Key";
			cboTablaPorDefecto.DisplayMember = "Value";
			cboTablaPorDefecto.ComboBoxEx.DataSource = data;

			cboTablaPorDefecto.SelectedIndex = 2;
		}

		private void IniciarControles()
		{
			// Called once from Load; a second call would throw, because Dictionary.Add rejects
			// duplicate keys.
			lstTabs.Add( ( int )enumPasoPreparacion.paso2, new TabItem[] { kp1, null, null } );
			lstTabs.Add( ( int )enumPasoPreparacion.paso3, new TabItem[] { kp2, kp2, kp2 } );
			lstTabs.Add( ( int )enumPasoPreparacion.paso4, new TabItem[] { kp3, kp3, kp3 } );
			lstTabs.Add( ( int )enumPasoPreparacion.paso5, new TabItem[] { kp4, kp4, kp4 } );
		}

		/// <summary>
		///     Método que permite realizar los procesos correspondientes al paso cero
		/// </summary>
		private void PasoObtenerArchivo()
		{
			// The combos need their data sources before the template sets their SelectedValue, so
			// this order matters.
			this.CargarCombos();
			this.CargarPlantilla( this.PathOpciones );
		}


		/// <summary>
		///     Método que permite realizar los procesos correspondientes al paso uno
		/// </summary>
		private bool PasoProcesarArchivo()
		{
			// Filled by reference inside ProcesarArchivo. Its value means something only after the
			// progress dialog's ShowDialog returns.
			bool finishOk = false;
			// Cleared first so a failed attempt never leaves the tree from an earlier run on the
			// next tab.
			arbolProcesados.DataSource = null;

			if( !ValidarPaso1() )
			{
				FormUtil.MensajeError( @"Error: Debe seleccionar un archivo de Excel, asociar las columna para nombre de preparación, nombre del alimento y peso.", "Importar preparaciones" );
				return false;
			}

			// A new tree manager for each attempt; FormClosed releases whatever is left in it.
			ManArbol = new CMAAQuimicoBruto();

			InfoArchivoListadoMenus info = this.GetInfoFile();

			using( DlgProcesandoHoja forma = new DlgProcesandoHoja() )
			{
				Action act = ( () =>
				{
					// The progress dialog runs this action while it is shown. proyectoImportado
					// and finishOk are assigned here and read only after ShowDialog returns.
					this.proyectoImportado = this.fileManager.ProcesarArchivo( info, ref finishOk, info.TipoPeso, forma );
				} );
				forma.Ejecutar = act;
				forma.ShowDialog();
			}

			if( finishOk )
			{
				this.ConfigurarArbol( this.proyectoImportado.ProyectoImp );
			}
			else
			{
				FormUtil.MensajeAlerta( "No fue posible procesar el archivo Excel", "Importar preparaciones" );
				return false;
			}

			// The plan count is checked against the trial limit. If it fails, the whole dialog
			// closes instead of moving to the next step.
			if( !FormMenusPlus.Validar.EsMaximoMenusTrialImportar( this.proyectoImportado.ProyectoImp.Planes.Nodos.Count ) )
			{
				this.Close();
				return false;
			}

			// Si se procesó exitosamente el archivo, se guardan las opciones para esta importación
			GuardarPlantilla( this.PathOpciones );

			return true;
		}

		/// <summary>
		///     Método que permite asociar el tipo de importación correspondiente acorde con la selección del usuario
		/// </summary>
		/// <returns></returns>
		public bool SetTipoImportacion()
		{
			// Always sets the cycle-menu type and the preparations importer, and always returns
			// true. It must run before PasoProcesarArchivo, since fileManager stays null until
			// then.
			this.TipoImportacion = enumTipoImportacion.CicloMenu;
			this.fileManager = new ImportarPreparaciones();

			return true;
		}

		private void ActualizarRutaArchivo( string archivo ) {
			// The preview path is set even when the file no longer exists. That keeps the path in
			// the saved template, and ValidarPaso1 rejects it later. Only the file name is shown,
			// e.g. "C:\datos\menus.xlsx" shows as "menus.xlsx".
			VistaPrevia.SetRutaArchivo( archivo );
			txtArchivo.Text = Path.GetFileName(archivo);
			if (File.Exists(archivo)) {
                txtArchivo.Text = Path.GetFileName(archivo);
                VistaPrevia.Preview( archivo );
            } else
            {
				txtArchivo.Text = Path.GetFileName( archivo );
                VistaPrevia.Limpiar();
            }
		}
		/// <summary>
		///     Método que asocia la estructura previa de menús a un control Arbol
		/// </summary>
		/// <param name="proyectoImp"></param>
		private void ConfigurarArbol( CProyectoMenus proyectoImp )
		{
			// Only the diet nodes of the first CIAPlanAlimentacion plan are shown. With no such
			// plan the data source is null and the tree is empty.
			var plan = proyectoImp.Planes.Nodos.OfType<CIAPlanAlimentacion>().FirstOrDefault();
			arbolProcesados.DataSource = plan?.Dieta.Nodos;
		}

		/// <summary>
		/// Sets up a tree of Part rows. Children come from ChildParts and the only cell shows the
		/// part's Name. The unfocused selection style copies the focused one, so a selected row
		/// looks the same after the tree loses focus.
		/// </summary>
		private void SetArbol( VirtualTree arbol )
		{
			arbol.Columns.Clear();
			arbol.ForeColor = SystemColors.ControlText;
			arbol.LineColor = SystemColors.ControlDarkDark;
			arbol.MinRowHeight = 20;
			arbol.Name = "_virtualTree";
			arbol.RowEvenStyle.BorderWidth = 1;
			arbol.RowHeight = 30;
			arbol.RowSelectedUnfocusedStyle = new Infralution.Controls.Style()
			{
				BackColor = arbol.RowSelectedStyle.BackColor,
				BorderColor = arbol.RowSelectedStyle.BorderColor
			};
			arbol.RowOddStyle.BorderWidth = 1;
			arbol.ShowRootRow = false;
			arbol.ShowRowHeaders = false;
			arbol.ShowColumnHeaders = false;

			Column col = new Column();
			col.Caption = @"Tipo Importación";
			col.DataField = "Tipo Importación";
			col.Movable = false;
			col.Name = "Tipo Importación";
			col.Width = 600;
			col.MinWidth = 80;
			arbol.Columns.Add( col );

			arbol.GetChildren += ( sender, e ) =>
			{
				e.Children = ( ( Part )e.Row.Item ).ChildParts;
			};

			arbol.GetCellData += ( sender, e ) =>
			{
				var part = e.Row.Item as Part;

				e.CellData.Value = part.Name;
			};

			arbol.CellClick += ( sender, e ) =>
			{
			};
		}

		private void SetTabPage( enumPasoPreparacion enumTP )
		{
			// Two-level lookup: the step picks the row added in IniciarControles, and the import
			// type picks the tab. A step with no row throws KeyNotFoundException.
			navImportarExcel.SelectedTab = this.lstTabs[ ( int )enumTP ][ ( int )this.TipoImportacion ];
		}

		private void CargarCombos()
		{
			this.CargarCombos( cboPreparacion.ComboBoxEx, 4 );
			this.CargarCombos( cboAlimento.ComboBoxEx, 5 );
			this.CargarCombos( cboCodigo.ComboBoxEx, 6 );
			this.CargarCombos( cboCantidad.ComboBoxEx, 7 );
			this.CargarCombos( cboFuente.ComboBoxEx, 0 );
		}
		/// <summary>
		/// Every check runs even after a failure, so all missing fields get their error marker at
		/// once. Zero is the placeholder entry, and Convert.ToInt32(null) is also 0, so an empty
		/// combo counts as unset. Code and source columns are optional and are not checked.
		/// </summary>
		private bool ValidarPaso1()
		{
			bool valido = true;

			_errorProvider.Clear();

			// Debe existir un archivo válido
			if( !this.VistaPrevia.ValidarArchivo( VistaPrevia.RutaArchivo ) )
			{
				valido = false;
			}

			if( Convert.ToInt32(cboPreparacion.ComboBoxEx.SelectedValue) == 0 )
			{
				_errorProvider.SetError( cboPreparacion.ComboBoxEx, "El campo Preparación es obligatorio." );
 				valido = false;
			}

			if( Convert.ToInt32( cboAlimento.ComboBoxEx.SelectedValue ) == 0 )
			{
				_errorProvider.SetError( cboAlimento.ComboBoxEx, "El campo Alimento es obligatorio." );
 				valido = false;
			}

			if (Convert.ToInt32(cboCantidad.ComboBoxEx.SelectedValue) == 0)
			{
			    _errorProvider.SetError(cboCantidad.ComboBoxEx, "El campo Cantidad es obligatorio.");
                valido = false;
            }

			return valido;
		}

		private InfoArchivoListadoMenus GetInfoFile()
		{
			// Columns are 1-based numbers from ListadoColumnas; picking "G" for quantity gives
			// ColumnaPesoNeto = 7. TablaPorDefecto is null when nothing is selected in that combo.
			var info = new InfoArchivoListadoMenus {
				RutaArchivo = this.VistaPrevia.RutaArchivo,
				Hoja = this.VistaPrevia.Hoja,
				Columnas = this.GetColumnas(),
				ColumnaPesoNeto = Convert.ToInt32( cboCantidad.ComboBoxEx.SelectedValue ),
				ColumnaCodigo =  Convert.ToInt32(cboCodigo.ComboBoxEx.SelectedValue),
				ColumnaFuente =  Convert.ToInt32(cboFuente.ComboBoxEx.SelectedValue),
				TablaPorDefecto = cboTablaPorDefecto.ComboBoxEx.SelectedValue?.ToString(),
				UsarPersonalizados = sbUsarPersonalizados.Value,
				TipoPeso = ( (TipoPeso)(cboxTipoPeso.ComboBoxEx.SelectedValue) ),
			};

			return info;
		}

		/// <summary>
		/// Keys are 1-based Excel column numbers from A = 1 to AZ = 52, with 0 as the placeholder.
		/// opcNoAplica only changes the placeholder text.
		/// </summary>
		public List<KeyValuePair<int, string>> ListadoColumnas(bool opcNoAplica = false)
		{
			List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>
			{
				new KeyValuePair<int, string>(0, opcNoAplica ? "- NO -" : "--"),
				new KeyValuePair<int, string>(1,"A"),
				new KeyValuePair<int, string>(2,"B"),
				new KeyValuePair<int, string>(3,"C"),
				new KeyValuePair<int, string>(4,"D"),
				new KeyValuePair<int, string>(5,"E"),
				new KeyValuePair<int, string>(6,"F"),
				new KeyValuePair<int, string>(7,"G"),
				new KeyValuePair<int, string>(8,"H"),
				new KeyValuePair<int, string>(9,"I"),
				new KeyValuePair<int, string>(10,"J"),
				new KeyValuePair<int, string>(11,"K"),
				new KeyValuePair<int, string>(12,"L"),
				new KeyValuePair<int, string>(13,"M"),
				new KeyValuePair<int, string>(14,"N"),
				new KeyValuePair<int, string>(15,"O"),
				new KeyValuePair<int, string>(16,"P"),
				new KeyValuePair<int, string>(17,"Q"),
				new KeyValuePair<int, string>(18,"R"),
				new KeyValuePair<int, string>(19,"S"),
				new KeyValuePair<int, string>(20,"T"),
				new KeyValuePair<int, string>(21,"U"),
				new KeyValuePair<int, string>(22,"V"),
				new KeyValuePair<int, string>(23,"W"),
				new KeyValuePair<int, string>(24,"X"),
				new KeyValuePair<int, string>(25,"Y"),
				new KeyValuePair<int, string>(26,"Z"),
				new KeyValuePair<int, string>(27,"AA"),
				new KeyValuePair<int, string>(28,"AB"),
				new KeyValuePair<int, string>(29,"AC"),
				new KeyValuePair<int, string>(30,"AD"),
				new KeyValuePair<int, string>(31,"AE"),
				new KeyValuePair<int, string>(32,"AF"),
				new KeyValuePair<int, string>(33,"AG"),
				new KeyValuePair<int, string>(34,"AH"),
				new KeyValuePair<int, string>(35,"AI"),
				new KeyValuePair<int, string>(36,"AJ"),
				new KeyValuePair<int, string>(37,"AK"),
				new KeyValuePair<int, string>(38,"AL"),
				new KeyValuePair<int, string>(39,"AM"),
				new KeyValuePair<int, string>(40,"AN"),
				new KeyValuePair<int, string>(41,"AO"),
				new KeyValuePair<int, string>(42,"AP"),
				new KeyValuePair<int, string>(43,"AQ"),
				new KeyValuePair<int, string>(44,"AR"),
				new KeyValuePair<int, string>(45,"AS"),
				new KeyValuePair<int, string>(46,"AT"),
				new KeyValuePair<int, string>(47,"AU"),
				new KeyValuePair<int, string>(48,"AV"),
				new KeyValuePair<int, string>(49,"AW"),
				new KeyValuePair<int, string>(50,"AX"),
				new KeyValuePair<int, string>(51,"AY"),
				new KeyValuePair<int, string>(52,"AZ")
			};

			return dataSource;
		}

		private void CargarCombos( ComboBox cbo, int index )
		{
			List<KeyValuePair<int, string>> dataSource = null;

			// The inner combo's Name is matched against a fixed list; names that match get "- NO
			// -" as the text for key 0, and all others get "--".
			switch( cbo.Name )
			{
				case "cboContratista":
				case "cboMenu":
				case "cboCodigo":
				case "cboTiempoComida":

					dataSource = this.ListadoColumnas( true );
					break;

				default:

					dataSource = this.ListadoColumnas();
					break;
			}
			cbo.DataSource = dataSource;
			cbo.ValueMember = "Key";
			cbo.DisplayMember = "Value";
		}

		public List<KeyValuePair<string, int>> GetColumnas()
		{
			// Only the preparation and food columns are passed by name; quantity, code and source
			// travel in their own fields of InfoArchivoListadoMenus.
			var dataSource = new List<KeyValuePair<string, int>>
			{
				new KeyValuePair<string, int>( "Preparacion", Convert.ToInt32( cboPreparacion.ComboBoxEx.SelectedValue ) ),
				new KeyValuePair<string, int>( "Alimento", Convert.ToInt32( cboAlimento.ComboBoxEx.SelectedValue ) ),
			};

			return dataSource;
		}

		#region Util

		/// <summary>
		/// Template name typed in the hidden text box, offered as the name when saving a template.
		/// </summary>
		string _plantilla
		{
			get
			{
				return this.tboxPlantilla.Text;
			}
		}

		/// <summary>
		/// Establece la etiqueta de plantilla para el nombre del archivo
		/// </summary>
		/// <param name="archivo"></param>
		private void ActualizarPlantilla( string archivo )
		{
			// Si el usuario cancela la selección del archivo, el valor es nulo
			if( archivo == null )
			{
				return;
			}

			this.tboxPlantilla.Text = Path.GetFileNameWithoutExtension( archivo );
		}

		/// <summary>
		/// A missing file falls back to a new PlantillaPreparaciones, so the first run still sets
		/// the form. Any exception while reading, parsing or mapping returns false, and the form
		/// may then be only partly updated. Also passed as the load callback to PlantillaUtil.
		/// </summary>
		private bool CargarPlantilla( string archivo )
		{
			try
			{
				PlantillaPreparaciones plantilla;

				if( File.Exists( archivo ) )
				{
					plantilla = JsonConvert.DeserializeObject<PlantillaPreparaciones>( File.ReadAllText( archivo ) );
				}
				else
				{
                    plantilla = new PlantillaPreparaciones();                    
				}

				this.Mapear( plantilla );

				return true;
			}
			catch( Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// Serializes the current form state. Any failure returns false and leaves the dialog
		/// unchanged; it is also the save callback for PlantillaUtil.
		/// </summary>
		private bool GuardarPlantilla( string archivo )
		{
			try
			{
				string json = JsonConvert.SerializeObject( this.Mapear() );

                File.WriteAllText( archivo, json );

				return true;
			}
			catch
			{
				return false;
			}
		}

		private PlantillaPreparaciones Mapear()
		{
			// Unset column combos are stored as 0, matching the "no column" placeholder. The
			// weight type is stored as the combo's index, not its value, so Mapear restores it
			// through SelectedIndex.
			var plantilla = new PlantillaPreparaciones
			{
                RutaArchivo = this.VistaPrevia.RutaArchivo,
				
				Preparacion = MathUtil.ToIntDef(cboPreparacion.ComboBoxEx.SelectedValue, 0),
				Alimento = MathUtil.ToIntDef(cboAlimento.ComboBoxEx.SelectedValue, 0),
				PesoNeto = MathUtil.ToIntDef(cboCantidad.ComboBoxEx.SelectedValue, 0),
				Codigo = MathUtil.ToIntDef(cboCodigo.ComboBoxEx.SelectedValue, 0),
				TablaAlimento = MathUtil.ToIntDef(cboFuente.ComboBoxEx.SelectedValue, 0),
				TablaPorDefecto = Convert.ToString(cboTablaPorDefecto.ComboBoxEx.SelectedValue),
				UsarAlimentosPersonalizados = sbUsarPersonalizados.Value,
				TipoPeso = cboxTipoPeso.SelectedIndex,
			};

			return plantilla;
		}

        private void Mapear(PlantillaPreparaciones plantilla)
		{
			// The path goes first so the preview loads the sheet before the column choices are
			// restored.
			this.ActualizarRutaArchivo( plantilla.RutaArchivo );
			
			cboPreparacion.ComboBoxEx.SelectedValue = plantilla.Preparacion;
			cboAlimento.ComboBoxEx.SelectedValue = plantilla.Alimento;
			cboCantidad.ComboBoxEx.SelectedValue = plantilla.PesoNeto;
			cboCodigo.ComboBoxEx.SelectedValue = plantilla.Codigo;
			cboFuente.ComboBoxEx.SelectedValue = plantilla.TablaAlimento;
			cboTablaPorDefecto.ComboBoxEx.SelectedValue = plantilla.TablaPorDefecto;
			sbUsarPersonalizados.Value = plantilla.UsarAlimentosPersonalizados;
			cboxTipoPeso.SelectedIndex = plantilla.TipoPeso;
		}

		#endregion

		#region Eventos

		private void btnAceptar_Click( object sender, EventArgs e )
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// paso2 processes the file, paso3 loads the missing foods for editing, and paso4
				// resolves them and shows the result. No case matches in paso5, so the result tab
				// stays selected.
				switch( this.PasoActual )
				{
					case enumPasoPreparacion.paso2:
						if( !this.PasoProcesarArchivo() )
                        {                    
							// Leaving early still runs the finally block, so the cursor is reset.
							return;
						}

						this.PasoActual = enumPasoPreparacion.paso3;
						btnAtras.Enabled = true;
						break;
					case enumPasoPreparacion.paso3:
					{
						ucEditarConflictos1.AlimentosNoExistentes = this.proyectoImportado.lstAlmNoExistentes;
						ucEditarConflictos1.CargarDatos();
						this.PasoActual = enumPasoPreparacion.paso4;
						btnAtras.Enabled = true;
						break;
					}
					case enumPasoPreparacion.paso4:
					{
						// After the result is shown, back and next are off, and closing returns
						// DialogResult.OK to the caller.
						btnAtras.Enabled = btnAceptar.Enabled = false;
						btnCancelar.Text = @"Cerrar";
						btnCancelar.DialogResult = DialogResult.OK;
						// Favorites are initialized before ResolverConflictos, which receives them
						// along with whether any foods were missing and the food count taken at
						// Load.
						Configuracion.ProyectoFavoritos.IniciarFavoritos();

						txtResultado.Text =
							this.fileManager.ResolverConflictos( Configuracion.ProyectoFavoritos,
							( this.proyectoImportado.lstAlmNoExistentes.Count > 0 ), this.almEstInicial, TipoPeso.PesoNeto );
						this.PasoActual = enumPasoPreparacion.paso5;
						break;
					}
				}

				SetTabPage( this.PasoActual );
			}
			catch( Exception )
			{
			}
			finally
			{
				// The wait cursor is reset on every path, including a failed step or a swallowed
				// exception.
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnAtras_Click( object sender, EventArgs e )
		{
			// Each case moves back one step; going back from paso2 stays on paso2 but clears the
			// tree and disables Anterior. paso5 has no case, since Anterior is disabled there.
			switch( this.PasoActual )
			{
				case enumPasoPreparacion.paso2:
					arbolProcesados.DataSource = null;
					btnAtras.Enabled = false;
					this.PasoActual = enumPasoPreparacion.paso2;
					break;
				case enumPasoPreparacion.paso3:
					this.PasoActual = enumPasoPreparacion.paso2;
					break;
				case enumPasoPreparacion.paso4:
					this.PasoActual = enumPasoPreparacion.paso3;
					break;
			}

			SetTabPage( this.PasoActual );
		}

		private void btnCancelar_Click( object sender, EventArgs e )
		{
            // When the caption contains "Cerrar", the main form reloads its custom foods before
            // this dialog closes.
            if ((sender as Control).Text.Contains(@"Cerrar"))
            {
                FormMenusPlus.Principal.CargarAlimentosPersonalizados();
            }

            Close();
		}

		private void btnIgnorarTodos_Click( object sender, EventArgs e )
		{
			var item = ( ButtonItem )sender;

			if( ucEditarConflictos1.AlimentosReemplazados )
			{
				if( FormUtil.MensajePreguntaSiNo( @"Al realizar esta operación perderá los cambios de reemplazo realizados. ¿Desea continuar? ", "MenusPlus" ) != DialogResult.Yes)
					return;
			}

			ucEditarConflictos1.IgnorarTodo( item.Name.Equals( "btnIgnorarTodos" ) );
		}

		private void DlgImportarPreparaciones_Load( object sender, EventArgs e )
		{
			// Taken before any import, so the count reflects the foods that existed before this
			// dialog added any.
			this.almEstInicial = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;

			this.IniciarControles();
			this.PasoActual = enumPasoPreparacion.paso2;
			SetTabPage( this.PasoActual );

			VirtualTreeUtil.AsignarEstilo( arbolProcesados, true );

			btnAtras.Enabled = false;

			btnIgnorarTodos.Tooltip = "Los alimentos ignorados se borrarán";
			btnAgregarTodos.Tooltip = "Los alimentos serán agregados como nuevos alimentos personalizados";
			// Loaded here because Shown later restores the template, which sets this combo's
			// SelectedValue.
			this.CargarComboTablasD();
		}

		private void DlgImportarPreparaciones_FormClosed( object sender, FormClosedEventArgs e )
		{
			// References are cleared and the imported project is reset so its data can be
			// collected once the dialog closes.
			this.fileManager = null;

			this.proyectoImportado?.lstAlmNoExistentes?.Clear();
			this.proyectoImportado?.ProyectoImp?.Nuevo2( false );
			this.proyectoImportado = null;

			if( this.ManArbol != null )
			{
				this.ManArbol.DisposeArbol();
				this.ManArbol.Arbol?.ContextMenuStrip?.Dispose();
				this.ManArbol.ClearObjects();
				this.ManArbol.Arbol?.Dispose();
				this.ManArbol.Arbol = null;
			}

			if( this.VistaPrevia != null )
			{
				this.VistaPrevia.Dispose();
				this.VistaPrevia = null;
			}

			this.ucEditarConflictos1.AlimentosNoExistentes?.Clear();
			// Only the reference is dropped after clearing its list; the control itself is
			// disposed with the form.
			this.ucEditarConflictos1 = null;

			arbolProcesados.DataSource = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Application.DoEvents();
		}

		private void DlgImportarPreparaciones_Shown( object sender, EventArgs e )
		{
			// Runs after Load, so lstTabs and the default-table combo already exist when the
			// template is applied.
			this.SetTipoImportacion();
			this.PasoObtenerArchivo();
		}

		private void txtArhivo_ButtonCustomClick( object sender, EventArgs e )
		{
			// The current path is the starting point of the file dialog; null means the user
			// cancelled.
			string archivo = ExcelUtil.AbrirArchivo(VistaPrevia.RutaArchivo);

			if( archivo== null )
			{
				return;
			}

			this.ActualizarRutaArchivo( archivo );
		}

		private void btnCargarPlantilla_Click( object sender, EventArgs e )
		{
            // PlantillaUtil calls CargarPlantilla with the chosen file and returns its path, or
            // null on cancel, which ActualizarPlantilla ignores.
            var archivo = PlantillaUtil.CargarPlantilla( Parametros.PathPlantillaPreparaciones, this.CargarPlantilla );
            this.ActualizarPlantilla( archivo );
		}

		private void btnGuardarPlantilla_Click( object sender, EventArgs e )
		{
            var archivo = PlantillaUtil.GuardarPlantilla(Parametros.PathPlantillaPreparaciones, this.GuardarPlantilla, this._plantilla);
			
            // An empty or null result means no file was written, so the template label is kept.
            if(String.IsNullOrEmpty(archivo)) { return; }

            this.ActualizarPlantilla( archivo );
		}

		private void navImportarExcel_TabIndexChanged( object sender, EventArgs e )
		{
		}

		#endregion

		private void navImportarExcel_SelectedTabChanged( object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e )
		{
            // Each case fills the indicator up to the selected tab; tab index 2 fills the first
            // three steps and empties the fourth.
            switch (this.navImportarExcel.SelectedTabIndex)
            {
                case 0:
                    this.stepItem1.Value = 100;
                    this.stepItem2.Value = 0;
                    this.stepItem3.Value = 0;
                    this.stepItem4.Value = 0;
                    break;

                case 1:
                    this.stepItem1.Value = 100;
                    this.stepItem2.Value = 100;
                    this.stepItem3.Value = 0;
                    this.stepItem4.Value = 0;
                    break;

                case 2:
                    this.stepItem1.Value = 100;
                    this.stepItem2.Value = 100;
                    this.stepItem3.Value = 100;
                    this.stepItem4.Value = 0;
                    break;

                case 3:
                    this.stepItem1.Value = 100;
                    this.stepItem2.Value = 100;
                    this.stepItem3.Value = 100;
                    this.stepItem4.Value = 100;
                    break;
            }
		}

		private void NavImportarExcel_Click(object sender, EventArgs e)
		{

		}

	}
}
