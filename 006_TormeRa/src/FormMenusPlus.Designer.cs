using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxveLin;
using Infralution.Controls.VirtualTree;
using TormeRa.Properties;
using EvleLia;
using MPDalc;
namespace TormeRa
{
    public partial class FormMenusPlus : FormPrincipal
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
            ilSmall = new System.Windows.Forms.ImageList(components);
            editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Trabajo = new TormeRa.Controles.ucTrabajo();
            miniToolStrip = new System.Windows.Forms.StatusStrip();
            ilNavegacion = new System.Windows.Forms.ImageList(components);
            ilLarge = new System.Windows.Forms.ImageList(components);
            reportePersona = new FlexCel.Report.FlexCelReport();
            metroShell1 = new DevComponents.DotNetBar.Metro.MetroShell();
            metroAppButton = new DevComponents.DotNetBar.Metro.MetroAppButton();
            superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            panelRecientes = new DevComponents.DotNetBar.SuperTabControlPanel();
            tabRecientes = new DevComponents.DotNetBar.SuperTabItem();
            panelComenzar = new DevComponents.DotNetBar.SuperTabControlPanel();
            tabComenzar = new DevComponents.DotNetBar.SuperTabItem();
            btnAtras = new DevComponents.DotNetBar.ButtonItem();
            btnNuevo2 = new DevComponents.DotNetBar.ButtonItem();
            miAbrirProyecto = new DevComponents.DotNetBar.ButtonItem();
            miGuardarProyecto = new DevComponents.DotNetBar.ButtonItem();
            miGuardarProyectoComo = new DevComponents.DotNetBar.ButtonItem();
            btnImportarExcel = new DevComponents.DotNetBar.ButtonItem();
            miExportarMenus2 = new DevComponents.DotNetBar.ButtonItem();
            btnBackupProyecto = new DevComponents.DotNetBar.ButtonItem();
            btnRestaurarProyecto = new DevComponents.DotNetBar.ButtonItem();
            lblVersion = new DevComponents.DotNetBar.LabelItem();
            btnContactenos = new DevComponents.DotNetBar.ButtonItem();
            btnAcercaDe2 = new DevComponents.DotNetBar.ButtonItem();
            btnConfigMenusPlus = new DevComponents.DotNetBar.ButtonItem();
            miSalir = new DevComponents.DotNetBar.ButtonItem();
            buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            btnGuardarRec = new DevComponents.DotNetBar.ButtonItem();
            btnRecCargar = new DevComponents.DotNetBar.ButtonItem();
            btnEvaluacion = new DevComponents.DotNetBar.ButtonItem();
            btnRienConsultar = new DevComponents.DotNetBar.ButtonItem();
            btnHistoriaNutricional = new DevComponents.DotNetBar.ButtonItem();
            buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            labelItem6 = new DevComponents.DotNetBar.LabelItem();
            cboxRedondear = new DevComponents.DotNetBar.ComboBoxItem();
            comboItem27 = new DevComponents.Editors.ComboItem();
            comboItem28 = new DevComponents.Editors.ComboItem();
            comboItem29 = new DevComponents.Editors.ComboItem();
            comboItem30 = new DevComponents.Editors.ComboItem();
            comboItem31 = new DevComponents.Editors.ComboItem();
            checkTruncar = new DevComponents.DotNetBar.CheckBoxItem();
            cboxTruncar = new DevComponents.DotNetBar.ComboBoxItem();
            comboItem22 = new DevComponents.Editors.ComboItem();
            comboItem23 = new DevComponents.Editors.ComboItem();
            comboItem24 = new DevComponents.Editors.ComboItem();
            comboItem25 = new DevComponents.Editors.ComboItem();
            comboItem26 = new DevComponents.Editors.ComboItem();
            btnAgregar2 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            btnAgregarMas = new DevComponents.DotNetBar.ButtonItem();
            buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            btnConfigurarInternet = new DevComponents.DotNetBar.ButtonItem();
            btnAgregarX = new DevComponents.DotNetBar.ButtonItem();
            btnMenuSistema = new DevComponents.DotNetBar.ButtonItem();
            labelItem31 = new DevComponents.DotNetBar.LabelItem();
            btnOpcionesProyecto2 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            cboxRecProyecto = new DevComponents.DotNetBar.CheckBoxItem();
            cboxRecMenu = new DevComponents.DotNetBar.CheckBoxItem();
            labelItem24 = new DevComponents.DotNetBar.LabelItem();
            buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            btnMedidasCaseras = new DevComponents.DotNetBar.ButtonItem();
            btnMetodosCoccion = new DevComponents.DotNetBar.ButtonItem();
            btnPrecios = new DevComponents.DotNetBar.ButtonItem();
            labelItem30 = new DevComponents.DotNetBar.LabelItem();
            buttonItem27 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            btnEditar = new DevComponents.DotNetBar.ButtonItem();
            labelItem16 = new DevComponents.DotNetBar.LabelItem();
            btnDeshacer = new DevComponents.DotNetBar.ButtonItem();
            btnRehacer = new DevComponents.DotNetBar.ButtonItem();
            qatCortar3 = new DevComponents.DotNetBar.ButtonItem();
            qatCopiar3 = new DevComponents.DotNetBar.ButtonItem();
            qatPegar3 = new DevComponents.DotNetBar.ButtonItem();
            qatModificar3 = new DevComponents.DotNetBar.ButtonItem();
            btnCambiarAlimento2 = new DevComponents.DotNetBar.ButtonItem();
            qatBorrar3 = new DevComponents.DotNetBar.ButtonItem();
            btnCopiarPesoGrupo = new DevComponents.DotNetBar.ButtonItem();
            labelItem27 = new DevComponents.DotNetBar.LabelItem();
            qatSubir2 = new DevComponents.DotNetBar.ButtonItem();
            qatBajar2 = new DevComponents.DotNetBar.ButtonItem();
            qatIzquierda2 = new DevComponents.DotNetBar.ButtonItem();
            qatDerecha2 = new DevComponents.DotNetBar.ButtonItem();
            qatOrdenar = new DevComponents.DotNetBar.ButtonItem();
            qatExpandir2 = new DevComponents.DotNetBar.ButtonItem();
            qatContraer2 = new DevComponents.DotNetBar.ButtonItem();
            qatActualizar = new DevComponents.DotNetBar.ButtonItem();
            btnMenuAgregar = new DevComponents.DotNetBar.ButtonItem();
            labelItem14 = new DevComponents.DotNetBar.LabelItem();
            btnSemana = new DevComponents.DotNetBar.ButtonItem();
            btnMenu = new DevComponents.DotNetBar.ButtonItem();
            btnMinutaPatron2 = new DevComponents.DotNetBar.ButtonItem();
            btnPreparacion2 = new DevComponents.DotNetBar.ButtonItem();
            btnAlimento2 = new DevComponents.DotNetBar.ButtonItem();
            btnContenedor2 = new DevComponents.DotNetBar.ButtonItem();
            btnAnotacion2 = new DevComponents.DotNetBar.ButtonItem();
            btnImportarArchivo = new DevComponents.DotNetBar.ButtonItem();
            labelItem13 = new DevComponents.DotNetBar.LabelItem();
            btnPersona = new DevComponents.DotNetBar.ButtonItem();
            btnVisita2 = new DevComponents.DotNetBar.ButtonItem();
            btnMenuIngesta = new DevComponents.DotNetBar.ButtonItem();
            btnMenuPlan = new DevComponents.DotNetBar.ButtonItem();
            btnAlimentosPer = new DevComponents.DotNetBar.ButtonItem();
            btnPreparaciones3 = new DevComponents.DotNetBar.ButtonItem();
            btnPreciosAlimentos2 = new DevComponents.DotNetBar.ButtonItem();
            btnAlertas = new DevComponents.DotNetBar.ButtonItem();
            containerProblemasDiseño = new DevComponents.DotNetBar.ItemContainer();
            labelItem33 = new DevComponents.DotNetBar.LabelItem();
            btnProblemas = new DevComponents.DotNetBar.ButtonItem();
            containerAlertasAmdr = new DevComponents.DotNetBar.ItemContainer();
            labelItem32 = new DevComponents.DotNetBar.LabelItem();
            switchAlertasPorAMDR = new DevComponents.DotNetBar.SwitchButtonItem();
            containerCaloresAmdr = new DevComponents.DotNetBar.ItemContainer();
            labelItem35 = new DevComponents.DotNetBar.LabelItem();
            switchCaloriasTotalesAMDR2 = new DevComponents.DotNetBar.SwitchButtonItem();
            labelSinAlertas = new DevComponents.DotNetBar.LabelItem();
            labelItem25 = new DevComponents.DotNetBar.LabelItem();
            btnPersonalizarMenu = new DevComponents.DotNetBar.ButtonItem();
            btnPersonalizar3 = new DevComponents.DotNetBar.ButtonItem();
            labelItem19 = new DevComponents.DotNetBar.LabelItem();
            labelItem34 = new DevComponents.DotNetBar.LabelItem();
            btnPerAlimentosMenu2 = new DevComponents.DotNetBar.ButtonItem();
            btnPerAlimentosProyecto2 = new DevComponents.DotNetBar.ButtonItem();
            btnRecargarTodosAlimentosPersonalizados = new DevComponents.DotNetBar.ButtonItem();
            labelItem20 = new DevComponents.DotNetBar.LabelItem();
            btnRecargarTodasPreparaciones = new DevComponents.DotNetBar.ButtonItem();
            labelItem1 = new DevComponents.DotNetBar.LabelItem();
            btnRecargarPreparacionesPatron = new DevComponents.DotNetBar.ButtonItem();
            labelItem36 = new DevComponents.DotNetBar.LabelItem();
            labelItem38 = new DevComponents.DotNetBar.LabelItem();
            btnCrearMinutaPatron = new DevComponents.DotNetBar.ButtonItem();
            btnProyecto = new DevComponents.DotNetBar.ButtonItem();
            btnNutrientes3 = new DevComponents.DotNetBar.ButtonItem();
            btnRecomendaciones = new DevComponents.DotNetBar.ButtonItem();
            btnGrupos3 = new DevComponents.DotNetBar.ButtonItem();
            btnComidas3 = new DevComponents.DotNetBar.ButtonItem();
            btnExportar = new DevComponents.DotNetBar.ButtonItem();
            labelItem37 = new DevComponents.DotNetBar.LabelItem();
            btnFiltrarAlimentos = new DevComponents.DotNetBar.ButtonItem();
            switchPersonalizado = new DevComponents.DotNetBar.CheckBoxItem();
            switch2018 = new DevComponents.DotNetBar.CheckBoxItem();
            switch2015 = new DevComponents.DotNetBar.CheckBoxItem();
            switch2005 = new DevComponents.DotNetBar.CheckBoxItem();
            switch1978 = new DevComponents.DotNetBar.CheckBoxItem();
            switchUsda = new DevComponents.DotNetBar.CheckBoxItem();
            labelItem8 = new DevComponents.DotNetBar.LabelItem();
            switchAlertarPorAMDR2 = new DevComponents.DotNetBar.SwitchButtonItem();
            switchCaloriasTotalesAMDR = new DevComponents.DotNetBar.SwitchButtonItem();
            labelItem9 = new DevComponents.DotNetBar.LabelItem();
            btnOpcionesProyecto = new DevComponents.DotNetBar.ButtonItem();
            btnBiblioteca = new DevComponents.DotNetBar.ButtonItem();
            btnAlimentosPer2 = new DevComponents.DotNetBar.ButtonItem();
            btnPreparaciones2 = new DevComponents.DotNetBar.ButtonItem();
            btnPreciosAlimentos = new DevComponents.DotNetBar.ButtonItem();
            labelItem26 = new DevComponents.DotNetBar.LabelItem();
            btnCarpetaPlantillas = new DevComponents.DotNetBar.ButtonItem();
            btnEditorPlantillas = new DevComponents.DotNetBar.ButtonItem();
            labelItem29 = new DevComponents.DotNetBar.LabelItem();
            btnOpcionesMenusPlus = new DevComponents.DotNetBar.ButtonItem();
            btnConfiguracionProyecto = new DevComponents.DotNetBar.ButtonItem();
            buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            btnVisualizacion = new DevComponents.DotNetBar.ButtonItem();
            labelItem23 = new DevComponents.DotNetBar.LabelItem();
            btnDetalles = new DevComponents.DotNetBar.ButtonItem();
            btnCiclo = new DevComponents.DotNetBar.ButtonItem();
            btnDoble2 = new DevComponents.DotNetBar.ButtonItem();
            btnAgregarColumnas = new DevComponents.DotNetBar.ButtonItem();
            chkPesoBruto = new DevComponents.DotNetBar.CheckBoxItem();
            chkPesoCocido = new DevComponents.DotNetBar.CheckBoxItem();
            checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            chkCantidad = new DevComponents.DotNetBar.CheckBoxItem();
            chkCosto = new DevComponents.DotNetBar.CheckBoxItem();
            chkPorcion = new DevComponents.DotNetBar.CheckBoxItem();
            chkFrecuencia = new DevComponents.DotNetBar.CheckBoxItem();
            chkDescripcion = new DevComponents.DotNetBar.CheckBoxItem();
            chkFuente = new DevComponents.DotNetBar.CheckBoxItem();
            chkNombreconFuente = new DevComponents.DotNetBar.CheckBoxItem();
            chkPorcentajeObjetivo = new DevComponents.DotNetBar.CheckBoxItem();
            labelItem21 = new DevComponents.DotNetBar.LabelItem();
            btnBuscar2 = new DevComponents.DotNetBar.ButtonItem();
            btnUtilizados2 = new DevComponents.DotNetBar.ButtonItem();
            btnAportes2 = new DevComponents.DotNetBar.ButtonItem();
            btnPropiedades2 = new DevComponents.DotNetBar.ButtonItem();
            btnProblemas2 = new DevComponents.DotNetBar.ButtonItem();
            btnSiguienteProblema = new DevComponents.DotNetBar.ButtonItem();
            labelItem22 = new DevComponents.DotNetBar.LabelItem();
            btnArchivosGenerados = new DevComponents.DotNetBar.ButtonItem();
            btnGraficoNutricional = new DevComponents.DotNetBar.ButtonItem();
            btnVistaPrevia = new DevComponents.DotNetBar.ButtonItem();
            buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            btnIntercambios = new DevComponents.DotNetBar.ButtonItem();
            btnAyuda = new DevComponents.DotNetBar.ButtonItem();
            btnVideos = new DevComponents.DotNetBar.ButtonItem();
            btnManualUsuario = new DevComponents.DotNetBar.ButtonItem();
            btnSitioWeb = new DevComponents.DotNetBar.ButtonItem();
            btnCentroSoporte = new DevComponents.DotNetBar.ButtonItem();
            btnContactenos2 = new DevComponents.DotNetBar.ButtonItem();
            btnActualizar = new DevComponents.DotNetBar.ButtonItem();
            btnRegistrar = new DevComponents.DotNetBar.ButtonItem();
            btnComprar = new DevComponents.DotNetBar.ButtonItem();
            btnAcercaDe = new DevComponents.DotNetBar.ButtonItem();
            btnGuardar2 = new DevComponents.DotNetBar.ButtonItem();
            qatUndo = new DevComponents.DotNetBar.ButtonItem();
            qatRedo = new DevComponents.DotNetBar.ButtonItem();
            btnLicencia = new DevComponents.DotNetBar.ButtonItem();
            labelItem12 = new DevComponents.DotNetBar.LabelItem();
            buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            panelEx2 = new DevComponents.DotNetBar.PanelEx();
            splitTrabajo = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            tcIzquierda = new DevComponents.DotNetBar.SuperTabControl();
            panelBuscar = new DevComponents.DotNetBar.SuperTabControlPanel();
            controlBuscarEnProyecto = new TormeRa.Controles.ucBuscarEnProyecto();
            itemBuscar = new DevComponents.DotNetBar.SuperTabItem();
            panelUtilizados2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            ControlEstadisticas = new TormeRa.Controles.ucEstadisticasCiclo();
            itemUtilizados = new DevComponents.DotNetBar.SuperTabItem();
            panelAportes = new DevComponents.DotNetBar.SuperTabControlPanel();
            controlMenuActual = new TormeRa.Controles.ucMenuActual();
            itemRecomendaciones = new DevComponents.DotNetBar.SuperTabItem();
            splitPropiedades = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            panelUbicacion = new DevComponents.DotNetBar.PanelEx();
            barraSeleccion = new TormeRa.Controles.BarraSeleccionControl();
            barVista = new DevComponents.DotNetBar.Metro.MetroToolbar();
            tcDer = new DevComponents.DotNetBar.SuperTabControl();
            panelInspector = new DevComponents.DotNetBar.SuperTabControlPanel();
            ControlSeleccion = new TormeRa.Controles.ucSeleccionarElemento();
            itemInspector = new DevComponents.DotNetBar.SuperTabItem();
            stripGrupos = new DevComponents.DotNetBar.SuperTabStrip();
            superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            lblHistoriaNutricional = new DevComponents.DotNetBar.LabelItem();
            containerHistoriaNutricional = new DevComponents.DotNetBar.ItemContainer();
            btnPersona2 = new DevComponents.DotNetBar.ButtonItem();
            btnVisita = new DevComponents.DotNetBar.ButtonItem();
            btnMenuPlan2 = new DevComponents.DotNetBar.ButtonItem();
            btnMenuIngesta2 = new DevComponents.DotNetBar.ButtonItem();
            labelItem11 = new DevComponents.DotNetBar.LabelItem();
            itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            btnMenu3 = new DevComponents.DotNetBar.ButtonItem();
            btnPreparacion = new DevComponents.DotNetBar.ButtonItem();
            btnAlimento = new DevComponents.DotNetBar.ButtonItem();
            btnSemana3 = new DevComponents.DotNetBar.ButtonItem();
            btnMenuPatron = new DevComponents.DotNetBar.ButtonItem();
            btnContenedor3 = new DevComponents.DotNetBar.ButtonItem();
            btnAnotacion3 = new DevComponents.DotNetBar.ButtonItem();
            qatCortar2 = new DevComponents.DotNetBar.ButtonItem();
            qatCopiar2 = new DevComponents.DotNetBar.ButtonItem();
            qatPegar2 = new DevComponents.DotNetBar.ButtonItem();
            btnPortapapeles = new DevComponents.DotNetBar.ButtonItem();
            qatModificar1 = new DevComponents.DotNetBar.ButtonItem();
            btnCambiarAlimento1 = new DevComponents.DotNetBar.ButtonItem();
            btnPersonalizar = new DevComponents.DotNetBar.ButtonItem();
            btnPersonalizar2 = new DevComponents.DotNetBar.ButtonItem();
            labelItem15 = new DevComponents.DotNetBar.LabelItem();
            btnActulaizarAlimentoPersonalizado = new DevComponents.DotNetBar.ButtonItem();
            btnRecargarAlimentoPersonalizado = new DevComponents.DotNetBar.ButtonItem();
            labelItem28 = new DevComponents.DotNetBar.LabelItem();
            btnActualizarPreparacion = new DevComponents.DotNetBar.ButtonItem();
            btnRecargarPreparacion = new DevComponents.DotNetBar.ButtonItem();
            qatBorrar2 = new DevComponents.DotNetBar.ButtonItem();
            qatExpandir1 = new DevComponents.DotNetBar.ButtonItem();
            qatContraer1 = new DevComponents.DotNetBar.ButtonItem();
            qatSubir1 = new DevComponents.DotNetBar.ButtonItem();
            qatBajar1 = new DevComponents.DotNetBar.ButtonItem();
            qatIzquierda1 = new DevComponents.DotNetBar.ButtonItem();
            qatDerecha1 = new DevComponents.DotNetBar.ButtonItem();
            btnMoverElemento = new DevComponents.DotNetBar.ButtonItem();
            btnAgregarColumnas2 = new DevComponents.DotNetBar.ButtonItem();
            chkPesoBruto2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkPesoCocido2 = new DevComponents.DotNetBar.CheckBoxItem();
            checkBoxItem13 = new DevComponents.DotNetBar.CheckBoxItem();
            chkCantidad2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkFrecuencia2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkDescripcion2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkCosto2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkFuente2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkNombreconFuente2 = new DevComponents.DotNetBar.CheckBoxItem();
            chkParteComestible = new DevComponents.DotNetBar.CheckBoxItem();
            chkPorcentajeObjetivo2 = new DevComponents.DotNetBar.CheckBoxItem();
            labelItem17 = new DevComponents.DotNetBar.LabelItem();
            chkPorcion2 = new DevComponents.DotNetBar.CheckBoxItem();
            cboxCompararGrupos = new DevComponents.DotNetBar.ComboBoxItem();
            comboCiclos = new DevComponents.DotNetBar.ComboBoxItem();
            btnPropiedades = new DevComponents.DotNetBar.ButtonItem();
            btnCopiarPesoGrupo2 = new DevComponents.DotNetBar.ButtonItem();
            metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            btnNutrientes = new DevComponents.DotNetBar.ButtonItem();
            btnRecomendaciones2 = new DevComponents.DotNetBar.ButtonItem();
            btnGrupos = new DevComponents.DotNetBar.ButtonItem();
            btnComida = new DevComponents.DotNetBar.ButtonItem();
            btnGenerarReportes = new DevComponents.DotNetBar.ButtonItem();
            btnBuscar3 = new DevComponents.DotNetBar.ButtonItem();
            btnUtilizados = new DevComponents.DotNetBar.ButtonItem();
            btnAportes1 = new DevComponents.DotNetBar.ButtonItem();
            btnProyecto2 = new DevComponents.DotNetBar.ButtonItem();
            btnCiclo3 = new DevComponents.DotNetBar.ButtonItem();
            btnDoble = new DevComponents.DotNetBar.ButtonItem();
            barHerramientas = new DevComponents.DotNetBar.Metro.MetroToolbar();
            lblDivIzq = new DevComponents.DotNetBar.LabelItem();
            labelItem10 = new DevComponents.DotNetBar.LabelItem();
            lblPrecios = new DevComponents.DotNetBar.LabelItem();
            buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            btnAgregarListaPrecios = new DevComponents.DotNetBar.ButtonItem();
            btnModificarListaPrecios = new DevComponents.DotNetBar.ButtonItem();
            btnDuplicarListaPrecios = new DevComponents.DotNetBar.ButtonItem();
            btnCambiarNombreListaPrecios = new DevComponents.DotNetBar.ButtonItem();
            btnBorrarListaPrecios = new DevComponents.DotNetBar.ButtonItem();
            btnCargarPrecios = new DevComponents.DotNetBar.ButtonItem();
            lblDivDer = new DevComponents.DotNetBar.LabelItem();
            buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            labelItem7 = new DevComponents.DotNetBar.LabelItem();
            statusBar = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            btnContar = new DevComponents.DotNetBar.ButtonItem();
            itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            lblSemanas = new DevComponents.DotNetBar.LabelItem();
            lblMinutasPatron = new DevComponents.DotNetBar.LabelItem();
            lblMenus = new DevComponents.DotNetBar.LabelItem();
            lblPreparaciones = new DevComponents.DotNetBar.LabelItem();
            lblAlimentos = new DevComponents.DotNetBar.LabelItem();
            itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            lblPersonalizados = new DevComponents.DotNetBar.LabelItem();
            lblAlimentosTabla = new DevComponents.DotNetBar.LabelItem();
            itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            lblVisitas = new DevComponents.DotNetBar.LabelItem();
            lblPersonas = new DevComponents.DotNetBar.LabelItem();
            labelItem18 = new DevComponents.DotNetBar.LabelItem();
            btnFiltrarAlimentos3 = new DevComponents.DotNetBar.ButtonItem();
            chkPersonalizado = new DevComponents.DotNetBar.CheckBoxItem();
            chk2018 = new DevComponents.DotNetBar.CheckBoxItem();
            chk2015 = new DevComponents.DotNetBar.CheckBoxItem();
            chk2005 = new DevComponents.DotNetBar.CheckBoxItem();
            chk1978 = new DevComponents.DotNetBar.CheckBoxItem();
            chkUsda = new DevComponents.DotNetBar.CheckBoxItem();
            cboxPrecios = new DevComponents.DotNetBar.ComboBoxItem();
            btnCostoAlimentos = new DevComponents.DotNetBar.ButtonItem();
            btnProblemas3 = new DevComponents.DotNetBar.ButtonItem();
            btnAnteriorProblema = new DevComponents.DotNetBar.ButtonItem();
            btnSiguienteProblema2 = new DevComponents.DotNetBar.ButtonItem();
            headerSoloLectura = new DevComponents.DotNetBar.Metro.MetroToolbar();
            labelItem4 = new DevComponents.DotNetBar.LabelItem();
            headerSinInternet = new DevComponents.DotNetBar.Metro.MetroToolbar();
            lblSinInternet = new DevComponents.DotNetBar.LabelItem();
            buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            btnProxy = new DevComponents.DotNetBar.ButtonItem();
            headerEvaluacion = new DevComponents.DotNetBar.Metro.MetroToolbar();
            labelItem3 = new DevComponents.DotNetBar.LabelItem();
            btnCerrarHeaderEvaluacion = new DevComponents.DotNetBar.ButtonItem();
            headerSinSoporte = new DevComponents.DotNetBar.Metro.MetroToolbar();
            labelItem5 = new DevComponents.DotNetBar.LabelItem();
            wboxActualizacion = new DevComponents.DotNetBar.Controls.WarningBox();
            itemRecMenu = new DevComponents.Editors.ComboItem();
            itemRecProyecto = new DevComponents.Editors.ComboItem();
            buttonItem47 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem48 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem49 = new DevComponents.DotNetBar.ButtonItem();
            comboItem1 = new DevComponents.Editors.ComboItem();
            comboItem2 = new DevComponents.Editors.ComboItem();
            comboItem3 = new DevComponents.Editors.ComboItem();
            comboItem4 = new DevComponents.Editors.ComboItem();
            comboItem5 = new DevComponents.Editors.ComboItem();
            comboItem6 = new DevComponents.Editors.ComboItem();
            comboItem7 = new DevComponents.Editors.ComboItem();
            comboItem8 = new DevComponents.Editors.ComboItem();
            comboItem9 = new DevComponents.Editors.ComboItem();
            itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            dockInfoControl = new DevComponents.DotNetBar.DockContainerItem();
            dockContainerItem4 = new DevComponents.DotNetBar.DockContainerItem();
            dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            ilAgregar = new System.Windows.Forms.ImageList(components);
            itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            labelItem2 = new DevComponents.DotNetBar.LabelItem();
            styleManager1 = new DevComponents.DotNetBar.StyleManager(components);
            buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            comboItem10 = new DevComponents.Editors.ComboItem();
            comboItem11 = new DevComponents.Editors.ComboItem();
            comboItem12 = new DevComponents.Editors.ComboItem();
            simpleItemStyle1 = new BrightIdeasSoftware.SimpleItemStyle();
            styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(components);
            flyoutTabs = new DevComponents.DotNetBar.Controls.Flyout(components);
            buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            comboItem13 = new DevComponents.Editors.ComboItem();
            comboItem14 = new DevComponents.Editors.ComboItem();
            comboItem15 = new DevComponents.Editors.ComboItem();
            comboItem16 = new DevComponents.Editors.ComboItem();
            comboItem17 = new DevComponents.Editors.ComboItem();
            comboItem18 = new DevComponents.Editors.ComboItem();
            comboItem19 = new DevComponents.Editors.ComboItem();
            comboItem20 = new DevComponents.Editors.ComboItem();
            comboItem21 = new DevComponents.Editors.ComboItem();
            buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            flyoutEdicion = new DevComponents.DotNetBar.Controls.Flyout(components);
            pnlWarning = new DevComponents.DotNetBar.PanelEx();
            itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            ((System.ComponentModel.ISupportInitialize)(superTabControl1)).BeginInit();
            superTabControl1.SuspendLayout();
            panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitTrabajo)).BeginInit();
            splitTrabajo.Panel1.SuspendLayout();
            splitTrabajo.Panel2.SuspendLayout();
            splitTrabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tcIzquierda)).BeginInit();
            tcIzquierda.SuspendLayout();
            panelBuscar.SuspendLayout();
            panelUtilizados2.SuspendLayout();
            panelAportes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPropiedades)).BeginInit();
            splitPropiedades.Panel1.SuspendLayout();
            splitPropiedades.Panel2.SuspendLayout();
            splitPropiedades.SuspendLayout();
            panelUbicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tcDer)).BeginInit();
            tcDer.SuspendLayout();
            panelInspector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(stripGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            SuspendLayout();
            // 
            // ilSmall
            // 
            ilSmall.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilSmall.ImageStream");
            ilSmall.TransparentColor = System.Drawing.Color.Transparent;
            ilSmall.Images.SetKeyName(0, "Find.png");
            ilSmall.Images.SetKeyName(1, "Compas.png");
            ilSmall.Images.SetKeyName(2, "Button-Minimize.png");
            ilSmall.Images.SetKeyName(3, "Button-Maximize.png");
            ilSmall.Images.SetKeyName(4, "Large.png");
            ilSmall.Images.SetKeyName(5, "Small.png");
            ilSmall.Images.SetKeyName(6, "File-Plus.png");
            ilSmall.Images.SetKeyName(7, "Cabinet.png");
            ilSmall.Images.SetKeyName(8, "Calendar-Month.png");
            ilSmall.Images.SetKeyName(9, "Books.png");
            ilSmall.Images.SetKeyName(10, "Find.png");
            ilSmall.Images.SetKeyName(11, "Piechart.png");
            ilSmall.Images.SetKeyName(12, "Bullets.png");
            ilSmall.Images.SetKeyName(13, "Plus.png");
            ilSmall.Images.SetKeyName(14, "Pencil.png");
            ilSmall.Images.SetKeyName(15, "Save.png");
            ilSmall.Images.SetKeyName(16, "Calendar-Week.png");
            ilSmall.Images.SetKeyName(17, "MenusPlus2.png");
            ilSmall.Images.SetKeyName(18, "Cart-Full.png");
            ilSmall.Images.SetKeyName(19, "Life-Star.png");
            ilSmall.Images.SetKeyName(20, "Clock.png");
            ilSmall.Images.SetKeyName(21, "Plate.png");
            ilSmall.Images.SetKeyName(22, "Strawberry.png");
            ilSmall.Images.SetKeyName(23, "Attachment.png");
            ilSmall.Images.SetKeyName(24, "Pot.png");
            ilSmall.Images.SetKeyName(25, "Colapse.png");
            ilSmall.Images.SetKeyName(26, "Expand.png");
            ilSmall.Images.SetKeyName(27, "Actions-60.png");
            ilSmall.Images.SetKeyName(28, "Actions-72.png");
            ilSmall.Images.SetKeyName(29, "Actions-73.png");
            ilSmall.Images.SetKeyName(30, "Actions-74.png");
            ilSmall.Images.SetKeyName(31, "Actions-75.png");
            ilSmall.Images.SetKeyName(32, "Actions-83.png");
            ilSmall.Images.SetKeyName(33, "Actions-84.png");
            ilSmall.Images.SetKeyName(34, "Actions-87.png");
            ilSmall.Images.SetKeyName(35, "Actions-88.png");
            ilSmall.Images.SetKeyName(36, "Actions-93.png");
            ilSmall.Images.SetKeyName(37, "Actions-94.png");
            ilSmall.Images.SetKeyName(38, "Actions-95.png");
            ilSmall.Images.SetKeyName(39, "Actions-99.png");
            ilSmall.Images.SetKeyName(40, "controls-70.png");
            ilSmall.Images.SetKeyName(41, "controls-78.png");
            ilSmall.Images.SetKeyName(42, "controls-79.png");
            ilSmall.Images.SetKeyName(43, "controls-89.png");
            ilSmall.Images.SetKeyName(44, "Design-25.png");
            ilSmall.Images.SetKeyName(45, "Design-81.png");
            ilSmall.Images.SetKeyName(46, "Design-82.png");
            ilSmall.Images.SetKeyName(47, "Design-83.png");
            ilSmall.Images.SetKeyName(48, "Files-41.png");
            ilSmall.Images.SetKeyName(49, "Files-80.png");
            ilSmall.Images.SetKeyName(50, "Food-10.png");
            ilSmall.Images.SetKeyName(51, "Food-11.png");
            ilSmall.Images.SetKeyName(52, "Food-13.png");
            ilSmall.Images.SetKeyName(53, "General-2-27.png");
            ilSmall.Images.SetKeyName(54, "General-2-38.png");
            ilSmall.Images.SetKeyName(55, "General-2-39.png");
            ilSmall.Images.SetKeyName(56, "General-2-41.png");
            ilSmall.Images.SetKeyName(57, "General-2-42.png");
            ilSmall.Images.SetKeyName(58, "General-2-62.png");
            ilSmall.Images.SetKeyName(59, "general-99.png");
            ilSmall.Images.SetKeyName(60, "Household-22.png");
            ilSmall.Images.SetKeyName(61, "Household-49.png");
            ilSmall.Images.SetKeyName(62, "Household-50.png");
            ilSmall.Images.SetKeyName(63, "Interface-41.png");
            ilSmall.Images.SetKeyName(64, "Interface-42.png");
            ilSmall.Images.SetKeyName(65, "Interface-44.png");
            ilSmall.Images.SetKeyName(66, "Interface-45.png");
            ilSmall.Images.SetKeyName(67, "Interface-62.png");
            ilSmall.Images.SetKeyName(68, "Interface-64.png");
            ilSmall.Images.SetKeyName(69, "Actions-51.png");
            ilSmall.Images.SetKeyName(70, "Actions-92.png");
            ilSmall.Images.SetKeyName(71, "controls-97.png");
            ilSmall.Images.SetKeyName(72, "controls-98.png");
            ilSmall.Images.SetKeyName(73, "controls-99.png");
            ilSmall.Images.SetKeyName(74, "controls-100.png");
            ilSmall.Images.SetKeyName(75, "Food-39.png");
            ilSmall.Images.SetKeyName(76, "Food-24.png");
            ilSmall.Images.SetKeyName(77, "Food-28.png");
            ilSmall.Images.SetKeyName(78, "Actions-65.png");
            ilSmall.Images.SetKeyName(79, "General-2-61.png");
            ilSmall.Images.SetKeyName(80, "Actions-08.png");
            ilSmall.Images.SetKeyName(81, "Actions-09.png");
            ilSmall.Images.SetKeyName(82, "Actions-10.png");
            ilSmall.Images.SetKeyName(83, "Actions-11.png");
            ilSmall.Images.SetKeyName(84, "Actions-12.png");
            ilSmall.Images.SetKeyName(85, "Actions-13.png");
            ilSmall.Images.SetKeyName(86, "controls-100.png");
            ilSmall.Images.SetKeyName(87, "fecha_abajo.png");
            ilSmall.Images.SetKeyName(88, "Delete.png");
            ilSmall.Images.SetKeyName(89, "Zoom.png");
            ilSmall.Images.SetKeyName(90, "general-02.png");
            ilSmall.Images.SetKeyName(91, "Design-10.png");
            ilSmall.Images.SetKeyName(92, "general-69.png");
            ilSmall.Images.SetKeyName(93, "controls-60.png");
            ilSmall.Images.SetKeyName(94, "general-05.png");
            ilSmall.Images.SetKeyName(95, "Grid.png");
            ilSmall.Images.SetKeyName(96, "Light-Bulb.png");
            ilSmall.Images.SetKeyName(97, "General-2-32.png");
            ilSmall.Images.SetKeyName(98, "Properties.png");
            ilSmall.Images.SetKeyName(99, "Design-88.png");
            ilSmall.Images.SetKeyName(100, "Actions-01.png");
            ilSmall.Images.SetKeyName(101, "Heart.png");
            ilSmall.Images.SetKeyName(102, "controls-59.png");
            ilSmall.Images.SetKeyName(103, "MenusPlus7-16.png");
            ilSmall.Images.SetKeyName(104, "Household-74.png");
            ilSmall.Images.SetKeyName(105, "Actions-27.png");
            ilSmall.Images.SetKeyName(106, "Interface-01.png");
            ilSmall.Images.SetKeyName(107, "Interface-86.png");
            ilSmall.Images.SetKeyName(108, "Files-06.png");
            ilSmall.Images.SetKeyName(109, "Files-31.png");
            ilSmall.Images.SetKeyName(110, "Files-41.png");
            ilSmall.Images.SetKeyName(111, "Files-98.png");
            ilSmall.Images.SetKeyName(112, "Interface-31.png");
            ilSmall.Images.SetKeyName(113, "Interface-34.png");
            ilSmall.Images.SetKeyName(114, "Interface-35.png");
            ilSmall.Images.SetKeyName(115, "Interface-37.png");
            ilSmall.Images.SetKeyName(116, "Interface-38.png");
            ilSmall.Images.SetKeyName(117, "Interface-41.png");
            ilSmall.Images.SetKeyName(118, "Interface-42.png");
            ilSmall.Images.SetKeyName(119, "Interface-43.png");
            ilSmall.Images.SetKeyName(120, "Interface-46.png");
            ilSmall.Images.SetKeyName(121, "Interface-52.png");
            ilSmall.Images.SetKeyName(122, "Interface-53.png");
            ilSmall.Images.SetKeyName(123, "Interface-62.png");
            ilSmall.Images.SetKeyName(124, "Interface-69.png");
            ilSmall.Images.SetKeyName(125, "Actions-62.png");
            ilSmall.Images.SetKeyName(126, "general-65.png");
            ilSmall.Images.SetKeyName(127, "general-57.png");
            ilSmall.Images.SetKeyName(128, "General-2-47.png");
            ilSmall.Images.SetKeyName(129, "Files-60.png");
            ilSmall.Images.SetKeyName(130, "Files-35.png");
            ilSmall.Images.SetKeyName(131, "Actions-05.png");
            ilSmall.Images.SetKeyName(132, "Files-06.png");
            ilSmall.Images.SetKeyName(133, "Files-74.png");
            ilSmall.Images.SetKeyName(134, "Files-72.png");
            ilSmall.Images.SetKeyName(135, "General-2-21.png");
            ilSmall.Images.SetKeyName(136, "General-2-82.png");
            ilSmall.Images.SetKeyName(137, "Actions-05.png");
            ilSmall.Images.SetKeyName(138, "Actions-56.png");
            ilSmall.Images.SetKeyName(139, "General-2-104.png");
            ilSmall.Images.SetKeyName(140, "Files-81.png");
            ilSmall.Images.SetKeyName(141, "Files-82.png");
            ilSmall.Images.SetKeyName(142, "Files-83.png");
            ilSmall.Images.SetKeyName(143, "Files-90.png");
            ilSmall.Images.SetKeyName(144, "Files-91.png");
            ilSmall.Images.SetKeyName(145, "Files-92.png");
            ilSmall.Images.SetKeyName(146, "Files-93.png");
            ilSmall.Images.SetKeyName(147, "Files-94.png");
            ilSmall.Images.SetKeyName(148, "Actions-85.png");
            ilSmall.Images.SetKeyName(149, "Interface-01.png");
            ilSmall.Images.SetKeyName(150, "Interface-77.png");
            ilSmall.Images.SetKeyName(151, "Actions-21.png");
            ilSmall.Images.SetKeyName(152, "Actions-22.png");
            ilSmall.Images.SetKeyName(153, "Design-37.png");
            ilSmall.Images.SetKeyName(154, "Design-27.png");
            ilSmall.Images.SetKeyName(155, "Design-89.png");
            ilSmall.Images.SetKeyName(156, "MenusPlus.png");
            ilSmall.Images.SetKeyName(157, "Actions-41.png");
            ilSmall.Images.SetKeyName(158, "Actions-42.png");
            ilSmall.Images.SetKeyName(159, "Interface-48.png");
            ilSmall.Images.SetKeyName(160, "General-2-10.png");
            ilSmall.Images.SetKeyName(161, "Actions-63.png");
            ilSmall.Images.SetKeyName(162, "calendar-alt.png");
            ilSmall.Images.SetKeyName(163, "controls-95.png");
            ilSmall.Images.SetKeyName(164, "controls-96.png");
            ilSmall.Images.SetKeyName(165, "Actions-11.png");
            ilSmall.Images.SetKeyName(166, "Interface-20.png");
            ilSmall.Images.SetKeyName(167, "Interface-58.png");
            ilSmall.Images.SetKeyName(168, "Interface-81.png");
            ilSmall.Images.SetKeyName(169, "Interface-82.png");
            ilSmall.Images.SetKeyName(170, "controls-74.png");
            ilSmall.Images.SetKeyName(171, "controls-75.png");
            ilSmall.Images.SetKeyName(172, "controls-76.png");
            ilSmall.Images.SetKeyName(173, "controls-77.png");
            ilSmall.Images.SetKeyName(174, "More_16px.png");
            ilSmall.Images.SetKeyName(175, "General-2-98.png");
            ilSmall.Images.SetKeyName(176, "Sorting.png");
            ilSmall.Images.SetKeyName(177, "Number0.png");
            ilSmall.Images.SetKeyName(178, "Number1.png");
            ilSmall.Images.SetKeyName(179, "Number2.png");
            ilSmall.Images.SetKeyName(180, "Number3.png");
            ilSmall.Images.SetKeyName(181, "Number4.png");
            ilSmall.Images.SetKeyName(182, "Number5.png");
            ilSmall.Images.SetKeyName(183, "Number6.png");
            ilSmall.Images.SetKeyName(184, "Number7.png");
            ilSmall.Images.SetKeyName(185, "Number8.png");
            ilSmall.Images.SetKeyName(186, "Number9.png");
            ilSmall.Images.SetKeyName(187, "Food-15.png");
            ilSmall.Images.SetKeyName(188, "Food-25.png");
            ilSmall.Images.SetKeyName(189, "Food-26.png");
            ilSmall.Images.SetKeyName(190, "Food-30.png");
            ilSmall.Images.SetKeyName(191, "Food-32.png");
            ilSmall.Images.SetKeyName(192, "Food-34.png");
            ilSmall.Images.SetKeyName(193, "Food-35.png");
            ilSmall.Images.SetKeyName(194, "Food-36.png");
            ilSmall.Images.SetKeyName(195, "Interface-85.png");
            ilSmall.Images.SetKeyName(196, "Interface-86.png");
            ilSmall.Images.SetKeyName(197, "Interface-87.png");
            ilSmall.Images.SetKeyName(198, "Interface-88.png");
            // 
            // editarToolStripMenuItem
            // 
            editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            editarToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
            // 
            // Trabajo
            // 
            Trabajo.BackColor = System.Drawing.Color.White;
            Trabajo.Dock = System.Windows.Forms.DockStyle.Fill;
            Trabajo.ForeColor = System.Drawing.Color.Black;
            Trabajo.Location = new System.Drawing.Point(0, 0);
            Trabajo.Name = "Trabajo";
            Trabajo.Size = new System.Drawing.Size(501, 154);
            Trabajo.TabIndex = 0;
            // 
            // miniToolStrip
            // 
            miniToolStrip.AutoSize = false;
            miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            miniToolStrip.Location = new System.Drawing.Point(363, 23);
            miniToolStrip.Name = "miniToolStrip";
            miniToolStrip.Size = new System.Drawing.Size(330, 22);
            miniToolStrip.TabIndex = 13;
            // 
            // ilNavegacion
            // 
            ilNavegacion.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilNavegacion.ImageStream");
            ilNavegacion.TransparentColor = System.Drawing.Color.Transparent;
            ilNavegacion.Images.SetKeyName(0, "Home_20px.png");
            ilNavegacion.Images.SetKeyName(1, "Home_20pxH.png");
            ilNavegacion.Images.SetKeyName(2, "Home_20pxS.png");
            ilNavegacion.Images.SetKeyName(3, "Export_20px.png");
            ilNavegacion.Images.SetKeyName(4, "Export_20pxH.png");
            ilNavegacion.Images.SetKeyName(5, "Export_20pxS.png");
            ilNavegacion.Images.SetKeyName(6, "Calendar_20px.png");
            ilNavegacion.Images.SetKeyName(7, "Calendar_20pxH.png");
            ilNavegacion.Images.SetKeyName(8, "Calendar_20pxS.png");
            ilNavegacion.Images.SetKeyName(9, "Settings_20px.png");
            ilNavegacion.Images.SetKeyName(10, "Settings_20pxH.png");
            ilNavegacion.Images.SetKeyName(11, "Settings_20pxS.png");
            ilNavegacion.Images.SetKeyName(12, "Save_20px.png");
            ilNavegacion.Images.SetKeyName(13, "Save_20pxH.png");
            ilNavegacion.Images.SetKeyName(14, "Save_20pxS.png");
            ilNavegacion.Images.SetKeyName(15, "Month View_20px.png");
            ilNavegacion.Images.SetKeyName(16, "Month View_20pxH.png");
            ilNavegacion.Images.SetKeyName(17, "Month View_20pxS.png");
            ilNavegacion.Images.SetKeyName(18, "Clock_20px.png");
            ilNavegacion.Images.SetKeyName(19, "Clock_20pxH.png");
            ilNavegacion.Images.SetKeyName(20, "Clock_20pxS.png");
            ilNavegacion.Images.SetKeyName(21, "Eye_20px.png");
            ilNavegacion.Images.SetKeyName(22, "Eye_20pxH.png");
            ilNavegacion.Images.SetKeyName(23, "Eye_20pxS.png");
            ilNavegacion.Images.SetKeyName(24, "List View_20px.png");
            ilNavegacion.Images.SetKeyName(25, "List View_20pxH.png");
            ilNavegacion.Images.SetKeyName(26, "List View_20pxS.png");
            ilNavegacion.Images.SetKeyName(27, "Meal_20px.png");
            ilNavegacion.Images.SetKeyName(28, "Meal_20pxH.png");
            ilNavegacion.Images.SetKeyName(29, "Meal_20pxS.png");
            ilNavegacion.Images.SetKeyName(30, "Protein_20px.png");
            ilNavegacion.Images.SetKeyName(31, "Protein_20pxH.png");
            ilNavegacion.Images.SetKeyName(32, "Protein_20pxS.png");
            ilNavegacion.Images.SetKeyName(33, "Treatment_20px.png");
            ilNavegacion.Images.SetKeyName(34, "Treatment_20pxH.png");
            ilNavegacion.Images.SetKeyName(35, "Treatment_20pxS.png");
            ilNavegacion.Images.SetKeyName(36, "User Groups_20px.png");
            ilNavegacion.Images.SetKeyName(37, "User Groups_20pxH.png");
            ilNavegacion.Images.SetKeyName(38, "User Groups_20pxS.png");
            ilNavegacion.Images.SetKeyName(39, "View Details_20px.png");
            ilNavegacion.Images.SetKeyName(40, "View Details_20pxH.png");
            ilNavegacion.Images.SetKeyName(41, "View Details_20pxS.png");
            ilNavegacion.Images.SetKeyName(42, "Clock_20pxN.png");
            ilNavegacion.Images.SetKeyName(43, "Add File_20pxN.png");
            ilNavegacion.Images.SetKeyName(44, "Asterisk_20pxN.png");
            ilNavegacion.Images.SetKeyName(45, "Available Updates_20pxN.png");
            ilNavegacion.Images.SetKeyName(46, "Back_20pxN.png");
            ilNavegacion.Images.SetKeyName(47, "Globe_20pxN.png");
            ilNavegacion.Images.SetKeyName(48, "Help_20pxN.png");
            ilNavegacion.Images.SetKeyName(49, "Open_20pxN.png");
            ilNavegacion.Images.SetKeyName(50, "Back_20pxH.png");
            ilNavegacion.Images.SetKeyName(51, "Back_20pxS.png");
            // 
            // ilLarge
            // 
            ilLarge.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilLarge.ImageStream");
            ilLarge.TransparentColor = System.Drawing.Color.Transparent;
            ilLarge.Images.SetKeyName(0, "General-2-38.png");
            ilLarge.Images.SetKeyName(1, "General-2-39.png");
            ilLarge.Images.SetKeyName(2, "Food-01.png");
            ilLarge.Images.SetKeyName(3, "Food-11.png");
            ilLarge.Images.SetKeyName(4, "Food-12.png");
            ilLarge.Images.SetKeyName(5, "Food-13.png");
            ilLarge.Images.SetKeyName(6, "Food-33.png");
            ilLarge.Images.SetKeyName(7, "Food-38.png");
            ilLarge.Images.SetKeyName(8, "Food-39.png");
            ilLarge.Images.SetKeyName(9, "Actions-01.png");
            ilLarge.Images.SetKeyName(10, "Actions-07.png");
            ilLarge.Images.SetKeyName(11, "Actions-08.png");
            ilLarge.Images.SetKeyName(12, "Actions-09.png");
            ilLarge.Images.SetKeyName(13, "Actions-10.png");
            ilLarge.Images.SetKeyName(14, "Actions-11.png");
            ilLarge.Images.SetKeyName(15, "Actions-12.png");
            ilLarge.Images.SetKeyName(16, "Actions-13.png");
            ilLarge.Images.SetKeyName(17, "Actions-20.png");
            ilLarge.Images.SetKeyName(18, "Actions-21.png");
            ilLarge.Images.SetKeyName(19, "Actions-23.png");
            ilLarge.Images.SetKeyName(20, "Actions-27.png");
            ilLarge.Images.SetKeyName(21, "Actions-51.png");
            ilLarge.Images.SetKeyName(22, "Actions-52.png");
            ilLarge.Images.SetKeyName(23, "Actions-53.png");
            ilLarge.Images.SetKeyName(24, "Actions-54.png");
            ilLarge.Images.SetKeyName(25, "Actions-55.png");
            ilLarge.Images.SetKeyName(26, "Actions-56.png");
            ilLarge.Images.SetKeyName(27, "Actions-60.png");
            ilLarge.Images.SetKeyName(28, "Actions-65.png");
            ilLarge.Images.SetKeyName(29, "Actions-71.png");
            ilLarge.Images.SetKeyName(30, "Actions-72.png");
            ilLarge.Images.SetKeyName(31, "Actions-73.png");
            ilLarge.Images.SetKeyName(32, "Actions-74.png");
            ilLarge.Images.SetKeyName(33, "Actions-75.png");
            ilLarge.Images.SetKeyName(34, "Actions-79.png");
            ilLarge.Images.SetKeyName(35, "Actions-83.png");
            ilLarge.Images.SetKeyName(36, "Actions-84.png");
            ilLarge.Images.SetKeyName(37, "Actions-85.png");
            ilLarge.Images.SetKeyName(38, "Actions-86.png");
            ilLarge.Images.SetKeyName(39, "Actions-87.png");
            ilLarge.Images.SetKeyName(40, "Actions-88.png");
            ilLarge.Images.SetKeyName(41, "Actions-89.png");
            ilLarge.Images.SetKeyName(42, "Actions-92.png");
            ilLarge.Images.SetKeyName(43, "Actions-93.png");
            ilLarge.Images.SetKeyName(44, "Actions-94.png");
            ilLarge.Images.SetKeyName(45, "Actions-95.png");
            ilLarge.Images.SetKeyName(46, "Actions-98.png");
            ilLarge.Images.SetKeyName(47, "Actions-99.png");
            ilLarge.Images.SetKeyName(48, "Actions-100.png");
            ilLarge.Images.SetKeyName(49, "Interface-08.png");
            ilLarge.Images.SetKeyName(50, "Interface-09.png");
            ilLarge.Images.SetKeyName(51, "Interface-10.png");
            ilLarge.Images.SetKeyName(52, "Interface-11.png");
            ilLarge.Images.SetKeyName(53, "Interface-12.png");
            ilLarge.Images.SetKeyName(54, "Interface-13.png");
            ilLarge.Images.SetKeyName(55, "Interface-14.png");
            ilLarge.Images.SetKeyName(56, "Interface-15.png");
            ilLarge.Images.SetKeyName(57, "Interface-16.png");
            ilLarge.Images.SetKeyName(58, "Interface-17.png");
            ilLarge.Images.SetKeyName(59, "Interface-18.png");
            ilLarge.Images.SetKeyName(60, "Interface-19.png");
            ilLarge.Images.SetKeyName(61, "Interface-20.png");
            ilLarge.Images.SetKeyName(62, "Interface-31.png");
            ilLarge.Images.SetKeyName(63, "Interface-33.png");
            ilLarge.Images.SetKeyName(64, "Interface-34.png");
            ilLarge.Images.SetKeyName(65, "Interface-35.png");
            ilLarge.Images.SetKeyName(66, "Interface-36.png");
            ilLarge.Images.SetKeyName(67, "Interface-37.png");
            ilLarge.Images.SetKeyName(68, "Interface-38.png");
            ilLarge.Images.SetKeyName(69, "Interface-39.png");
            ilLarge.Images.SetKeyName(70, "Interface-40.png");
            ilLarge.Images.SetKeyName(71, "Interface-41.png");
            ilLarge.Images.SetKeyName(72, "Interface-42.png");
            ilLarge.Images.SetKeyName(73, "Interface-43.png");
            ilLarge.Images.SetKeyName(74, "Interface-44.png");
            ilLarge.Images.SetKeyName(75, "Interface-45.png");
            ilLarge.Images.SetKeyName(76, "Interface-46.png");
            ilLarge.Images.SetKeyName(77, "Interface-52.png");
            ilLarge.Images.SetKeyName(78, "Interface-53.png");
            ilLarge.Images.SetKeyName(79, "Interface-54.png");
            ilLarge.Images.SetKeyName(80, "Interface-56.png");
            ilLarge.Images.SetKeyName(81, "Interface-58.png");
            ilLarge.Images.SetKeyName(82, "Interface-61.png");
            ilLarge.Images.SetKeyName(83, "Interface-62.png");
            ilLarge.Images.SetKeyName(84, "Interface-63.png");
            ilLarge.Images.SetKeyName(85, "Interface-64.png");
            ilLarge.Images.SetKeyName(86, "Interface-65.png");
            ilLarge.Images.SetKeyName(87, "Interface-66.png");
            ilLarge.Images.SetKeyName(88, "Interface-67.png");
            ilLarge.Images.SetKeyName(89, "Interface-68.png");
            ilLarge.Images.SetKeyName(90, "Interface-69.png");
            ilLarge.Images.SetKeyName(91, "Interface-70.png");
            ilLarge.Images.SetKeyName(92, "Interface-74.png");
            ilLarge.Images.SetKeyName(93, "Interface-77.png");
            ilLarge.Images.SetKeyName(94, "Interface-81.png");
            ilLarge.Images.SetKeyName(95, "Interface-82.png");
            ilLarge.Images.SetKeyName(96, "Interface-85.png");
            ilLarge.Images.SetKeyName(97, "Interface-86.png");
            ilLarge.Images.SetKeyName(98, "Interface-87.png");
            ilLarge.Images.SetKeyName(99, "Interface-88.png");
            ilLarge.Images.SetKeyName(100, "Interface-89.png");
            ilLarge.Images.SetKeyName(101, "Interface-90.png");
            ilLarge.Images.SetKeyName(102, "Interface-91.png");
            ilLarge.Images.SetKeyName(103, "Interface-92.png");
            ilLarge.Images.SetKeyName(104, "general-01.png");
            ilLarge.Images.SetKeyName(105, "general-02.png");
            ilLarge.Images.SetKeyName(106, "general-05.png");
            ilLarge.Images.SetKeyName(107, "general-07.png");
            ilLarge.Images.SetKeyName(108, "general-08.png");
            ilLarge.Images.SetKeyName(109, "general-09.png");
            ilLarge.Images.SetKeyName(110, "general-10.png");
            ilLarge.Images.SetKeyName(111, "general-11.png");
            ilLarge.Images.SetKeyName(112, "general-12.png");
            ilLarge.Images.SetKeyName(113, "general-13.png");
            ilLarge.Images.SetKeyName(114, "general-14.png");
            ilLarge.Images.SetKeyName(115, "general-23.png");
            ilLarge.Images.SetKeyName(116, "general-24.png");
            ilLarge.Images.SetKeyName(117, "general-25.png");
            ilLarge.Images.SetKeyName(118, "general-26.png");
            ilLarge.Images.SetKeyName(119, "general-34.png");
            ilLarge.Images.SetKeyName(120, "general-35.png");
            ilLarge.Images.SetKeyName(121, "general-36.png");
            ilLarge.Images.SetKeyName(122, "general-37.png");
            ilLarge.Images.SetKeyName(123, "general-38.png");
            ilLarge.Images.SetKeyName(124, "general-39.png");
            ilLarge.Images.SetKeyName(125, "general-53.png");
            ilLarge.Images.SetKeyName(126, "general-54.png");
            ilLarge.Images.SetKeyName(127, "general-57.png");
            ilLarge.Images.SetKeyName(128, "general-59.png");
            ilLarge.Images.SetKeyName(129, "general-65.png");
            ilLarge.Images.SetKeyName(130, "general-69.png");
            ilLarge.Images.SetKeyName(131, "general-70.png");
            ilLarge.Images.SetKeyName(132, "general-71.png");
            ilLarge.Images.SetKeyName(133, "general-73.png");
            ilLarge.Images.SetKeyName(134, "general-77.png");
            ilLarge.Images.SetKeyName(135, "general-78.png");
            ilLarge.Images.SetKeyName(136, "general-89.png");
            ilLarge.Images.SetKeyName(137, "general-99.png");
            ilLarge.Images.SetKeyName(138, "General-2-10.png");
            ilLarge.Images.SetKeyName(139, "General-2-19.png");
            ilLarge.Images.SetKeyName(140, "General-2-22.png");
            ilLarge.Images.SetKeyName(141, "General-2-23.png");
            ilLarge.Images.SetKeyName(142, "General-2-28.png");
            ilLarge.Images.SetKeyName(143, "General-2-29.png");
            ilLarge.Images.SetKeyName(144, "General-2-31.png");
            ilLarge.Images.SetKeyName(145, "General-2-32.png");
            ilLarge.Images.SetKeyName(146, "General-2-40.png");
            ilLarge.Images.SetKeyName(147, "General-2-41.png");
            ilLarge.Images.SetKeyName(148, "General-2-42.png");
            ilLarge.Images.SetKeyName(149, "General-2-43.png");
            ilLarge.Images.SetKeyName(150, "General-2-46.png");
            ilLarge.Images.SetKeyName(151, "General-2-47.png");
            ilLarge.Images.SetKeyName(152, "General-2-48.png");
            ilLarge.Images.SetKeyName(153, "General-2-49.png");
            ilLarge.Images.SetKeyName(154, "General-2-50.png");
            ilLarge.Images.SetKeyName(155, "General-2-51.png");
            ilLarge.Images.SetKeyName(156, "General-2-57.png");
            ilLarge.Images.SetKeyName(157, "General-2-60.png");
            ilLarge.Images.SetKeyName(158, "General-2-61.png");
            ilLarge.Images.SetKeyName(159, "General-2-62.png");
            ilLarge.Images.SetKeyName(160, "General-2-67.png");
            ilLarge.Images.SetKeyName(161, "General-2-75.png");
            ilLarge.Images.SetKeyName(162, "General-2-82.png");
            ilLarge.Images.SetKeyName(163, "General-2-98.png");
            ilLarge.Images.SetKeyName(164, "General-2-99.png");
            ilLarge.Images.SetKeyName(165, "General-2-100.png");
            ilLarge.Images.SetKeyName(166, "General-2-104.png");
            ilLarge.Images.SetKeyName(167, "General-2-105.png");
            ilLarge.Images.SetKeyName(168, "General-2-106.png");
            ilLarge.Images.SetKeyName(169, "General-2-110.png");
            ilLarge.Images.SetKeyName(170, "General-2-111.png");
            ilLarge.Images.SetKeyName(171, "General-2-112.png");
            ilLarge.Images.SetKeyName(172, "General-2-113.png");

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }

        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TormeRa.Controles.ucEstadisticasCiclo ControlEstadisticas;
        internal TormeRa.Controles.ucSeleccionarElemento ControlSeleccion;
        internal TormeRa.Controles.ucTrabajo Trabajo;
        private DevComponents.DotNetBar.Metro.MetroToolbar barHerramientas;
        private DevComponents.DotNetBar.Metro.MetroToolbar barVista;
        internal TormeRa.Controles.BarraSeleccionControl barraSeleccion;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevComponents.DotNetBar.ButtonItem btnAcercaDe;
        private DevComponents.DotNetBar.ButtonItem btnAcercaDe2;
        internal DevComponents.DotNetBar.ButtonItem btnActualizar;
        private DevComponents.DotNetBar.ButtonItem btnActualizarPreparacion;
        private DevComponents.DotNetBar.ButtonItem btnActulaizarAlimentoPersonalizado;
        internal DevComponents.DotNetBar.ButtonItem btnAgregar;
        private DevComponents.DotNetBar.ButtonItem btnAgregar2;
        private DevComponents.DotNetBar.ButtonItem btnAgregarColumnas;
        private DevComponents.DotNetBar.ButtonItem btnAgregarColumnas2;
        private DevComponents.DotNetBar.ButtonItem btnAgregarListaPrecios;
        private DevComponents.DotNetBar.ButtonItem btnAgregarMas;
        private DevComponents.DotNetBar.ButtonItem btnAgregarX;
        private DevComponents.DotNetBar.ButtonItem btnAlertas;
        private DevComponents.DotNetBar.ButtonItem btnAlimento;
        private DevComponents.DotNetBar.ButtonItem btnAlimento2;
        private DevComponents.DotNetBar.ButtonItem btnAlimentosPer;
        private DevComponents.DotNetBar.ButtonItem btnAlimentosPer2;
        private DevComponents.DotNetBar.ButtonItem btnAnotacion2;
        private DevComponents.DotNetBar.ButtonItem btnAnotacion3;
        private DevComponents.DotNetBar.ButtonItem btnAnteriorProblema;
        private DevComponents.DotNetBar.ButtonItem btnAportes1;
        private DevComponents.DotNetBar.ButtonItem btnAportes2;
        private DevComponents.DotNetBar.ButtonItem btnArchivosGenerados;
        private DevComponents.DotNetBar.ButtonItem btnAtras;
        private DevComponents.DotNetBar.ButtonItem btnAyuda;
        private DevComponents.DotNetBar.ButtonItem btnBackupProyecto;
        private DevComponents.DotNetBar.ButtonItem btnBiblioteca;
        private DevComponents.DotNetBar.ButtonItem btnBorrarListaPrecios;
        private DevComponents.DotNetBar.ButtonItem btnBuscar2;
        private DevComponents.DotNetBar.ButtonItem btnBuscar3;
        private DevComponents.DotNetBar.ButtonItem btnCambiarAlimento1;
        private DevComponents.DotNetBar.ButtonItem btnCambiarAlimento2;
        private DevComponents.DotNetBar.ButtonItem btnCambiarNombreListaPrecios;
        private DevComponents.DotNetBar.ButtonItem btnCargarPrecios;
        private DevComponents.DotNetBar.ButtonItem btnCarpetaPlantillas;
        internal DevComponents.DotNetBar.ButtonItem btnCentroSoporte;
        private DevComponents.DotNetBar.ButtonItem btnCerrarHeaderEvaluacion;
        private DevComponents.DotNetBar.ButtonItem btnCiclo;
        private DevComponents.DotNetBar.ButtonItem btnCiclo3;
        private DevComponents.DotNetBar.ButtonItem btnComida;
        private DevComponents.DotNetBar.ButtonItem btnComidas3;
        internal DevComponents.DotNetBar.ButtonItem btnComprar;
        private DevComponents.DotNetBar.ButtonItem btnConfigMenusPlus;
        private DevComponents.DotNetBar.ButtonItem btnConfiguracionProyecto;
        private DevComponents.DotNetBar.ButtonItem btnConfigurarInternet;
        private DevComponents.DotNetBar.ButtonItem btnContactenos;
        internal DevComponents.DotNetBar.ButtonItem btnContactenos2;
        private DevComponents.DotNetBar.ButtonItem btnContar;
        private DevComponents.DotNetBar.ButtonItem btnContenedor2;
        private DevComponents.DotNetBar.ButtonItem btnContenedor3;
        private DevComponents.DotNetBar.ButtonItem btnCopiarPesoGrupo;
        private DevComponents.DotNetBar.ButtonItem btnCopiarPesoGrupo2;
        private DevComponents.DotNetBar.ButtonItem btnCostoAlimentos;
        private DevComponents.DotNetBar.ButtonItem btnCrearMinutaPatron;
        internal DevComponents.DotNetBar.ButtonItem btnDeshacer;
        private DevComponents.DotNetBar.ButtonItem btnDetalles;
        private DevComponents.DotNetBar.ButtonItem btnDoble;
        private DevComponents.DotNetBar.ButtonItem btnDoble2;
        private DevComponents.DotNetBar.ButtonItem btnDuplicarListaPrecios;
        private DevComponents.DotNetBar.ButtonItem btnEditar;
        private DevComponents.DotNetBar.ButtonItem btnEditorPlantillas;
        private DevComponents.DotNetBar.ButtonItem btnEvaluacion;
        private DevComponents.DotNetBar.ButtonItem btnExportar;
        private DevComponents.DotNetBar.ButtonItem btnFiltrarAlimentos;
        private DevComponents.DotNetBar.ButtonItem btnFiltrarAlimentos3;
        private DevComponents.DotNetBar.ButtonItem btnGenerarReportes;
        private DevComponents.DotNetBar.ButtonItem btnGraficoNutricional;
        private DevComponents.DotNetBar.ButtonItem btnGrupos;
        private DevComponents.DotNetBar.ButtonItem btnGrupos3;
        private DevComponents.DotNetBar.ButtonItem btnGuardar2;
        private DevComponents.DotNetBar.ButtonItem btnGuardarRec;
        private DevComponents.DotNetBar.ButtonItem btnHistoriaNutricional;
        private DevComponents.DotNetBar.ButtonItem btnImportarArchivo;
        internal DevComponents.DotNetBar.ButtonItem btnImportarExcel;
        private DevComponents.DotNetBar.ButtonItem btnIntercambios;
        private DevComponents.DotNetBar.ButtonItem btnLicencia;
        internal DevComponents.DotNetBar.ButtonItem btnManualUsuario;
        private DevComponents.DotNetBar.ButtonItem btnMedidasCaseras;
        private DevComponents.DotNetBar.ButtonItem btnMenu;
        private DevComponents.DotNetBar.ButtonItem btnMenu3;
        private DevComponents.DotNetBar.ButtonItem btnMenuAgregar;
        private DevComponents.DotNetBar.ButtonItem btnMenuIngesta;
        private DevComponents.DotNetBar.ButtonItem btnMenuIngesta2;
        private DevComponents.DotNetBar.ButtonItem btnMenuPatron;
        private DevComponents.DotNetBar.ButtonItem btnMenuPlan;
        private DevComponents.DotNetBar.ButtonItem btnMenuPlan2;
        private DevComponents.DotNetBar.ButtonItem btnMenuSistema;
        private DevComponents.DotNetBar.ButtonItem btnMetodosCoccion;
        private DevComponents.DotNetBar.ButtonItem btnMinutaPatron2;
        private DevComponents.DotNetBar.ButtonItem btnModificarListaPrecios;
        private DevComponents.DotNetBar.ButtonItem btnMoverElemento;
        internal DevComponents.DotNetBar.ButtonItem btnNuevo2;
        private DevComponents.DotNetBar.ButtonItem btnNutrientes;
        private DevComponents.DotNetBar.ButtonItem btnNutrientes3;
        private DevComponents.DotNetBar.ButtonItem btnOpcionesMenusPlus;
        private DevComponents.DotNetBar.ButtonItem btnOpcionesProyecto;
        private DevComponents.DotNetBar.ButtonItem btnOpcionesProyecto2;
        private DevComponents.DotNetBar.ButtonItem btnPerAlimentosMenu2;
        private DevComponents.DotNetBar.ButtonItem btnPerAlimentosProyecto2;
        private DevComponents.DotNetBar.ButtonItem btnPersona;
        private DevComponents.DotNetBar.ButtonItem btnPersona2;
        private DevComponents.DotNetBar.ButtonItem btnPersonalizar;
        private DevComponents.DotNetBar.ButtonItem btnPersonalizar2;
        private DevComponents.DotNetBar.ButtonItem btnPersonalizar3;
        private DevComponents.DotNetBar.ButtonItem btnPersonalizarMenu;
        private DevComponents.DotNetBar.ButtonItem btnPortapapeles;
        private DevComponents.DotNetBar.ButtonItem btnPrecios;
        private DevComponents.DotNetBar.ButtonItem btnPreciosAlimentos;
        private DevComponents.DotNetBar.ButtonItem btnPreciosAlimentos2;
        private DevComponents.DotNetBar.ButtonItem btnPreparacion;
        private DevComponents.DotNetBar.ButtonItem btnPreparacion2;
        private DevComponents.DotNetBar.ButtonItem btnPreparaciones2;
        private DevComponents.DotNetBar.ButtonItem btnPreparaciones3;
        private DevComponents.DotNetBar.ButtonItem btnProblemas;
        private DevComponents.DotNetBar.ButtonItem btnProblemas2;
        private DevComponents.DotNetBar.ButtonItem btnProblemas3;
        private DevComponents.DotNetBar.ButtonItem btnPropiedades;
        private DevComponents.DotNetBar.ButtonItem btnPropiedades2;
        private DevComponents.DotNetBar.ButtonItem btnProxy;
        private DevComponents.DotNetBar.ButtonItem btnProyecto;
        private DevComponents.DotNetBar.ButtonItem btnProyecto2;
        private DevComponents.DotNetBar.ButtonItem btnRecCargar;
        private DevComponents.DotNetBar.ButtonItem btnRecargarAlimentoPersonalizado;
        private DevComponents.DotNetBar.ButtonItem btnRecargarPreparacion;
        private DevComponents.DotNetBar.ButtonItem btnRecargarPreparacionesPatron;
        private DevComponents.DotNetBar.ButtonItem btnRecargarTodasPreparaciones;
        private DevComponents.DotNetBar.ButtonItem btnRecargarTodosAlimentosPersonalizados;
        private DevComponents.DotNetBar.ButtonItem btnRecomendaciones;
        private DevComponents.DotNetBar.ButtonItem btnRecomendaciones2;
        internal DevComponents.DotNetBar.ButtonItem btnRegistrar;
        internal DevComponents.DotNetBar.ButtonItem btnRehacer;
        internal DevComponents.DotNetBar.ButtonItem btnRestaurarProyecto;
        private DevComponents.DotNetBar.ButtonItem btnRienConsultar;
        private DevComponents.DotNetBar.ButtonItem btnSemana;
        private DevComponents.DotNetBar.ButtonItem btnSemana3;
        private DevComponents.DotNetBar.ButtonItem btnSiguienteProblema;
        private DevComponents.DotNetBar.ButtonItem btnSiguienteProblema2;
        internal DevComponents.DotNetBar.ButtonItem btnSitioWeb;
        private DevComponents.DotNetBar.ButtonItem btnUtilizados;
        private DevComponents.DotNetBar.ButtonItem btnUtilizados2;
        internal DevComponents.DotNetBar.ButtonItem btnVideos;
        private DevComponents.DotNetBar.ButtonItem btnVisita;
        private DevComponents.DotNetBar.ButtonItem btnVisita2;
        private DevComponents.DotNetBar.ButtonItem btnVistaPrevia;
        private DevComponents.DotNetBar.ButtonItem btnVisualizacion;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private DevComponents.DotNetBar.ButtonItem buttonItem21;
        private DevComponents.DotNetBar.ButtonItem buttonItem27;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem47;
        private DevComponents.DotNetBar.ButtonItem buttonItem48;
        private DevComponents.DotNetBar.ButtonItem buttonItem49;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        internal DevComponents.DotNetBar.ComboBoxItem cboxCompararGrupos;
        internal DevComponents.DotNetBar.ComboBoxItem cboxPrecios;
        private DevComponents.DotNetBar.CheckBoxItem cboxRecMenu;
        private DevComponents.DotNetBar.CheckBoxItem cboxRecProyecto;
        private DevComponents.DotNetBar.ComboBoxItem cboxRedondear;
        private DevComponents.DotNetBar.ComboBoxItem cboxTruncar;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem13;
        private DevComponents.DotNetBar.CheckBoxItem checkTruncar;
        private DevComponents.DotNetBar.CheckBoxItem chk1978;
        private DevComponents.DotNetBar.CheckBoxItem chk2005;
        private DevComponents.DotNetBar.CheckBoxItem chk2015;
        private DevComponents.DotNetBar.CheckBoxItem chk2018;
        internal DevComponents.DotNetBar.CheckBoxItem chkCantidad;
        internal DevComponents.DotNetBar.CheckBoxItem chkCantidad2;
        internal DevComponents.DotNetBar.CheckBoxItem chkCosto;
        internal DevComponents.DotNetBar.CheckBoxItem chkCosto2;
        internal DevComponents.DotNetBar.CheckBoxItem chkDescripcion;
        internal DevComponents.DotNetBar.CheckBoxItem chkDescripcion2;
        internal DevComponents.DotNetBar.CheckBoxItem chkFrecuencia;
        internal DevComponents.DotNetBar.CheckBoxItem chkFrecuencia2;
        internal DevComponents.DotNetBar.CheckBoxItem chkFuente;
        internal DevComponents.DotNetBar.CheckBoxItem chkFuente2;
        internal DevComponents.DotNetBar.CheckBoxItem chkNombreconFuente;
        internal DevComponents.DotNetBar.CheckBoxItem chkNombreconFuente2;
        internal DevComponents.DotNetBar.CheckBoxItem chkParteComestible;
        private DevComponents.DotNetBar.CheckBoxItem chkPersonalizado;
        internal DevComponents.DotNetBar.CheckBoxItem chkPesoBruto;
        internal DevComponents.DotNetBar.CheckBoxItem chkPesoBruto2;
        internal DevComponents.DotNetBar.CheckBoxItem chkPesoCocido;
        internal DevComponents.DotNetBar.CheckBoxItem chkPesoCocido2;
        internal DevComponents.DotNetBar.CheckBoxItem chkPorcentajeObjetivo;
        internal DevComponents.DotNetBar.CheckBoxItem chkPorcentajeObjetivo2;
        internal DevComponents.DotNetBar.CheckBoxItem chkPorcion;
        internal DevComponents.DotNetBar.CheckBoxItem chkPorcion2;
        private DevComponents.DotNetBar.CheckBoxItem chkUsda;
        internal DevComponents.DotNetBar.ComboBoxItem comboCiclos;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.Editors.ComboItem comboItem28;
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem30;
        private DevComponents.Editors.ComboItem comboItem31;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.DotNetBar.ItemContainer containerAlertasAmdr;
        private DevComponents.DotNetBar.ItemContainer containerCaloresAmdr;
        private DevComponents.DotNetBar.ItemContainer containerProblemasDiseño;
        private DevComponents.DotNetBar.ItemContainer containerHistoriaNutricional;
        internal TormeRa.Controles.ucBuscarEnProyecto controlBuscarEnProyecto;
        internal TormeRa.Controles.ucMenuActual controlMenuActual;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem4;
        private DevComponents.DotNetBar.DockContainerItem dockInfoControl;
        private System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        private DevComponents.DotNetBar.Controls.Flyout flyoutEdicion;
        private DevComponents.DotNetBar.Controls.Flyout flyoutTabs;
        private DevComponents.DotNetBar.Metro.MetroToolbar headerEvaluacion;
        private DevComponents.DotNetBar.Metro.MetroToolbar headerSinInternet;
        private DevComponents.DotNetBar.Metro.MetroToolbar headerSinSoporte;
        private DevComponents.DotNetBar.Metro.MetroToolbar headerSoloLectura;
        private System.Windows.Forms.ImageList ilAgregar;
        internal System.Windows.Forms.ImageList ilLarge;
        private System.Windows.Forms.ImageList ilNavegacion;
        internal System.Windows.Forms.ImageList ilSmall;
        private DevComponents.DotNetBar.SuperTabItem itemBuscar;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.SuperTabItem itemInspector;
        private DevComponents.Editors.ComboItem itemRecMenu;
        private DevComponents.Editors.ComboItem itemRecProyecto;
        private DevComponents.DotNetBar.SuperTabItem itemRecomendaciones;
        private DevComponents.DotNetBar.SuperTabItem itemUtilizados;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.LabelItem labelItem22;
        private DevComponents.DotNetBar.LabelItem labelItem23;
        private DevComponents.DotNetBar.LabelItem labelItem24;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.LabelItem labelItem26;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.LabelItem labelItem29;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem30;
        private DevComponents.DotNetBar.LabelItem labelItem31;
        private DevComponents.DotNetBar.LabelItem labelItem32;
        private DevComponents.DotNetBar.LabelItem labelItem33;
        private DevComponents.DotNetBar.LabelItem labelItem34;
        private DevComponents.DotNetBar.LabelItem labelItem35;
        private DevComponents.DotNetBar.LabelItem labelItem36;
        private DevComponents.DotNetBar.LabelItem labelItem37;
        private DevComponents.DotNetBar.LabelItem labelItem38;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.LabelItem labelSinAlertas;
        private DevComponents.DotNetBar.LabelItem lblAlimentos;
        private DevComponents.DotNetBar.LabelItem lblAlimentosTabla;
        private DevComponents.DotNetBar.LabelItem lblDivDer;
        private DevComponents.DotNetBar.LabelItem lblDivIzq;
        private DevComponents.DotNetBar.LabelItem lblHistoriaNutricional;
        private DevComponents.DotNetBar.LabelItem lblMenus;
        private DevComponents.DotNetBar.LabelItem lblMinutasPatron;
        private DevComponents.DotNetBar.LabelItem lblPersonalizados;
        private DevComponents.DotNetBar.LabelItem lblPersonas;
        private DevComponents.DotNetBar.LabelItem lblPrecios;
        private DevComponents.DotNetBar.LabelItem lblPreparaciones;
        private DevComponents.DotNetBar.LabelItem lblSemanas;
        private DevComponents.DotNetBar.LabelItem lblSinInternet;
        private DevComponents.DotNetBar.LabelItem lblVersion;
        private DevComponents.DotNetBar.LabelItem lblVisitas;
        internal DevComponents.DotNetBar.Metro.MetroAppButton metroAppButton;
        private DevComponents.DotNetBar.Metro.MetroShell metroShell1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        internal DevComponents.DotNetBar.ButtonItem miAbrirProyecto;
        private DevComponents.DotNetBar.ButtonItem miExportarMenus2;
        private DevComponents.DotNetBar.ButtonItem miGuardarProyecto;
        private DevComponents.DotNetBar.ButtonItem miGuardarProyectoComo;
        private DevComponents.DotNetBar.ButtonItem miSalir;
        private System.Windows.Forms.StatusStrip miniToolStrip;
        private DevComponents.DotNetBar.SuperTabControlPanel panelAportes;
        private DevComponents.DotNetBar.SuperTabControlPanel panelBuscar;
        private DevComponents.DotNetBar.SuperTabControlPanel panelComenzar;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer8;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.SuperTabControlPanel panelInspector;
        private DevComponents.DotNetBar.SuperTabControlPanel panelRecientes;
        private DevComponents.DotNetBar.PanelEx panelUbicacion;
        private DevComponents.DotNetBar.SuperTabControlPanel panelUtilizados2;
        private DevComponents.DotNetBar.PanelEx pnlWarning;
        private DevComponents.DotNetBar.ButtonItem qatActualizar;
        internal DevComponents.DotNetBar.ButtonItem qatBajar1;
        internal DevComponents.DotNetBar.ButtonItem qatBajar2;
        private DevComponents.DotNetBar.ButtonItem qatBorrar2;
        private DevComponents.DotNetBar.ButtonItem qatBorrar3;
        private DevComponents.DotNetBar.ButtonItem qatContraer1;
        private DevComponents.DotNetBar.ButtonItem qatContraer2;
        private DevComponents.DotNetBar.ButtonItem qatCopiar2;
        private DevComponents.DotNetBar.ButtonItem qatCopiar3;
        private DevComponents.DotNetBar.ButtonItem qatCortar2;
        private DevComponents.DotNetBar.ButtonItem qatCortar3;
        internal DevComponents.DotNetBar.ButtonItem qatDerecha1;
        internal DevComponents.DotNetBar.ButtonItem qatDerecha2;
        private DevComponents.DotNetBar.ButtonItem qatExpandir1;
        private DevComponents.DotNetBar.ButtonItem qatExpandir2;
        internal DevComponents.DotNetBar.ButtonItem qatIzquierda1;
        internal DevComponents.DotNetBar.ButtonItem qatIzquierda2;
        private DevComponents.DotNetBar.ButtonItem qatModificar1;
        private DevComponents.DotNetBar.ButtonItem qatModificar3;
        private DevComponents.DotNetBar.ButtonItem qatOrdenar;
        private DevComponents.DotNetBar.ButtonItem qatPegar2;
        private DevComponents.DotNetBar.ButtonItem qatPegar3;
        internal DevComponents.DotNetBar.ButtonItem qatRedo;
        internal DevComponents.DotNetBar.ButtonItem qatSubir1;
        internal DevComponents.DotNetBar.ButtonItem qatSubir2;
        internal DevComponents.DotNetBar.ButtonItem qatUndo;
        private FlexCel.Report.FlexCelReport reportePersona;
        private BrightIdeasSoftware.SimpleItemStyle simpleItemStyle1;
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitPropiedades;
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitTrabajo;
        internal DevComponents.DotNetBar.Metro.MetroStatusBar statusBar;
        internal DevComponents.DotNetBar.SuperTabStrip stripGrupos;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        internal DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.CheckBoxItem switch1978;
        private DevComponents.DotNetBar.CheckBoxItem switch2005;
        private DevComponents.DotNetBar.CheckBoxItem switch2015;
        private DevComponents.DotNetBar.CheckBoxItem switch2018;
        internal DevComponents.DotNetBar.SwitchButtonItem switchAlertarPorAMDR2;
        internal DevComponents.DotNetBar.SwitchButtonItem switchAlertasPorAMDR;
        internal DevComponents.DotNetBar.SwitchButtonItem switchCaloriasTotalesAMDR;
        internal DevComponents.DotNetBar.SwitchButtonItem switchCaloriasTotalesAMDR2;
        private DevComponents.DotNetBar.CheckBoxItem switchPersonalizado;
        private DevComponents.DotNetBar.CheckBoxItem switchUsda;
        private DevComponents.DotNetBar.SuperTabItem tabComenzar;
        private DevComponents.DotNetBar.SuperTabItem tabRecientes;
        private DevComponents.DotNetBar.SuperTabControl tcDer;
        private DevComponents.DotNetBar.SuperTabControl tcIzquierda;
        private DevComponents.DotNetBar.Controls.WarningBox wboxActualizacion;

        private void InitializeComponentPart3()
        {
            this.labelItem13.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem13.FontBold = true;
            this.labelItem13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.PaddingBottom = 1;
            this.labelItem13.PaddingTop = 1;
            this.labelItem13.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem13.Text = "Historia nutricional";
            this.btnPersona.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPersona.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnPersona.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPersona.Name = "btnPersona";
            this.btnPersona.Text = "Persona";
            this.btnVisita2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnVisita2.Name = "btnVisita2";
            this.btnVisita2.Text = "Visita";
            this.btnMenuIngesta.BeginGroup = true;
            this.btnMenuIngesta.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuIngesta.Enabled = false;
            this.btnMenuIngesta.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMenuIngesta.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuIngesta.Name = "btnMenuIngesta";
            this.btnMenuIngesta.Text = "Menú Ingesta";
            this.btnMenuPlan.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPlan.Enabled = false;
            this.btnMenuPlan.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMenuPlan.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuPlan.Name = "btnMenuPlan";
            this.btnMenuPlan.Text = "Menú Plan";
            this.btnAlimentosPer.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnAlimentosPer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlimentosPer.Name = "btnAlimentosPer";
            this.btnAlimentosPer.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAlimentosPer.Symbol = "\uF091";
            this.btnAlimentosPer.Text = "Alimentos";
            this.btnPreparaciones3.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnPreparaciones3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreparaciones3.Name = "btnPreparaciones3";
            this.btnPreparaciones3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPreparaciones3.Symbol = "\uF005";
            this.btnPreparaciones3.Text = "Preparaciones";
            this.btnPreciosAlimentos2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreciosAlimentos2.Name = "btnPreciosAlimentos2";
            this.btnPreciosAlimentos2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPreciosAlimentos2.Symbol = "\uF0D6";
            this.btnPreciosAlimentos2.Text = "Precios de alimentos";
            this.btnAlertas.AutoExpandOnClick = true;
            this.btnAlertas.BeginGroup = true;
            this.btnAlertas.ImagePaddingHorizontal = 4;
            this.btnAlertas.ImagePaddingVertical = 2;
            this.btnAlertas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlertas.Name = "btnAlertas";
            this.btnAlertas.NotificationMarkOffset = new System.Drawing.Point(5, 0);
            this.btnAlertas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnAlertas.NotificationMarkSize = 15;
            this.btnAlertas.NotificationMarkText = "3";
            this.btnAlertas.PopupFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlertas.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnAlertas.ShowSubItems = false;
            this.btnAlertas.SplitButton = true;
            this.btnAlertas.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.containerProblemasDiseño,
            this.containerAlertasAmdr,
            this.containerCaloresAmdr,
            this.labelSinAlertas});
            this.superTooltip1.SetSuperTooltip(this.btnAlertas, new DevComponents.DotNetBar.SuperTooltipInfo("Notificaciones", "", "Muestra las notificaciones del proyecto.\r\n\r\nLas notificaciones pueden ser problemas de" +
        " diseño de menús o nuevas configuraciones que hay que tener en cuenta en MenusPlu" +
        "s", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnAlertas.Symbol = "59381";
            this.btnAlertas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAlertas.Text = "Notificaciones";
            this.btnAlertas.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
            this.containerProblemasDiseño.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerProblemasDiseño.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerProblemasDiseño.Name = "containerProblemasDiseño";
            this.containerProblemasDiseño.ResizeItemsToFit = false;
            this.containerProblemasDiseño.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem33,
            this.btnProblemas});
            this.containerProblemasDiseño.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerProblemasDiseño.TitleText = "Problemas de diseño";
            this.labelItem33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem33.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem33.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem33.ForeColor = System.Drawing.Color.Black;
            this.labelItem33.Name = "labelItem33";
            this.labelItem33.PaddingBottom = 1;
            this.labelItem33.PaddingLeft = 10;
            this.labelItem33.PaddingTop = 1;
            this.labelItem33.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem33.Text = "Muestra problemas más frecuentes de diseño de menús como son:  elementos repetido" +
    "s, ubicación incorrecta de preparaciones o alimentos\r\n";
            this.labelItem33.Width = 300;
            this.labelItem33.WordWrap = true;
            this.btnProblemas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnProblemas.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProblemas.ForeColor = System.Drawing.Color.Black;
            this.btnProblemas.ImagePaddingHorizontal = 16;
            this.btnProblemas.Name = "btnProblemas";
            this.btnProblemas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnProblemas.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnProblemas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProblemas.Text = "Problemas";
            this.containerAlertasAmdr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.BeginGroup = true;
            this.containerAlertasAmdr.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerAlertasAmdr.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerAlertasAmdr.Name = "containerAlertasAmdr";
            this.containerAlertasAmdr.ReserveLeftSpace = true;
            this.containerAlertasAmdr.ResizeItemsToFit = false;
            this.containerAlertasAmdr.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem32,
            this.switchAlertasPorAMDR});
            this.containerAlertasAmdr.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerAlertasAmdr.TitleText = "Alertas por AMDR";
            this.labelItem32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem32.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem32.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem32.ForeColor = System.Drawing.Color.Black;
            this.labelItem32.Name = "labelItem32";
            this.labelItem32.PaddingBottom = 1;
            this.labelItem32.PaddingLeft = 10;
            this.labelItem32.PaddingTop = 1;
            this.labelItem32.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem32.Text = "Ahora por defecto las alertas de macronutrientes se calculan por el AMDR del nutr" +
    "iente respecto a la recomendación.";
            this.labelItem32.Width = 300;
            this.labelItem32.WordWrap = true;
            this.switchAlertasPorAMDR.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchAlertasPorAMDR.Name = "switchAlertasPorAMDR";
            this.switchAlertasPorAMDR.OffText = "NO";
            this.switchAlertasPorAMDR.OnText = "SI";
            this.switchAlertasPorAMDR.Text = "Alertas por AMDR";
            this.containerCaloresAmdr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.BeginGroup = true;
            this.containerCaloresAmdr.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerCaloresAmdr.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerCaloresAmdr.Name = "containerCaloresAmdr";
            this.containerCaloresAmdr.ResizeItemsToFit = false;
            this.containerCaloresAmdr.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem35,
            this.switchCaloriasTotalesAMDR2});
            this.containerCaloresAmdr.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerCaloresAmdr.TitleText = "Calculo de cálorias para AMDR";
            this.labelItem35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem35.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem35.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem35.ForeColor = System.Drawing.Color.Black;
            this.labelItem35.Name = "labelItem35";
            this.labelItem35.PaddingBottom = 1;
            this.labelItem35.PaddingLeft = 10;
            this.labelItem35.PaddingTop = 1;
            this.labelItem35.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem35.Text = "Ahora por defecto para calcular las calorías aportadas  se utiliza el valor de l" +
    "as calorías del nutriente.";
            this.labelItem35.Width = 300;
            this.labelItem35.WordWrap = true;
            this.switchCaloriasTotalesAMDR2.Margin.Left = 16;
            this.switchCaloriasTotalesAMDR2.Name = "switchCaloriasTotalesAMDR2";
            this.switchCaloriasTotalesAMDR2.OffText = "NO";
            this.switchCaloriasTotalesAMDR2.OnText = "SI";
            this.switchCaloriasTotalesAMDR2.Text = "Calcular calorías  AMDR por total";
            this.labelSinAlertas.BackColor = System.Drawing.Color.White;
            this.labelSinAlertas.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelSinAlertas.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelSinAlertas.ForeColor = System.Drawing.Color.Black;
            this.labelSinAlertas.Name = "labelSinAlertas";
            this.labelSinAlertas.PaddingBottom = 1;
            this.labelSinAlertas.PaddingLeft = 10;
            this.labelSinAlertas.PaddingTop = 1;
            this.labelSinAlertas.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelSinAlertas.Text = "No tenemos ninguna notificación para mostrarte ahora mismo";
            this.labelSinAlertas.Width = 300;
            this.labelSinAlertas.WordWrap = true;
            this.labelItem25.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem25.Name = "labelItem25";
            this.labelItem25.Text = " ";
            this.btnPersonalizarMenu.AutoExpandOnClick = true;
            this.btnPersonalizarMenu.BeginGroup = true;
            this.btnPersonalizarMenu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnPersonalizarMenu.Name = "btnPersonalizarMenu";
            this.btnPersonalizarMenu.ShowSubItems = false;
            this.btnPersonalizarMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersonalizar3,
            this.labelItem19,
            this.btnPerAlimentosMenu2,
            this.btnPerAlimentosProyecto2,
            this.btnRecargarTodosAlimentosPersonalizados,
            this.labelItem20,
            this.btnRecargarTodasPreparaciones,
            this.labelItem1,
            this.btnRecargarPreparacionesPatron,
            this.labelItem36,
            this.btnCrearMinutaPatron});
            this.btnPersonalizarMenu.Symbol = "\uF0D0";
            this.btnPersonalizarMenu.Text = "Personalizar";
            this.btnPersonalizar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnPersonalizar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPersonalizar3.Name = "btnPersonalizar3";
            this.btnPersonalizar3.Text = "Personalizar";
            this.labelItem19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem19.BeginGroup = true;
            this.labelItem19.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem19.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem19.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem19.FontBold = true;
            this.labelItem19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem19.Name = "labelItem19";
            this.labelItem19.PaddingBottom = 1;
            this.labelItem19.PaddingTop = 1;
            this.labelItem19.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem34});
            this.labelItem19.Text = "  Alimentos personalizados";
            this.labelItem34.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem34.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem34.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem34.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem34.FontBold = true;
            this.labelItem34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem34.Name = "labelItem34";
            this.labelItem34.PaddingBottom = 1;
            this.labelItem34.PaddingTop = 1;
            this.labelItem34.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem34.Text = "  Alimentos personalizados";
            this.btnPerAlimentosMenu2.Name = "btnPerAlimentosMenu2";
            this.btnPerAlimentosMenu2.Text = "Personalizar alimentos del Menú Actual";
            this.btnPerAlimentosProyecto2.Name = "btnPerAlimentosProyecto2";
            this.btnPerAlimentosProyecto2.Text = "Personalizar alimentos del Proyecto";
            this.btnRecargarTodosAlimentosPersonalizados.BeginGroup = true;
            this.btnRecargarTodosAlimentosPersonalizados.Name = "btnRecargarTodosAlimentosPersonalizados";
            this.btnRecargarTodosAlimentosPersonalizados.Symbol = "\uF021";
            this.btnRecargarTodosAlimentosPersonalizados.SymbolSize = 15F;
            this.btnRecargarTodosAlimentosPersonalizados.Text = "Recargar los métodos de cocción";
            this.labelItem20.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem20.BeginGroup = true;
            this.labelItem20.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem20.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem20.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem20.FontBold = true;
            this.labelItem20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem20.Name = "labelItem20";
            this.labelItem20.PaddingBottom = 1;
            this.labelItem20.PaddingTop = 1;
            this.labelItem20.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem20.Text = "  Preparaciones personalizadas";
            this.btnRecargarTodasPreparaciones.Name = "btnRecargarTodasPreparaciones";
            this.btnRecargarTodasPreparaciones.Symbol = "\uF021";
            this.btnRecargarTodasPreparaciones.SymbolSize = 15F;
            this.btnRecargarTodasPreparaciones.Text = "Recargar las preparaciones personalizadas";
            this.labelItem1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem1.BeginGroup = true;
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem1.FontBold = true;
            this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem1.Text = "  Preparaciones de minuta patrón";
            this.btnRecargarPreparacionesPatron.Name = "btnRecargarPreparacionesPatron";
            this.btnRecargarPreparacionesPatron.Symbol = "\uF021";
            this.btnRecargarPreparacionesPatron.SymbolSize = 15F;
            this.btnRecargarPreparacionesPatron.Text = "Recargar las preparaciones de minuta patrón";
            this.labelItem36.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem36.BeginGroup = true;
            this.labelItem36.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem36.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem36.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem36.FontBold = true;
            this.labelItem36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem36.Name = "labelItem36";
            this.labelItem36.PaddingBottom = 1;
            this.labelItem36.PaddingTop = 1;
            this.labelItem36.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem38});
            this.labelItem36.Text = "  Minuta patrón";
            this.labelItem38.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem38.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem38.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem38.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem38.FontBold = true;
            this.labelItem38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem38.Name = "labelItem38";
            this.labelItem38.PaddingBottom = 1;
            this.labelItem38.PaddingTop = 1;
            this.labelItem38.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem38.Text = "  Alimentos personalizados";
            this.btnCrearMinutaPatron.Name = "btnCrearMinutaPatron";
            this.btnCrearMinutaPatron.Symbol = "\uF073";
            this.btnCrearMinutaPatron.SymbolSize = 15F;
            this.btnCrearMinutaPatron.Text = "Crear minuta patrón del ciclo";
            this.btnCrearMinutaPatron.Click += new System.EventHandler(this.btnCrearMinutaPatron_Click);
            this.btnProyecto.AutoExpandOnClick = true;
            this.btnProyecto.BeginGroup = true;
            this.btnProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnProyecto.Name = "btnProyecto";
            this.btnProyecto.ShowSubItems = false;
            this.btnProyecto.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNutrientes3,
            this.btnRecomendaciones,
            this.btnGrupos3,
            this.btnComidas3,
            this.btnExportar,
            this.labelItem37,
            this.btnFiltrarAlimentos,
            this.labelItem8,
            this.switchAlertarPorAMDR2,
            this.switchCaloriasTotalesAMDR,
            this.labelItem9,
            this.btnOpcionesProyecto});
            this.btnProyecto.Symbol = "59507";
            this.btnProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProyecto.Text = "Proyecto";
            this.btnNutrientes3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNutrientes3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNutrientes3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnNutrientes3.Name = "btnNutrientes3";
            this.btnNutrientes3.Symbol = "\uF043";
            this.btnNutrientes3.SymbolSize = 15F;
            this.btnNutrientes3.Text = "Nutrientes";
            this.btnRecomendaciones.AlternateShortCutText = "Ctrl+R";
            this.btnRecomendaciones.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecomendaciones.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRecomendaciones.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnRecomendaciones.Name = "btnRecomendaciones";
            this.btnRecomendaciones.SubItemsExpandWidth = 14;
            this.btnRecomendaciones.Symbol = "\uF004";
            this.btnRecomendaciones.SymbolSize = 15F;
            this.btnRecomendaciones.Text = "Recomendaciones";
            this.btnGrupos3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGrupos3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGrupos3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnGrupos3.Name = "btnGrupos3";
            this.btnGrupos3.Symbol = "\uF0C0";
            this.btnGrupos3.SymbolSize = 15F;
            this.btnGrupos3.Text = "Grupos de personas";
            this.btnComidas3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnComidas3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnComidas3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnComidas3.Name = "btnComidas3";
            this.btnComidas3.Symbol = "\uF0F5";
            this.btnComidas3.SymbolSize = 15F;
            this.btnComidas3.Text = "Tiempos de comida  y grupos de alimentos (Componentes)";
            this.btnExportar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Symbol = "\uF0E7";
            this.btnExportar.Text = "Generar reportes";
            this.labelItem37.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem37.BeginGroup = true;
            this.labelItem37.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem37.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem37.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem37.FontBold = true;
            this.labelItem37.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem37.Name = "labelItem37";
            this.labelItem37.PaddingBottom = 1;
            this.labelItem37.PaddingTop = 1;
            this.labelItem37.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem37.Text = "  Alimentos";
            this.btnFiltrarAlimentos.AutoExpandOnClick = true;
            this.btnFiltrarAlimentos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFiltrarAlimentos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnFiltrarAlimentos.Name = "btnFiltrarAlimentos";
            this.btnFiltrarAlimentos.SplitButton = true;
            this.btnFiltrarAlimentos.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.switchPersonalizado,
            this.switch2018,
            this.switch2015,
            this.switch2005,
            this.switch1978,
            this.switchUsda});
            this.superTooltip1.SetSuperTooltip(this.btnFiltrarAlimentos, new DevComponents.DotNetBar.SuperTooltipInfo("Filtrar tablas de alimentos", "", "Selecciona las tablas de alimentos a consultar al agregar un alimento o para valid" +
        "ar los alimentos ya agregados al proyecto", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnFiltrarAlimentos.Symbol = "\uF1DE";
            this.btnFiltrarAlimentos.Text = "Fuentes de alimentos del proyecto";
            this.switchPersonalizado.AutoCollapseOnClick = false;
            this.switchPersonalizado.Name = "switchPersonalizado";
            this.switchPersonalizado.Text = "Personalizados";
            this.switch2018.AutoCollapseOnClick = false;
            this.switch2018.BeginGroup = true;
            this.switch2018.Name = "switch2018";
            this.switch2018.Text = "TCAC 2018\r\n - Tabla de Composición de Alimentos Colombianos (2018)";
            this.switch2015.AutoCollapseOnClick = false;
            this.switch2015.Name = "switch2015";
            this.switch2015.Text = "TCAC 2015\r\n - Tabla de Composición de Alimentos Colombianos (V 2015)";
            this.switch2005.AutoCollapseOnClick = false;
            this.switch2005.Name = "switch2005";
            this.switch2005.Text = "TCAC 2005\r\n - Tabla de composición de alimentos colombianos, 2005";
            this.switch1978.AutoCollapseOnClick = false;
            this.switch1978.Name = "switch1978";
            this.switch1978.Text = "ICBF 1978\r\n - Tabla de Composición de Alimentos Colombianos (1978)";
            this.switchUsda.AutoCollapseOnClick = false;
            this.switchUsda.BeginGroup = true;
            this.switchUsda.Name = "switchUsda";
            this.switchUsda.Text = "USDA SR 28\r\n - USDA National Nutrient Database for Standard Reference,\r\n    Rele" +
    "ase 28 (2015)";
            this.labelItem8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem8.BeginGroup = true;
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem8.FontBold = true;
            this.labelItem8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 1;
            this.labelItem8.PaddingTop = 1;
            this.labelItem8.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem8.Text = "  Ajustes AMDR";
            this.labelItem8.Visible = false;
            this.switchAlertarPorAMDR2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchAlertarPorAMDR2.Name = "switchAlertarPorAMDR2";
            this.switchAlertarPorAMDR2.OffText = "NO";
            this.switchAlertarPorAMDR2.OnText = "SI";
            this.superTooltip1.SetSuperTooltip(this.switchAlertarPorAMDR2, new DevComponents.DotNetBar.SuperTooltipInfo("Alertas por AMDR", "", "Ahora por defecto las alertas de macronutrientes se calculan por el AMDR del nutr" +
        "iente respecto a la recomendación.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.switchAlertarPorAMDR2.Text = "Alertas por AMDR";
            this.switchAlertarPorAMDR2.TextPadding.Left = 32;
            this.switchCaloriasTotalesAMDR.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchCaloriasTotalesAMDR.Margin.Left = 16;
            this.switchCaloriasTotalesAMDR.Name = "switchCaloriasTotalesAMDR";
            this.switchCaloriasTotalesAMDR.OffText = "NO";
            this.switchCaloriasTotalesAMDR.OnText = "SI";
            this.superTooltip1.SetSuperTooltip(this.switchCaloriasTotalesAMDR, new DevComponents.DotNetBar.SuperTooltipInfo("AMDR por calorías totales", "", "Ahora por defecto para calcular las calorías aportadas  se utiliza el valor de l" +
        "as calorías del nutriente.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.switchCaloriasTotalesAMDR.Text = "AMDR por calorías  totales";
            this.switchCaloriasTotalesAMDR.TextPadding.Left = 32;
            this.labelItem9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem9.BeginGroup = true;
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem9.FontBold = true;
            this.labelItem9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem9.Text = "  Proyecto";
            this.btnOpcionesProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpcionesProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnOpcionesProyecto.Name = "btnOpcionesProyecto";
            this.btnOpcionesProyecto.SubItemsExpandWidth = 14;
            this.btnOpcionesProyecto.Symbol = "\uF022";
            this.btnOpcionesProyecto.Text = "Propiedades del proyecto";
            this.btnBiblioteca.AutoExpandOnClick = true;
            this.btnBiblioteca.BeginGroup = true;
            this.btnBiblioteca.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnBiblioteca.Name = "btnBiblioteca";
            this.btnBiblioteca.ShowSubItems = false;
            this.btnBiblioteca.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAlimentosPer2,
            this.btnPreparaciones2,
            this.btnPreciosAlimentos,
            this.labelItem26,
            this.btnCarpetaPlantillas,
            this.btnEditorPlantillas,
            this.labelItem29,
            this.btnOpcionesMenusPlus});
            this.superTooltip1.SetSuperTooltip(this.btnBiblioteca, new DevComponents.DotNetBar.SuperTooltipInfo("Herramientas de MenusPlus", "Herramientas de MenusPlus", "Muestra aplicaciones para ajustar los recursos de MenusPlus\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnBiblioteca.Symbol = "58819";
            this.btnBiblioteca.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnBiblioteca.Text = "Herramientas";
            this.btnAlimentosPer2.BeginGroup = true;
            this.btnAlimentosPer2.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnAlimentosPer2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAlimentosPer2.Name = "btnAlimentosPer2";
            this.btnAlimentosPer2.Symbol = "\uF091";
            this.btnAlimentosPer2.Text = "Alimentos";
            this.btnPreparaciones2.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnPreparaciones2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPreparaciones2.Name = "btnPreparaciones2";
            this.btnPreparaciones2.Symbol = "\uF005";
            this.btnPreparaciones2.Text = "Preparaciones";
            this.btnPreciosAlimentos.Name = "btnPreciosAlimentos";
            this.btnPreciosAlimentos.Symbol = "\uF0D6";
            this.btnPreciosAlimentos.Text = "Precios de alimentos";
            this.labelItem26.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem26.BeginGroup = true;
            this.labelItem26.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem26.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem26.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem26.FontBold = true;
            this.labelItem26.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem26.Name = "labelItem26";
            this.labelItem26.PaddingBottom = 1;
            this.labelItem26.PaddingTop = 1;
            this.labelItem26.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem26.Text = "  Reportes";
            this.btnCarpetaPlantillas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCarpetaPlantillas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCarpetaPlantillas.Name = "btnCarpetaPlantillas";
            this.btnCarpetaPlantillas.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnCarpetaPlantillas, new DevComponents.DotNetBar.SuperTooltipInfo("Carpeta de Plantillas", "", "Muestra la carpeta donde estan ubicadas las plantillas de reportes de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnCarpetaPlantillas.Symbol = "\uF115";
            this.btnCarpetaPlantillas.SymbolSize = 15F;
            this.btnCarpetaPlantillas.Text = "Abrir carpeta de Plantillas";
            this.btnEditorPlantillas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditorPlantillas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnEditorPlantillas.Name = "btnEditorPlantillas";
            this.btnEditorPlantillas.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnEditorPlantillas, new DevComponents.DotNetBar.SuperTooltipInfo("Diseñador de Plantillas", "", "Herramienta para modificar las plantillas de reportes utilizadas por MenusPlus" +
        "", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnEditorPlantillas.Symbol = "\uF15C";
            this.btnEditorPlantillas.SymbolSize = 15F;
            this.btnEditorPlantillas.Text = "Abrir Editor de Plantillas";
            this.labelItem29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem29.BeginGroup = true;
            this.labelItem29.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem29.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem29.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem29.FontBold = true;
            this.labelItem29.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem29.Name = "labelItem29";
            this.labelItem29.PaddingBottom = 1;
            this.labelItem29.PaddingTop = 1;
            this.labelItem29.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem29.Text = "  MenusPlus";
            this.btnOpcionesMenusPlus.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpcionesMenusPlus.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnOpcionesMenusPlus.ImagePaddingHorizontal = 18;
            this.btnOpcionesMenusPlus.KeyTips = "O";
            this.btnOpcionesMenusPlus.Name = "btnOpcionesMenusPlus";
            this.btnOpcionesMenusPlus.Stretch = true;
            this.btnOpcionesMenusPlus.Symbol = "\uF085";
            this.btnOpcionesMenusPlus.Text = "Opciones de MenusPlus";
            this.btnConfiguracionProyecto.AutoExpandOnClick = true;
            this.btnConfiguracionProyecto.BeginGroup = true;
            this.btnConfiguracionProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnConfiguracionProyecto.ImagePaddingVertical = 0;
            this.btnConfiguracionProyecto.Name = "btnConfiguracionProyecto";
            this.btnConfiguracionProyecto.ShowSubItems = false;
            this.btnConfiguracionProyecto.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem13});
            this.btnConfiguracionProyecto.Symbol = "59576";
            this.btnConfiguracionProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnConfiguracionProyecto.SymbolSize = 15F;
            this.btnConfiguracionProyecto.Text = "Configuración";
            this.btnConfiguracionProyecto.Visible = false;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Reportes";
            this.buttonItem13.Visible = false;
            this.btnVisualizacion.AutoExpandOnClick = true;
            this.btnVisualizacion.BeginGroup = true;
            this.btnVisualizacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnVisualizacion.KeyTips = "W";
            this.btnVisualizacion.Name = "btnVisualizacion";
            this.btnVisualizacion.ShowSubItems = false;
            this.btnVisualizacion.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem23,
            this.btnDetalles,
            this.btnCiclo,
            this.btnDoble2,
            this.btnAgregarColumnas,
            this.labelItem21,
            this.btnBuscar2,
            this.btnUtilizados2,
            this.btnAportes2,
            this.btnPropiedades2,
            this.btnProblemas2,
            this.btnSiguienteProblema,
            this.labelItem22,
            this.btnArchivosGenerados,
            this.btnGraficoNutricional,
            this.btnVistaPrevia,
            this.buttonItem21});
            this.superTooltip1.SetSuperTooltip(this.btnVisualizacion, new DevComponents.DotNetBar.SuperTooltipInfo("Visualización", "", "Permite seleccionar la vista del área de trabajo y las diferentes ventanas y pa" +
        "neles de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.Lime, true, false, new System.Drawing.Size(0, 0)));
            this.btnVisualizacion.Symbol = "58939";
            this.btnVisualizacion.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnVisualizacion.Text = "Ver";
            this.labelItem23.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem23.BeginGroup = true;
            this.labelItem23.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem23.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem23.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem23.FontBold = true;
            this.labelItem23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem23.Name = "labelItem23";
            this.labelItem23.PaddingBottom = 1;
            this.labelItem23.PaddingTop = 1;
            this.labelItem23.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem23.Text = "  Vistas de proyecto";
            this.btnDetalles.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDetalles.Checked = true;
            this.btnDetalles.ForeColor = System.Drawing.Color.Black;
            this.btnDetalles.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDetalles.Name = "btnDetalles";
            this.btnDetalles.Stretch = true;
            this.btnDetalles.Symbol = "59631";
            this.btnDetalles.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnDetalles.Text = "Vista de detalles";
            this.btnCiclo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCiclo.ForeColor = System.Drawing.Color.Black;
            this.btnCiclo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCiclo.Name = "btnCiclo";
            this.btnCiclo.OptionGroup = "Modo";
            this.btnCiclo.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnCiclo.Symbol = "59632";
            this.btnCiclo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnCiclo.Text = "Vista de ciclo";
            this.btnDoble2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDoble2.ForeColor = System.Drawing.Color.Black;
            this.btnDoble2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDoble2.Name = "btnDoble2";
            this.btnDoble2.OptionGroup = "Modo";
            this.btnDoble2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnDoble2.Symbol = "59625";
            this.btnDoble2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnDoble2.Text = "Vista doble";
            this.btnAgregarColumnas.AutoCollapseOnClick = false;
            this.btnAgregarColumnas.AutoExpandOnClick = true;
            this.btnAgregarColumnas.BeginGroup = true;
            this.btnAgregarColumnas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarColumnas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAgregarColumnas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAgregarColumnas.Name = "btnAgregarColumnas";
            this.btnAgregarColumnas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnAgregarColumnas.SplitButton = true;
            this.btnAgregarColumnas.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPesoBruto,
            this.chkPesoCocido,
            this.chkCantidad,
            this.chkCosto,
            this.chkPorcion,
            this.chkFrecuencia,
            this.chkDescripcion,
            this.chkFuente,
            this.chkNombreconFuente,
            this.chkPorcentajeObjetivo});
            this.superTooltip1.SetSuperTooltip(this.btnAgregarColumnas, new DevComponents.DotNetBar.SuperTooltipInfo("Más detalles", "", "Permite incluir más columnas en la vista de detalles y en algunos reportes", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnAgregarColumnas.Symbol = "58422";
            this.btnAgregarColumnas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarColumnas.Text = "Más detalles";
            this.chkPesoBruto.Name = "chkPesoBruto";
            this.chkPesoBruto.Text = "Peso Bruto";
            this.chkPesoCocido.Name = "chkPesoCocido";
            this.chkPesoCocido.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem1});
            this.chkPesoCocido.Text = "Peso Cocido";
            this.checkBoxItem1.AutoCollapseOnClick = false;
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "Porción Servida";
            this.chkCantidad.Name = "chkCantidad";
            this.chkCantidad.Text = "Cantidad";
            this.chkCosto.BeginGroup = true;
            this.chkCosto.Name = "chkCosto";
            this.chkCosto.Text = "Costo";
            this.chkPorcion.Name = "chkPorcion";
            this.chkPorcion.Text = "Porción Servida";
            this.chkFrecuencia.Name = "chkFrecuencia";
            this.chkFrecuencia.Text = "Frecuencia";
            this.chkDescripcion.Name = "chkDescripcion";
            this.chkDescripcion.Text = "Descripción";
            this.chkFuente.BeginGroup = true;
            this.chkFuente.Name = "chkFuente";
            this.chkFuente.Text = "Tabla de alimentos";
            this.chkNombreconFuente.Name = "chkNombreconFuente";
            this.chkNombreconFuente.Text = "Nombre con tabla de alimentos";
            this.chkPorcentajeObjetivo.Name = "chkPorcentajeObjetivo";
            this.chkPorcentajeObjetivo.Text = "% recomendación del\r\ntiempo de comida";
            this.labelItem21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem21.BeginGroup = true;
            this.labelItem21.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem21.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem21.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem21.FontBold = true;
            this.labelItem21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem21.Name = "labelItem21";
            this.labelItem21.PaddingBottom = 1;
            this.labelItem21.PaddingTop = 1;
            this.labelItem21.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem21.Text = "  Panel";
            this.btnBuscar2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBuscar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnBuscar2.Name = "btnBuscar2";
            this.btnBuscar2.Symbol = "\uF002";
            this.btnBuscar2.Text = "Buscar";
            this.btnUtilizados2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUtilizados2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUtilizados2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnUtilizados2.Name = "btnUtilizados2";
            this.btnUtilizados2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnUtilizados2.Symbol = "\uF161";
            this.btnUtilizados2.Text = "Más utlizados";
            this.btnAportes2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAportes2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAportes2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAportes2.Name = "btnAportes2";
            this.btnAportes2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAportes2.Symbol = "\uF184";
            this.btnAportes2.Text = "Aportes del menú";
            this.btnPropiedades2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPropiedades2.Checked = true;
            this.btnPropiedades2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPropiedades2.Name = "btnPropiedades2";
            this.btnPropiedades2.Symbol = "58409";
            this.btnPropiedades2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPropiedades2.Text = "Inspector";
            this.btnProblemas2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnProblemas2.Name = "btnProblemas2";
            this.btnProblemas2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.btnProblemas2.Symbol = "57345";
            this.btnProblemas2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProblemas2.Text = "Problemas de diseño";
            this.btnSiguienteProblema.BeginGroup = true;
            this.btnSiguienteProblema.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSiguienteProblema.Name = "btnSiguienteProblema";
            this.btnSiguienteProblema.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftE);
            this.btnSiguienteProblema.Symbol = "58824";
            this.btnSiguienteProblema.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnSiguienteProblema.Text = "Siguiente problema";
            this.labelItem22.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem22.BeginGroup = true;
            this.labelItem22.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem22.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem22.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem22.FontBold = true;
            this.labelItem22.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem22.Name = "labelItem22";
            this.labelItem22.PaddingBottom = 1;
            this.labelItem22.PaddingTop = 1;
            this.labelItem22.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem22.Text = "  Ventanas";
            this.btnArchivosGenerados.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnArchivosGenerados.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnArchivosGenerados.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnArchivosGenerados.Name = "btnArchivosGenerados";
            this.btnArchivosGenerados.Symbol = "\uF16C";
            this.btnArchivosGenerados.Text = "&Archivos generados";
            this.btnGraficoNutricional.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGraficoNutricional.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGraficoNutricional.Name = "btnGraficoNutricional";
            this.superTooltip1.SetSuperTooltip(this.btnGraficoNutricional, new DevComponents.DotNetBar.SuperTooltipInfo("Gráfico Nutricional", "", "Muestra un gráfico con los nutrientes del elemento seleccionado.\r\n\r\nHay diferente" +
        "s tipos de gráficos para seleccionar.  El gráfico se puede copiar.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnGraficoNutricional.Symbol = "\uF200";
            this.btnGraficoNutricional.Text = "Gráfico nutricional";
            this.btnVistaPrevia.Name = "btnVistaPrevia";
            this.btnVistaPrevia.Text = "Vista Previa";
            this.btnVistaPrevia.Visible = false;
            this.buttonItem21.Name = "buttonItem21";
            this.buttonItem21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnIntercambios});
            this.buttonItem21.Text = "Otras ventanas";
        }

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
            this.btnIntercambios.BeginGroup = true;
            this.btnIntercambios.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnIntercambios.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnIntercambios.Name = "btnIntercambios";
            this.btnIntercambios.Symbol = "\uF0EC";
            this.btnIntercambios.SymbolSize = 18F;
            this.btnIntercambios.Text = "Intercambios de alimentos";
            // 
            // btnAyuda
            // 
            this.btnAyuda.AutoExpandOnClick = true;
            this.btnAyuda.BeginGroup = true;
            this.btnAyuda.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnAyuda.ImagePaddingVertical = 0;
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.ShowSubItems = false;
            this.btnAyuda.SplitButton = true;
            this.btnAyuda.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnVideos,
            this.btnManualUsuario,
            this.btnSitioWeb,
            this.btnCentroSoporte,
            this.btnContactenos2,
            this.btnActualizar,
            this.btnRegistrar,
            this.btnComprar,
            this.btnAcercaDe});
            this.superTooltip1.SetSuperTooltip(this.btnAyuda, new DevComponents.DotNetBar.SuperTooltipInfo("Ayuda", "", "Muestra las opciones de ayuda y soporte de <b>MenusPlus</b>", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAyuda.Symbol = "59527";
            this.btnAyuda.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAyuda.SymbolSize = 15F;
            this.btnAyuda.Text = "Ayuda";
            // 
            // btnVideos
            // 
            this.btnVideos.Name = "btnVideos";
            this.btnVideos.Symbol = "\uF16A";
            this.btnVideos.Text = "Videos";
            // 
            // btnManualUsuario
            // 
            this.btnManualUsuario.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnManualUsuario.ImagePaddingHorizontal = 16;
            this.btnManualUsuario.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnManualUsuario.Name = "btnManualUsuario";
            this.btnManualUsuario.Symbol = "\uF02D";
            this.btnManualUsuario.SymbolSize = 15F;
            this.btnManualUsuario.Text = "Manual de usuario";
            // 
            // btnSitioWeb
            // 
            this.btnSitioWeb.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSitioWeb.ImagePaddingHorizontal = 16;
            this.btnSitioWeb.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSitioWeb.Name = "btnSitioWeb";
            this.btnSitioWeb.Symbol = "\uF0AC";
            this.btnSitioWeb.SymbolSize = 15F;
            this.btnSitioWeb.Text = "Sito Web";
            // 
            // btnCentroSoporte
            // 
            this.btnCentroSoporte.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCentroSoporte.ImagePaddingHorizontal = 16;
            this.btnCentroSoporte.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCentroSoporte.Name = "btnCentroSoporte";
            this.btnCentroSoporte.Symbol = "\uF08A";
            this.btnCentroSoporte.SymbolSize = 15F;
            this.btnCentroSoporte.Text = "Centro de soporte";
            // 
            // btnContactenos2
            // 
            this.btnContactenos2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContactenos2.ImagePaddingHorizontal = 16;
            this.btnContactenos2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnContactenos2.Name = "btnContactenos2";
            this.btnContactenos2.Symbol = "\uF118";
            this.btnContactenos2.SymbolSize = 15F;
            this.btnContactenos2.Text = "Contáctenos";
            // 
            // btnActualizar
            // 
            this.btnActualizar.BeginGroup = true;
            this.btnActualizar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnActualizar.ImagePaddingHorizontal = 16;
            this.btnActualizar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Symbol = "\uF0ED";
            this.btnActualizar.SymbolSize = 15F;
            this.btnActualizar.Text = "Buscar actualizaciones";
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRegistrar.ImagePaddingHorizontal = 16;
            this.btnRegistrar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Symbol = "\uF084";
            this.btnRegistrar.SymbolSize = 15F;
            this.btnRegistrar.Text = "Registrar";
            // 
            // btnComprar
            // 
            this.btnComprar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnComprar.ImagePaddingHorizontal = 16;
            this.btnComprar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnComprar.Name = "btnComprar";
            this.btnComprar.Symbol = "\uF07A";
            this.btnComprar.SymbolSize = 15F;
            this.btnComprar.Text = "Comprar";
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.BeginGroup = true;
            this.btnAcercaDe.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAcercaDe.ImagePaddingHorizontal = 16;
            this.btnAcercaDe.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Symbol = "\uF05A";
            this.btnAcercaDe.SymbolSize = 15F;
            this.btnAcercaDe.Text = "Acerca de...";
            // 
            // btnGuardar2
            // 
            this.btnGuardar2.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnGuardar2.ImagePaddingVertical = 0;
            this.btnGuardar2.Name = "btnGuardar2";
            this.btnGuardar2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnGuardar2.Symbol = "57697";
            this.btnGuardar2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnGuardar2.SymbolSize = 15F;
            this.btnGuardar2.Text = "Guardar";
            // 
            // qatUndo
            // 
            this.qatUndo.Image = ((System.Drawing.Image)(resources.GetObject("qatUndo.Image")));
            this.qatUndo.Name = "qatUndo";
            this.qatUndo.Symbol = "57702";
            this.qatUndo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.qatUndo.Text = "Deshacer";
            // 
            // qatRedo
            // 
            this.qatRedo.Image = ((System.Drawing.Image)(resources.GetObject("qatRedo.Image")));
            this.qatRedo.Name = "qatRedo";
            this.qatRedo.Symbol = "57690";
            this.qatRedo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.qatRedo.Text = "Rehacer";
            // 
            // btnLicencia
            // 
            this.btnLicencia.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLicencia.ColorTable = DevComponents.DotNetBar.eButtonColor.Default;
            this.btnLicencia.ImagePaddingVertical = 0;
            this.btnLicencia.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnLicencia.Symbol = "\uF007";
            this.btnLicencia.SymbolSize = 12F;
            this.btnLicencia.Text = "Personal - Activar más funciones";
            this.btnLicencia.Click += new System.EventHandler(this.btnLicencia_Click);
            // 
            // labelItem12
            // 
            this.labelItem12.BeginGroup = true;
            this.labelItem12.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.Visible = false;
            // 
            // buttonItem6
            // 
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Symbol = "\uF0D6";
            this.buttonItem6.Text = "Lista de precios";
            // 
            // panelEx2
            // 
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.splitTrabajo);
            this.panelEx2.Controls.Add(this.stripGrupos);
            this.panelEx2.Controls.Add(this.metroToolbar2);
            this.panelEx2.Controls.Add(this.metroToolbar1);
            this.panelEx2.Controls.Add(this.barHerramientas);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 302);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(6, 3, 6, 0);
            this.panelEx2.Size = new System.Drawing.Size(1262, 345);
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelEx2.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.panelEx2.TabIndex = 57;
            this.panelEx2.Text = "panelEx2";
            // 
            // splitTrabajo
            // 
            this.splitTrabajo.BackColor = System.Drawing.Color.White;
            this.splitTrabajo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTrabajo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTrabajo.ForeColor = System.Drawing.Color.Black;
            this.splitTrabajo.Location = new System.Drawing.Point(6, 151);
            this.splitTrabajo.Name = "splitTrabajo";
            // 
            // splitTrabajo.Panel1
            // 
            this.splitTrabajo.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitTrabajo.Panel1.Controls.Add(this.tcIzquierda);
            this.splitTrabajo.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // splitTrabajo.Panel2
            // 
            this.splitTrabajo.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitTrabajo.Panel2.Controls.Add(this.splitPropiedades);
            this.splitTrabajo.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitTrabajo.Size = new System.Drawing.Size(1250, 194);
            this.splitTrabajo.SplitterDistance = 423;
            this.splitTrabajo.SplitterWidth = DiasPruebaExtendida;
            this.splitTrabajo.TabIndex = 63;
            // 
            // tcIzquierda
            // 
            this.tcIzquierda.BackColor = System.Drawing.Color.White;
            // 
            // tcIzquierda.ControlBox.CloseBox
            // 
            this.tcIzquierda.ControlBox.CloseBox.Name = "";
            this.tcIzquierda.ControlBox.CloseBox.Visible = true;
            this.tcIzquierda.ControlBox.CloseBox.Click += new System.EventHandler(this.tcIzquierda_ControlBox_CloseBox_Click);
            // 
            // tcIzquierda.ControlBox.MenuBox
            // 
            this.tcIzquierda.ControlBox.MenuBox.Name = "";
            this.tcIzquierda.ControlBox.Name = "";
            this.tcIzquierda.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tcIzquierda.ControlBox.MenuBox,
            this.tcIzquierda.ControlBox.CloseBox});
            this.tcIzquierda.Controls.Add(this.panelBuscar);
            this.tcIzquierda.Controls.Add(this.panelUtilizados2);
            this.tcIzquierda.Controls.Add(this.panelAportes);
            this.tcIzquierda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcIzquierda.ForeColor = System.Drawing.Color.Black;
            this.tcIzquierda.Location = new System.Drawing.Point(0, 0);
            this.tcIzquierda.Name = "tcIzquierda";
            this.tcIzquierda.ReorderTabsEnabled = true;
            this.tcIzquierda.SelectedTabFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tcIzquierda.SelectedTabIndex = 1;
            this.tcIzquierda.Size = new System.Drawing.Size(423, 194);
            this.tcIzquierda.TabFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tcIzquierda.TabIndex = 56;
            this.tcIzquierda.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemBuscar,
            this.itemUtilizados,
            this.itemRecomendaciones});
            this.tcIzquierda.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2005Dock;
            this.tcIzquierda.Text = "superTabControl2";
            this.tcIzquierda.TabItemClose += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripTabItemCloseEventArgs>(this.tcIzquierda_TabItemClose);
            // 
            // panelBuscar
            // 
            this.panelBuscar.Controls.Add(this.controlBuscarEnProyecto);
            this.panelBuscar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBuscar.Location = new System.Drawing.Point(0, 35);
            this.panelBuscar.Name = "panelBuscar";
            this.panelBuscar.Size = new System.Drawing.Size(423, 159);
            this.panelBuscar.TabIndex = 1;
            this.panelBuscar.TabItem = this.itemBuscar;
            // 
            // controlBuscarEnProyecto
            // 
            this.controlBuscarEnProyecto.BackColor = System.Drawing.Color.White;
            this.controlBuscarEnProyecto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBuscarEnProyecto.ForeColor = System.Drawing.Color.Black;
            this.controlBuscarEnProyecto.Location = new System.Drawing.Point(0, 0);
            this.controlBuscarEnProyecto.Margin = new System.Windows.Forms.Padding(0);
            this.controlBuscarEnProyecto.Name = "controlBuscarEnProyecto";
            this.controlBuscarEnProyecto.Size = new System.Drawing.Size(423, 159);
            this.controlBuscarEnProyecto.TabIndex = 49;
            // 
            // itemBuscar
            // 
            this.itemBuscar.AttachedControl = this.panelBuscar;
            this.itemBuscar.GlobalItem = false;
            this.itemBuscar.Name = "itemBuscar";
            this.itemBuscar.Symbol = "\uF002";
            this.itemBuscar.Text = "Buscar";
            // 
            // panelUtilizados2
            // 
            this.panelUtilizados2.Controls.Add(this.ControlEstadisticas);
            this.panelUtilizados2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUtilizados2.Location = new System.Drawing.Point(0, 35);
            this.panelUtilizados2.Name = "panelUtilizados2";
            this.panelUtilizados2.Size = new System.Drawing.Size(423, 159);
            this.panelUtilizados2.TabIndex = 0;
            this.panelUtilizados2.TabItem = this.itemUtilizados;
            // 
            // ControlEstadisticas
            // 
            this.ControlEstadisticas.BackColor = System.Drawing.Color.White;
            this.ControlEstadisticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlEstadisticas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlEstadisticas.ForeColor = System.Drawing.Color.Black;
            this.ControlEstadisticas.Location = new System.Drawing.Point(0, 0);
            this.ControlEstadisticas.Name = "ControlEstadisticas";
            this.ControlEstadisticas.Size = new System.Drawing.Size(423, 159);
            this.ControlEstadisticas.TabIndex = 1;
            // 
            // itemUtilizados
            // 
            this.itemUtilizados.AttachedControl = this.panelUtilizados2;
            this.itemUtilizados.GlobalItem = false;
            this.itemUtilizados.Name = "itemUtilizados";
            this.itemUtilizados.Symbol = "\uF161";
            this.itemUtilizados.Text = "Más utilizados";
            // 
            // panelAportes
            // 
            this.panelAportes.Controls.Add(this.controlMenuActual);
            this.panelAportes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAportes.Location = new System.Drawing.Point(0, 35);
            this.panelAportes.Name = "panelAportes";
            this.panelAportes.Size = new System.Drawing.Size(423, 159);
            this.panelAportes.TabIndex = 0;
            this.panelAportes.TabItem = this.itemRecomendaciones;
            // 
            // controlMenuActual
            // 
            this.controlMenuActual.AutoSize = true;
            this.controlMenuActual.BackColor = System.Drawing.Color.White;
            this.controlMenuActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlMenuActual.ForeColor = System.Drawing.Color.Black;
            this.controlMenuActual.Location = new System.Drawing.Point(0, 0);
            this.controlMenuActual.Name = "controlMenuActual";
            this.controlMenuActual.Size = new System.Drawing.Size(423, 159);
            this.controlMenuActual.TabIndex = 29;
            // 
            // itemRecomendaciones
            // 
            this.itemRecomendaciones.AttachedControl = this.panelAportes;
            this.itemRecomendaciones.GlobalItem = false;
            this.itemRecomendaciones.Name = "itemRecomendaciones";
            this.itemRecomendaciones.Symbol = "\uF184";
            this.itemRecomendaciones.Text = "Aportes del menú";
            // 
            // splitPropiedades
            // 
            this.splitPropiedades.BackColor = System.Drawing.Color.White;
            this.splitPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPropiedades.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitPropiedades.ForeColor = System.Drawing.Color.Black;
            this.splitPropiedades.Location = new System.Drawing.Point(0, 0);
            this.splitPropiedades.Name = "splitPropiedades";
            // 
            // splitPropiedades.Panel1
            // 
            this.splitPropiedades.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitPropiedades.Panel1.Controls.Add(this.Trabajo);
            this.splitPropiedades.Panel1.Controls.Add(this.panelUbicacion);
            this.splitPropiedades.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // splitPropiedades.Panel2
            // 
            this.splitPropiedades.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitPropiedades.Panel2.Controls.Add(this.tcDer);
            this.splitPropiedades.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitPropiedades.Size = new System.Drawing.Size(807, 194);
            this.splitPropiedades.SplitterDistance = 501;
            this.splitPropiedades.SplitterWidth = DiasPruebaExtendida;
            this.splitPropiedades.TabIndex = 36;
            // 
            // panelUbicacion
            // 
            this.panelUbicacion.AutoSize = true;
            this.panelUbicacion.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelUbicacion.Controls.Add(this.barraSeleccion);
            this.panelUbicacion.Controls.Add(this.barVista);
            this.panelUbicacion.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelUbicacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelUbicacion.Location = new System.Drawing.Point(0, 154);
            this.panelUbicacion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.panelUbicacion.Name = "panelUbicacion";
            this.panelUbicacion.Padding = new System.Windows.Forms.Padding(2, 4, 2, 8);
            this.panelUbicacion.ShowFocusRectangle = true;
            this.panelUbicacion.Size = new System.Drawing.Size(501, 40);
            this.panelUbicacion.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelUbicacion.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelUbicacion.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelUbicacion.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelUbicacion.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelUbicacion.Style.GradientAngle = 90;
            this.panelUbicacion.TabIndex = 62;
            this.panelUbicacion.Text = "panelEx1";
            // 
            // barraSeleccion
            // 
            this.barraSeleccion.AutoSize = true;
            this.barraSeleccion.BackColor = System.Drawing.Color.White;
            this.barraSeleccion.Dock = System.Windows.Forms.DockStyle.Top;
            this.barraSeleccion.ForeColor = System.Drawing.Color.Black;
            this.barraSeleccion.Location = new System.Drawing.Point(2, 4);
            this.barraSeleccion.Name = "barraSeleccion";
            this.barraSeleccion.Padding = new System.Windows.Forms.Padding(3);
            this.barraSeleccion.Size = new System.Drawing.Size(410, 28);
            this.barraSeleccion.TabIndex = 62;
            // 
            // barVista
            // 
            this.barVista.BackColor = System.Drawing.Color.White;
            this.barVista.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barVista.ContainerControlProcessDialogKey = true;
            this.barVista.Dock = System.Windows.Forms.DockStyle.Right;
            this.barVista.DragDropSupport = true;
            this.barVista.ExpandButtonVisible = false;
            this.barVista.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barVista.ForeColor = System.Drawing.Color.Black;
            this.barVista.ItemSpacing = 2;
            this.barVista.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barVista.Location = new System.Drawing.Point(412, 4);
            this.barVista.Name = "barVista";
            this.barVista.Size = new System.Drawing.Size(87, 28);
            this.barVista.TabIndex = 1;
            this.barVista.Text = "metroToolbar1";
            this.barVista.Visible = false;
            // 
            // tcDer
            // 
            this.tcDer.AutoCloseTabs = false;
            this.tcDer.BackColor = System.Drawing.Color.White;
            // 
            // tcDer.ControlBox.CloseBox
            // 
            this.tcDer.ControlBox.CloseBox.Name = "";
            this.tcDer.ControlBox.CloseBox.Visible = true;
            this.tcDer.ControlBox.CloseBox.Click += new System.EventHandler(this.btnCerrarPropiedades_Click);
            // 
            // tcDer.ControlBox.MenuBox
            // 
            this.tcDer.ControlBox.MenuBox.Name = "";
            this.tcDer.ControlBox.Name = "";
            this.tcDer.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tcDer.ControlBox.MenuBox,
            this.tcDer.ControlBox.CloseBox});
            this.tcDer.Controls.Add(this.panelInspector);
            this.tcDer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDer.ForeColor = System.Drawing.Color.Black;
            this.tcDer.Location = new System.Drawing.Point(0, 0);
            this.tcDer.Name = "tcDer";
            this.tcDer.ReorderTabsEnabled = true;
            this.tcDer.SelectedTabFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tcDer.SelectedTabIndex = 0;
            this.tcDer.Size = new System.Drawing.Size(286, 194);
            this.tcDer.TabFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tcDer.TabIndex = 53;
            this.tcDer.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemInspector});
            this.tcDer.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2005Dock;
            this.tcDer.Text = "superTabControl2";
            // 
            // panelInspector
            // 
            this.panelInspector.Controls.Add(this.ControlSeleccion);
            this.panelInspector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInspector.Location = new System.Drawing.Point(0, 37);
            this.panelInspector.Name = "panelInspector";
            this.panelInspector.Size = new System.Drawing.Size(286, 157);
            this.panelInspector.TabIndex = 1;
            this.panelInspector.TabItem = this.itemInspector;
            // 
            // ControlSeleccion
            // 
            this.ControlSeleccion.BackColor = System.Drawing.Color.White;
            this.ControlSeleccion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlSeleccion.ForeColor = System.Drawing.Color.Black;
            this.ControlSeleccion.Location = new System.Drawing.Point(0, 0);
            this.ControlSeleccion.Margin = new System.Windows.Forms.Padding(6);
            this.ControlSeleccion.Name = "ControlSeleccion";
            this.ControlSeleccion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ControlSeleccion.Size = new System.Drawing.Size(286, 157);
            this.ControlSeleccion.TabIndex = 49;
            // 
            // itemInspector
            // 
            this.itemInspector.AttachedControl = this.panelInspector;
            this.itemInspector.GlobalItem = false;
            this.itemInspector.Name = "itemInspector";
            this.itemInspector.Symbol = "58409";
            this.itemInspector.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.itemInspector.Text = "Inspector";
            // 
            // stripGrupos
            // 
            this.stripGrupos.AutoCloseTabs = false;
            this.stripGrupos.AutoSelectAttachedControl = false;
            this.stripGrupos.BackColor = System.Drawing.Color.White;
            this.stripGrupos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.stripGrupos.ContainerControlProcessDialogKey = true;
            // 
            // stripGrupos.ControlBox.CloseBox
            // 
            this.stripGrupos.ControlBox.CloseBox.Name = "";
            // 
            // stripGrupos.ControlBox.MenuBox
            // 
            this.stripGrupos.ControlBox.MenuBox.Name = "";
            this.stripGrupos.ControlBox.MenuBox.ShowImages = false;
            this.stripGrupos.ControlBox.Name = "";
            this.stripGrupos.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stripGrupos.ControlBox.MenuBox,
            this.stripGrupos.ControlBox.CloseBox});
            this.stripGrupos.Dock = System.Windows.Forms.DockStyle.Top;
            this.stripGrupos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.ForeColor = System.Drawing.Color.Black;
            this.stripGrupos.Location = new System.Drawing.Point(6, 123);
            this.stripGrupos.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.stripGrupos.Name = "stripGrupos";
            this.stripGrupos.ReorderTabsEnabled = true;
            this.stripGrupos.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.SelectedTabIndex = 0;
            this.stripGrupos.Size = new System.Drawing.Size(1250, 28);
            this.stripGrupos.TabCloseButtonHot = null;
            this.stripGrupos.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.TabIndex = 61;
            this.stripGrupos.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLineFit;
            this.stripGrupos.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1});
            this.stripGrupos.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Flat;
            this.stripGrupos.Text = "superTabStrip1";
            this.stripGrupos.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.stripGrupos.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.stripGrupos_SelectedTabChanged);
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.superTabItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.superTabItem1.SymbolSize = 15F;
            this.superTabItem1.Text = "General";
            // 
            // metroToolbar2
            // 
            this.metroToolbar2.BackColor = System.Drawing.Color.White;
            this.metroToolbar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar2.ContainerControlProcessDialogKey = true;
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar2.DragDropSupport = true;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar2.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregar,
            this.qatCortar2,
            this.qatCopiar2,
            this.qatPegar2,
            this.btnPortapapeles,
            this.qatModificar1,
            this.btnCambiarAlimento1,
            this.btnPersonalizar,
            this.qatBorrar2,
            this.qatExpandir1,
            this.qatContraer1,
            this.qatSubir1,
            this.qatBajar1,
            this.qatIzquierda1,
            this.qatDerecha1,
            this.btnMoverElemento,
            this.btnAgregarColumnas2,
            this.cboxCompararGrupos,
            this.comboCiclos,
            this.btnPropiedades,
            this.btnCopiarPesoGrupo2});
            this.metroToolbar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar2.Location = new System.Drawing.Point(6, 90);
            this.metroToolbar2.Name = "metroToolbar2";
            this.metroToolbar2.Size = new System.Drawing.Size(1250, 33);
            this.metroToolbar2.TabIndex = 67;
            this.metroToolbar2.Text = "metroToolbar2";
            // 
            // btnAgregar
            // 
            this.btnAgregar.AutoExpandOnClick = true;
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAgregar.ShowSubItems = false;
            this.btnAgregar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblHistoriaNutricional,
            this.containerHistoriaNutricional,
            this.labelItem11,
            this.itemContainer5,
            this.btnMenu3,
            this.btnPreparacion,
            this.btnAlimento,
            this.btnSemana3,
            this.btnMenuPatron,
            this.btnContenedor3,
            this.btnAnotacion3});
            this.superTooltip1.SetSuperTooltip(this.btnAgregar, new DevComponents.DotNetBar.SuperTooltipInfo("Agregar elemento", "", "Opciones para agregar elementos al proyecto.\r\n\r\nSirve para agregar elementos como menús, preparaciones, alimentos, semanas, minutas patrón, contenedores, anotaciones, entre" +
                    " otros.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAgregar.Symbol = "57390";
            this.btnAgregar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregar.Text = "Agregar";
            // 
            // lblHistoriaNutricional
            // 
            this.lblHistoriaNutricional.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblHistoriaNutricional.BeginGroup = true;
            this.lblHistoriaNutricional.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblHistoriaNutricional.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblHistoriaNutricional.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHistoriaNutricional.FontBold = true;
            this.lblHistoriaNutricional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHistoriaNutricional.Name = "lblHistoriaNutricional";
            this.lblHistoriaNutricional.PaddingBottom = 1;
            this.lblHistoriaNutricional.PaddingTop = 1;
            this.lblHistoriaNutricional.SingleLineColor = System.Drawing.Color.DarkGray;
            this.lblHistoriaNutricional.Text = "Historia nutricional";
            // 
            // containerHistoriaNutricional
            // 
            this.containerHistoriaNutricional.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerHistoriaNutricional.Name = "containerHistoriaNutricional";
            this.containerHistoriaNutricional.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersona2,
            this.btnVisita,
            this.btnMenuPlan2,
            this.btnMenuIngesta2});
            this.containerHistoriaNutricional.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerHistoriaNutricional.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnPersona2
            // 
            this.btnPersona2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPersona2.ImagePaddingVertical = 12;
            this.btnPersona2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPersona2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPersona2.Name = "btnPersona2";
            this.btnPersona2.Text = "Persona";
            // 
            // btnVisita
            // 
            this.btnVisita.AutoExpandOnClick = true;
            this.btnVisita.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVisita.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnVisita.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnVisita.Name = "btnVisita";
            this.btnVisita.SplitButton = true;
            this.btnVisita.Text = "Visita";
            // 
            // btnMenuPlan2
            // 
            this.btnMenuPlan2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPlan2.Enabled = false;
            this.btnMenuPlan2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuPlan2.Name = "btnMenuPlan2";
            this.btnMenuPlan2.Text = "Menú Plan";
            // 
            // btnMenuIngesta2
            // 
            this.btnMenuIngesta2.BeginGroup = true;
            this.btnMenuIngesta2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuIngesta2.Enabled = false;
            this.btnMenuIngesta2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuIngesta2.Name = "btnMenuIngesta2";
            this.btnMenuIngesta2.Text = "Menú Ingesta";
            // 
            // labelItem11
            // 
            this.labelItem11.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem11.BeginGroup = true;
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem11.FontBold = true;
            this.labelItem11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 1;
            this.labelItem11.PaddingTop = 1;
            this.labelItem11.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem11.Text = "Análisis nutricional";
            this.labelItem11.Visible = false;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.BackgroundStyle.PaddingBottom = 8;
            this.itemContainer5.BackgroundStyle.PaddingLeft = 8;
            this.itemContainer5.BackgroundStyle.PaddingRight = 8;
            this.itemContainer5.BackgroundStyle.PaddingTop = 8;
            this.itemContainer5.EqualItemSize = true;
            this.itemContainer5.FixedSize = new System.Drawing.Size(240, 0);
            this.itemContainer5.ItemSpacing = 4;
            this.itemContainer5.MultiLine = true;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnMenu3
            // 
            this.btnMenu3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenu3.ImagePaddingHorizontal = 16;
            this.btnMenu3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Text = "Menú";
            // 
            // btnPreparacion
            // 
            this.btnPreparacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreparacion.ImagePaddingHorizontal = 16;
            this.btnPreparacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreparacion.Name = "btnPreparacion";
            this.btnPreparacion.SymbolSize = 12F;
            this.btnPreparacion.Text = "Preparación";
            // 
            // btnAlimento
            // 
            this.btnAlimento.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlimento.ImagePaddingHorizontal = 16;
            this.btnAlimento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlimento.Name = "btnAlimento";
            this.btnAlimento.SymbolSize = 12F;
            this.btnAlimento.Text = "Alimento";
            // 
            // btnSemana3
            // 
            this.btnSemana3.BeginGroup = true;
            this.btnSemana3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSemana3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSemana3.Name = "btnSemana3";
            this.btnSemana3.Text = "Semana";
            // 
            // btnMenuPatron
            // 
            this.btnMenuPatron.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPatron.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMenuPatron.Name = "btnMenuPatron";
            this.btnMenuPatron.Text = "Minuta Patrón";
            // 
            // btnContenedor3
            // 
            this.btnContenedor3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContenedor3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnContenedor3.Name = "btnContenedor3";
            this.btnContenedor3.Text = "Contenedor";
            // 
            // btnAnotacion3
            // 
            this.btnAnotacion3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAnotacion3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAnotacion3.Name = "btnAnotacion3";
            this.btnAnotacion3.Text = "\r\nAnotación";
            // 
            // qatCortar2
            // 
            this.qatCortar2.BeginGroup = true;
            this.qatCortar2.Name = "qatCortar2";
            this.qatCortar2.Text = "X";
            // 
            // qatCopiar2
            // 
            this.qatCopiar2.Name = "qatCopiar2";
            this.qatCopiar2.Text = "C";
            // 
            // qatPegar2
            // 
            this.qatPegar2.Name = "qatPegar2";
            this.qatPegar2.Text = "P";
            // 
            // btnPortapapeles
            // 
            this.btnPortapapeles.AutoExpandOnClick = true;
            this.btnPortapapeles.Name = "btnPortapapeles";
            this.btnPortapapeles.ShowSubItems = false;
            this.btnPortapapeles.SplitButton = true;
            this.superTooltip1.SetSuperTooltip(this.btnPortapapeles, new DevComponents.DotNetBar.SuperTooltipInfo("Portapapeles", "", "Permite copiar, cortar y pegar elementos", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnPortapapeles.Symbol = "57679";
            this.btnPortapapeles.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPortapapeles.SymbolSize = 16F;
            this.btnPortapapeles.Text = "Portapapeles";
            this.btnPortapapeles.Visible = false;
            // 
            // qatModificar1
            // 
            this.qatModificar1.Name = "qatModificar1";
            this.qatModificar1.Text = "M";
            // 
            // btnCambiarAlimento1
            // 
            this.btnCambiarAlimento1.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnCambiarAlimento1.Name = "btnCambiarAlimento1";
            this.btnCambiarAlimento1.Text = "CA";
            // 
            // btnPersonalizar
            // 
            this.btnPersonalizar.ImagePaddingHorizontal = 16;
            this.btnPersonalizar.Name = "btnPersonalizar";
            this.btnPersonalizar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersonalizar2,
            this.labelItem15,
            this.btnActulaizarAlimentoPersonalizado,
            this.btnRecargarAlimentoPersonalizado,
            this.labelItem28,
            this.btnActualizarPreparacion,
            this.btnRecargarPreparacion});
            this.btnPersonalizar.Text = "P";
            // 
            // btnPersonalizar2
            // 
            this.btnPersonalizar2.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnPersonalizar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPersonalizar2.Name = "btnPersonalizar2";
            this.btnPersonalizar2.Text = "Personalizar";
            // 
            // labelItem15
            // 
            this.labelItem15.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem15.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem15.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem15.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem15.FontBold = true;
            this.labelItem15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.PaddingBottom = 1;
            this.labelItem15.PaddingTop = 1;
            this.labelItem15.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem15.Text = "  Alimentos personalizados";
            // 
            // btnActulaizarAlimentoPersonalizado
            // 
            this.btnActulaizarAlimentoPersonalizado.Name = "btnActulaizarAlimentoPersonalizado";
            this.btnActulaizarAlimentoPersonalizado.Text = "Actualizar alimento";
            // 
            // btnRecargarAlimentoPersonalizado
            // 
            this.btnRecargarAlimentoPersonalizado.Name = "btnRecargarAlimentoPersonalizado";
            this.btnRecargarAlimentoPersonalizado.Text = "Recargar método de cocción";
            // 
            // labelItem28
            // 
            this.labelItem28.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem28.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem28.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem28.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem28.FontBold = true;
            this.labelItem28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem28.Name = "labelItem28";
            this.labelItem28.PaddingBottom = 1;
            this.labelItem28.PaddingTop = 1;
            this.labelItem28.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem28.Text = "  Preparaciones personalizadas";
            // 
            // btnActualizarPreparacion
            // 
            this.btnActualizarPreparacion.Name = "btnActualizarPreparacion";
            this.btnActualizarPreparacion.Text = "Actualizar preparación";
            // 
            // btnRecargarPreparacion
            // 
            this.btnRecargarPreparacion.Name = "btnRecargarPreparacion";
            this.btnRecargarPreparacion.Text = "Recargar preparación";
            // 
            // qatBorrar2
            // 
            this.qatBorrar2.Name = "qatBorrar2";
            this.qatBorrar2.Text = "B";
            // 
            // qatExpandir1
            // 
            this.qatExpandir1.BeginGroup = true;
            this.qatExpandir1.ImagePaddingHorizontal = 4;
            this.qatExpandir1.Name = "qatExpandir1";
            this.qatExpandir1.Text = "E";
            // 
            // qatContraer1
            // 
            this.qatContraer1.ImagePaddingHorizontal = 4;
            this.qatContraer1.Name = "qatContraer1";
            this.qatContraer1.Text = "C";
            // 
            // qatSubir1
            // 
            this.qatSubir1.BeginGroup = true;
            this.qatSubir1.ImagePaddingHorizontal = 4;
            this.qatSubir1.Name = "qatSubir1";
            this.qatSubir1.Text = "S";
            // 
            // qatBajar1
            // 
            this.qatBajar1.AutoCollapseOnClick = false;
            this.qatBajar1.ImagePaddingHorizontal = 4;
            this.qatBajar1.Name = "qatBajar1";
            this.qatBajar1.Text = "B";
            // 
            // qatIzquierda1
            // 
            this.qatIzquierda1.AutoCollapseOnClick = false;
            this.qatIzquierda1.ImagePaddingHorizontal = 4;
            this.qatIzquierda1.Name = "qatIzquierda1";
            this.qatIzquierda1.Text = "I";
            // 
            // qatDerecha1
            // 
            this.qatDerecha1.AutoCollapseOnClick = false;
            this.qatDerecha1.ImagePaddingHorizontal = 4;
            this.qatDerecha1.Name = "qatDerecha1";
            this.qatDerecha1.Text = "D";
            // 
            // btnMoverElemento
            // 
            this.btnMoverElemento.AutoExpandOnClick = true;
            this.btnMoverElemento.Name = "btnMoverElemento";
            this.btnMoverElemento.ShowSubItems = false;
            this.btnMoverElemento.SplitButton = true;
            this.superTooltip1.SetSuperTooltip(this.btnMoverElemento, new DevComponents.DotNetBar.SuperTooltipInfo("Mover elemento", "", "Muestra las opciones para mover el elemento seleccionado", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnMoverElemento.Symbol = "58835";
            this.btnMoverElemento.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnMoverElemento.SymbolSize = 16F;
            this.btnMoverElemento.Text = "Mover elemento";
            this.btnMoverElemento.Visible = false;
            // 
            // btnAgregarColumnas2
            // 
            this.btnAgregarColumnas2.AutoExpandOnClick = true;
            this.btnAgregarColumnas2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarColumnas2.ForeColor = System.Drawing.Color.Black;
            this.btnAgregarColumnas2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAgregarColumnas2.Name = "btnAgregarColumnas2";
            this.btnAgregarColumnas2.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomLeft;
            this.btnAgregarColumnas2.ShowSubItems = false;
            this.btnAgregarColumnas2.SplitButton = true;
            this.btnAgregarColumnas2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPesoBruto2,
            this.chkPesoCocido2,
            this.chkCantidad2,
            this.chkFrecuencia2,
            this.chkDescripcion2,
            this.chkCosto2,
            this.chkFuente2,
            this.chkNombreconFuente2,
            this.chkParteComestible,
            this.chkPorcentajeObjetivo2,
            this.labelItem17,
            this.chkPorcion2});
            this.superTooltip1.SetSuperTooltip(this.btnAgregarColumnas2, new DevComponents.DotNetBar.SuperTooltipInfo("Más columnas", "", "Muestra más columnas para la vista de detalles  y los reportes de análisis nutricional", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAgregarColumnas2.Symbol = "58422";
            this.btnAgregarColumnas2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarColumnas2.Text = "Más columnas";
            // 
            // chkPesoBruto2
            // 
            this.chkPesoBruto2.Name = "chkPesoBruto2";
            this.chkPesoBruto2.Text = "Peso Bruto";
            // 
            // chkPesoCocido2
            // 
            this.chkPesoCocido2.Name = "chkPesoCocido2";
            this.chkPesoCocido2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem13});
            this.chkPesoCocido2.Text = "Peso Cocido";
            // 
            // checkBoxItem13
            // 
            this.checkBoxItem13.AutoCollapseOnClick = false;
            this.checkBoxItem13.Name = "checkBoxItem13";
            this.checkBoxItem13.Text = "Porción Servida";
            // 
            // chkCantidad2
            // 
            this.chkCantidad2.Name = "chkCantidad2";
            this.chkCantidad2.Text = "Cantidad";
            // 
            // chkFrecuencia2
            // 
            this.chkFrecuencia2.Name = "chkFrecuencia2";
            this.chkFrecuencia2.Text = "Frecuencia";
            // 
            // chkDescripcion2
            // 
            this.chkDescripcion2.Name = "chkDescripcion2";
            this.chkDescripcion2.Text = "Descripción";
            // 
            // chkCosto2
            // 
            this.chkCosto2.BeginGroup = true;
            this.chkCosto2.Name = "chkCosto2";
            this.chkCosto2.Text = "Costo";
            // 
            // chkFuente2
            // 
            this.chkFuente2.Name = "chkFuente2";
            this.chkFuente2.Text = "Tabla de alimentos";
            // 
            // chkNombreconFuente2
            // 
            this.chkNombreconFuente2.Name = "chkNombreconFuente2";
            this.chkNombreconFuente2.Text = "Nombre con tabla ";
            // 
            // chkParteComestible
            // 
            this.chkParteComestible.Name = "chkParteComestible";
            this.chkParteComestible.Text = "Parte comestible (PC)";
            // 
            // chkPorcentajeObjetivo2
            // 
            this.chkPorcentajeObjetivo2.Name = "chkPorcentajeObjetivo2";
            this.chkPorcentajeObjetivo2.Text = "% recomendación";
            // 
            // labelItem17
            // 
            this.labelItem17.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem17.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem17.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem17.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem17.FontBold = true;
            this.labelItem17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem17.Name = "labelItem17";
            this.labelItem17.PaddingBottom = 1;
            this.labelItem17.PaddingTop = 1;
            this.labelItem17.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem17.Text = "  Reportes";
            // 
            // chkPorcion2
            // 
            this.chkPorcion2.Name = "chkPorcion2";
            this.chkPorcion2.Text = "Porción Servida";
            // 
            // cboxCompararGrupos
            // 
            this.cboxCompararGrupos.AlwaysShowCaption = true;
            this.cboxCompararGrupos.BeginGroup = true;
            this.cboxCompararGrupos.Caption = "Columnas por grupo";
            this.cboxCompararGrupos.ComboWidth = 150;
            this.cboxCompararGrupos.DropDownHeight = 106;
            this.cboxCompararGrupos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.cboxCompararGrupos.ItemHeight = 21;
            this.cboxCompararGrupos.Name = "cboxCompararGrupos";
            this.superTooltip1.SetSuperTooltip(this.cboxCompararGrupos, new DevComponents.DotNetBar.SuperTooltipInfo("Columnas por grupo", "", "En la vista de diseño de grupos permite seleccionar con que propiedad se van a editar" +
                    " los alimentos de cada grupo.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // comboCiclos
            // 
            this.comboCiclos.AlwaysShowCaption = true;
            this.comboCiclos.BeginGroup = true;
            this.comboCiclos.Caption = "Semana   ";
            this.comboCiclos.ComboWidth = 100;
            this.comboCiclos.DropDownHeight = 106;
            this.comboCiclos.Enabled = false;
            this.comboCiclos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.comboCiclos.ItemHeight = 21;
            this.comboCiclos.Name = "comboCiclos";
            this.superTooltip1.SetSuperTooltip(this.comboCiclos, new DevComponents.DotNetBar.SuperTooltipInfo("Filtrar menús por semana ", "", "En la visto de ciclo permite seleccionar los menús de  semana en el área de trabaj" +
                    "o.  Con la opción \"Todas\"  no se filtran los menús.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnPropiedades
            // 
            this.btnPropiedades.BeginGroup = true;
            this.btnPropiedades.Checked = true;
            this.btnPropiedades.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnPropiedades.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPropiedades.Name = "btnPropiedades";
            this.btnPropiedades.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPropiedades.Symbol = "58409";
            this.btnPropiedades.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPropiedades.Text = "Inspector";
        }

    private void InitializeComponentPart5()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
      this.btnCopiarPesoGrupo2.BeginGroup = true;
      this.btnCopiarPesoGrupo2.Name = "btnCopiarPesoGrupo2";
      this.btnCopiarPesoGrupo2.Text = "CPG";
      //
      // metroToolbar1
      //
      this.metroToolbar1.BackColor = System.Drawing.Color.White;
      this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.metroToolbar1.ContainerControlProcessDialogKey = true;
      this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.metroToolbar1.DragDropSupport = true;
      this.metroToolbar1.ExpandButtonVisible = false;
      this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
      this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNutrientes,
            this.btnRecomendaciones2,
            this.btnGrupos,
            this.btnComida,
            this.btnGenerarReportes,
            this.btnBuscar3,
            this.btnUtilizados,
            this.btnAportes1,
            this.btnProyecto2,
            this.btnCiclo3,
            this.btnDoble});
      this.metroToolbar1.ItemSpacing = 2;
      this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.metroToolbar1.Location = new System.Drawing.Point(6, 37);
      this.metroToolbar1.Name = "metroToolbar1";
      this.metroToolbar1.Size = new System.Drawing.Size(1250, 53);
      this.metroToolbar1.TabIndex = 68;
      this.metroToolbar1.Text = "metroToolbar1";
      //
      // btnNutrientes
      //
      this.btnNutrientes.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnNutrientes.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnNutrientes.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnNutrientes.Name = "btnNutrientes";
      this.btnNutrientes.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnNutrientes.Symbol = "\uF043";
      this.btnNutrientes.Text = "Nutrientes";
      //
      // btnRecomendaciones2
      //
      this.btnRecomendaciones2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnRecomendaciones2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnRecomendaciones2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnRecomendaciones2.Name = "btnRecomendaciones2";
      this.btnRecomendaciones2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnRecomendaciones2.SubItemsExpandWidth = 14;
      this.btnRecomendaciones2.Symbol = "\uF004";
      this.btnRecomendaciones2.Text = "RIEN";
      //
      // btnGrupos
      //
      this.btnGrupos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnGrupos.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnGrupos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnGrupos.Name = "btnGrupos";
      this.btnGrupos.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnGrupos.Symbol = "\uF0C0";
      this.btnGrupos.Text = "Grupos";
      //
      // btnComida
      //
      this.btnComida.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnComida.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnComida.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnComida.Name = "btnComida";
      this.btnComida.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnComida.Symbol = "\uF0F5";
      this.btnComida.Text = "Tiempos";
      //
      // btnGenerarReportes
      //
      this.btnGenerarReportes.BeginGroup = true;
      this.btnGenerarReportes.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnGenerarReportes.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnGenerarReportes.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnGenerarReportes.Name = "btnGenerarReportes";
      this.btnGenerarReportes.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnGenerarReportes.Symbol = "\uF0E7";
      this.btnGenerarReportes.Text = "Reportes";
      //
      // btnBuscar3
      //
      this.btnBuscar3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnBuscar3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnBuscar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnBuscar3.Name = "btnBuscar3";
      this.btnBuscar3.Symbol = "\uF002";
      this.btnBuscar3.Text = "Buscar";
      //
      // btnUtilizados
      //
      this.btnUtilizados.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnUtilizados.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnUtilizados.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnUtilizados.Name = "btnUtilizados";
      this.btnUtilizados.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnUtilizados.Symbol = "\uF161";
      this.btnUtilizados.Text = "Más utlizados";
      //
      // btnAportes1
      //
      this.btnAportes1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnAportes1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnAportes1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnAportes1.Name = "btnAportes1";
      this.btnAportes1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnAportes1.Symbol = "\uF184";
      this.btnAportes1.Text = "Aportes";
      //
      // btnProyecto2
      //
      this.btnProyecto2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnProyecto2.Checked = true;
      this.btnProyecto2.ForeColor = System.Drawing.Color.Black;
      this.btnProyecto2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnProyecto2.Name = "btnProyecto2";
      this.btnProyecto2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnProyecto2.Symbol = "59631";
      this.btnProyecto2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnProyecto2.Text = "Detalles";
      //
      // btnCiclo3
      //
      this.btnCiclo3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCiclo3.ForeColor = System.Drawing.Color.Black;
      this.btnCiclo3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnCiclo3.Name = "btnCiclo3";
      this.btnCiclo3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnCiclo3.Symbol = "59632";
      this.btnCiclo3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnCiclo3.Text = "Ciclo";
      //
      // btnDoble
      //
      this.btnDoble.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnDoble.ForeColor = System.Drawing.Color.Black;
      this.btnDoble.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnDoble.Name = "btnDoble";
      this.btnDoble.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnDoble.Symbol = "59634";
      this.btnDoble.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnDoble.Text = "Doble";
      //
      // barHerramientas
      //
      this.barHerramientas.BackColor = System.Drawing.Color.White;
      this.barHerramientas.BackgroundStyle.BackColor = System.Drawing.Color.White;
      this.barHerramientas.BackgroundStyle.BackColorGradientAngle = 90;
      this.barHerramientas.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderBottomWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
      this.barHerramientas.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderLeftWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderRightWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this.barHerramientas.BackgroundStyle.BorderTopWidth = 1;
      this.barHerramientas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.barHerramientas.ContainerControlProcessDialogKey = true;
      this.barHerramientas.Dock = System.Windows.Forms.DockStyle.Top;
      this.barHerramientas.DragDropSupport = true;
      this.barHerramientas.ExpandButtonVisible = false;
      this.barHerramientas.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.barHerramientas.ForeColor = System.Drawing.Color.Black;
      this.barHerramientas.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDivIzq,
            this.labelItem10,
            this.lblPrecios,
            this.buttonItem19,
            this.lblDivDer,
            this.buttonItem15,
            this.labelItem7});
      this.barHerramientas.ItemSpacing = 2;
      this.barHerramientas.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.barHerramientas.Location = new System.Drawing.Point(6, 3);
      this.barHerramientas.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
      this.barHerramientas.Name = "barHerramientas";
      this.barHerramientas.Padding = new System.Windows.Forms.Padding(0, 0, 0, 50);
      this.barHerramientas.Size = new System.Drawing.Size(1250, 34);
      this.barHerramientas.TabIndex = 62;
      this.barHerramientas.Text = "metroToolbar1";
      this.barHerramientas.Visible = false;
      //
      // lblDivIzq
      //
      this.lblDivIzq.DividerStyle = true;
      this.lblDivIzq.Name = "lblDivIzq";
      this.lblDivIzq.PaddingLeft = 4;
      this.lblDivIzq.Visible = false;
      //
      // labelItem10
      //
      this.labelItem10.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.labelItem10.Name = "labelItem10";
      //
      // lblPrecios
      //
      this.lblPrecios.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblPrecios.Name = "lblPrecios";
      this.lblPrecios.Symbol = "\uF0D6";
      this.lblPrecios.Visible = false;
      //
      // buttonItem19
      //
      this.buttonItem19.AutoExpandOnClick = true;
      this.buttonItem19.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem19.Name = "buttonItem19";
      this.buttonItem19.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
      this.buttonItem19.ShowSubItems = false;
      this.buttonItem19.SplitButton = true;
      this.buttonItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregarListaPrecios,
            this.btnModificarListaPrecios,
            this.btnDuplicarListaPrecios,
            this.btnCambiarNombreListaPrecios,
            this.btnBorrarListaPrecios,
            this.btnCargarPrecios});
      this.superTooltip1.SetSuperTooltip(this.buttonItem19, new DevComponents.DotNetBar.SuperTooltipInfo("Opciones de precios de alimentos", "", "Permite gestionar los precios de alimentos de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      this.buttonItem19.Symbol = "58835";
      this.buttonItem19.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.buttonItem19.Text = "Precios";
      this.buttonItem19.Visible = false;
      this.buttonItem19.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
      //
      // btnAgregarListaPrecios
      //
      this.btnAgregarListaPrecios.Name = "btnAgregarListaPrecios";
      this.btnAgregarListaPrecios.Symbol = "\uF067";
      this.btnAgregarListaPrecios.Text = "Agregar";
      this.btnAgregarListaPrecios.Click += new System.EventHandler(this.btnAgregarListaPrecios_Click);
      //
      // btnModificarListaPrecios
      //
      this.btnModificarListaPrecios.BeginGroup = true;
      this.btnModificarListaPrecios.Name = "btnModificarListaPrecios";
      this.btnModificarListaPrecios.Symbol = "\uF040";
      this.btnModificarListaPrecios.Text = "Modificar";
      this.btnModificarListaPrecios.Click += new System.EventHandler(this.btnModificarListaPrecios_Click);
      //
      // btnDuplicarListaPrecios
      //
      this.btnDuplicarListaPrecios.Name = "btnDuplicarListaPrecios";
      this.btnDuplicarListaPrecios.Symbol = "\uF0C5";
      this.btnDuplicarListaPrecios.Text = "Duplicar";
      this.btnDuplicarListaPrecios.Click += new System.EventHandler(this.btnDuplicarListaPrecios_Click);
      //
      // btnCambiarNombreListaPrecios
      //
      this.btnCambiarNombreListaPrecios.Name = "btnCambiarNombreListaPrecios";
      this.btnCambiarNombreListaPrecios.Symbol = "\uF044";
      this.btnCambiarNombreListaPrecios.Text = "Cambiar nombre";
      this.btnCambiarNombreListaPrecios.Click += new System.EventHandler(this.btnCambiarNombreListaPrecios_Click);
      //
      // btnBorrarListaPrecios
      //
      this.btnBorrarListaPrecios.Name = "btnBorrarListaPrecios";
      this.btnBorrarListaPrecios.Symbol = "\uF00D";
      this.btnBorrarListaPrecios.Text = "Borrar";
      this.btnBorrarListaPrecios.Click += new System.EventHandler(this.btnBorrarListaPrecios_Click);
      //
      // btnCargarPrecios
      //
      this.btnCargarPrecios.BeginGroup = true;
      this.btnCargarPrecios.Name = "btnCargarPrecios";
      this.btnCargarPrecios.Symbol = "\uF021";
      this.btnCargarPrecios.Text = "Actualizar listas";
      this.btnCargarPrecios.Click += new System.EventHandler(this.btnCargarPrecios_Click);
      //
      // lblDivDer
      //
      this.lblDivDer.DividerStyle = true;
      this.lblDivDer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblDivDer.Name = "lblDivDer";
      this.lblDivDer.PaddingRight = 4;
      //
      // buttonItem15
      //
      this.buttonItem15.AutoExpandOnClick = true;
      this.buttonItem15.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem15.Name = "buttonItem15";
      this.buttonItem15.ShowSubItems = false;
      this.buttonItem15.SplitButton = true;
      this.buttonItem15.Symbol = "\uF141";
      this.buttonItem15.Text = "Más";
      this.buttonItem15.Visible = false;
      this.buttonItem15.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
      //
      // labelItem7
      //
      this.labelItem7.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.labelItem7.Name = "labelItem7";
      this.labelItem7.Text = " ";
      this.labelItem7.Visible = false;
      //
      // statusBar
      //
      this.statusBar.BackgroundStyle.BackColor = System.Drawing.Color.White;
      this.statusBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.statusBar.ContainerControlProcessDialogKey = true;
      this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.statusBar.DragDropSupport = true;
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.statusBar, DevComponents.DotNetBar.eAmbientSettings.None);
      this.statusBar.Font = new System.Drawing.Font("Lucida Sans Typewriter", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.statusBar.ForeColor = System.Drawing.Color.DimGray;
      this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnContar,
            this.labelItem18,
            this.btnFiltrarAlimentos3,
            this.cboxPrecios,
            this.btnCostoAlimentos,
            this.btnProblemas3,
            this.btnAnteriorProblema,
            this.btnSiguienteProblema2});
      this.statusBar.ItemSpacing = 6;
      this.statusBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.statusBar.Location = new System.Drawing.Point(1, 647);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(1262, 32);
      this.statusBar.TabIndex = 61;
      this.statusBar.Text = "metroStatusBar1";
      //
      // btnContar
      //
      this.btnContar.AutoExpandOnClick = true;
      this.btnContar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnContar.ForeColor = System.Drawing.Color.Black;
      this.btnContar.Name = "btnContar";
      this.btnContar.PopupSide = DevComponents.DotNetBar.ePopupSide.Top;
      this.btnContar.SplitButton = true;
      this.btnContar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6,
            this.itemContainer12,
            this.itemContainer2});
      this.superTooltip1.SetSuperTooltip(this.btnContar, new DevComponents.DotNetBar.SuperTooltipInfo("Contar elementos", "", "Número de elementos que tiene el elemento actual", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      this.btnContar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnContar.SymbolSize = 16F;
      this.btnContar.Text = "Alimentos: 0 / 0";
      this.btnContar.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.btnContar_PopupOpen);
      this.btnContar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnContar_MouseDown);
      //
      // itemContainer6
      //
      this.itemContainer6.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer6.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer6.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer6.BeginGroup = true;
      this.itemContainer6.ItemSpacing = 4;
      this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer6.Name = "itemContainer6";
      this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSemanas,
            this.lblMinutasPatron,
            this.lblMenus,
            this.lblPreparaciones,
            this.lblAlimentos});
      this.itemContainer6.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer6.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer6.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer6.TitleStyle.PaddingLeft = 8;
      this.itemContainer6.TitleStyle.PaddingRight = 8;
      this.itemContainer6.TitleText = "Total de elementos";
      //
      // lblSemanas
      //
      this.lblSemanas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblSemanas.Name = "lblSemanas";
      this.lblSemanas.Text = "4 semanas";
      //
      // lblMinutasPatron
      //
      this.lblMinutasPatron.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblMinutasPatron.Name = "lblMinutasPatron";
      this.lblMinutasPatron.Text = "1 minuta(s) patrón";
      //
      // lblMenus
      //
      this.lblMenus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblMenus.Name = "lblMenus";
      this.lblMenus.Text = "9 menús";
      //
      // lblPreparaciones
      //
      this.lblPreparaciones.Name = "lblPreparaciones";
      this.lblPreparaciones.Text = "40 preparaciones";
      //
      // lblAlimentos
      //
      this.lblAlimentos.FontBold = true;
      this.lblAlimentos.Name = "lblAlimentos";
      this.lblAlimentos.Text = "0 alimentos en total";
      //
      // itemContainer12
      //
      this.itemContainer12.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer12.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer12.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer12.BeginGroup = true;
      this.itemContainer12.ItemSpacing = 4;
      this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer12.Name = "itemContainer12";
      this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblPersonalizados,
            this.lblAlimentosTabla});
      this.itemContainer12.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer12.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer12.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer12.TitleStyle.PaddingLeft = 8;
      this.itemContainer12.TitleStyle.PaddingRight = 8;
      this.itemContainer12.TitleText = "Alimentos por fuente";
      //
      // lblPersonalizados
      //
      this.lblPersonalizados.Name = "lblPersonalizados";
      this.lblPersonalizados.Text = "0 alimentos personalizados";
      //
      // lblAlimentosTabla
      //
      this.lblAlimentosTabla.Name = "lblAlimentosTabla";
      this.lblAlimentosTabla.Text = "0 alimentos de tabla";
      //
      // itemContainer2
      //
      this.itemContainer2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer2.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer2.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer2.BeginGroup = true;
      this.itemContainer2.ItemSpacing = 4;
      this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer2.Name = "itemContainer2";
      this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblVisitas,
            this.lblPersonas});
      this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer2.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer2.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer2.TitleStyle.PaddingLeft = 8;
      this.itemContainer2.TitleStyle.PaddingRight = 8;
      this.itemContainer2.TitleText = "Historias nutricionales";
      //
      // lblVisitas
      //
      this.lblVisitas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.lblVisitas.Name = "lblVisitas";
      this.lblVisitas.Text = "3 visitas";
      //
      // lblPersonas
      //
      this.lblPersonas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblPersonas.Name = "lblPersonas";
      this.lblPersonas.Text = "1 persona(s)";
      //
      // labelItem18
      //
      this.labelItem18.Name = "labelItem18";
      this.labelItem18.Text = " ";
      //
      // btnFiltrarAlimentos3
      //
      this.btnFiltrarAlimentos3.AutoExpandOnClick = true;
      this.btnFiltrarAlimentos3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnFiltrarAlimentos3.ImagePaddingHorizontal = 16;
      this.btnFiltrarAlimentos3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnFiltrarAlimentos3.Name = "btnFiltrarAlimentos3";
      this.btnFiltrarAlimentos3.PopupSide = DevComponents.DotNetBar.ePopupSide.Top;
      this.btnFiltrarAlimentos3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPersonalizado,
            this.chk2018,
            this.chk2015,
            this.chk2005,
            this.chk1978,
            this.chkUsda});
      this.btnFiltrarAlimentos3.Symbol = "\uF1DE";
      this.btnFiltrarAlimentos3.Text = "Fuentes de alimentos";
      //
      // chkPersonalizado
      //
      this.chkPersonalizado.AutoCollapseOnClick = false;
      this.chkPersonalizado.Name = "chkPersonalizado";
      this.chkPersonalizado.Text = "<h5>Alimentos personalizados</h5>\r\nAlimentos adicionales agregados a MenusPlus";
      //
      // chk2018
      //
      this.chk2018.AutoCollapseOnClick = false;
      this.chk2018.BeginGroup = true;
      this.chk2018.Name = "chk2018";
      this.chk2018.Text = "<h5>TCAC 2018</h5>\r\nTabla de Composición de Alimentos Colombianos (2018)";
      //
      // chk2015
      //
      this.chk2015.AutoCollapseOnClick = false;
      this.chk2015.Name = "chk2015";
      this.chk2015.Text = "<h5>TCAC 2015</h5>Tabla de Composición de Alimentos Colombianos (V 2015)";
      //
      // chk2005
      //
      this.chk2005.AutoCollapseOnClick = false;
      this.chk2005.Name = "chk2005";
      this.chk2005.Text = "<h5>TCAC 2005</h5> - Tabla de composición de alimentos colombianos, 2005";
      //
      // chk1978
      //
      this.chk1978.AutoCollapseOnClick = false;
      this.chk1978.Name = "chk1978";
      this.chk1978.Text = "<h5>ICBF 1978</h5>Tabla de Composición de Alimentos Colombianos (1978)";
      //
      // chkUsda
      //
      this.chkUsda.AutoCollapseOnClick = false;
      this.chkUsda.BeginGroup = true;
      this.chkUsda.Name = "chkUsda";
      this.chkUsda.Text = "<h5>USDA SR 28</h5>USDA National Nutrient Database for Standard Reference,<br/>\r\n    Release 28 (2015)";
      //
      // cboxPrecios
      //
      this.cboxPrecios.AlwaysShowCaption = true;
      this.cboxPrecios.BeginGroup = true;
      this.cboxPrecios.Caption = "Costo por ";
      this.cboxPrecios.ComboWidth = 260;
      this.cboxPrecios.DropDownHeight = 220;
      this.cboxPrecios.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.cboxPrecios.ItemHeight = 18;
      this.cboxPrecios.Name = "cboxPrecios";
      this.superTooltip1.SetSuperTooltip(this.cboxPrecios, new DevComponents.DotNetBar.SuperTooltipInfo("Precios de alimentos", "", "Listados de precios de alimentos disponibles en MenusPlus.\r\n\r\nAl seleccionar un listado se actualizarán los costos de los alimentos del proyecto.\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      //
      // btnCostoAlimentos
      //
      this.btnCostoAlimentos.BeginGroup = true;
      this.btnCostoAlimentos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCostoAlimentos.ImagePaddingHorizontal = 16;
      this.btnCostoAlimentos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnCostoAlimentos.Name = "btnCostoAlimentos";
      this.btnCostoAlimentos.Symbol = "\uF0D6";
      this.btnCostoAlimentos.Text = "Alimentos personalizados";
      this.btnCostoAlimentos.Visible = false;
      //
      // btnProblemas3
      //
      this.btnProblemas3.BeginGroup = true;
      this.btnProblemas3.ImagePaddingHorizontal = 16;
      this.btnProblemas3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnProblemas3.Name = "btnProblemas3";
      this.btnProblemas3.NotificationMarkOffset = new System.Drawing.Point(3, 0);
      this.btnProblemas3.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnProblemas3.NotificationMarkText = "0";
      this.btnProblemas3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnProblemas3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
      this.btnProblemas3.Symbol = "57345";
      this.btnProblemas3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnProblemas3.Text = "Problemas de diseño";
      //
      // btnAnteriorProblema
      //
      this.btnAnteriorProblema.ForeColor = System.Drawing.Color.Black;
      this.btnAnteriorProblema.ImagePaddingHorizontal = 0;
      this.btnAnteriorProblema.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnAnteriorProblema.Name = "btnAnteriorProblema";
      this.btnAnteriorProblema.NotificationMarkOffset = new System.Drawing.Point(0, -6);
      this.btnAnteriorProblema.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnAnteriorProblema.NotificationMarkSize = 12;
      this.btnAnteriorProblema.Symbol = "58820";
      this.btnAnteriorProblema.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      //
      // btnSiguienteProblema2
      //
      this.btnSiguienteProblema2.ForeColor = System.Drawing.Color.Black;
      this.btnSiguienteProblema2.ImagePaddingHorizontal = 0;
      this.btnSiguienteProblema2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnSiguienteProblema2.Name = "btnSiguienteProblema2";
      this.btnSiguienteProblema2.NotificationMarkOffset = new System.Drawing.Point(0, -6);
      this.btnSiguienteProblema2.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnSiguienteProblema2.NotificationMarkSize = 12;
      this.btnSiguienteProblema2.Symbol = "58824";
      this.btnSiguienteProblema2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      //
      // headerSoloLectura
      //
      this.headerSoloLectura.BackColor = System.Drawing.Color.White;
      this.headerSoloLectura.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSoloLectura.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSoloLectura.ContainerControlProcessDialogKey = true;
      this.headerSoloLectura.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSoloLectura.DragDropSupport = true;
      this.headerSoloLectura.ExpandButtonVisible = false;
      this.headerSoloLectura.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSoloLectura.ForeColor = System.Drawing.Color.Black;
      this.headerSoloLectura.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4});
      this.headerSoloLectura.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSoloLectura.Location = new System.Drawing.Point(1, 67);
      this.headerSoloLectura.Name = "headerSoloLectura";
      this.headerSoloLectura.Size = new System.Drawing.Size(1262, 40);
      this.headerSoloLectura.TabIndex = 40;
      this.headerSoloLectura.Text = "metroToolbar6";
      this.headerSoloLectura.Visible = false;
      //
      // labelItem4
      //
      this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem4.ImageTextSpacing = 16;
      this.labelItem4.Name = "labelItem4";
      this.labelItem4.PaddingBottom = 1;
      this.labelItem4.PaddingLeft = 10;
      this.labelItem4.PaddingTop = 1;
      this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem4.Symbol = "\uF071";
      this.labelItem4.Text = "<b>Solo lectura</b>.  No se puede modificar el proyecto con esta versión de Menu" +
    "sPlus. <a href=\"SOLO-LECTURA\">Saber más...</a>";
      this.labelItem4.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // headerSinInternet
      //
      this.headerSinInternet.BackColor = System.Drawing.Color.White;
      this.headerSinInternet.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSinInternet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSinInternet.ContainerControlProcessDialogKey = true;
      this.headerSinInternet.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSinInternet.DragDropSupport = true;
      this.headerSinInternet.ExpandButtonVisible = false;
      this.headerSinInternet.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSinInternet.ForeColor = System.Drawing.Color.Black;
      this.headerSinInternet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSinInternet,
            this.buttonItem2,
            this.btnProxy});
      this.headerSinInternet.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSinInternet.Location = new System.Drawing.Point(1, 107);
      this.headerSinInternet.Name = "headerSinInternet";
      this.headerSinInternet.Size = new System.Drawing.Size(1262, 40);
      this.headerSinInternet.TabIndex = 39;
      this.headerSinInternet.Visible = false;
      //
      // lblSinInternet
      //
      this.lblSinInternet.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.lblSinInternet.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblSinInternet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.lblSinInternet.ImageTextSpacing = 16;
      this.lblSinInternet.Name = "lblSinInternet";
      this.lblSinInternet.PaddingBottom = 1;
      this.lblSinInternet.PaddingLeft = 10;
      this.lblSinInternet.PaddingTop = 1;
      this.lblSinInternet.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.lblSinInternet.Symbol = "\uF071";
      this.lblSinInternet.Text = "<b>Sin conexión a Internet</b>. No se puede validar la licencia. <a href=\"SIN-IN" +
    "TERNET\">Saber más...</a>";
      this.lblSinInternet.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // buttonItem2
      //
      this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem2.Name = "buttonItem2";
      this.buttonItem2.Symbol = "\uF021";
      this.buttonItem2.Text = "Volver a intentar";
      this.buttonItem2.Click += new System.EventHandler(this.btnReintentar_Click);
      //
      // btnProxy
      //
      this.btnProxy.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnProxy.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnProxy.Name = "btnProxy";
      this.btnProxy.Symbol = "\uF0AD";
      this.btnProxy.Text = "Configurar Proxy";
      this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
      //
      // headerEvaluacion
      //
      this.headerEvaluacion.BackColor = System.Drawing.Color.White;
      this.headerEvaluacion.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerEvaluacion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerEvaluacion.ContainerControlProcessDialogKey = true;
      this.headerEvaluacion.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerEvaluacion.DragDropSupport = true;
      this.headerEvaluacion.ExpandButtonVisible = false;
      this.headerEvaluacion.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerEvaluacion.ForeColor = System.Drawing.Color.Black;
      this.headerEvaluacion.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.btnCerrarHeaderEvaluacion});
      this.headerEvaluacion.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerEvaluacion.Location = new System.Drawing.Point(1, 147);
      this.headerEvaluacion.Name = "headerEvaluacion";
      this.headerEvaluacion.Size = new System.Drawing.Size(1262, 40);
      this.headerEvaluacion.TabIndex = 41;
      this.headerEvaluacion.Text = "metroToolbar6";
      this.headerEvaluacion.Visible = false;
      //
      // labelItem3
      //
      this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem3.ImageTextSpacing = 16;
      this.labelItem3.Name = "labelItem3";
      this.labelItem3.PaddingBottom = 1;
      this.labelItem3.PaddingLeft = 10;
      this.labelItem3.PaddingTop = 1;
      this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem3.Symbol = "\uF05A";
      this.labelItem3.Text = "Esta usando la versión de <b>Personal</b> de MenusPlus.  Algunas funciones están" +
    " restringidas. <a href=\"EVALUACION\">Saber más...</a>";
      this.labelItem3.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // btnCerrarHeaderEvaluacion
      //
      this.btnCerrarHeaderEvaluacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCerrarHeaderEvaluacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnCerrarHeaderEvaluacion.Name = "btnCerrarHeaderEvaluacion";
      this.btnCerrarHeaderEvaluacion.Symbol = "\uF00D";
      this.btnCerrarHeaderEvaluacion.Text = "Cerrar";
      this.btnCerrarHeaderEvaluacion.Click += new System.EventHandler(this.btnCerrarHeaderEvaluacion_Click);
      //
      // headerSinSoporte
      //
      this.headerSinSoporte.BackColor = System.Drawing.Color.White;
      this.headerSinSoporte.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSinSoporte.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSinSoporte.ContainerControlProcessDialogKey = true;
      this.headerSinSoporte.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSinSoporte.DragDropSupport = true;
      this.headerSinSoporte.ExpandButtonVisible = false;
      this.headerSinSoporte.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSinSoporte.ForeColor = System.Drawing.Color.Black;
      this.headerSinSoporte.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5});
      this.headerSinSoporte.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSinSoporte.Location = new System.Drawing.Point(1, 187);
      this.headerSinSoporte.Name = "headerSinSoporte";
      this.headerSinSoporte.Size = new System.Drawing.Size(1262, 40);
      this.headerSinSoporte.TabIndex = 42;
      this.headerSinSoporte.Visible = false;
      //
      // labelItem5
      //
      this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem5.ImageTextSpacing = 16;
      this.labelItem5.Name = "labelItem5";
      this.labelItem5.PaddingBottom = 1;
      this.labelItem5.PaddingLeft = 10;
      this.labelItem5.PaddingTop = 1;
      this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem5.Symbol = "\uF071";
      this.labelItem5.Text = "<b>Tiene el soporte vencido </b>para esta versión de MenusPlus. <a href=\"SIN-SOP" +
    "ORTE\">Saber más...</a>";
      //
      // wboxActualizacion
      //
      this.wboxActualizacion.BackColor = System.Drawing.Color.White;
      this.wboxActualizacion.CloseButtonTooltip = "Cerrar";
      this.wboxActualizacion.ColorScheme = DevComponents.DotNetBar.Controls.eWarningBoxColorScheme.Yellow;
      this.wboxActualizacion.Dock = System.Windows.Forms.DockStyle.Top;
      this.wboxActualizacion.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wboxActualizacion.ForeColor = System.Drawing.Color.Black;
      this.wboxActualizacion.Image = ((System.Drawing.Image)(resources.GetObject("wboxActualizacion.Image")));
      this.wboxActualizacion.Location = new System.Drawing.Point(1, 269);
      this.wboxActualizacion.Name = "wboxActualizacion";
      this.wboxActualizacion.OptionsButtonVisible = false;
      this.wboxActualizacion.OptionsText = "Actualizar...";
    }

        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TormeRa.FormMenusPlus));
            this.wboxActualizacion.Size = new System.Drawing.Size(1262, 33);
            this.wboxActualizacion.TabIndex = 43;
            this.wboxActualizacion.Text = "Hay una nueva versión de MenusPlus";
            this.wboxActualizacion.Visible = false;
            this.wboxActualizacion.CloseClick += new System.EventHandler(this.WarningBox_CloseClick);
            this.wboxActualizacion.OptionsClick += new System.EventHandler(this.wboxActualizacion_OptionsClick);
            this.wboxActualizacion.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
            // 
            // itemRecMenu
            // 
            this.itemRecMenu.Text = "RECOMENDACIÓN POR MENÚ";
            this.itemRecMenu.Value = ((object)("0"));
            this.itemRecProyecto.Text = "RECOMENDACIÓN POR PROYECTO";
            this.itemRecProyecto.Value = ((object)("1"));
            // 
            // buttonItem47
            // 
            this.buttonItem47.BeginGroup = true;
            this.buttonItem47.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem47.Image")));
            this.buttonItem47.Name = "buttonItem47";
            this.buttonItem47.Text = "Search for Templates Online...";
            // 
            // buttonItem48
            // 
            this.buttonItem48.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem48.Image")));
            this.buttonItem48.Name = "buttonItem48";
            this.buttonItem48.Text = "Browse for Templates...";
            // 
            // buttonItem49
            // 
            this.buttonItem49.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem49.Image")));
            this.buttonItem49.Name = "buttonItem49";
            this.buttonItem49.Text = "Save Current Template...";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "6";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "7";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "8";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "9";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "10";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "11";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "12";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "13";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "14";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(689, 158);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 10;
            // 
            // dockInfoControl
            // 
            this.dockInfoControl.Name = "dockInfoControl";
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Control = this.panelDockContainer8;
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // ilAgregar
            // 
            this.ilAgregar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAgregar.ImageStream")));
            this.ilAgregar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAgregar.Images.SetKeyName(0, "Interface-35-plus.png");
            this.ilAgregar.Images.SetKeyName(1, "Actions-05-plus.png");
            this.ilAgregar.Images.SetKeyName(2, "Actions-66.png");
            this.ilAgregar.Images.SetKeyName(3, "Food-11-plus.png");
            this.ilAgregar.Images.SetKeyName(4, "Household-50-plus.png");
            this.ilAgregar.Images.SetKeyName(5, "Interface-37-plus.png");
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            this.itemContainer3.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "labelItem2";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.OfficeMobile2014;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(183, 71, 42));

            // 
            // buttonItem1
            // 
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.Name = "buttonItem1";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "Listado";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "Ciclo";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Listado y Ciclo";
            // 
            // flyoutTabs
            // 
            this.flyoutTabs.DropShadow = false;
            this.flyoutTabs.PrepareContent += new System.EventHandler(this.FlyoutTabs_PrepareContent);
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "Search for Templates Online...";
            // 
            // buttonItem7
            // 
            this.buttonItem7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem7.Image")));
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "Browse for Templates...";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem8.Image")));
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "Save Current Template...";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "6";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "7";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "8";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "9";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "10";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "11";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "12";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "13";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "14";
            // 
            // buttonItem9
            // 
            this.buttonItem9.AutoExpandOnClick = true;
            this.buttonItem9.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.ShowSubItems = false;
            this.buttonItem9.SplitButton = true;
            this.buttonItem9.Symbol = "58835";
            this.buttonItem9.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem9.Text = "buttonItem9";
            // 
            // flyoutEdicion
            // 
            this.flyoutEdicion.CloseMode = DevComponents.DotNetBar.Controls.eFlyoutCloseMode.ClickOutside;
            this.flyoutEdicion.DisplayMode = DevComponents.DotNetBar.Controls.eFlyoutDisplayMode.Manual;
            this.flyoutEdicion.DropShadow = false;
            this.flyoutEdicion.Parent = this;
            this.flyoutEdicion.PointerSide = DevComponents.DotNetBar.Controls.ePointerSide.Top;
            // 
            // pnlWarning
            // 
            this.pnlWarning.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWarning.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlWarning.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWarning.Location = new System.Drawing.Point(1, 227);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(1262, 42);
            this.pnlWarning.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWarning.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.pnlWarning.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlWarning.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlWarning.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.pnlWarning.Style.GradientAngle = 90;
            this.pnlWarning.TabIndex = 74;
            this.pnlWarning.Text = "panelEx3";
            this.pnlWarning.Visible = false;
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // FormMenusPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderColor = new DevComponents.DotNetBar.Metro.BorderColors(System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder);
            this.BorderThickness = new DevComponents.DotNetBar.Metro.Thickness(2D, 2D, 2D, 2D);
            this.ClientSize = new System.Drawing.Size(1264, 680);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.wboxActualizacion);
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.headerSinSoporte);
            this.Controls.Add(this.headerEvaluacion);
            this.Controls.Add(this.headerSinInternet);
            this.Controls.Add(this.headerSoloLectura);
            this.Controls.Add(this.metroShell1);
            this.Controls.Add(this.statusBar);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMenusPlus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MenusPlus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMenusPlus_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMenusPlus_FormClosed);
            this.Load += new System.EventHandler(this.FormMenusPlus_Load);
            this.Shown += new System.EventHandler(this.FormMenusPlus_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMenusPlus_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.splitTrabajo.Panel1.ResumeLayout(false);
            this.splitTrabajo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTrabajo)).EndInit();
            this.splitTrabajo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcIzquierda)).EndInit();
            this.tcIzquierda.ResumeLayout(false);
            this.panelBuscar.ResumeLayout(false);
            this.panelUtilizados2.ResumeLayout(false);
            this.panelAportes.ResumeLayout(false);
            this.panelAportes.PerformLayout();
            this.splitPropiedades.Panel1.ResumeLayout(false);
            this.splitPropiedades.Panel1.PerformLayout();
            this.splitPropiedades.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedades)).EndInit();
            this.splitPropiedades.ResumeLayout(false);
            this.panelUbicacion.ResumeLayout(false);
            this.panelUbicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcDer)).EndInit();
            this.tcDer.ResumeLayout(false);
            this.panelInspector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stripGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
