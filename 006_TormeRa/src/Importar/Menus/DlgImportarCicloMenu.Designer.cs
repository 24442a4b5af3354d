namespace TormeRa.Importar.Menus
{
    partial class DlgImportarCicloMenu
    {
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCumpliminuta;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bsGrupos = new System.Windows.Forms.BindingSource(this.components);
            this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar2 = new DevComponents.DotNetBar.ButtonItem();
            this.progressSteps2 = new DevComponents.DotNetBar.ProgressSteps();
            this.stepFormato = new DevComponents.DotNetBar.StepItem();
            this.stepItem1 = new DevComponents.DotNetBar.StepItem();
            this.stepItem2 = new DevComponents.DotNetBar.StepItem();
            this.stepItem3 = new DevComponents.DotNetBar.StepItem();
            this.stepItem4 = new DevComponents.DotNetBar.StepItem();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.lbMensajeManual = new DevComponents.DotNetBar.LabelX();
            this.btnAtras = new DevComponents.DotNetBar.ButtonX();
            this.btnAceptar = new DevComponents.DotNetBar.ButtonX();
            this.btnCancelar = new DevComponents.DotNetBar.ButtonX();
            this.navImportarExcel = new DevComponents.DotNetBar.TabControl();
            // Paso 0: formato
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.kp5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.metroTilePanel1 = new DevComponents.DotNetBar.Metro.MetroTilePanel();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.tileCiclo = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileCicloComponentes = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileMenus = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileFrecuenciaFilas = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileFrecuenciaColumnas = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileCumpliminuta = new DevComponents.DotNetBar.Metro.MetroTileItem();
            // Paso 1: listado de menús
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.kp1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.splitMenus = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            this.VistaPrevia = new TormeRa.Controles.ucVistaPreviaExcel();
            this.txtArhivo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabMapeo = new DevComponents.DotNetBar.SuperTabItem();
            this.panelGeneral = new DevComponents.DotNetBar.ItemPanel();
            this.cboMenu = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboTiempoComida = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboComponente = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboPreparacion = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboAlimento = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboCantidad = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboxTipoPeso = new DevComponents.DotNetBar.ComboBoxItem();
            this.tcAvanzado = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabMapeo2 = new DevComponents.DotNetBar.SuperTabItem();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.cboCodAlmFuente = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboFuente = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboDescripcion = new DevComponents.DotNetBar.ComboBoxItem();
            this.cboTablaPorDefecto = new DevComponents.DotNetBar.ComboBoxItem();
            this.sbUsarPersonalizados = new DevComponents.DotNetBar.SwitchButtonItem();
            this.sbImportarDatosHojas = new DevComponents.DotNetBar.SwitchButtonItem();
            this.txtHojas = new DevComponents.DotNetBar.TextBoxItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabValidar = new DevComponents.DotNetBar.SuperTabItem();
            this.panelValidar = new DevComponents.DotNetBar.ItemPanel();
            this.sbActivarVerificacion = new DevComponents.DotNetBar.SwitchButtonItem();
            this.sbValidarNombre = new DevComponents.DotNetBar.SwitchButtonItem();
            this.txtTextoTotal = new DevComponents.DotNetBar.TextBoxItem();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.dInputNutrientes = new DevComponents.Editors.DoubleInput();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.dInputTotal = new DevComponents.Editors.DoubleInput();
            this.metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnQuitar = new DevComponents.DotNetBar.ButtonItem();
            this.dgvNutrientes = new System.Windows.Forms.DataGridView();
            this.panelGrupos = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabGrupos = new DevComponents.DotNetBar.SuperTabItem();
            this.dgvGrupos = new System.Windows.Forms.DataGridView();
            this.tbPlantillas = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnCargarPlantilla = new DevComponents.DotNetBar.ButtonItem();
            this.btnGuardarPlantilla = new DevComponents.DotNetBar.ButtonItem();
            this.tboxPlantilla = new DevComponents.DotNetBar.TextBoxItem();
            // Paso 1: ciclo de menús
            this.kpImportarCicloPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.kpImportarCiclo = new DevComponents.DotNetBar.TabItem(this.components);
            this.ucVistaPrevia_ICM = new TormeRa.Controles.ucVistaPreviaExcel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.txtSemana = new System.Windows.Forms.TextBox();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.txtMenu = new System.Windows.Forms.TextBox();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.txtTiempoComida = new System.Windows.Forms.TextBox();
            // Paso 1: frecuencia de consumo diario
            this.kpImportarFCDPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.kpImportarFCD = new DevComponents.DotNetBar.TabItem(this.components);
            this.ucVistaPrevia2 = new TormeRa.Controles.ucVistaPreviaExcel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.cboColAlimento = new System.Windows.Forms.ComboBox();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.cboColPesoPorcion = new System.Windows.Forms.ComboBox();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.cboColPrimerMenu = new System.Windows.Forms.ComboBox();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.inputFilaMenu = new DevComponents.Editors.IntegerInput();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.inputFilaPrimerAlimento = new DevComponents.Editors.IntegerInput();
            this.sbIncluirAlimentosPeso = new DevComponents.DotNetBar.Controls.SwitchButton();
            // Paso 1: archivo (cumpliminuta y FFQ)
            this.kpCM_OpcionesPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.kpCM_Opciones = new DevComponents.DotNetBar.TabItem(this.components);
            this.ucVistaPreviaCumpliMin = new TormeRa.Controles.ucVistaPreviaExcel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtCumpliminutaPrefijo = new System.Windows.Forms.TextBox();
            // Paso 2: menús procesados
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.kp2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.arbolProcesados = new Infralution.Controls.VirtualTree.VirtualTree();
            this.colMenu = new Infralution.Controls.VirtualTree.Column();
            // Paso 3: alimentos no encontrados
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.kp3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.ucEditarConflictos1 = new TormeRa.ProyectoMenus.ucEditarConflictos();
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnIgnorarTodos = new DevComponents.DotNetBar.ButtonItem();
            this.btnAgregarTodos = new DevComponents.DotNetBar.ButtonItem();
            // Paso 4: resultado
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.kp4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.splitResultado = new System.Windows.Forms.SplitContainer();
            this.txtResultado = new System.Windows.Forms.TextBox();
            this.dgvResultadoEval = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoEval)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // barTitulo
            // 
            this.barTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTitulo.ExpandButtonVisible = false;
            this.barTitulo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.labelItem1, this.btnMaximizar, this.btnCerrar2 });
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new System.Drawing.Size(1184, 38);
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "<b>Importar menús desde Excel</b>";
            this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Text = "Maximizar";
            this.btnCerrar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar2.Name = "btnCerrar2";
            this.btnCerrar2.Text = "Cerrar";
            // 
            // progressSteps2
            // 
            this.progressSteps2.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressSteps2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.stepFormato, this.stepItem1, this.stepItem2, this.stepItem3, this.stepItem4 });
            this.progressSteps2.Name = "progressSteps2";
            this.progressSteps2.Size = new System.Drawing.Size(1184, 45);
            this.stepFormato.Name = "stepFormato";
            this.stepFormato.Text = "Formato";
            this.stepItem1.Name = "stepItem1";
            this.stepItem1.Text = "Archivo y columnas";
            this.stepItem2.Name = "stepItem2";
            this.stepItem2.Text = "Menús procesados";
            this.stepItem3.Name = "stepItem3";
            this.stepItem3.Text = "Alimentos no encontrados";
            this.stepItem4.Name = "stepItem4";
            this.stepItem4.Text = "Resultado";
            // 
            // panelEx4
            // 
            this.panelEx4.Controls.Add(this.lbMensajeManual);
            this.panelEx4.Controls.Add(this.btnAtras);
            this.panelEx4.Controls.Add(this.btnAceptar);
            this.panelEx4.Controls.Add(this.btnCancelar);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1184, 40);
            this.lbMensajeManual.Location = new System.Drawing.Point(6, 4);
            this.lbMensajeManual.Name = "lbMensajeManual";
            this.lbMensajeManual.Size = new System.Drawing.Size(860, 32);
            this.lbMensajeManual.Text = "Seleccione el formato del archivo de Excel a importar.";
            this.lbMensajeManual.Click += new System.EventHandler(this.lbMensajeManual_Click);
            this.btnAtras.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAtras.Location = new System.Drawing.Point(896, 6);
            this.btnAtras.Name = "btnAtras";
            this.btnAtras.Size = new System.Drawing.Size(88, 29);
            this.btnAtras.Text = "Atrás";
            this.btnAtras.Click += new System.EventHandler(this.btnAtras_Click);
            this.btnAceptar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAceptar.Location = new System.Drawing.Point(990, 6);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(88, 29);
            this.btnAceptar.Text = "Siguiente";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(1084, 6);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(88, 29);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // navImportarExcel
            // 
            this.navImportarExcel.Controls.Add(this.tabControlPanel5);
            this.navImportarExcel.Controls.Add(this.tabControlPanel1);
            this.navImportarExcel.Controls.Add(this.kpImportarCicloPanel);
            this.navImportarExcel.Controls.Add(this.kpImportarFCDPanel);
            this.navImportarExcel.Controls.Add(this.kpCM_OpcionesPanel);
            this.navImportarExcel.Controls.Add(this.tabControlPanel2);
            this.navImportarExcel.Controls.Add(this.tabControlPanel3);
            this.navImportarExcel.Controls.Add(this.tabControlPanel4);
            this.navImportarExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navImportarExcel.Size = new System.Drawing.Size(1184, 520);
            this.navImportarExcel.Name = "navImportarExcel";
            this.navImportarExcel.Tabs.Add(this.kp5);
            this.navImportarExcel.Tabs.Add(this.kp1);
            this.navImportarExcel.Tabs.Add(this.kpImportarCiclo);
            this.navImportarExcel.Tabs.Add(this.kpImportarFCD);
            this.navImportarExcel.Tabs.Add(this.kpCM_Opciones);
            this.navImportarExcel.Tabs.Add(this.kp2);
            this.navImportarExcel.Tabs.Add(this.kp3);
            this.navImportarExcel.Tabs.Add(this.kp4);
            this.navImportarExcel.TabsVisible = false;
            this.navImportarExcel.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.navImportarExcel_SelectedTabChanged);
            // 
            // kp5 - formato
            // 
            this.kp5.AttachedControl = this.tabControlPanel5;
            this.kp5.Name = "kp5";
            this.kp5.Text = "Formato";
            this.tabControlPanel5.Controls.Add(this.metroTilePanel1);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Size = new System.Drawing.Size(1184, 520);
            this.tabControlPanel5.TabItem = this.kp5;
            this.metroTilePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTilePanel1.Items.Add(this.itemContainer1);
            this.metroTilePanel1.Name = "metroTilePanel1";
            this.itemContainer1.MultiLine = true;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.TitleText = "Formato del archivo";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.tileCiclo, this.tileCicloComponentes, this.tileMenus, this.tileFrecuenciaFilas, this.tileFrecuenciaColumnas, this.tileCumpliminuta });
            this.tileCiclo.Name = "tileCiclo";
            this.tileCiclo.Text = "Ciclo de menús";
            this.tileCiclo.TitleText = "Semanas, tiempos de comida y menús en columnas";
            this.tileCiclo.TileSize = new System.Drawing.Size(260, 120);
            this.tileCiclo.Click += new System.EventHandler(this.Tile_Clic);
            this.tileCicloComponentes.Name = "tileCicloComponentes";
            this.tileCicloComponentes.Text = "Ciclo de menús con componentes";
            this.tileCicloComponentes.TitleText = "Tiempos de comida con componentes";
            this.tileCicloComponentes.TileSize = new System.Drawing.Size(260, 120);
            this.tileCicloComponentes.Click += new System.EventHandler(this.Tile_Clic);
            this.tileMenus.Name = "tileMenus";
            this.tileMenus.Text = "Listado de menús";
            this.tileMenus.TitleText = "Un alimento por fila";
            this.tileMenus.TileSize = new System.Drawing.Size(260, 120);
            this.tileMenus.Click += new System.EventHandler(this.Tile_Clic);
            this.tileFrecuenciaFilas.Name = "tileFrecuenciaFilas";
            this.tileFrecuenciaFilas.Text = "Cuestionario de frecuencia de consumo - FFQ";
            this.tileFrecuenciaFilas.TileSize = new System.Drawing.Size(260, 120);
            this.tileFrecuenciaFilas.Click += new System.EventHandler(this.Tile_Clic);
            this.tileFrecuenciaColumnas.Name = "tileFrecuenciaColumnas";
            this.tileFrecuenciaColumnas.Text = "Cuestionario de frecuencia de consumo diario";
            this.tileFrecuenciaColumnas.TileSize = new System.Drawing.Size(260, 120);
            this.tileFrecuenciaColumnas.Click += new System.EventHandler(this.Tile_Clic);
            this.tileCumpliminuta.Name = "tileCumpliminuta";
            this.tileCumpliminuta.Text = "Cumpliminuta";
            this.tileCumpliminuta.TitleText = "Hojas DESAYUNO y ALMUERZO por grupo etario";
            this.tileCumpliminuta.TileSize = new System.Drawing.Size(260, 120);
            this.tileCumpliminuta.Click += new System.EventHandler(this.Tile_Clic);
            // 
            // kp1 - listado de menús
            // 
            this.kp1.AttachedControl = this.tabControlPanel1;
            this.kp1.Name = "kp1";
            this.kp1.Text = "Paso 1 - Importar";
            this.tabControlPanel1.Controls.Add(this.splitMenus);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Size = new System.Drawing.Size(1184, 520);
            this.tabControlPanel1.TabItem = this.kp1;
            this.splitMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMenus.Name = "splitMenus";
            this.splitMenus.Size = new System.Drawing.Size(1184, 520);
            this.splitMenus.SplitterDistance = 760;
            this.splitMenus.Panel1.Controls.Add(this.VistaPrevia);
            this.splitMenus.Panel1.Controls.Add(this.txtArhivo);
            this.splitMenus.Panel2.Controls.Add(this.superTabControl1);
            this.splitMenus.Panel2.Controls.Add(this.tbPlantillas);
            this.VistaPrevia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VistaPrevia.Name = "VistaPrevia";
            this.txtArhivo.ButtonCustom.Visible = true;
            this.txtArhivo.ButtonCustomClick += new System.EventHandler(this.txtArhivo_ButtonCustomClick);
            this.txtArhivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtArhivo.Name = "txtArhivo";
            this.txtArhivo.WatermarkText = "Archivo de Excel...";
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.tcAvanzado);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.panelGrupos);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.tabMapeo, this.tabMapeo2, this.tabValidar, this.tabGrupos });
            // tabMapeo: columnas del archivo
            this.tabMapeo.AttachedControl = this.superTabControlPanel1;
            this.tabMapeo.Name = "tabMapeo";
            this.tabMapeo.Text = "Columnas";
            this.superTabControlPanel1.Controls.Add(this.panelGeneral);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.TabItem = this.tabMapeo;
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelGeneral.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.cboMenu, this.cboTiempoComida, this.cboComponente, this.cboPreparacion, this.cboAlimento, this.cboCantidad, this.cboxTipoPeso });
            this.panelGeneral.Name = "panelGeneral";
            this.cboMenu.Caption = "Menú";
            this.cboMenu.ComboWidth = 90;
            this.cboMenu.Name = "cboMenu";
            this.cboTiempoComida.Caption = "Tiempo de comida";
            this.cboTiempoComida.ComboWidth = 90;
            this.cboTiempoComida.Name = "cboTiempoComida";
            this.cboComponente.Caption = "Componente";
            this.cboComponente.ComboWidth = 90;
            this.cboComponente.Name = "cboComponente";
            this.cboPreparacion.Caption = "Preparación *";
            this.cboPreparacion.ComboWidth = 90;
            this.cboPreparacion.Name = "cboPreparacion";
            this.cboAlimento.Caption = "Alimento *";
            this.cboAlimento.ComboWidth = 90;
            this.cboAlimento.Name = "cboAlimento";
            this.cboCantidad.Caption = "Cantidad *";
            this.cboCantidad.ComboWidth = 90;
            this.cboCantidad.Name = "cboCantidad";
            this.cboxTipoPeso.Caption = "Tipo de peso";
            this.cboxTipoPeso.ComboWidth = 120;
            this.cboxTipoPeso.Name = "cboxTipoPeso";
            // tabMapeo2: tablas de alimentos y hojas
            this.tabMapeo2.AttachedControl = this.tcAvanzado;
            this.tabMapeo2.Name = "tabMapeo2";
            this.tabMapeo2.Text = "Avanzado";
            this.tcAvanzado.Controls.Add(this.itemPanel1);
            this.tcAvanzado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAvanzado.TabItem = this.tabMapeo2;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.cboCodAlmFuente, this.cboFuente, this.cboDescripcion, this.cboTablaPorDefecto, this.sbUsarPersonalizados, this.sbImportarDatosHojas, this.txtHojas });
            this.itemPanel1.Name = "itemPanel1";
            this.cboCodAlmFuente.Caption = "Código del alimento";
            this.cboCodAlmFuente.ComboWidth = 90;
            this.cboCodAlmFuente.Name = "cboCodAlmFuente";
            this.cboFuente.Caption = "Tabla de alimentos usada";
            this.cboFuente.ComboWidth = 90;
            this.cboFuente.Name = "cboFuente";
            this.cboDescripcion.Caption = "Descripción";
            this.cboDescripcion.ComboWidth = 90;
            this.cboDescripcion.Name = "cboDescripcion";
            this.cboTablaPorDefecto.Caption = "Tabla de alimentos por defecto";
            this.cboTablaPorDefecto.ComboWidth = 140;
            this.cboTablaPorDefecto.Name = "cboTablaPorDefecto";
            this.sbUsarPersonalizados.Name = "sbUsarPersonalizados";
            this.sbUsarPersonalizados.Text = "Usar alimentos personalizados";
            this.sbUsarPersonalizados.Value = true;
            this.sbImportarDatosHojas.Name = "sbImportarDatosHojas";
            this.sbImportarDatosHojas.Text = "Importar todas las hojas";
            this.sbImportarDatosHojas.ValueChanged += new System.EventHandler(this.sbImportarDatosHojas_ValueChanged_2);
            this.txtHojas.Caption = "Omitir hojas";
            this.txtHojas.Name = "txtHojas";
            this.txtHojas.TextBoxWidth = 140;
            // tabValidar: verificación de nutrientes
            this.tabValidar.AttachedControl = this.superTabControlPanel2;
            this.tabValidar.Name = "tabValidar";
            this.tabValidar.Text = "Validar";
            this.superTabControlPanel2.Controls.Add(this.dgvNutrientes);
            this.superTabControlPanel2.Controls.Add(this.metroToolbar2);
            this.superTabControlPanel2.Controls.Add(this.panelEx7);
            this.superTabControlPanel2.Controls.Add(this.panelValidar);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.TabItem = this.tabValidar;
            this.panelValidar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelValidar.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelValidar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.sbActivarVerificacion, this.sbValidarNombre, this.txtTextoTotal });
            this.panelValidar.Name = "panelValidar";
            this.panelValidar.Size = new System.Drawing.Size(400, 96);
            this.sbActivarVerificacion.Name = "sbActivarVerificacion";
            this.sbActivarVerificacion.Text = "Verificar nutrientes";
            this.sbValidarNombre.Name = "sbValidarNombre";
            this.sbValidarNombre.Text = "Verificar nombre del alimento";
            this.txtTextoTotal.Caption = "Texto de la fila de total";
            this.txtTextoTotal.Name = "txtTextoTotal";
            this.txtTextoTotal.TextBoxWidth = 120;
            this.panelEx7.Controls.Add(this.labelX29);
            this.panelEx7.Controls.Add(this.dInputNutrientes);
            this.panelEx7.Controls.Add(this.labelX30);
            this.panelEx7.Controls.Add(this.dInputTotal);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(400, 56);
            this.labelX29.Location = new System.Drawing.Point(4, 4);
            this.labelX29.Size = new System.Drawing.Size(220, 22);
            this.labelX29.Text = "Diferencia máxima por nutriente (%)";
            this.dInputNutrientes.Location = new System.Drawing.Point(230, 4);
            this.dInputNutrientes.Name = "dInputNutrientes";
            this.dInputNutrientes.Size = new System.Drawing.Size(80, 22);
            this.labelX30.Location = new System.Drawing.Point(4, 30);
            this.labelX30.Size = new System.Drawing.Size(220, 22);
            this.labelX30.Text = "Diferencia máxima del total (%)";
            this.dInputTotal.Location = new System.Drawing.Point(230, 30);
            this.dInputTotal.Name = "dInputTotal";
            this.dInputTotal.Size = new System.Drawing.Size(80, 22);
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnAgregar, this.btnQuitar });
            this.metroToolbar2.Name = "metroToolbar2";
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Text = "Agregar nutrientes";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Text = "Quitar";
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            this.dgvNutrientes.AllowUserToAddRows = false;
            this.dgvNutrientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNutrientes.Name = "dgvNutrientes";
            this.dgvNutrientes.RowHeadersVisible = false;
            this.dgvNutrientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // tabGrupos: columnas de peso por grupo etario
            this.tabGrupos.AttachedControl = this.panelGrupos;
            this.tabGrupos.Name = "tabGrupos";
            this.tabGrupos.Text = "Grupos";
            this.panelGrupos.Controls.Add(this.dgvGrupos);
            this.panelGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrupos.TabItem = this.tabGrupos;
            this.dgvGrupos.AllowUserToAddRows = false;
            this.dgvGrupos.AllowUserToDeleteRows = false;
            this.dgvGrupos.AutoGenerateColumns = false;
            this.dgvGrupos.DataSource = this.bsGrupos;
            this.dgvGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGrupos.Name = "dgvGrupos";
            this.dgvGrupos.RowHeadersVisible = false;
            this.tbPlantillas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPlantillas.ExpandButtonVisible = false;
            this.tbPlantillas.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnCargarPlantilla, this.btnGuardarPlantilla, this.tboxPlantilla });
            this.tbPlantillas.Name = "tbPlantillas";
            this.btnCargarPlantilla.Name = "btnCargarPlantilla";
            this.btnCargarPlantilla.Text = "Cargar opciones";
            this.btnCargarPlantilla.Click += new System.EventHandler(this.btnCargarPlantilla_Click);
            this.btnGuardarPlantilla.Name = "btnGuardarPlantilla";
            this.btnGuardarPlantilla.Text = "Guardar opciones";
            this.btnGuardarPlantilla.Click += new System.EventHandler(this.btnGuardarPlantilla_Click);
            this.tboxPlantilla.Caption = "Plantilla";
            this.tboxPlantilla.Name = "tboxPlantilla";
            this.tboxPlantilla.TextBoxWidth = 120;
            // 
            // kpImportarCiclo - ciclo de menús
            // 
            this.kpImportarCiclo.AttachedControl = this.kpImportarCicloPanel;
            this.kpImportarCiclo.Name = "kpImportarCiclo";
            this.kpImportarCiclo.Text = "Paso 1 - Ciclo de menús";
            this.kpImportarCicloPanel.Controls.Add(this.ucVistaPrevia_ICM);
            this.kpImportarCicloPanel.Controls.Add(this.tableLayoutPanel8);
            this.kpImportarCicloPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpImportarCicloPanel.Size = new System.Drawing.Size(1184, 520);
            this.kpImportarCicloPanel.TabItem = this.kpImportarCiclo;
            this.ucVistaPrevia_ICM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVistaPrevia_ICM.Name = "ucVistaPrevia_ICM";
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.Controls.Add(this.labelX15, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtSemana, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelX19, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.txtMenu, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.labelX23, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.txtTiempoComida, 1, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.Size = new System.Drawing.Size(380, 300);
            this.labelX15.Text = "Semanas";
            this.labelX19.Text = "Menús";
            this.labelX23.Text = "Tiempos de comida";
            this.txtSemana.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSemana.Multiline = true;
            this.txtSemana.Name = "txtSemana";
            this.txtSemana.Size = new System.Drawing.Size(250, 60);
            this.txtSemana.Text = "Semana";
            this.txtMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMenu.Multiline = true;
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(250, 60);
            this.txtMenu.Text = "Lunes, Martes, Miércoles, Jueves, Viernes, Sábado, Domingo";
            this.txtTiempoComida.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTiempoComida.Multiline = true;
            this.txtTiempoComida.Name = "txtTiempoComida";
            this.txtTiempoComida.Size = new System.Drawing.Size(250, 60);
            this.txtTiempoComida.Text = "Desayuno, Almuerzo, Cena";
            this.toolTip1.SetToolTip(this.txtSemana, "Textos que identifican las celdas de semana, separados por comas");
            this.toolTip1.SetToolTip(this.txtMenu, "Textos que identifican las celdas de menú, separados por comas");
            this.toolTip1.SetToolTip(this.txtTiempoComida, "Textos que identifican las celdas de tiempo de comida, separados por comas");
            // 
            // kpImportarFCD - frecuencia de consumo diario
            // 
            this.kpImportarFCD.AttachedControl = this.kpImportarFCDPanel;
            this.kpImportarFCD.Name = "kpImportarFCD";
            this.kpImportarFCD.Text = "Paso 1 - Frecuencia de consumo diario";
            this.kpImportarFCDPanel.Controls.Add(this.ucVistaPrevia2);
            this.kpImportarFCDPanel.Controls.Add(this.tableLayoutPanel9);
            this.kpImportarFCDPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpImportarFCDPanel.Size = new System.Drawing.Size(1184, 520);
            this.kpImportarFCDPanel.TabItem = this.kpImportarFCD;
            this.ucVistaPrevia2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVistaPrevia2.Name = "ucVistaPrevia2";
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.Controls.Add(this.labelX24, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.cboColAlimento, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelX26, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.cboColPesoPorcion, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelX27, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.cboColPrimerMenu, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelX33, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.inputFilaMenu, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.labelX20, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.inputFilaPrimerAlimento, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.sbIncluirAlimentosPeso, 1, 5);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 7;
            this.tableLayoutPanel9.Size = new System.Drawing.Size(380, 240);
            this.labelX24.Text = "Columna de alimentos *";
            this.labelX26.Text = "Columna de peso de la porción";
            this.labelX27.Text = "Columna del primer menú *";
            this.labelX33.Text = "Fila de los menús *";
            this.labelX20.Text = "Fila del primer alimento *";
            this.cboColAlimento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColAlimento.Name = "cboColAlimento";
            this.cboColPesoPorcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColPesoPorcion.Name = "cboColPesoPorcion";
            this.cboColPrimerMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColPrimerMenu.Name = "cboColPrimerMenu";
            this.inputFilaMenu.MinValue = 0;
            this.inputFilaMenu.Name = "inputFilaMenu";
            this.inputFilaPrimerAlimento.MinValue = 0;
            this.inputFilaPrimerAlimento.Name = "inputFilaPrimerAlimento";
            this.sbIncluirAlimentosPeso.Name = "sbIncluirAlimentosPeso";
            this.sbIncluirAlimentosPeso.OnText = "Incluir alimentos con peso cero";
            this.sbIncluirAlimentosPeso.OffText = "Omitir alimentos con peso cero";
            this.sbIncluirAlimentosPeso.Size = new System.Drawing.Size(220, 22);
            // 
            // kpCM_Opciones - archivo de cumpliminuta o FFQ
            // 
            this.kpCM_Opciones.AttachedControl = this.kpCM_OpcionesPanel;
            this.kpCM_Opciones.Name = "kpCM_Opciones";
            this.kpCM_Opciones.Text = "Paso 1 - Archivo";
            this.kpCM_OpcionesPanel.Controls.Add(this.ucVistaPreviaCumpliMin);
            this.kpCM_OpcionesPanel.Controls.Add(this.panelEx1);
            this.kpCM_OpcionesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpCM_OpcionesPanel.Size = new System.Drawing.Size(1184, 520);
            this.kpCM_OpcionesPanel.TabItem = this.kpCM_Opciones;
            this.ucVistaPreviaCumpliMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVistaPreviaCumpliMin.Name = "ucVistaPreviaCumpliMin";
            this.panelEx1.Controls.Add(this.labelX9);
            this.panelEx1.Controls.Add(this.txtCumpliminutaPrefijo);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1184, 34);
            this.labelX9.Location = new System.Drawing.Point(6, 6);
            this.labelX9.Size = new System.Drawing.Size(240, 22);
            this.labelX9.Text = "Texto agregado al nombre de los alimentos";
            this.txtCumpliminutaPrefijo.Location = new System.Drawing.Point(250, 6);
            this.txtCumpliminutaPrefijo.Name = "txtCumpliminutaPrefijo";
            this.txtCumpliminutaPrefijo.Size = new System.Drawing.Size(200, 22);
            // 
            // kp2 - menús procesados
            // 
            this.kp2.AttachedControl = this.tabControlPanel2;
            this.kp2.Name = "kp2";
            this.kp2.Text = "Paso 2 - Menús procesados";
            this.tabControlPanel2.Controls.Add(this.arbolProcesados);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Size = new System.Drawing.Size(1184, 520);
            this.tabControlPanel2.TabItem = this.kp2;
            this.colMenu.Caption = "Menú";
            this.colMenu.DataField = "Nombre";
            this.colMenu.Name = "colMenu";
            this.colMenu.Width = 600;
            this.arbolProcesados.Columns.Add(this.colMenu);
            this.arbolProcesados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolProcesados.Name = "arbolProcesados";
            this.arbolProcesados.ShowRootRow = false;
            // 
            // kp3 - alimentos no encontrados
            // 
            this.kp3.AttachedControl = this.tabControlPanel3;
            this.kp3.Name = "kp3";
            this.kp3.Text = "Paso 3 - Alimentos no encontrados";
            this.tabControlPanel3.Controls.Add(this.ucEditarConflictos1);
            this.tabControlPanel3.Controls.Add(this.metroToolbar4);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Size = new System.Drawing.Size(1184, 520);
            this.tabControlPanel3.TabItem = this.kp3;
            this.ucEditarConflictos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEditarConflictos1.Name = "ucEditarConflictos1";
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar4.ExpandButtonVisible = false;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnIgnorarTodos, this.btnAgregarTodos });
            this.metroToolbar4.Name = "metroToolbar4";
            this.btnIgnorarTodos.Name = "btnIgnorarTodos";
            this.btnIgnorarTodos.Text = "Ignorar todos";
            this.btnIgnorarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
            this.btnAgregarTodos.Name = "btnAgregarTodos";
            this.btnAgregarTodos.Text = "Agregar todos";
            this.btnAgregarTodos.Click += new System.EventHandler(this.btnIgnorarTodos_Click);
            // 
            // kp4 - resultado
            // 
            this.kp4.AttachedControl = this.tabControlPanel4;
            this.kp4.Name = "kp4";
            this.kp4.Text = "Paso 4 - Resultado";
            this.tabControlPanel4.Controls.Add(this.splitResultado);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Size = new System.Drawing.Size(1184, 520);
            this.tabControlPanel4.TabItem = this.kp4;
            this.splitResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitResultado.Name = "splitResultado";
            this.splitResultado.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitResultado.Size = new System.Drawing.Size(1184, 520);
            this.splitResultado.SplitterDistance = 200;
            this.splitResultado.Panel1.Controls.Add(this.txtResultado);
            this.splitResultado.Panel2.Controls.Add(this.dgvResultadoEval);
            this.txtResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResultado.Multiline = true;
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.ReadOnly = true;
            this.txtResultado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvResultadoEval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResultadoEval.Name = "dgvResultadoEval";
            // 
            // DlgImportarCicloMenu
            // 
            this.ClientSize = new System.Drawing.Size(1184, 640);
            this.Controls.Add(this.navImportarExcel);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.progressSteps2);
            this.Controls.Add(this.barTitulo);
            this.Name = "DlgImportarCicloMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importar menús desde Excel";
            this.TitleText = "<b>Importar menús desde Excel</b>";
            this.Load += new System.EventHandler(this.DlgImportarCicloMenu_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgImportarCicloMenu_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoEval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
