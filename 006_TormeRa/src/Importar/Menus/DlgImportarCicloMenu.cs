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
using static TormeRa.Nucleo.Parametros.ParametrosAPP.ParametrosGenerales;

namespace TormeRa.Importar.Menus
{
    public partial class DlgImportarCicloMenu : EvleLia.Clases.TitleMetroForm
    {
        DlgProcesandoHoja procesandoHoja;

        bool EsCicloMenuComponentes = false;

        ImportarArchivoExcel fileManager;
        ProyectoExtraido proyectoImportado;

        private enumTipoImportacion TipoImportacion;
        private enumPaso PasoActual;
        private int almEstInicial;

        private bool _designMode;

        #region Fields

        private const string _cuestionarioFrecuencia = "Cuestionario de Frecuencia de Consumo - FFQ";
        private const string _cuestionarioFrecuenciaCD = "Cuestionario de Frecuencia de Consumo Diario";
        private const string ListadoDeMenús = "Listado de Menús";
        bool lockBtn = false;
        private string _tipoImportacion;
        private List<KeyValuePair<string, string>> _tablasAlimentos;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtResultado;
        private ucEditarConflictos ucEditarConflictos1;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private TormeRa.Controles.ucVistaPreviaExcel VistaPrevia;
        private System.Windows.Forms.ToolTip toolTip1;
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPrevia_ICM;
        private System.Windows.Forms.TextBox txtTiempoComida;
        private System.Windows.Forms.TextBox txtMenu;
        private System.Windows.Forms.TextBox txtSemana;
        private System.Windows.Forms.DataGridView dgvGrupos;
        private System.Windows.Forms.BindingSource bsGrupos;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.PanelEx pnlOpciones;
        private Infralution.Controls.VirtualTree.VirtualTree arbolProcesados;
        private Infralution.Controls.VirtualTree.Column colMenu;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabValidar;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabMapeo;
        private System.Windows.Forms.DataGridView dgvResultadoEval;
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPrevia2;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private System.Windows.Forms.ComboBox cboColAlimento;
        private System.Windows.Forms.ComboBox cboColPesoPorcion;
        private System.Windows.Forms.ComboBox cboColPrimerMenu;
        private DevComponents.Editors.IntegerInput inputFilaMenu;
        private DevComponents.Editors.IntegerInput inputFilaPrimerAlimento;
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
        private DevComponents.DotNetBar.ButtonX btnAceptar;
        private DevComponents.DotNetBar.ButtonX btnCancelar;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private DevComponents.DotNetBar.ButtonItem btnReset;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.ButtonItem btnIgnorarTodos;
        private DevComponents.DotNetBar.ButtonItem btnAgregarTodos;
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
        private DevComponents.DotNetBar.SwitchButtonItem sbActivarVerificacion;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.Editors.DoubleInput doubleInput1;
        private DevComponents.Editors.DoubleInput dInputNutrientes;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.SwitchButtonItem sbImportarDatosHojas;
        private DevComponents.DotNetBar.SwitchButtonItem sbValidarNombre;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private TormeRa.Controles.ucVistaPreviaExcel ucVistaPreviaCumpliMin;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtCumpliminutaPrefijo;
        private DevComponents.DotNetBar.LabelX labelX9;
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
        private DevComponents.DotNetBar.ComboBoxItem cboTablaPorDefecto;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.SwitchButtonItem sbUsarPersonalizados;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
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
            // The preview keeps the path even when the file does not exist. Only the name box and
            // the displayed sheet are cleared in that case.
            VistaPrevia.SetRutaArchivo(archivo);
            txtArhivo.Text = Path.GetFileName(archivo);
            // A path from a template may point to a file that has since been moved. In that case
            // the name box is emptied rather than showing a file that cannot be read.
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

        private void CargarCombos()
        {
            // Ciclo de menús
            CargarCombos(cboMenu.ComboBoxEx, 2, true);
            CargarCombos(cboTiempoComida.ComboBoxEx, 3, true);
            CargarCombos(cboComponente.ComboBoxEx, 3, true);
            CargarCombos(cboPreparacion.ComboBoxEx, 4, false);
            CargarCombos(cboAlimento.ComboBoxEx, 5, false);
            CargarCombos(cboCantidad.ComboBoxEx, 7, false);

            // These three combos describe how foods are looked up in the food tables. They are
            // filled with the same arguments, unlike the cycle columns above.
            CargarCombos(cboFuente.ComboBoxEx, 0, true);
            CargarCombos(cboCodAlmFuente.ComboBoxEx, 0, true);
            CargarCombos(cboDescripcion.ComboBoxEx, 0, true);
        }

        /// <summary>
        /// These fill the plain WinForms combos used by the frequency import, not the DotNetBar
        /// ComboBoxItem wrappers.
        /// </summary>
        private void CargarCombosFFCD()
        {
            CargarCombos(cboColAlimento, 0, false);
            CargarCombos(cboColPesoPorcion, 0, false);
            CargarCombos(cboColPrimerMenu, 0, false);
        }
        /// <summary>
        /// This validates the cycle-of-menus mapping. It returns false if any check fails, and each
        /// failing control gets its own error message.
        /// </summary>
        private bool ValidarPaso1()
        {
            var isOk = true;
            // Errors are cleared first so marks left by an earlier attempt don't remain on fields
            // that are now filled in.
            _errorProvider.Clear();

            // A bad file does not stop the remaining checks. Every missing field is marked in the
            // same pass, so the user sees all problems at once.
            if (!VistaPrevia.ValidarArchivo(VistaPrevia.RutaArchivo))
                isOk = false;

            // A column value of 0 means no column was assigned. Preparation, food and quantity are
            // the only cycle columns that are required.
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

            // A food-code column alone cannot resolve foods. Either a column naming the food table
            // per row, or a default table, must also be given. The comparison with "- NO APLICA -"
            // is an exact string match against the default-table list entry.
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
        /// This validates the daily-frequency import. Food column, first menu column and both row
        /// numbers are required; the portion-weight column is optional.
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
            // Row numbers below 1, including the default 0, count as not set.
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
        /// When nothing is selected, or the selected item is not a KeyValuePair, this yields the
        /// Value of a default pair, which is null. Null never equals "- NO APLICA -".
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
        /// The frequency import reads its path from ucVistaPrevia2, not from VistaPrevia, so it is
        /// independent of the cycle-import file.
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
            // A combo value of 0 means no portion-weight column was chosen; it is stored as -1
            // instead, so 0 never reaches the config as a column index. This is the one FFQ column
            // that ValidarPaso1FFCD does not require.
            config.ColPesoPorcion = config.ColPesoPorcion == 0 ? -1 :
                config.ColPesoPorcion;

            return config;
        }

        /// <summary>
        /// Obtiene las columnas de nutrientes que se parsearán del archivo de Excel que cargó el usuario, eliminando aquellos nutrientes que no fueron asociados en los combos
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<Nutriente, int>> ObtenerColsNutrientes()
        {
            // Only a CNutriente in the name cell's Tag yields an id; anything else gives -1 and
            // the row is left out.
            int GetIdNutriente(DataGridViewRow r) => r.Cells[0].Tag is CNutriente nutriente ? nutriente.Id : -1;

            var res = new List<KeyValuePair<Nutriente, int>>();
            void Agregar(Nutriente nutriente, int columna) => res.Add(new KeyValuePair<Nutriente, int>(nutriente, columna));

            // Rows are read in grid order, so the returned list keeps the order in which the
            // nutrients appear on screen.
            for (var i = 0; i < dgvNutrientes.Rows.Count; i++)
            {
                var row = dgvNutrientes.Rows[i];
                
                // Rows whose column cell is empty (null fails the pattern) or holds "0" were not
                // mapped and are skipped. Any other text goes to Convert.ToInt32 below, so the
                // cell must hold a whole number.
                if (!(row.Cells[1].Value is object val) || val.ToString().Equals("0"))
                    continue;

                var idNutriente = GetIdNutriente(row);
                if (idNutriente != -1)
                    Agregar((Nutriente)idNutriente, Convert.ToInt32(val));
            }
            return res;
        }
        #endregion
        /// <summary>
        /// This reads the text box at the moment of use, so it reflects any edit made after a
        /// template was loaded.
        /// </summary>
        private string _plantilla => tboxPlantilla.Text;

        /// <summary>
        /// Cambia el nombre en la caja de texto a partir del nombre de la plantilla
        /// el cambio solo se hará de forma visual
        /// </summary>
        /// <param name="archivo">Ruta del archivo (solo se usará el nombre</param>
        void ActualizarPlantilla(string archivo)
        {
            // Directory and extension are dropped. For example, a path ending in
            // "\\Plantillas\\Semana1.json" shows "Semana1".
            tboxPlantilla.Text = Path.GetFileNameWithoutExtension(archivo);
        }

        bool CargarPlantilla(string archivo)
        {
            try
            {
                // A missing template file is not an error: an empty PlantillaMenus is mapped,
                // which resets the controls. Any exception from reading, parsing or mapping
                // returns false. Because Mapear runs inside the try, controls set before the
                // failure keep their new values.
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

        bool GuardarPlantilla(string archivo)
        {
            try
            {
                // Any failure to build or write the JSON is reported only through the false return
                // value; no exception leaves this method.
                var json = JsonConvert.SerializeObject(Mapear());
                File.WriteAllText(archivo, json);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void Mapear(PlantillaMenus opciones)
        {
            // This must run before the nested Columnas, Opciones and Validar members are read
            // below.
            ValidarNulos(ref opciones);
            // The file path is applied first so the preview reflects the template's spreadsheet
            // before the column combos are set.
            ActualizarRutaArchivo(opciones.RutaArchivo);

            // Columnas
            cboMenu.ComboBoxEx.SelectedValue = opciones.Columnas.Menus;
            cboTiempoComida.ComboBoxEx.SelectedValue = opciones.Columnas.Comidas;
            cboComponente.ComboBoxEx.SelectedValue = opciones.Columnas.Componentes;
            cboPreparacion.ComboBoxEx.SelectedValue = opciones.Columnas.Preparaciones;
            cboAlimento.ComboBoxEx.SelectedValue = opciones.Columnas.Alimentos;
            cboCantidad.ComboBoxEx.SelectedValue = opciones.Columnas.Peso;
            // The weight type is set by index, not by value, so the order of items in cboxTipoPeso
            // must match the order of the TipoPeso enum.
            cboxTipoPeso.SelectedIndex = (int)opciones.Columnas.TipoPeso;
            cboCodAlmFuente.ComboBoxEx.SelectedValue = opciones.Columnas.CodigosAlimento;
            cboFuente.ComboBoxEx.SelectedValue = opciones.Columnas.Tablas;
            cboDescripcion.ComboBoxEx.SelectedValue = opciones.Columnas.Descripciones;

            // Opciones
            sbImportarDatosHojas.Value = opciones.Opciones.ImportarHojas;
            txtHojas.Text = opciones.Opciones.OmitirHojas;
            // The template stores the table by its Value, not its Key. When no entry matches,
            // FirstOrDefault returns a default pair with null Key and Value, and that pair is
            // assigned.
            cboTablaPorDefecto.SelectedItem = _tablasAlimentos.FirstOrDefault(t =>
                t.Value == opciones.Opciones.TablaAlimentos);
            sbUsarPersonalizados.Value = opciones.Opciones.UsarAlimentosPersonalizados;

            // Validar
            sbActivarVerificacion.Value = opciones.Validar.VerificarNutrientes;
            dInputNutrientes.Value = opciones.Validar.DiferenciaMaximaNutriente;
            sbValidarNombre.Value = opciones.Validar.VerificarNombreAlimento;
            txtTextoTotal.Text = opciones.Validar.BuscarFilaTotal;
            dInputTotal.Value = opciones.Validar.DiferenciaMaximaTotal;
            // Nutrientes
            dgvNutrientes.Rows.Clear();
            // The nutrient list is materialised once rather than enumerated again for each
            // template row.
            var nutrientesAq = ConexionAQ.Nutrientes.ToList();
            foreach (var nutriente in opciones.Validar.Nutrientes)
            {
                var nutr = nutrientesAq.FirstOrDefault(i => i.Id == nutriente.Nutriente);
                // Template nutrients whose id no longer exists are dropped without any message.
                if (nutr == null) continue;

                // The new row's index is used for its cells, because Rows.Add returns the position
                // where the row was inserted.
                var index = dgvNutrientes.Rows.Add();
                dgvNutrientes.Rows[index].Cells[0].Value = nutr.Nombre;
                // ObtenerColsNutrientes reads the nutrient back from this Tag, not from the
                // displayed name.
                dgvNutrientes.Rows[index].Cells[0].Tag = nutr;
                dgvNutrientes.Rows[index].Cells[1].Value = nutriente.Columna;
            }
        }
    }
}
