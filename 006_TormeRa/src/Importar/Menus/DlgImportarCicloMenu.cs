/*
 * Runs a step-by-step dialog that imports menus from an Excel workbook into the open project, in
 * one of several sheet layouts: menu cycle (with or without components), menu listing,
 * Cumpliminuta, FFQ questionnaire and daily frequency questionnaire. A tile click stores the
 * layout name, and SetTipoImportacion turns it into TipoImportacion and the matching importer in
 * fileManager. PasoProcesarArchivo builds that layout's options from its own controls and runs the
 * importer inside a progress dialog, leaving the result in proyectoImportado. The conflicts editor
 * then shows foods not found, and PasoResolverConflictos writes everything into the project and,
 * for a verified listing, shows the nutrient findings. PasoActual and TipoImportacion together
 * pick the visible tab through lstTabs. Listing options can be saved to and loaded from JSON
 * templates, and a default template is loaded on Load and rewritten after each successful listing
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.Basicas;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using TormeRa.Importar.Modelos;
using TormeRa.ProyectoMenus;
using Newtonsoft.Json;
using static IxveLin.AnalisisQuimico.Configuracion;
using EvleLia.Clases;
using DevComponents.DotNetBar.Controls;
using AnalisisQuimico = IxveLin.AnalisisQuimico;
using DevComponents.DotNetBar;

namespace TormeRa.Importar.Menus
{
    public partial class DlgImportarCicloMenu : EvleLia.Clases.TitleMetroForm
    {
        /// <summary>
        /// Progress dialog that exists only while PasoProcesarArchivo runs the importer; it is
        /// handed to the importer's ProcesarArchivo and reset to null once the dialog closes.
        /// </summary>
        DlgProcesandoHoja procesandoHoja;

        /// <summary>
        /// True only for the "Ciclo Menú con Componentes" choice; SetTipoImportacion clears it
        /// first, and PasoProcesarArchivo passes it to the cycle importer.
        /// </summary>
        bool EsCicloMenuComponentes = false;

        /// <summary>
        /// Importer for the chosen layout. SetTipoImportacion creates it for every layout except
        /// the menu cycle, whose importer is built in PasoProcesarArchivo from the week, menu and
        /// meal filters. The same instance is used again by PasoResolverConflictos.
        /// </summary>
        ImportarArchivoExcel fileManager;
        /// <summary>
        /// Result of the last successful read; step three hands its unmatched foods to the
        /// conflicts editor and step four writes it into the project.
        /// </summary>
        ProyectoExtraido proyectoImportado;

        /// <summary>
        /// Chosen layout; its integer value indexes the five-entry tab arrays in lstTabs, so every
        /// value reaching SetTabPage must fall inside those arrays.
        /// </summary>
        private enumTipoImportacion TipoImportacion;
        /// <summary>
        /// Current wizard step, moved forward by EjecutarSiguiente and back by btnAtras_Click;
        /// SetTabPage turns it into the visible tab.
        /// </summary>
        private enumPaso PasoActual;
        /// <summary>
        /// Number of source-table foods counted on Load, before anything is imported, and passed to
        /// ResolverConflictos as the starting figure.
        /// </summary>
        private int almEstInicial;

        /// <summary>
        /// Set when the form is built by the designer; the constructor then skips all runtime
        /// wiring.
        /// </summary>
        private bool _designMode;

        #region Fields

        /// <summary>
        /// Tile labels that also serve as switch keys in SetTipoImportacion; they are constants so
        /// they can appear as case labels, and Tile_Clic must store exactly these strings.
        /// </summary>
        private const string _cuestionarioFrecuencia = "Cuestionario de Frecuencia de Consumo - FFQ";
        private const string _cuestionarioFrecuenciaCD = "Cuestionario de Frecuencia de Consumo Diario";
        private const string ListadoDeMenús = "Listado de Menús";
        /// <summary>
        /// Re-entrancy guard for EjecutarSiguiente, so a second click while a step is running is
        /// ignored; it is cleared in a finally block so an early return or an exception never
        /// leaves the wizard locked.
        /// </summary>
        bool lockBtn = false;
        /// <summary>
        /// Layout name set by Tile_Clic and read by SetTipoImportacion; a click from a sender that
        /// matches no tile leaves the previous value in place.
        /// </summary>
        private string _tipoImportacion;
        /// <summary>
        /// Default food table choices bound to cboTablaPorDefecto; Mapear searches it when a
        /// template names a table, so CargarComboTablasD must fill it before any template is
        /// mapped.
        /// </summary>
        private List<KeyValuePair<string, string>> _tablasAlimentos;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtResultado;
        private ucEditarConflictos ucEditarConflictos1;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Preview for the menu listing layout; its path and sheet feed GetInfoFile, ValidarPaso1
        /// and the templates.
        /// </summary>
        private TormeRa.Controles.ucVistaPreviaExcel VistaPrevia;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Preview used only by the menu cycle layout.
        /// </summary>
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPrevia_ICM;
        /// <summary>
        /// Free-text filters for meal times; together with txtMenu and txtSemana it is split by
        /// Lista into the lists given to the cycle importer.
        /// </summary>
        private System.Windows.Forms.TextBox txtTiempoComida;
        private System.Windows.Forms.TextBox txtMenu;
        private System.Windows.Forms.TextBox txtSemana;
        /// <summary>
        /// Age groups of the project, each with the Excel column that holds its weight; rows come
        /// from bsGrupos.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvGrupos;
        /// <summary>
        /// Holds the List&lt;GrupoTemp&gt; built by CargarGrupos; ObtenerPesosGrupos reads the same
        /// list back after the user edits the columns.
        /// </summary>
        private System.Windows.Forms.BindingSource bsGrupos;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.PanelEx pnlOpciones;
        /// <summary>
        /// Tree of imported menus shown in step three; bound to the imported plan nodes after a
        /// read and cleared before each new read and when going back.
        /// </summary>
        private Infralution.Controls.VirtualTree.VirtualTree arbolProcesados;
        private Infralution.Controls.VirtualTree.Column colMenu;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabValidar;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabMapeo;
        private System.Windows.Forms.DataGridView dgvResultadoEval;
        /// <summary>
        /// Preview for the daily frequency layout; its path goes into GetConfigImportarFCGeneral.
        /// </summary>
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPrevia2;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private System.Windows.Forms.ComboBox cboColAlimento;
        private System.Windows.Forms.ComboBox cboColPesoPorcion;
        private System.Windows.Forms.ComboBox cboColPrimerMenu;
        private DevComponents.Editors.IntegerInput inputFilaMenu;
        private DevComponents.Editors.IntegerInput inputFilaPrimerAlimento;
        /// <summary>
        /// Copied into IncluirAlimentosPesoCero of the daily frequency options.
        /// </summary>
        private DevComponents.DotNetBar.Controls.SwitchButton sbIncluirAlimentosPeso;
        private DevComponents.DotNetBar.Metro.MetroTilePanel metroTilePanel1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileMenus;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCiclo;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCicloComponentes;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevComponents.DotNetBar.LabelX labelX33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX27;
        /// <summary>
        /// Nutrients to verify: cell 0 shows the name and tags the nutrient, cell 1 holds the Excel
        /// column key, where 0 means no column.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvNutrientes;
        private DevComponents.DotNetBar.ExpandablePanel panelExpandGrupos;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileFrecuenciaColumnas;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileFrecuenciaFilas;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel10;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel9;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel8;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel7;
        private DevComponents.DotNetBar.LabelX lbMensajeManual;
        /// <summary>
        /// Wizard tab strip; code moves it only through SetTabPage, and each change refreshes the
        /// progress steps.
        /// </summary>
        private DevComponents.DotNetBar.TabControl navImportarExcel;
        private DevComponents.DotNetBar.TabControlPanel kpCM_OpcionesPanel;
        private DevComponents.DotNetBar.TabItem kpCM_Opciones;
        private DevComponents.DotNetBar.TabControlPanel kpImportarCicloPanel;
        private DevComponents.DotNetBar.TabItem kpImportarCiclo;
        private DevComponents.DotNetBar.TabControlPanel kpImportarFCDPanel;
        private DevComponents.DotNetBar.TabItem kpImportarFCD;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem kp5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem kp3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem kp4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem kp2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem kp1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btnAtras;
        /// <summary>
        /// Advances the wizard; it is disabled until a layout is chosen and again after the last
        /// step.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnAceptar;
        /// <summary>
        /// After the import its text becomes "Cerrar" with an OK result, and btnCancelar_Click
        /// checks that text.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnCancelar;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private DevComponents.DotNetBar.ButtonItem btnReset;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.ButtonItem btnIgnorarTodos;
        private DevComponents.DotNetBar.ButtonItem btnAgregarTodos;
        /// <summary>
        /// Panel 2 holds the verification findings and is collapsed unless a listing was imported
        /// with verification on.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitResultado;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel13;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar5;
        private DevComponents.DotNetBar.ButtonItem btnReporte;
        private DevComponents.DotNetBar.StepItem stepItem1;
        private DevComponents.DotNetBar.StepItem stepItem2;
        private DevComponents.DotNetBar.StepItem stepItem3;
        private DevComponents.DotNetBar.StepItem stepItem4;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.StepItem stepFormato;
        private DevComponents.DotNetBar.ProgressSteps progressSteps2;
        private DevComponents.DotNetBar.SuperTabControlPanel panelGrupos;
        private DevComponents.DotNetBar.SuperTabItem tabGrupos;
        private DevComponents.DotNetBar.ButtonItem btnCerrar2;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitMenus;
        private DevComponents.DotNetBar.ButtonItem btnAgregar;
        private DevComponents.DotNetBar.ButtonItem btnQuitar;
        private DevComponents.DotNetBar.Metro.MetroToolbar tbPlantillas;
        private DevComponents.DotNetBar.ButtonItem btnCargarPlantilla;
        private DevComponents.DotNetBar.ButtonItem btnGuardarPlantilla;
        private DevComponents.DotNetBar.TextBoxItem tboxPlantilla;
        private DevComponents.DotNetBar.ItemPanel panelGeneral;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ComboBoxItem cboPreparacion;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ComboBoxItem cboTiempoComida;
        private DevComponents.DotNetBar.ComboBoxItem cboComponente;
        private DevComponents.DotNetBar.ComboBoxItem cboAlimento;
        private DevComponents.DotNetBar.ComboBoxItem cboMenu;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ComboBoxItem cboCantidad;
        /// <summary>
        /// Weight type combo; templates store its selected index, while the listing import reads
        /// its selected value as a TipoPeso.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cboxTipoPeso;
        private DevComponents.Editors.ComboItem cbiPesoNeto;
        private DevComponents.Editors.ComboItem cbiPesoBruto;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ItemPanel panelValidar;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        /// <summary>
        /// Turns on the nutrient verification run in PasoResolverConflictos; it is also saved in
        /// templates.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem sbActivarVerificacion;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.Editors.DoubleInput doubleInput1;
        /// <summary>
        /// Largest allowed difference per nutrient, passed as a decimal to EvaluarCiclo.
        /// </summary>
        private DevComponents.Editors.DoubleInput dInputNutrientes;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.SwitchButtonItem sbImportarDatosHojas;
        private DevComponents.DotNetBar.SwitchButtonItem sbValidarNombre;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        /// <summary>
        /// Preview shared by the Cumpliminuta and FFQ layouts.
        /// </summary>
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPreviaCumpliMin;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Its trimmed text is sent as Posfijo for the Cumpliminuta layout; SetTipoImportacion
        /// shows its panel only for that layout.
        /// </summary>
        private System.Windows.Forms.TextBox txtCumpliminutaPrefijo;
        private DevComponents.DotNetBar.LabelX labelX9;
        /// <summary>
        /// Read-only file name box for the listing preview; its button opens the file picker.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtArhivo;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.SuperTabControl superTabControl2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        /// <summary>
        /// Largest allowed difference for the total row, passed as a decimal to EvaluarCiclo.
        /// </summary>
        private DevComponents.Editors.DoubleInput dInputTotal;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.SuperTabControlPanel tabValidarAjustes;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.TextBoxItem txtTextoTotal;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.SuperTabControlPanel tcAvanzado;
        private DevComponents.DotNetBar.SuperTabItem tabMapeo2;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ComboBoxItem cboCodAlmFuente;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.ComboBoxItem cboFuente;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem labelItem24;
        /// <summary>
        /// Default food table; ValidarPaso1 checks it against "- NO APLICA -" when a code column is
        /// set without a table column.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cboTablaPorDefecto;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.SwitchButtonItem sbUsarPersonalizados;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        /// <summary>
        /// Sheets to skip, stored as OmitirHojas in both the import options and the templates.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem txtHojas;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.LabelItem labelItem22;
        private DevComponents.DotNetBar.ComboBoxItem cboDescripcion;

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Cambia la ruta de archivo de todos los componentes que usan esta variable
        /// </summary>
        /// <param name="archivo"></param>
        private void ActualizarRutaArchivo(string archivo)
        {
            // The preview gets the path first, even when the file is missing, so the preview and
            // the templates keep the same path.
            VistaPrevia.SetRutaArchivo(archivo);
            txtArhivo.Text = Path.GetFileName(archivo);
            // An existing file is shown by name and previewed; a missing or empty path clears both
            // the name box and the preview, which is what happens when a template points to a
            // moved file.
            if (File.Exists(archivo))
            {
                txtArhivo.Text = Path.GetFileName(archivo);
                VistaPrevia.Preview(archivo);
            }
            else
            {
                txtArhivo.Text = "";
                VistaPrevia.Limpiar();
            }
        }

        /// <summary>
        /// Sets the starting column of each listing combo, where the key is the column number: menu
        /// 2 (B), meal time and component 3 (C), preparation 4 (D), food 5 (E) and quantity 7 (G).
        /// The three source columns start at 0, shown as "- NO -".
        /// </summary>
        private void CargarCombos()
        {
            // Ciclo de menús
            CargarCombos(cboMenu.ComboBoxEx, 2, true);
            CargarCombos(cboTiempoComida.ComboBoxEx, 3, true);
            CargarCombos(cboComponente.ComboBoxEx, 3, true);
            CargarCombos(cboPreparacion.ComboBoxEx, 4, false);
            CargarCombos(cboAlimento.ComboBoxEx, 5, false);
            CargarCombos(cboCantidad.ComboBoxEx, 7, false);

            CargarCombos(cboFuente.ComboBoxEx, 0, true);
            CargarCombos(cboCodAlmFuente.ComboBoxEx, 0, true);
            CargarCombos(cboDescripcion.ComboBoxEx, 0, true);
        }

        /// <summary>
        /// The daily frequency combos all start at 0, shown as "--", so ValidarPaso1FFCD forces the
        /// user to choose the food and first menu columns.
        /// </summary>
        private void CargarCombosFFCD()
        {
            CargarCombos(cboColAlimento, 0, false);
            CargarCombos(cboColPesoPorcion, 0, false);
            CargarCombos(cboColPrimerMenu, 0, false);
        }
        /// <summary>
        /// Checks every rule before returning instead of stopping at the first failure, so the
        /// error provider marks all missing fields at once.
        /// </summary>
        private bool ValidarPaso1()
        {
            var isOk = true;
            _errorProvider.Clear();

            // An invalid file makes the check fail without an error-provider mark on a combo; the
            // caller shows a message box.
            if (!VistaPrevia.ValidarArchivo(VistaPrevia.RutaArchivo))
                isOk = false;

            // A missing selection reads as 0 through parametro, the same as "- NO -", so both
            // count as not chosen.
            if (parametro<int>(cboPreparacion.ComboBoxEx.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboPreparacion.ComboBoxEx, "El campo preparación es obligatorio.");
                isOk = false;
            }

            if (parametro<int>(cboAlimento.ComboBoxEx.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboAlimento.ComboBoxEx, "El campo alimento es obligatorio.");
                isOk = false;
            }

            if (parametro<int>(cboCantidad.ComboBoxEx.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboCantidad.ComboBoxEx, "El campo cantidad es obligatorio.");
                isOk = false;
            }

            // A food code column needs a way to know which table the code belongs to: either a
            // table column or a default table. For example, code column C (3), table column "- NO
            // -" (0) and default "- NO APLICA -" mark the code combo; picking any real default
            // table clears the error.
            if (parametro<int>(cboCodAlmFuente.ComboBoxEx.SelectedValue) != 0 &&
                parametro<int>(cboFuente.ComboBoxEx.SelectedValue) == 0 &&
                TablaPorDefectoSelectedValue == "- NO APLICA -")
            {
                var msg = "Se debe seleccionar un valor en " +
                "'Tabla de alimentos por defecto' o asociar el campo 'Tabla de alimentos usada'";
                _errorProvider.SetError(cboCodAlmFuente.ComboBoxEx, msg);
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Checks the daily frequency options; the portion weight column is optional, while the
        /// food and first menu columns and both rows are required.
        /// </summary>
        private bool ValidarPaso1FFCD()
        {
            var isOk = true;
            _errorProvider.Clear();

            if (Convert.ToInt32(cboColAlimento.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboColAlimento, "El campo es obligatorio.");
                isOk = false;
            }

            if (Convert.ToInt32(cboColPrimerMenu.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboColPrimerMenu, "El campo es obligatorio.");
                isOk = false;
            }
            // Rows are counted from 1, so 0 or a negative value counts as not set.
            if (inputFilaMenu.Value < 1)
            {
                _errorProvider.SetError(inputFilaMenu, "El campo es obligatorio.");
                isOk = false;
            }
            if (inputFilaPrimerAlimento.Value < 1)
            {
                _errorProvider.SetError(inputFilaPrimerAlimento, "El campo es obligatorio.");
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Value of the selected default-table pair; when nothing is selected, or the item is not a
        /// pair, it falls back to a default pair whose Value is null, which never equals "- NO
        /// APLICA -".
        /// </summary>
        string TablaPorDefectoSelectedValue => (cboTablaPorDefecto.SelectedItem is
            KeyValuePair<string, string> res ? res : new KeyValuePair<string, string>()).Value;

        /// <summary>
        /// Devuelve la información de columnas tomada de la interfaz de usuario
        /// </summary>
        /// <returns></returns>
        private InfoArchivoListadoMenus GetInfoFile() =>
            new InfoArchivoListadoMenus
            {
                ColumnaTiempoComida = Convert.ToInt32(cboTiempoComida.ComboBoxEx.SelectedValue),
                RutaArchivo = VistaPrevia.RutaArchivo,
                Hoja = VistaPrevia.Hoja,
                Columnas = GetColumnas(),
                ColumnaPesoNeto = Convert.ToInt32(cboCantidad.ComboBoxEx.SelectedValue),
                ColumnaCodigo = Convert.ToInt32(cboCodAlmFuente.ComboBoxEx.SelectedValue),
                ColumnaFuente = Convert.ToInt32(cboFuente.ComboBoxEx.SelectedValue),
                ColumnaDescripcion = Convert.ToInt32(cboDescripcion.ComboBoxEx.SelectedValue),
                UsarPersonalizados = sbUsarPersonalizados.Value,
                TablaPorDefecto = TablaPorDefectoSelectedValue,
                ImportarDatosHojas = sbImportarDatosHojas.Value,
                // Validaciones
                EvaluarCiclo = sbActivarVerificacion.Value,
                TextoTotal = txtTextoTotal.Text,
                OmitirHojas = txtHojas.Text,
                ColsNutrientes = ObtenerColsNutrientes(),
                TipoPeso = (TipoPeso)(cboxTipoPeso.ComboBoxEx.SelectedValue)
            };


        /// <summary>
        /// Builds the daily frequency options from its own preview, combos and row inputs.
        /// </summary>
        private ConfigImportarFCGeneral GetConfigImportarFCGeneral()
        {
            var config = new ConfigImportarFCGeneral
            {
                ColAlimento = Convert.ToInt32(cboColAlimento.SelectedValue),
                ColPesoPorcion = Convert.ToInt32(cboColPesoPorcion.SelectedValue),
                ColPrimerMenu = Convert.ToInt32(cboColPrimerMenu.SelectedValue),
                RutaArchivo = ucVistaPrevia2.RutaArchivo,
                FilaMenus = inputFilaMenu.Value,
                FilaPrimerAlimento = inputFilaPrimerAlimento.Value,
                IncluirAlimentosPesoCero = sbIncluirAlimentosPeso.Value
            };
            // A portion weight column left at 0 ("--") is passed as -1. For example, selecting D
            // gives 4, while no selection gives -1.
            config.ColPesoPorcion = config.ColPesoPorcion == 0 ? -1 :
                config.ColPesoPorcion;

            return config;
        }

        /// <summary>
        /// Obtiene las columnas de nutrientes que se parsearán del archivo de Excel que cargó el usuario, eliminando aquellos nutrientes que no fueron asociados en los combos
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<IxveLin.Basicas.Nutriente, int>> ObtenerColsNutrientes()
        {
            // Nutrient id from the tag on the name cell, or -1 when the row has no CNutriente tag.
            int GetIdNutriente(DataGridViewRow r) => r.Cells[0].Tag is CNutriente nutriente ? nutriente.Id : -1;

            var res = new List<KeyValuePair<IxveLin.Basicas.Nutriente, int>>();
            void Agregar(IxveLin.Basicas.Nutriente nutriente, int columna) => res.Add(new KeyValuePair<IxveLin.Basicas.Nutriente, int>(nutriente, columna));

            for (var i = 0; i < dgvNutrientes.Rows.Count; i++)
            {
                var row = dgvNutrientes.Rows[i];
                
                // Rows with no column value or with column 0 are skipped, so a nutrient added to
                // the grid but never given a column is not verified.
                if (!(row.Cells[1].Value is object val) || val.ToString().Equals("0"))
                    continue;

                var idNutriente = GetIdNutriente(row);
                // The id is cast to the Nutriente enum, and the column value is converted to an
                // int. For example, a row tagged with id 3 whose column is E gives the pair
                // (Nutriente 3, 5).
                if (idNutriente != -1)
                    Agregar((IxveLin.Basicas.Nutriente)idNutriente, Convert.ToInt32(val));
            }
            return res;
        }
        #endregion
        /// <summary>
        /// Template name typed by the user; it is proposed as the file name when saving.
        /// </summary>
        private string _plantilla => tboxPlantilla.Text;

        /// <summary>
        /// Cambia el nombre en la caja de texto a partir del nombre de la plantilla
        /// el cambio solo se hará de forma visual
        /// </summary>
        /// <param name="archivo">Ruta del archivo (solo se usará el nombre</param>
        void ActualizarPlantilla(string archivo)
        {
            // Only the name without folder or extension is shown; the full path is not kept.
            tboxPlantilla.Text = Path.GetFileNameWithoutExtension(archivo);
        }

        /// <summary>
        /// Loads a JSON template and pushes it into the controls; returns false on any failure,
        /// such as unreadable JSON or a read error, leaving the controls as far as Mapear had got.
        /// </summary>
        bool CargarPlantilla(string archivo)
        {
            try
            {
                // A missing file yields an empty template, so loading it resets the listing
                // controls to the template's defaults instead of failing. A file whose JSON is
                // null is completed by ValidarNulos inside Mapear.
                var a = !File.Exists(archivo) ? new PlantillaMenus() :
                    JsonConvert.DeserializeObject<PlantillaMenus>(
                    File.ReadAllText(archivo));
                // Mapea automáticamente
                Mapear(a);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the current listing options as JSON; any write or serialization error returns
        /// false without rethrowing.
        /// </summary>
        bool GuardarPlantilla(string archivo)
        {
            try
            {
                var json = JsonConvert.SerializeObject(Mapear());
                File.WriteAllText(archivo, json);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies a template into the controls. ValidarNulos runs first so that a partial or null
        /// template can be read section by section without null checks.
        /// </summary>
        void Mapear(PlantillaMenus opciones)
        {
            ValidarNulos(ref opciones);
            ActualizarRutaArchivo(opciones.RutaArchivo);

            // Columnas
            cboMenu.ComboBoxEx.SelectedValue = opciones.Columnas.Menus;
            cboTiempoComida.ComboBoxEx.SelectedValue = opciones.Columnas.Comidas;
            cboComponente.ComboBoxEx.SelectedValue = opciones.Columnas.Componentes;
            cboPreparacion.ComboBoxEx.SelectedValue = opciones.Columnas.Preparaciones;
            cboAlimento.ComboBoxEx.SelectedValue = opciones.Columnas.Alimentos;
            cboCantidad.ComboBoxEx.SelectedValue = opciones.Columnas.Peso;
            // The weight type is stored and restored by index, not by value, so it depends on the
            // order of the items in cboxTipoPeso.
            cboxTipoPeso.SelectedIndex = opciones.Columnas.TipoPeso;
            cboCodAlmFuente.ComboBoxEx.SelectedValue = opciones.Columnas.CodigosAlimento;
            cboFuente.ComboBoxEx.SelectedValue = opciones.Columnas.Tablas;
            cboDescripcion.ComboBoxEx.SelectedValue = opciones.Columnas.Descripciones;

            // Opciones
            sbImportarDatosHojas.Value = opciones.Opciones.ImportarHojas;
            txtHojas.Text = opciones.Opciones.OmitirHojas;
            // An unknown table name yields a default pair with a null key and value, since no item
            // of _tablasAlimentos matches it.
            cboTablaPorDefecto.SelectedItem = _tablasAlimentos.FirstOrDefault(t =>
                t.Value == opciones.Opciones.TablaAlimentos);
            sbUsarPersonalizados.Value = opciones.Opciones.UsarAlimentosPersonalizados;

            // Validar
            sbActivarVerificacion.Value = opciones.Validar.VerificarNutrientes;
            dInputNutrientes.Value = (double)opciones.Validar.DiferenciaMaximaNutriente;
            sbValidarNombre.Value = opciones.Validar.VerificarNombreAlimento;
            txtTextoTotal.Text = opciones.Validar.BuscarFilaTotal;
            dInputTotal.Value = (double)opciones.Validar.DiferenciaMaximaTotal;
            // Nutrientes
            dgvNutrientes.Rows.Clear();
            var nutrientesAq = ConexionAQ.Nutrientes.ToList();
            foreach (var nutriente in opciones.Validar.Nutrientes)
            {
                var nutr = nutrientesAq.FirstOrDefault(i => i.Id == nutriente.Nutriente);
                if (nutr == null) continue;

                var index = dgvNutrientes.Rows.Add();
                dgvNutrientes.Rows[index].Cells[0].Value = nutr.Nombre;
                // The nutrient is kept in the name cell's tag; ObtenerColsNutrientes and Mapear()
                // read it from there to save and import.
                dgvNutrientes.Rows[index].Cells[0].Tag = nutr;
                dgvNutrientes.Rows[index].Cells[1].Value = nutriente.Columna;
            }
        }

        #region Configurar 

        /// <summary>
        /// Sets up the read-only findings grid of the listing verification and returns it. With
        /// auto-generation off, binding the results in PasoResolverConflictos does not add a column
        /// for every property.
        /// </summary>
        private DataGridView ConfigurarGrillaResultado(DataGridView dgv)
        {
            dgv.Columns.Clear();

            dgv.AutoGenerateColumns = false;
            dgv.RowHeadersVisible = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = true;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            GridUtil.AddColumnGrid(dgv, "HALLAZGO", "Tipo Error", 80);
            GridUtil.AddColumnGrid(dgv, "RUTA", "Ruta", 300);
            GridUtil.AddColumnGrid(dgv, "ALIMENTO_ARCHIVO", "Alimento Archivo", 150);
            GridUtil.AddColumnGrid(dgv, "ALIMENTO_FUENTE", "Alimento Fuente", 150);
            GridUtil.AddColumnGrid(dgv, "CELDA", "Celda", 80);
            GridUtil.AddColumnGrid(dgv, "FUENTE", "Fuente", 100);
            GridUtil.AddColumnGrid(dgv, "CODIGO", "Código", 80);
            GridUtil.AddColumnGrid(dgv, "NUTRIENTE", "Nutriente", 110);
            GridUtil.AddColumnGrid(dgv, "VALOR_ARCHIVO", "Valor Archivo", 80);
            GridUtil.AddColumnGrid(dgv, "VALOR_FUENTE", "Valor Fuente", 80);

            return dgv;
        }

        #endregion   Configurar grilla errores

        /// <summary>
        /// Each tile stores its layout name and then advances the wizard, so a tile click does the
        /// same work as Aceptar on the first step.
        /// </summary>
        private void Tile_Clic(object sender, EventArgs e)
        {
            if (sender == tileCiclo)
            {
                _tipoImportacion = "Ciclo Menú";
            }
            if (sender == tileCicloComponentes)
            {
                _tipoImportacion = "Ciclo Menú con Componentes";
            }
            if (sender == tileMenus)
            {
                _tipoImportacion = ListadoDeMenús;
            }
            if (sender == tileFrecuenciaFilas)
            {
                _tipoImportacion = _cuestionarioFrecuencia;
            }
            if (sender == tileFrecuenciaColumnas)
            {
                _tipoImportacion = _cuestionarioFrecuenciaCD;
            }
            if (sender == tileCumpliminuta)
            {
                _tipoImportacion = "Cumpliminuta";
            }
            EjecutarSiguiente();
        }

        /// <summary>
        /// Fills the progress steps to match the selected tab: the format step is always full, and
        /// the step items fill up to the current stage, with all four full on the result tab. Load
        /// calls this with null arguments, which works because e is not read.
        /// </summary>
        private void navImportarExcel_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            stepFormato.Value = 100;

            if (navImportarExcel.SelectedTab == kp4)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 100;
                stepItem4.Value = 100;
            }
            else if (navImportarExcel.SelectedTab == kp5)
            {
                stepItem1.Value = 0;
                stepItem2.Value = 0;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
                stepFormato.Value = 100;
            }
            else if (navImportarExcel.SelectedTab == kp1 ||
                     navImportarExcel.SelectedTab == kpImportarFCD ||
                     navImportarExcel.SelectedTab == kpImportarCiclo)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 0;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
            }
            else if (navImportarExcel.SelectedTab == kp3)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 100;
                stepItem4.Value = 0;
            }
            else if (navImportarExcel.SelectedTab == kp2)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
            }
        }

        #region Botones eventos

        /// <summary>
        /// PlantillaUtil lets the user pick a template in the templates folder and calls
        /// CargarPlantilla on it; the returned path is shown as the template name.
        /// </summary>
        private void btnCargarPlantilla_Click(object sender, EventArgs e)
        {
            var path = PlantillaUtil.CargarPlantilla(Parametros.PathPlantillaMenus, CargarPlantilla);
            ActualizarPlantilla(path);
        }

        private void btnGuardarPlantilla_Click(object sender, EventArgs e)
        {
            // The current name is offered as the file name; an empty path, which the label update
            // cannot use, leaves the name box as it was.
            var path = PlantillaUtil.GuardarPlantilla(Parametros.PathPlantillaMenus, GuardarPlantilla, 
                                                      _plantilla);
            if (string.IsNullOrEmpty(path))
                return;

            ActualizarPlantilla(path);
        }

        /// <summary>
        /// Opens the nutrient picker with the nutrients already in the grid and adds each one the
        /// user picks through DoAgregarNutriente; the using block disposes the picker once its
        /// modal run ends.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            var nutrientes = ConstruirNutrientesSeleccionados();
            using (var dialogo = new Dialogos.AgregarNutrientesDlg() { NutrientesUsados = nutrientes })
            {

                dialogo.controlNutrientes.AgregarNutriente += DoAgregarNutriente;
                dialogo.ShowDialog();
            }
        }

        /// <summary>
        /// Lists the nutrients stored in the tag of each row's column cell; rows without a
        /// CNutriente there are left out.
        /// </summary>
        private List<CNutriente> ConstruirNutrientesSeleccionados()
        {
            var lista = new List<CNutriente>();

            foreach (DataGridViewRow row in dgvNutrientes.Rows)
            {
                var nutriente = (row.Cells[1] as DataGridViewComboBoxCell).Tag as CNutriente;
                if (nutriente != null)
                {
                    lista.Add(nutriente);
                }
            }
            return lista;
        }

        /// <summary>
        /// Callback from the nutrient picker; indice is the nutrient id.
        /// </summary>
        void DoAgregarNutriente(string nombre, int indice)
        {
            var nut = AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes.Nutriente(indice);

            // Se busca en la grilla. Si existe, no agregar.
            var lista = ConstruirNutrientesSeleccionados();
            // A nutrient already listed is not added again, so the grid holds each nutrient once.
            if (lista.Any(n => n.Id == indice))
                return;

            // Sino, se agrega a grilla.
            AgregarNutrientes(new List<int> { indice });
        }

        /// <summary>
        /// Removes each selected row from the nutrient grid by its current index.
        /// </summary>
        private void btnQuitar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvNutrientes.SelectedRows)
            {
                dgvNutrientes.Rows.RemoveAt(row.Index);
            }
        }

        #endregion

        private void sbImportarDatosHojas_ValueChanged_2(object sender, EventArgs e)
        {

        }

        private void lbMensajeManual_Click(object sender, EventArgs e)
        {

        }

        #region Asistente

        /// <summary>
        /// Pestaña de cada paso por tipo de importación; cada arreglo sigue el orden de
        /// enumTipoImportacion (ciclo, listado, cumpliminuta, FFQ, frecuencia diaria).
        /// </summary>
        private readonly Dictionary<int, TabItem[]> lstTabs = new Dictionary<int, TabItem[]>();

        /// <summary>
        /// Builds the controls and, outside the designer, wires the title bar, the maximize toggle
        /// and the three grids. Data loading waits for Load.
        /// </summary>
        public DlgImportarCicloMenu()
        {
            InitializeComponent();

            _designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
            if (_designMode)
                return;

            VistaPrevia.VerPanelArchivo = false;
            txtArhivo.ReadOnly = true;
            btnCerrar2.Click += (sender, args) => Close();
            // Lets the custom title bar act as the window's caption.
            EnlazarPanelTitulo(barTitulo);
            // The button's checked state flips on each click and decides whether the borderless
            // window is maximized or restored.
            btnMaximizar.Click += (a, b) =>
            {
                btnMaximizar.Checked = !btnMaximizar.Checked;
                EvleLia.FormUtil.MaximizarSinBorde(this, btnMaximizar.Checked);
            };
            DotNetBarUtil.IniciarComboTipoPeso(cboxTipoPeso);
            ConfigurarGrillaResultado(dgvResultadoEval);
            ConfigurarGrillaNutrientes();
            ConfigurarGrillaGrupos();
            // Each tree row is a CIAItemArbol whose children come from its Nodos property, so the
            // plan nodes can be shown as a nested tree.
            arbolProcesados.RowBindings.Add(new Infralution.Controls.VirtualTree.ObjectRowBinding
            {
                TypeName = typeof(IxveLin.ItemArbol.CIAItemArbol).FullName,
                ChildProperty = "Nodos"
            });
            // Any row that is not a CIAItemArbol shows an empty cell instead of throwing.
            arbolProcesados.GetCellData += (sender, e) =>
                e.CellData.Value = (e.Row.Item as IxveLin.ItemArbol.CIAItemArbol)?.Nombre;
        }

        /// <summary>
        /// For each step, the tab shown for each layout. Steps one, three, four and five share one
        /// tab across all layouts, and only step two differs, with Cumpliminuta and FFQ sharing
        /// kpCM_Opciones. Clearing first lets it run again without duplicate-key errors.
        /// </summary>
        private void IniciarControles()
        {
            lstTabs.Clear();
            lstTabs.Add((int)enumPaso.paso1, new[] { kp5, kp5, kp5, kp5, kp5 });
            lstTabs.Add((int)enumPaso.paso2, new[] { kpImportarCiclo, kp1, kpCM_Opciones, kpCM_Opciones, kpImportarFCD });
            lstTabs.Add((int)enumPaso.paso3, new[] { kp2, kp2, kp2, kp2, kp2 });
            lstTabs.Add((int)enumPaso.paso4, new[] { kp3, kp3, kp3, kp3, kp3 });
            lstTabs.Add((int)enumPaso.paso5, new[] { kp4, kp4, kp4, kp4, kp4 });
        }

        private void SetTabPage(enumPaso paso)
        {
            // Looks up the tab by step and then by layout. On step one the layout may still be its
            // default value, which works because every entry for that step is the same tab.
            navImportarExcel.SelectedTab = lstTabs[(int)paso][(int)TipoImportacion];
        }

        /// <summary>
        /// Toma el tipo elegido en las fichas y crea el importador que le corresponde.
        /// </summary>
        private bool SetTipoImportacion()
        {
            // Reset first so that going back and choosing another layout does not keep the
            // components flag.
            EsCicloMenuComponentes = false;
            switch (_tipoImportacion)
            {
                // The menu cycle layouts set no importer here; PasoProcesarArchivo builds one once
                // the filters are read.
                case "Ciclo Menú":
                    TipoImportacion = enumTipoImportacion.CicloMenu;
                    break;
                case "Ciclo Menú con Componentes":
                    TipoImportacion = enumTipoImportacion.CicloMenu;
                    EsCicloMenuComponentes = true;
                    break;
                case ListadoDeMenús:
                    TipoImportacion = enumTipoImportacion.ListadoMenus;
                    fileManager = new ImportarListadoMenusGE();
                    break;
                case "Cumpliminuta":
                    TipoImportacion = enumTipoImportacion.CumpliMinuta;
                    fileManager = new ImportarCumpliminuta();
                    break;
                case _cuestionarioFrecuencia:
                    TipoImportacion = enumTipoImportacion.FormatoFFQ;
                    fileManager = new ImportarFormatoFFQ();
                    break;
                case _cuestionarioFrecuenciaCD:
                    TipoImportacion = enumTipoImportacion.FormatoFCD;
                    fileManager = new ImportarFCDGeneral();
                    break;
                default:
                    // An unknown name leaves TipoImportacion and fileManager as they were and
                    // makes EjecutarSiguiente stay on step one.
                    return false;
            }
            // El texto de cumpliminuta solo se aplica a ese formato.
            panelEx1.Visible = TipoImportacion == enumTipoImportacion.CumpliMinuta;
            return true;
        }

        /// <summary>
        /// Avanza el asistente un paso: formato, archivo y columnas, menús procesados, alimentos no
        /// encontrados y resultado.
        /// </summary>
        private void EjecutarSiguiente()
        {
            // Runs one step and moves on only if that step succeeds; a failed step returns from
            // inside the try, so PasoActual and the tab stay put while the finally block still
            // restores the cursor and the lock.
            if (lockBtn)
                return;
            lockBtn = true;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                switch (PasoActual)
                {
                    // Choosing a layout enables both navigation buttons; Atras goes back to the
                    // format tiles from here.
                    case enumPaso.paso1:
                        if (!SetTipoImportacion())
                            return;
                        PasoActual = enumPaso.paso2;
                        btnAceptar.Enabled = true;
                        btnAtras.Enabled = true;
                        break;
                    case enumPaso.paso2:
                        // Reads the file; on failure the user stays on the same step to fix the
                        // options.
                        if (!PasoProcesarArchivo())
                            return;
                        PasoActual = enumPaso.paso3;
                        break;
                    case enumPaso.paso3:
                        // The conflicts editor gets the imported project's unmatched food list
                        // itself, and CargarDatos loads it into the editor.
                        ucEditarConflictos1.AlimentosNoExistentes = proyectoImportado.lstAlmNoExistentes;
                        ucEditarConflictos1.CargarDatos();
                        PasoActual = enumPaso.paso4;
                        break;
                    case enumPaso.paso4:
                        // Writes the import into the project; this step always moves on to the
                        // result tab, since the method returns nothing.
                        PasoResolverConflictos();
                        PasoActual = enumPaso.paso5;
                        break;
                    // The result step has nowhere further to go, so Aceptar does nothing there.
                    default:
                        return;
                }
                SetTabPage(PasoActual);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                lockBtn = false;
            }
        }

        /// <summary>
        /// Lee el archivo con el importador del tipo elegido. Falso si faltan datos o la lectura
        /// falló.
        /// </summary>
        private bool PasoProcesarArchivo()
        {
            var finishOk = false;
            object info;
            // Only the listing layout reads a weight type from its combo; every other layout is
            // read as net weight.
            var tipoPeso = TipoPeso.PesoNeto;
            // Stays null for every layout but the listing, which picks the overload of
            // ProcesarArchivo that also takes the group weights.
            List<GrupoTemp> pesosGrupos = null;
            // Clearing the tree first keeps a previous result from staying visible if this read
            // fails.
            arbolProcesados.DataSource = null;

            switch (TipoImportacion)
            {
                case enumTipoImportacion.CicloMenu:
                    if (!ucVistaPrevia_ICM.ValidarArchivo(ucVistaPrevia_ICM.RutaArchivo))
                    {
                        EvleLia.FormUtil.MensajeError("Debe seleccionar un archivo de Excel.", "Importar menús");
                        return false;
                    }
                    // A new cycle importer is made on each read so the current filter texts are
                    // used; the info carries only the path and sheet, since the filters are in the
                    // importer itself.
                    fileManager = new ImportarCicloMenus(Lista(txtSemana.Text), Lista(txtMenu.Text),
                        Lista(txtTiempoComida.Text), EsCicloMenuComponentes);
                    info = new InfoArchivoListadoMenus { RutaArchivo = ucVistaPrevia_ICM.RutaArchivo, Hoja = ucVistaPrevia_ICM.Hoja };
                    break;
                case enumTipoImportacion.ListadoMenus:
                    if (!ValidarPaso1())
                    {
                        EvleLia.FormUtil.MensajeError("Error: Debe seleccionar un archivo de Excel y asociar las columnas de preparación, alimento y cantidad.", "Importar menús");
                        return false;
                    }
                    var infoListado = GetInfoFile();
                    tipoPeso = infoListado.TipoPeso;
                    // The result is never null for the listing, so the group overload is always
                    // used here, even when no group has a column.
                    pesosGrupos = ObtenerPesosGrupos();
                    info = infoListado;
                    break;
                case enumTipoImportacion.CumpliMinuta:
                case enumTipoImportacion.FormatoFFQ:
                    var ruta = ucVistaPreviaCumpliMin.RutaArchivo;
                    if (!ucVistaPreviaCumpliMin.ValidarArchivo(ruta))
                    {
                        EvleLia.FormUtil.MensajeError("Debe seleccionar un archivo de Excel.", "Importar menús");
                        return false;
                    }
                    // El importador avisa por sí mismo cuando el archivo no tiene su formato.
                    if (!fileManager.ValidarArchivo(ruta))
                        return false;
                    // Cumpliminuta gets an info object with the path and the trimmed suffix, while
                    // FFQ gets the bare path string.
                    info = TipoImportacion == enumTipoImportacion.CumpliMinuta
                        ? new InfoArchivoListadoMenus { RutaArchivo = ruta, Posfijo = txtCumpliminutaPrefijo.Text.Trim() }
                        : (object)ruta;
                    break;
                default:
                    // Covers the daily frequency layout. The options check runs first and
                    // short-circuits, so an invalid file is only tested when the options are
                    // complete.
                    if (!ValidarPaso1FFCD() || !ucVistaPrevia2.ValidarArchivo(ucVistaPrevia2.RutaArchivo))
                    {
                        EvleLia.FormUtil.MensajeError("Debe seleccionar un archivo de Excel e indicar las columnas y filas obligatorias.", "Importar menús");
                        return false;
                    }
                    info = GetConfigImportarFCGeneral();
                    break;
            }

            // The importer runs inside the modal progress dialog through the Ejecutar delegate,
            // which sets proyectoImportado and finishOk, captured from this method, as it ends.
            using (procesandoHoja = new DlgProcesandoHoja())
            {
                procesandoHoja.Ejecutar = () =>
                {
                    proyectoImportado = pesosGrupos != null
                        ? fileManager.ProcesarArchivo(info, pesosGrupos, ref finishOk, tipoPeso, procesandoHoja)
                        : fileManager.ProcesarArchivo(info, ref finishOk, tipoPeso, procesandoHoja);
                };
                procesandoHoja.ShowDialog(this);
            }
            procesandoHoja = null;

            // Both a false flag and a null result count as failure; a previous proyectoImportado
            // is replaced by the assignment in the delegate.
            if (!finishOk || proyectoImportado == null)
            {
                EvleLia.FormUtil.MensajeAlerta("No fue posible procesar el archivo Excel", "Importar menús");
                return false;
            }

            // Por encima del límite de la versión de evaluación no se importa nada.
            if (!FormMenusPlus.Validar.EsMaximoMenusTrialImportar(proyectoImportado.ProyectoImp.Planes.Nodos.Count))
            {
                Close();
                return false;
            }

            // The tree shows the top-level plan nodes; children come from the Nodos binding set in
            // the constructor.
            arbolProcesados.DataSource = proyectoImportado.ProyectoImp.Planes.Nodos;

            // Las opciones de un listado leído con éxito quedan como opciones por defecto.
            if (TipoImportacion == enumTipoImportacion.ListadoMenus)
                GuardarPlantilla(Parametros.Menus.PathPlantillaDefault);
            return true;
        }

        /// <summary>
        /// Pasa los menús importados al proyecto, resolviendo los alimentos no encontrados, y
        /// muestra el resultado y, en un listado verificado, los hallazgos de la verificación.
        /// </summary>
        private void PasoResolverConflictos()
        {
            btnAtras.Enabled = btnAceptar.Enabled = false;
            btnCancelar.Text = @"Cerrar";
            btnCancelar.DialogResult = DialogResult.OK;

            var proyecto = Proyecto;
            var importado = proyectoImportado;
            // The listing layout uses the weight type chosen in its combo, and every other layout
            // uses net weight, the same rule PasoProcesarArchivo follows.
            var tipoPeso = TipoImportacion == enumTipoImportacion.ListadoMenus
                ? (TipoPeso)cboxTipoPeso.ComboBoxEx.SelectedValue
                : TipoPeso.PesoNeto;
            // The summary returned by the importer fills the result box; the flag tells whether
            // unmatched foods are left, and almEstInicial is the food count taken before the
            // import.
            txtResultado.Text = fileManager.ResolverConflictos(proyecto,
                importado.lstAlmNoExistentes.Count > 0, almEstInicial, tipoPeso);

            var evaluar = fileManager as ImportarListadoMenusGE;
            // Verification runs only for a listing importer with verification on; otherwise the
            // findings panel stays collapsed and the method ends here.
            splitResultado.Panel2Collapsed = evaluar == null || !sbActivarVerificacion.Value;
            if (splitResultado.Panel2Collapsed)
                return;
            // Compares the imported data with the project using the two allowed differences and
            // the optional food-name check, as set in the validation controls.
            var resultados = evaluar.EvaluarCiclo(importado, proyecto, (decimal)dInputNutrientes.Value,
                (decimal)dInputTotal.Value, sbValidarNombre.Value);
            // Wrapping the findings in a sortable list lets the user sort the grid by clicking its
            // column headers.
            dgvResultadoEval.DataSource = new SortableBindingList<TormeRa.Clases.Evaluacion.ResultadoEvaluacion>(resultados);
        }

        /// <summary>
        /// Splits a filter text on commas, semicolons and line breaks, trimming each part and
        /// dropping blank ones. For example, "1, 2;\r\n 3" gives "1", "2", "3", and a text of only
        /// spaces gives an empty list.
        /// </summary>
        private static List<string> Lista(string texto) =>
            texto.Split(new[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                 .Select(t => t.Trim()).Where(t => t.Length > 0).ToList();

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            EjecutarSiguiente();
        }

        private void btnAtras_Click(object sender, EventArgs e)
        {
            // Going back is possible only from steps two to four; the result step returns at once,
            // since the import has already been written.
            switch (PasoActual)
            {
                case enumPaso.paso2:
                    // Back on the format tiles Atras is disabled again, since there is no earlier
                    // step.
                    PasoActual = enumPaso.paso1;
                    btnAtras.Enabled = false;
                    break;
                case enumPaso.paso3:
                    // Going back to the file options clears the tree so stale menus are not shown.
                    arbolProcesados.DataSource = null;
                    PasoActual = enumPaso.paso2;
                    break;
                case enumPaso.paso4:
                    PasoActual = enumPaso.paso3;
                    break;
                default:
                    return;
            }
            SetTabPage(PasoActual);
        }

        /// <summary>
        /// Closes the dialog; once the import has run, the button reads "Cerrar" and the main form
        /// reloads custom foods first, since the import may have added new ones.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Al cerrar tras importar se recargan los alimentos personalizados creados.
            if ((sender as Control).Text.Contains(@"Cerrar"))
                FormMenusPlus.Principal.CargarAlimentosPersonalizados();
            Close();
        }

        /// <summary>
        /// Applies an action to every unmatched food. If the user has already replaced some foods,
        /// it asks first, and any answer but Yes cancels.
        /// </summary>
        private void btnIgnorarTodos_Click(object sender, EventArgs e)
        {
            var item = (DevComponents.DotNetBar.ButtonItem)sender;
            if (ucEditarConflictos1.AlimentosReemplazados &&
                EvleLia.FormUtil.MensajePreguntaSiNo(@"Al realizar esta operación perderá los cambios de reemplazo realizados. ¿Desea continuar? ", "MenusPlus") != DialogResult.Yes)
                return;
            // The flag is true only when the sender's name is btnIgnorarTodos; any other button
            // routed here passes false.
            ucEditarConflictos1.IgnorarTodo(item.Name.Equals("btnIgnorarTodos"));
        }

        private void txtArhivo_ButtonCustomClick(object sender, EventArgs e)
        {
            // Opens a file picker starting from the current path; a null result, when the user
            // cancels, leaves the path as it was.
            var archivo = IxveLin.Extensiones.ExcelUtil.AbrirArchivo(VistaPrevia.RutaArchivo);
            if (archivo == null)
                return;
            ActualizarRutaArchivo(archivo);
        }

        /// <summary>
        /// Prepares the wizard on the first step. The order matters: the tab table must exist
        /// before SetTabPage, and the table list and column combos must be filled before the
        /// default template is mapped, since Mapear sets their selections.
        /// </summary>
        private void DlgImportarCicloMenu_Load(object sender, EventArgs e)
        {
            // Counted before any import so ResolverConflictos can compare against it later.
            almEstInicial = ServidorFuentesCQ.Alimentos.Nodos.Count;
            IniciarControles();
            PasoActual = enumPaso.paso1;
            SetTabPage(PasoActual);
            // Called by hand because the steps must be drawn for the first tab even if selecting
            // it raised no change event.
            navImportarExcel_SelectedTabChanged(navImportarExcel, null);
            btnAtras.Enabled = false;
            btnAceptar.Enabled = false;
            btnIgnorarTodos.Tooltip = "Los alimentos ignorados se borrarán";
            btnAgregarTodos.Tooltip = "Los alimentos serán agregados como nuevos alimentos personalizados";
            CargarComboTablasD();
            CargarCombos();
            CargarCombosFFCD();
            CargarGrupos();
            // A missing default template gives an empty template, and a failed read returns false,
            // so the dialog opens either way.
            CargarPlantilla(Parametros.Menus.PathPlantillaDefault);
        }

        /// <summary>
        /// Releases the importer and the imported data on close, clearing the unmatched food lists
        /// and resetting the imported project with Nuevo2(false) so it holds no menus.
        /// </summary>
        private void DlgImportarCicloMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            fileManager = null;
            proyectoImportado?.lstAlmNoExistentes?.Clear();
            proyectoImportado?.ProyectoImp?.Nuevo2(false);
            proyectoImportado = null;
            arbolProcesados.DataSource = null;
            ucEditarConflictos1.AlimentosNoExistentes?.Clear();
        }

        /// <summary>
        /// Each key equals its value, so the shown name is also the name saved in templates and
        /// sent to the importer.
        /// </summary>
        private void CargarComboTablasD()
        {
            _tablasAlimentos = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("- NO APLICA -", "- NO APLICA -"),
                new KeyValuePair<string, string>("TCAC 2018", "TCAC 2018"),
                new KeyValuePair<string, string>("TCAC 2015", "TCAC 2015"),
                new KeyValuePair<string, string>("TCAC 2005", "TCAC 2005"),
                new KeyValuePair<string, string>("ICBF 1978", "ICBF 1978"),
                new KeyValuePair<string, string>("USDA SR 28", "USDA SR 28"),
            };
            cboTablaPorDefecto.DisplayMember = "Key";
            cboTablaPorDefecto.ComboBoxEx.DataSource = _tablasAlimentos;
            // Selects the third entry of the list as the default table until a template sets
            // another one.
            cboTablaPorDefecto.SelectedIndex = 2;
        }

        /// <summary>
        /// Columnas de Excel: la clave 0 es "ninguna" ("--", o "- NO -" si se pide), 1 es A ... 52 es AZ.
        /// </summary>
        private static List<KeyValuePair<int, string>> ListadoColumnas(bool opcNoAplica)
        {
            var lista = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(0, opcNoAplica ? "- NO -" : "--") };
            for (var i = 1; i <= 52; i++)
                lista.Add(new KeyValuePair<int, string>(i, (i > 26 ? "A" : "") + (char)('A' + (i - 1) % 26)));
            return lista;
        }

        /// <summary>
        /// Llena un combo con las columnas de Excel y selecciona la columna dada.
        /// </summary>
        private void CargarCombos(ComboBox cbo, int columna, bool opcNoAplica)
        {
            cbo.DataSource = ListadoColumnas(opcNoAplica);
            cbo.ValueMember = "Key";
            cbo.DisplayMember = "Value";
            // The value is set after the members so it is matched against the int keys; for
            // example, 5 selects "E".
            cbo.SelectedValue = columna;
        }

        /// <summary>
        /// Valor de un combo convertido al tipo pedido; nulo da el valor por defecto.
        /// </summary>
        private static T parametro<T>(object valor) =>
            valor == null || valor == DBNull.Value ? default(T) : (T)Convert.ChangeType(valor, typeof(T));

        /// <summary>
        /// Columnas asociadas por el usuario, por el nombre que usan los importadores. Las no
        /// asociadas no se incluyen.
        /// </summary>
        private List<KeyValuePair<string, int>> GetColumnas()
        {
            var columnas = new List<KeyValuePair<string, int>>();
            void Agregar(string nombre, ComboBox cbo)
            {
                var columna = parametro<int>(cbo.SelectedValue);
                if (columna > 0)
                    columnas.Add(new KeyValuePair<string, int>(nombre, columna));
            }
            Agregar("Menu", cboMenu.ComboBoxEx);
            Agregar("TiempoComida", cboTiempoComida.ComboBoxEx);
            Agregar("Componente", cboComponente.ComboBoxEx);
            Agregar("Preparacion", cboPreparacion.ComboBoxEx);
            Agregar("Alimento", cboAlimento.ComboBoxEx);
            Agregar("Descripcion", cboDescripcion.ComboBoxEx);
            return columnas;
        }

        /// <summary>
        /// Completa las partes nulas de una plantilla leída, para poder mapearla.
        /// </summary>
        private static void ValidarNulos(ref PlantillaMenus opciones)
        {
            if (opciones == null)
                opciones = new PlantillaMenus();
            if (opciones.Columnas == null)
                opciones.Columnas = new PlantillaMenus.ColumnasMenus();
            if (opciones.Opciones == null)
                opciones.Opciones = new PlantillaMenus.OpcionesImportar();
            if (opciones.Validar == null)
                opciones.Validar = new PlantillaMenus.ValidarArchivo();
            if (opciones.Validar.Nutrientes == null)
                opciones.Validar.Nutrientes = new List<NutrienteColumna>();
        }

        /// <summary>
        /// Plantilla con las opciones que muestran los controles.
        /// </summary>
        private PlantillaMenus Mapear()
        {
            return new PlantillaMenus
            {
                RutaArchivo = VistaPrevia.RutaArchivo,
                Columnas = new PlantillaMenus.ColumnasMenus
                {
                    Menus = parametro<int>(cboMenu.ComboBoxEx.SelectedValue),
                    Comidas = parametro<int>(cboTiempoComida.ComboBoxEx.SelectedValue),
                    Componentes = parametro<int>(cboComponente.ComboBoxEx.SelectedValue),
                    Preparaciones = parametro<int>(cboPreparacion.ComboBoxEx.SelectedValue),
                    Alimentos = parametro<int>(cboAlimento.ComboBoxEx.SelectedValue),
                    Peso = parametro<int>(cboCantidad.ComboBoxEx.SelectedValue),
                    TipoPeso = cboxTipoPeso.SelectedIndex,
                    CodigosAlimento = parametro<int>(cboCodAlmFuente.ComboBoxEx.SelectedValue),
                    Tablas = parametro<int>(cboFuente.ComboBoxEx.SelectedValue),
                    Descripciones = parametro<int>(cboDescripcion.ComboBoxEx.SelectedValue),
                },
                Opciones = new PlantillaMenus.OpcionesImportar
                {
                    ImportarHojas = sbImportarDatosHojas.Value,
                    OmitirHojas = txtHojas.Text,
                    TablaAlimentos = TablaPorDefectoSelectedValue,
                    UsarAlimentosPersonalizados = sbUsarPersonalizados.Value,
                },
                Validar = new PlantillaMenus.ValidarArchivo
                {
                    VerificarNutrientes = sbActivarVerificacion.Value,
                    DiferenciaMaximaNutriente = (decimal)dInputNutrientes.Value,
                    VerificarNombreAlimento = sbValidarNombre.Value,
                    BuscarFilaTotal = txtTextoTotal.Text,
                    DiferenciaMaximaTotal = (decimal)dInputTotal.Value,
                    Nutrientes = dgvNutrientes.Rows.Cast<DataGridViewRow>()
                        .Where(r => r.Cells[0].Tag is CNutriente)
                        .Select(r => new NutrienteColumna { Nutriente = ((CNutriente)r.Cells[0].Tag).Id, Columna = parametro<int>(r.Cells[1].Value) })
                        .ToList(),
                },
            };
        }

        /// <summary>
        /// Columnas de la grilla de nutrientes a verificar: nombre y columna de Excel.
        /// </summary>
        private void ConfigurarGrillaNutrientes()
        {
            dgvNutrientes.Columns.Clear();
            dgvNutrientes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nutriente", ReadOnly = true, Width = 200 });
            dgvNutrientes.Columns.Add(new DataGridViewComboBoxColumn
            {
                HeaderText = "Columna", Width = 80, DataSource = ListadoColumnas(false),
                ValueMember = "Key", DisplayMember = "Value", ValueType = typeof(int)
            });
        }

        /// <summary>
        /// Agrega a la grilla los nutrientes dados, sin columna asociada.
        /// </summary>
        private void AgregarNutrientes(List<int> nutrientes)
        {
            foreach (var id in nutrientes)
            {
                var nutriente = ConexionAQ.Nutrientes.Nutriente(id);
                if (nutriente == null) continue;
                var index = dgvNutrientes.Rows.Add();
                dgvNutrientes.Rows[index].Cells[0].Value = nutriente.Nombre;
                dgvNutrientes.Rows[index].Cells[0].Tag = nutriente;
                // The nutrient is also kept on the column cell, which is where
                // ConstruirNutrientesSeleccionados looks for it.
                dgvNutrientes.Rows[index].Cells[1].Tag = nutriente;
                dgvNutrientes.Rows[index].Cells[1].Value = 0;
            }
        }

        /// <summary>
        /// Grilla de los grupos etarios del proyecto con la columna de Excel que tiene su peso.
        /// </summary>
        private void ConfigurarGrillaGrupos()
        {
            dgvGrupos.Columns.Clear();
            dgvGrupos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(GrupoTemp.NombreGrupo), HeaderText = "Grupo", ReadOnly = true, Width = 200 });
            dgvGrupos.Columns.Add(new DataGridViewComboBoxColumn
            {
                DataPropertyName = nameof(GrupoTemp.Columna), HeaderText = "Columna de peso", Width = 100,
                DataSource = ListadoColumnas(true), ValueMember = "Key", DisplayMember = "Value", ValueType = typeof(int)
            });
        }

        /// <summary>
        /// Builds one row per age group of the open project, keeping its position in IndexGrupo;
        /// with no project, or no groups, the grid is empty.
        /// </summary>
        private void CargarGrupos()
        {
            var grupos = Proyecto?.GruposEtarios;
            bsGrupos.DataSource = grupos == null
                ? new List<GrupoTemp>()
                : grupos.Select((g, i) => new GrupoTemp { NombreGrupo = g.Nombre, Existente = true, IndexGrupo = i }).ToList();
        }

        /// <summary>
        /// Grupos con una columna de peso asociada.
        /// </summary>
        private List<GrupoTemp> ObtenerPesosGrupos() =>
            (bsGrupos.DataSource as List<GrupoTemp> ?? new List<GrupoTemp>()).Where(g => g.Columna > 0).ToList();

        #endregion
    }
}
