/*
 * A WinForms user control that edits one nutritional-history visit on a tab strip docked to the
 * left, one tab per step from personal data to the care plan. Assigning Visita hands the visit, or
 * the matching part of it, to each tab's editor and then rewrites the header labels. The
 * constructor binds the summary memos to property names and links them to the memos on the
 * diagnosis tab. It also listens for property changes so the header follows edits to name, birth
 * date, gender or visit date. CerrarPanel slides the panel away and assigns null, which clears the
 * editors.
 */
using IxveLin;
using IxveLin.Antro;
using static IxveLin.AnalisisQuimico.Configuracion;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Layout;
using TormeRa.Controles;
using TormeRa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Antro
{
    public class HistoriaNutricionalControl : UserControl
    {

        /// <summary>
        /// Holds the current visit; writing this field directly skips the hand-off to the child
        /// editors that the Visita setter performs.
        /// </summary>
        [Browsable(false)] internal ControlPersona _controlPersona;
        /// <summary>
        /// Looked up on every use, so it always points at whatever FormMenusPlus.Principal is at
        /// that moment.
        /// </summary>
        [Browsable(false)] FormMenusPlus Mp => FormMenusPlus.Principal;

        [Browsable(false)]
        internal ControlPersona Visita
        {
            get { return _controlPersona; }
            set
            {
                // In the designer the setter returns before storing, so Visita stays null there.
                if (_designMode)
                    return;
                _controlPersona = value;
                visitaControl.Visita = value;
                alimentacionControl.Visita = value;
                resumenControl.Visita = value;
                valoracionAntro.Control = value;
                // The null-conditional reads let CerrarPanel assign null and clear each editor
                // without a null check; Visita here already returns the value just stored.
                InfoMedica.InfoMedica = Visita?.InformacionMedica;
                resumenDatosS.Objeto = Visita?.DatosSocioeconomicos;
                ucEvaluacionIngesta1.EvaluacionIngesta = Visita?.EvaluacionIngesta;
                planeacionRec.Cargar(Visita?.Planeacion);
                propAntro.ItemArbol = Visita?.ValoracionAntro;
                resumenValoracionA.Objeto = Visita?.ValoracionAntro;

                // Both memos receive the same EvaluacionIngesta; the constructor binds one to
                // "Caracteristicas" and the other to "Resumen", so they show different text.
                resumenCaracteristicasA.Objeto = Visita?.EvaluacionIngesta;
                resumenAlimentacion.Objeto = Visita?.EvaluacionIngesta;

                personaControl.Persona = Visita?.Persona;
                planCaracteristicasControl.Plan = Visita?.Planeacion;

                evaluacionPlanControl.Visita = Visita;
                // Runs last, after the editors have their new data.
                ActualizarInfoVisita();
            }
        }

        void ActualizarInfoVisita()
        {
            // With a null visit the three labels keep their previous text.
            if (Visita != null)
            {
                lblPersona.Text = Visita.Persona.NombreCompleto;
                // For visit 3 this yields "Visita 3:  " followed by the short date, with two
                // spaces after the colon.
                lblFecha.Text = string.Format("Visita {0}:  {1}", Visita.Visita, Visita.Fecha.ToShortDateString());
                // For example, an age of 5 years, 2 months and 10 days gives "Edad: 5 años 2 meses
                // 10 días".
                lblEdad.Text = string.Format("Edad: {0} años {1} meses {2} días",
                                                                        Visita.Edad.Años,
                                                                        Visita.Edad.Meses, Visita.Edad.Dias);
                // Repaints the toolbar so label text of a new length shows at once.
                metroToolbar2.Refresh();
            }
        }



        readonly bool _designMode;
        private SuperTabControl navPasos;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        internal EvleLia.ucMemo resumenDatosS;
        private DevComponents.DotNetBar.SuperTabItem tabDatosSocio;
        private System.ComponentModel.IContainer components = null;

        public HistoriaNutricionalControl()
        {
            InitializeComponent();
            // Checked after InitializeComponent, so the designer still builds the layout but skips
            // the runtime wiring below.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
                return;
            // Propiedad names the property of the assigned Objeto that each memo displays.
            resumenDatosS.Propiedad = "Resumen";
            resumenValoracionA.Propiedad = "Resumen";
            resumenCaracteristicasA.Propiedad = "Caracteristicas";
            resumenAlimentacion.Propiedad = "Resumen";

            // Limits the anthropometry grid to the measurement properties and hides its category
            // navigator.
            propAntro.FiltrarPropiedades(ucPropiedades.FiltroTab.Medidas);
            propAntro.navCategorias.Visible = false;
            propAntro.OnActualizarItemArbol = OnAntroOnActualizarItemArbol;
            // The visit and person editors share one handler; it filters on the property name and
            // ignores the sender.
            visitaControl.Propiedades.PropertyChanged += OnVisitaPropertyChanged;
            personaControl.Propiedades.PropertyChanged += OnVisitaPropertyChanged;
            // Links each summary memo on its own tab with the matching memo on the diagnosis tab.
            InfoMedica.memoResumen.Suscribir(resumenControl.memoInfoMedica);
            resumenDatosS.Suscribir(resumenControl.memoDatosS);
            resumenAlimentacion.Suscribir(resumenControl.memoAlimentacion);
            resumenValoracionA.Suscribir(resumenControl.memoAntropometria);


        }

        void OnVisitaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these property names refresh the header; any other change is ignored.
            switch (e.PropertyName)
            {
                case nameof(Persona.Nombres):
                case nameof(Persona.Apellidos):
                case nameof(Persona.FechaNacimiento):
                case nameof(Persona.Genero):
                case nameof(ControlPersona.Fecha):
                    ActualizarInfoVisita();
                    break;
            }
        }

        /// <summary>
        /// Runs after every edit in propAntro. It flags the project as modified and recalculates
        /// the indices before redrawing the chart, so the chart shows the new values. It then
        /// refreshes the local tree and, when the main form has a menu manager and tree, rebuilds
        /// that tree too.
        /// </summary>
        void OnAntroOnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
            valoracionAntro.Grafico.RecalcularIndices();
            valoracionAntro.ActualizarGrafico();
            valoracionAntro.ManArbol.RefreshTree();
            Mp.ManejadorMenus?.ManArbol?.RebuildAll(false);
        }

        private void btnCalcularRec_Click(object sender, EventArgs e)
        {
            // Computes recommendations into planeacionRec, which the Visita setter loaded from the
            // visit's Planeacion.
            Mp.ControlSeleccion.CalcularRecomendaciones(planeacionRec, true);
        }

        private void dtFechaVisita_ValueChanged(object sender, EventArgs e)
        {
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void navPasos_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (_designMode)
                return;
            // The summary reloads only when the diagnosis tab is opened, so it picks up edits made
            // on the other tabs.
            if (e.NewValue == tabDiagnostico)
            {
                resumenControl.Recargar();
            }
        }
        public void CerrarPanel()
        {
            FormMenusPlus.Principal.CloseModalPanel(this, DevComponents.DotNetBar.Controls.eSlideSide.Bottom);
            // Assigning null after closing clears every child editor through the setter.
            Visita = null;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CerrarPanel();
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            CerrarPanel();
        }

        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            btnMaximizar.Checked = !btnMaximizar.Checked;
            // Toggles between filling the parent and keeping a fixed size.
            Dock = btnMaximizar.Checked ? DockStyle.Fill : DockStyle.None;
        }

        private void btnVisitaAnterior_Click(object sender, EventArgs e)
        {
            // Needs a current visit, since Anterior is called on Visita; the result goes through
            // the setter, so every tab reloads.
            Visita = Visita.Anterior();
        }

        private void btnVisitaSiguiente_Click(object sender, EventArgs e)
        {
            Visita = Visita.Siguiente();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code
        /// <summary>
        /// Tabs.Add fixes the order of the steps on the strip, from tabPersona to tabPlan; the
        /// order of the Controls.Add calls does not affect it. Layout stays suspended until all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            navPasos = new SuperTabControl();
            superTabControlPanel9 = new SuperTabControlPanel();
            personaControl = new PersonaControl();
            tabPersona = new SuperTabItem();
            superTabControlPanel1 = new SuperTabControlPanel();
            valoracionAntro = new ValoracionAntroControl();
            expandablePanel1 = new ExpandablePanel();
            resumenValoracionA = new EvleLia.ucMemo();
            pnlValoracionAntro = new ExpandablePanel();
            propAntro = new ucPropiedades();
            tabAntro = new SuperTabItem();
            superTabControlPanel8 = new SuperTabControlPanel();
            visitaControl = new VisitaControl();
            tabVisita = new SuperTabItem();
            superTabControlPanel4 = new SuperTabControlPanel();
            InfoMedica = new ucInformacionMedica();
            tabInfoMedica = new SuperTabItem();
            superTabControlPanel6 = new SuperTabControlPanel();
            groupPanel6 = new GroupPanel();
            resumenDatosS = new EvleLia.ucMemo();
            tabDatosSocio = new SuperTabItem();
            superTabControlPanel10 = new SuperTabControlPanel();
            evaluacionPlanControl = new EvaluacionPlanControl();
            tabPlanAnterior = new SuperTabItem();
            superTabControlPanel7 = new SuperTabControlPanel();
            alimentacionControl = new AlimentacionControl();
            expandablePanel3 = new ExpandablePanel();
            resumenCaracteristicasA = new EvleLia.ucMemo();
            tabCaracteristicasA = new SuperTabItem();
            superTabControlPanel2 = new SuperTabControlPanel();
            ucEvaluacionIngesta1 = new ucEvaluacionIngesta();
            expandablePanel2 = new ExpandablePanel();
            resumenAlimentacion = new EvleLia.ucMemo();
            tabEvaluacionA = new SuperTabItem();
            superTabControlPanel5 = new SuperTabControlPanel();
            resumenControl = new ResumenHistoraNutricionalControl();
            tabDiagnostico = new SuperTabItem();
            superTabControlPanel3 = new SuperTabControlPanel();
            planCaracteristicasControl = new PlanCaracteristicasControl();
            groupPanel3 = new GroupPanel();
            planeacionRec = new ucMenuActual();
            metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            btnCalcularRec = new ButtonItem();
            tabPlan = new SuperTabItem();
            layoutGroup7 = new LayoutGroup();
            layoutGroup6 = new LayoutGroup();
            metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            lblPersona = new LabelItem();
            lblFecha = new LabelItem();
            lblEdad = new LabelItem();
            metroToolbar3 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            btnMaximizar = new ButtonItem();
            btnCerrar = new ButtonItem();
            btnCerrar2 = new ButtonItem();
            labelItem3 = new LabelItem();
            btnVisitaAnterior = new ButtonItem();
            btnVisitaSiguiente = new ButtonItem();
            ((ISupportInitialize)navPasos).BeginInit();
            navPasos.SuspendLayout();
            superTabControlPanel9.SuspendLayout();
            superTabControlPanel1.SuspendLayout();
            expandablePanel1.SuspendLayout();
            pnlValoracionAntro.SuspendLayout();
            superTabControlPanel8.SuspendLayout();
            superTabControlPanel4.SuspendLayout();
            superTabControlPanel6.SuspendLayout();
            groupPanel6.SuspendLayout();
            superTabControlPanel10.SuspendLayout();
            superTabControlPanel7.SuspendLayout();
            expandablePanel3.SuspendLayout();
            superTabControlPanel2.SuspendLayout();
            expandablePanel2.SuspendLayout();
            superTabControlPanel5.SuspendLayout();
            superTabControlPanel3.SuspendLayout();
            groupPanel3.SuspendLayout();
            SuspendLayout();
            // navPasos
            navPasos.BackColor = System.Drawing.Color.White;
            navPasos.ControlBox.CloseBox.Name = "";
            navPasos.ControlBox.MenuBox.Name = "";
            navPasos.ControlBox.Name = "";
            navPasos.ControlBox.SubItems.AddRange(new BaseItem[] { navPasos.ControlBox.MenuBox, navPasos.ControlBox.CloseBox });
            navPasos.Controls.Add(superTabControlPanel1);
            navPasos.Controls.Add(superTabControlPanel9);
            navPasos.Controls.Add(superTabControlPanel8);
            navPasos.Controls.Add(superTabControlPanel4);
            navPasos.Controls.Add(superTabControlPanel6);
            navPasos.Controls.Add(superTabControlPanel10);
            navPasos.Controls.Add(superTabControlPanel7);
            navPasos.Controls.Add(superTabControlPanel2);
            navPasos.Controls.Add(superTabControlPanel5);
            navPasos.Controls.Add(superTabControlPanel3);
            navPasos.Dock = DockStyle.Fill;
            navPasos.ForeColor = System.Drawing.Color.Black;
            navPasos.Location = new System.Drawing.Point(0, 49);
            navPasos.Name = "navPasos";
            navPasos.ReorderTabsEnabled = true;
            navPasos.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            navPasos.SelectedTabIndex = 0;
            navPasos.Size = new System.Drawing.Size(923, 1383);
            navPasos.TabAlignment = eTabStripAlignment.Left;
            navPasos.TabFont = new System.Drawing.Font("Segoe UI", 9.75F);
            navPasos.TabIndex = 1;
            navPasos.Tabs.Add(tabPersona);
            navPasos.Tabs.Add(tabVisita);
            navPasos.Tabs.Add(tabInfoMedica);
            navPasos.Tabs.Add(tabDatosSocio);
            navPasos.Tabs.Add(tabPlanAnterior);
            navPasos.Tabs.Add(tabCaracteristicasA);
            navPasos.Tabs.Add(tabEvaluacionA);
            navPasos.Tabs.Add(tabAntro);
            navPasos.Tabs.Add(tabDiagnostico);
            navPasos.Tabs.Add(tabPlan);
            navPasos.TabStyle = eSuperTabStyle.Office2010BackstageBlue;
            navPasos.Text = "superTabControl1";
            navPasos.SelectedTabChanged += navPasos_SelectedTabChanged;
            // superTabControlPanel9
            superTabControlPanel9.Controls.Add(personaControl);
            superTabControlPanel9.Dock = DockStyle.Fill;
            superTabControlPanel9.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel9.Name = "superTabControlPanel9";
            superTabControlPanel9.Size = new System.Drawing.Size(755, 1383);
            superTabControlPanel9.TabIndex = 0;
            superTabControlPanel9.TabItem = tabPersona;
            // personaControl
            personaControl.Dock = DockStyle.Fill;
            personaControl.Location = new System.Drawing.Point(0, 0);
            personaControl.Name = "personaControl";
            personaControl.Size = new System.Drawing.Size(755, 1383);
            personaControl.TabIndex = 0;
            // tabPersona
            tabPersona.AttachedControl = superTabControlPanel9;
            tabPersona.GlobalItem = false;
            tabPersona.Name = "tabPersona";
            tabPersona.Symbol = "\uF007";
            tabPersona.Text = "Datos personales";
            // superTabControlPanel1
            superTabControlPanel1.Controls.Add(valoracionAntro);
            superTabControlPanel1.Controls.Add(expandablePanel1);
            superTabControlPanel1.Controls.Add(pnlValoracionAntro);
            superTabControlPanel1.Dock = DockStyle.Fill;
            superTabControlPanel1.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel1.Name = "superTabControlPanel1";
            superTabControlPanel1.Padding = new Padding(6);
            superTabControlPanel1.Size = new System.Drawing.Size(755, 1383);
            superTabControlPanel1.TabIndex = 1;
            superTabControlPanel1.TabItem = tabAntro;
            // valoracionAntro
            valoracionAntro.AutoScroll = true;
            valoracionAntro.Dock = DockStyle.Fill;
            valoracionAntro.Location = new System.Drawing.Point(245, 6);
            valoracionAntro.Name = "valoracionAntro";
            valoracionAntro.Size = new System.Drawing.Size(504, 1230);
            valoracionAntro.TabIndex = 12;
            // expandablePanel1
            expandablePanel1.ButtonImageCollapse = Resources.Expand_Arrow_16px;
            expandablePanel1.ButtonImageExpand = Resources.Expand_Arrow_16px;
            expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel1.CollapseDirection = eCollapseDirection.TopToBottom;
            expandablePanel1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel1.Controls.Add(resumenValoracionA);
            expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            expandablePanel1.Dock = DockStyle.Bottom;
            expandablePanel1.HideControlsWhenCollapsed = true;
            expandablePanel1.Location = new System.Drawing.Point(245, 1236);
            expandablePanel1.Name = "expandablePanel1";
            expandablePanel1.Size = new System.Drawing.Size(504, 141);
            expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel1.Style.Border = eBorderType.SingleLine;
            expandablePanel1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel1.Style.GradientAngle = 90;
            expandablePanel1.TabIndex = 7;
            expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel1.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(183, 71, 42);
            expandablePanel1.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel1.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            expandablePanel1.TitleStyle.GradientAngle = 90;
            expandablePanel1.TitleText = "Resumn antropometría";
            // resumenValoracionA
            resumenValoracionA.Dock = DockStyle.Fill;
            resumenValoracionA.Location = new System.Drawing.Point(0, 26);
            resumenValoracionA.Margin = new Padding(0);
            resumenValoracionA.Name = "resumenValoracionA";
            resumenValoracionA.Objeto = null;
            resumenValoracionA.Propiedad = null;
            resumenValoracionA.Size = new System.Drawing.Size(504, 115);
            resumenValoracionA.TabIndex = 5;
            // pnlValoracionAntro
            pnlValoracionAntro.ButtonImageCollapse = Resources.Back_16px;
            pnlValoracionAntro.ButtonImageExpand = Resources.Forward_16px;
            pnlValoracionAntro.CanvasColor = System.Drawing.SystemColors.Control;
            pnlValoracionAntro.CollapseDirection = eCollapseDirection.RightToLeft;
            pnlValoracionAntro.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            pnlValoracionAntro.Controls.Add(propAntro);
            pnlValoracionAntro.DisabledBackColor = System.Drawing.Color.Empty;
            pnlValoracionAntro.Dock = DockStyle.Left;
            pnlValoracionAntro.HideControlsWhenCollapsed = true;
            pnlValoracionAntro.Location = new System.Drawing.Point(6, 6);
            pnlValoracionAntro.Name = "pnlValoracionAntro";
            pnlValoracionAntro.Size = new System.Drawing.Size(239, 1371);
            pnlValoracionAntro.Style.Alignment = System.Drawing.StringAlignment.Center;
            pnlValoracionAntro.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            pnlValoracionAntro.Style.Border = eBorderType.SingleLine;
            pnlValoracionAntro.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            pnlValoracionAntro.Style.GradientAngle = 90;
            pnlValoracionAntro.TabIndex = 11;
            pnlValoracionAntro.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            pnlValoracionAntro.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(183, 71, 42);
            pnlValoracionAntro.TitleStyle.Border = eBorderType.RaisedInner;
            pnlValoracionAntro.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            pnlValoracionAntro.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            pnlValoracionAntro.TitleStyle.GradientAngle = 90;
            pnlValoracionAntro.TitleText = "Valoración";
            // propAntro
            propAntro.BackColor = System.Drawing.Color.White;
            propAntro.Dock = DockStyle.Fill;
            propAntro.ForeColor = System.Drawing.Color.Black;
            propAntro.GrillaPropiedadesActiva = true;
            propAntro.ItemArbol = null;
            propAntro.ListadoItemArbol = null;
            propAntro.Location = new System.Drawing.Point(0, 26);
            propAntro.Name = "propAntro";
            propAntro.Size = new System.Drawing.Size(239, 1345);
            propAntro.TabIndex = 3;
            // tabAntro
            tabAntro.AttachedControl = superTabControlPanel1;
            tabAntro.GlobalItem = false;
            tabAntro.Name = "tabAntro";
            tabAntro.PredefinedColor = eTabItemColor.Magenta;
            tabAntro.Symbol = "\uF1AE";
            tabAntro.Text = "Evaluación\r\nantropometríca";
            // superTabControlPanel8
            superTabControlPanel8.Controls.Add(visitaControl);
            superTabControlPanel8.Dock = DockStyle.Fill;
            superTabControlPanel8.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel8.Name = "superTabControlPanel8";
            superTabControlPanel8.Padding = new Padding(6);
            superTabControlPanel8.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel8.TabIndex = 0;
            superTabControlPanel8.TabItem = tabVisita;
            // visitaControl
            visitaControl.Dock = DockStyle.Fill;
            visitaControl.Location = new System.Drawing.Point(6, 6);
            visitaControl.Name = "visitaControl";
            visitaControl.Size = new System.Drawing.Size(743, 1363);
            visitaControl.TabIndex = 40;
            // tabVisita
            tabVisita.AttachedControl = superTabControlPanel8;
            tabVisita.GlobalItem = false;
            tabVisita.Name = "tabVisita";
            tabVisita.PredefinedColor = eTabItemColor.Rose;
            tabVisita.Symbol = "\uF02B";
            tabVisita.Text = "Visita";
            // superTabControlPanel4
            superTabControlPanel4.AutoScroll = true;
            superTabControlPanel4.Controls.Add(InfoMedica);
            superTabControlPanel4.Dock = DockStyle.Fill;
            superTabControlPanel4.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel4.Name = "superTabControlPanel4";
            superTabControlPanel4.Padding = new Padding(6);
            superTabControlPanel4.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel4.TabIndex = 0;
            superTabControlPanel4.TabItem = tabInfoMedica;
            // InfoMedica
            InfoMedica.AutoScroll = true;
            InfoMedica.Dock = DockStyle.Fill;
            InfoMedica.InfoMedica = null;
            InfoMedica.Location = new System.Drawing.Point(6, 6);
            InfoMedica.Name = "InfoMedica";
            InfoMedica.Size = new System.Drawing.Size(743, 1363);
            InfoMedica.TabIndex = 24;
            // tabInfoMedica
            tabInfoMedica.AttachedControl = superTabControlPanel4;
            tabInfoMedica.GlobalItem = false;
            tabInfoMedica.Name = "tabInfoMedica";
            tabInfoMedica.PredefinedColor = eTabItemColor.Orange;
            tabInfoMedica.Symbol = "\uF0F1";
            tabInfoMedica.Text = "Información médica";
            // superTabControlPanel6
            superTabControlPanel6.Controls.Add(groupPanel6);
            superTabControlPanel6.Dock = DockStyle.Fill;
            superTabControlPanel6.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel6.Name = "superTabControlPanel6";
            superTabControlPanel6.Padding = new Padding(6);
            superTabControlPanel6.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel6.TabIndex = 0;
            superTabControlPanel6.TabItem = tabDatosSocio;
            // groupPanel6
            groupPanel6.BackColor = System.Drawing.Color.White;
            groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel6.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel6.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            groupPanel6.Style.BackColorGradientAngle = 90;
            groupPanel6.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            groupPanel6.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel6.Style.BorderBottomWidth = 1;
            groupPanel6.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel6.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel6.Style.BorderLeftWidth = 1;
            groupPanel6.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel6.Style.BorderRightWidth = 1;
            groupPanel6.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel6.Style.BorderTopWidth = 1;
            groupPanel6.Style.CornerDiameter = 4;
            groupPanel6.Style.CornerType = eCornerType.Rounded;
            groupPanel6.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel6.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel6.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel6.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel6.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel6.Controls.Add(resumenDatosS);
            groupPanel6.DisabledBackColor = System.Drawing.Color.Empty;
            groupPanel6.Dock = DockStyle.Top;
            groupPanel6.Location = new System.Drawing.Point(6, 6);
            groupPanel6.Name = "groupPanel6";
            groupPanel6.Size = new System.Drawing.Size(743, 86);
            groupPanel6.TabIndex = 38;
            groupPanel6.Text = "Datos socioeconómicos";
            // resumenDatosS
            resumenDatosS.Dock = DockStyle.Fill;
            resumenDatosS.Location = new System.Drawing.Point(0, 0);
            resumenDatosS.Margin = new Padding(0);
            resumenDatosS.Name = "resumenDatosS";
            resumenDatosS.Objeto = null;
            resumenDatosS.Propiedad = null;
            resumenDatosS.Size = new System.Drawing.Size(737, 63);
            resumenDatosS.TabIndex = 4;
            // tabDatosSocio
            tabDatosSocio.AttachedControl = superTabControlPanel6;
            tabDatosSocio.GlobalItem = false;
            tabDatosSocio.Name = "tabDatosSocio";
            tabDatosSocio.PredefinedColor = eTabItemColor.Orange;
            tabDatosSocio.Symbol = "\uF155";
            tabDatosSocio.Text = "Datos\r\nsocioeconómicos";
            // superTabControlPanel10
            superTabControlPanel10.Controls.Add(evaluacionPlanControl);
            superTabControlPanel10.Dock = DockStyle.Fill;
            superTabControlPanel10.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel10.Name = "superTabControlPanel10";
            superTabControlPanel10.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel10.TabIndex = 0;
            superTabControlPanel10.TabItem = tabPlanAnterior;
            // evaluacionPlanControl
            evaluacionPlanControl.Dock = DockStyle.Fill;
            evaluacionPlanControl.Location = new System.Drawing.Point(0, 0);
            evaluacionPlanControl.Name = "evaluacionPlanControl";
            evaluacionPlanControl.Size = new System.Drawing.Size(755, 1375);
            evaluacionPlanControl.TabIndex = 0;
            // tabPlanAnterior
            tabPlanAnterior.AttachedControl = superTabControlPanel10;
            tabPlanAnterior.GlobalItem = false;
            tabPlanAnterior.Name = "tabPlanAnterior";
            tabPlanAnterior.PredefinedColor = eTabItemColor.Lime;
            tabPlanAnterior.Symbol = "\uF046";
            tabPlanAnterior.Text = "Evaluación\r\nplan anterior";
            // superTabControlPanel7
            superTabControlPanel7.Controls.Add(alimentacionControl);
            superTabControlPanel7.Controls.Add(expandablePanel3);
            superTabControlPanel7.Dock = DockStyle.Fill;
            superTabControlPanel7.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel7.Name = "superTabControlPanel7";
            superTabControlPanel7.Padding = new Padding(6);
            superTabControlPanel7.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel7.TabIndex = 0;
            superTabControlPanel7.TabItem = tabCaracteristicasA;
            // alimentacionControl
            alimentacionControl.Dock = DockStyle.Fill;
            alimentacionControl.Location = new System.Drawing.Point(6, 6);
            alimentacionControl.Name = "alimentacionControl";
            alimentacionControl.Size = new System.Drawing.Size(743, 1265);
            alimentacionControl.TabIndex = 19;
            // expandablePanel3
            expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel3.CollapseDirection = eCollapseDirection.TopToBottom;
            expandablePanel3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel3.Controls.Add(resumenCaracteristicasA);
            expandablePanel3.DisabledBackColor = System.Drawing.Color.Empty;
            expandablePanel3.Dock = DockStyle.Bottom;
            expandablePanel3.HideControlsWhenCollapsed = true;
            expandablePanel3.Location = new System.Drawing.Point(6, 1271);
            expandablePanel3.Name = "expandablePanel3";
            expandablePanel3.Size = new System.Drawing.Size(743, 98);
            expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel3.Style.Border = eBorderType.SingleLine;
            expandablePanel3.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel3.Style.GradientAngle = 90;
            expandablePanel3.TabIndex = 15;
            expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel3.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            expandablePanel3.TitleStyle.GradientAngle = 90;
            expandablePanel3.TitleText = "RESUMEN CARACTERÍSTICAS DE LA ALIMENTACIÓN";
            // resumenCaracteristicasA
            resumenCaracteristicasA.Dock = DockStyle.Fill;
            resumenCaracteristicasA.Location = new System.Drawing.Point(0, 26);
            resumenCaracteristicasA.Margin = new Padding(0);
            resumenCaracteristicasA.Name = "resumenCaracteristicasA";
            resumenCaracteristicasA.Objeto = null;
            resumenCaracteristicasA.Propiedad = null;
            resumenCaracteristicasA.Size = new System.Drawing.Size(743, 72);
            resumenCaracteristicasA.TabIndex = 6;
            // tabCaracteristicasA
            tabCaracteristicasA.AttachedControl = superTabControlPanel7;
            tabCaracteristicasA.GlobalItem = false;
            tabCaracteristicasA.Name = "tabCaracteristicasA";
            tabCaracteristicasA.PredefinedColor = eTabItemColor.Lime;
            tabCaracteristicasA.Symbol = "\uF0F4";
            tabCaracteristicasA.Text = "Características\r\nalimentación";
            // superTabControlPanel2
            superTabControlPanel2.Controls.Add(ucEvaluacionIngesta1);
            superTabControlPanel2.Controls.Add(expandablePanel2);
            superTabControlPanel2.Dock = DockStyle.Fill;
            superTabControlPanel2.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel2.Name = "superTabControlPanel2";
            superTabControlPanel2.Padding = new Padding(6);
            superTabControlPanel2.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel2.TabIndex = 0;
            superTabControlPanel2.TabItem = tabEvaluacionA;
            // ucEvaluacionIngesta1
            ucEvaluacionIngesta1.AutoScroll = true;
            ucEvaluacionIngesta1.Dock = DockStyle.Fill;
            ucEvaluacionIngesta1.EvaluacionIngesta = null;
            ucEvaluacionIngesta1.Location = new System.Drawing.Point(6, 6);
            ucEvaluacionIngesta1.Name = "ucEvaluacionIngesta1";
            ucEvaluacionIngesta1.Size = new System.Drawing.Size(743, 1263);
            ucEvaluacionIngesta1.TabIndex = 1;
            // expandablePanel2
            expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel2.CollapseDirection = eCollapseDirection.TopToBottom;
            expandablePanel2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            expandablePanel2.Controls.Add(resumenAlimentacion);
            expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            expandablePanel2.Dock = DockStyle.Bottom;
            expandablePanel2.HideControlsWhenCollapsed = true;
            expandablePanel2.Location = new System.Drawing.Point(6, 1269);
            expandablePanel2.Name = "expandablePanel2";
            expandablePanel2.Size = new System.Drawing.Size(743, 100);
            expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel2.Style.Border = eBorderType.SingleLine;
            expandablePanel2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expandablePanel2.Style.GradientAngle = 90;
            expandablePanel2.TabIndex = 11;
            expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expandablePanel2.TitleStyle.Border = eBorderType.RaisedInner;
            expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            expandablePanel2.TitleStyle.GradientAngle = 90;
            expandablePanel2.TitleText = "Resumen evaluación alimentaria";
            // resumenAlimentacion
            resumenAlimentacion.Dock = DockStyle.Fill;
            resumenAlimentacion.Location = new System.Drawing.Point(0, 26);
            resumenAlimentacion.Margin = new Padding(0);
            resumenAlimentacion.Name = "resumenAlimentacion";
            resumenAlimentacion.Objeto = null;
            resumenAlimentacion.Propiedad = null;
            resumenAlimentacion.Size = new System.Drawing.Size(743, 74);
            resumenAlimentacion.TabIndex = 7;
            // tabEvaluacionA
            tabEvaluacionA.AttachedControl = superTabControlPanel2;
            tabEvaluacionA.GlobalItem = false;
            tabEvaluacionA.Name = "tabEvaluacionA";
            tabEvaluacionA.PredefinedColor = eTabItemColor.Lime;
            tabEvaluacionA.Symbol = "\uF18C";
            tabEvaluacionA.Text = "Evaluación\r\nalimentaria";
            // superTabControlPanel5
            superTabControlPanel5.Controls.Add(resumenControl);
            superTabControlPanel5.Dock = DockStyle.Fill;
            superTabControlPanel5.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel5.Name = "superTabControlPanel5";
            superTabControlPanel5.Padding = new Padding(6);
            superTabControlPanel5.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel5.TabIndex = 0;
            superTabControlPanel5.TabItem = tabDiagnostico;
            // resumenControl
            resumenControl.AutoScroll = true;
            resumenControl.Dock = DockStyle.Fill;
            resumenControl.Location = new System.Drawing.Point(6, 6);
            resumenControl.Name = "resumenControl";
            resumenControl.Size = new System.Drawing.Size(743, 1363);
            resumenControl.TabIndex = 31;
            // tabDiagnostico
            tabDiagnostico.AttachedControl = superTabControlPanel5;
            tabDiagnostico.GlobalItem = false;
            tabDiagnostico.Name = "tabDiagnostico";
            tabDiagnostico.PredefinedColor = eTabItemColor.Gold;
            tabDiagnostico.Symbol = "\uF0F0";
            tabDiagnostico.Text = "Diagnóstico\r\nnutricional";
            // superTabControlPanel3
            superTabControlPanel3.Controls.Add(planCaracteristicasControl);
            superTabControlPanel3.Controls.Add(groupPanel3);
            superTabControlPanel3.Dock = DockStyle.Fill;
            superTabControlPanel3.Location = new System.Drawing.Point(168, 0);
            superTabControlPanel3.Name = "superTabControlPanel3";
            superTabControlPanel3.Padding = new Padding(6);
            superTabControlPanel3.Size = new System.Drawing.Size(755, 1375);
            superTabControlPanel3.TabIndex = 0;
            superTabControlPanel3.TabItem = tabPlan;
            // planCaracteristicasControl
            planCaracteristicasControl.Dock = DockStyle.Fill;
            planCaracteristicasControl.Location = new System.Drawing.Point(6, 6);
            planCaracteristicasControl.Name = "planCaracteristicasControl";
            planCaracteristicasControl.Size = new System.Drawing.Size(403, 1363);
            planCaracteristicasControl.TabIndex = 36;
            // groupPanel3
            groupPanel3.BackColor = System.Drawing.Color.White;
            groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel3.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            groupPanel3.Style.BackColorGradientAngle = 90;
            groupPanel3.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel3.Style.BorderBottomWidth = 1;
            groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel3.Style.BorderLeftWidth = 1;
            groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel3.Style.BorderRightWidth = 1;
            groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel3.Style.BorderTopWidth = 1;
            groupPanel3.Style.CornerDiameter = 4;
            groupPanel3.Style.CornerType = eCornerType.Rounded;
            groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel3.Controls.Add(planeacionRec);
            groupPanel3.Controls.Add(metroToolbar1);
            groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            groupPanel3.Dock = DockStyle.Right;
            groupPanel3.Location = new System.Drawing.Point(409, 6);
            groupPanel3.Name = "groupPanel3";
            groupPanel3.Size = new System.Drawing.Size(340, 1363);
            groupPanel3.TabIndex = 32;
            groupPanel3.Text = "Recomendaciones nutricionales";
            // planeacionRec
            planeacionRec.AutoSize = true;
            planeacionRec.BackColor = System.Drawing.Color.White;
            planeacionRec.Dock = DockStyle.Fill;
            planeacionRec.ForeColor = System.Drawing.Color.Black;
            planeacionRec.Location = new System.Drawing.Point(0, 0);
            planeacionRec.Name = "planeacionRec";
            planeacionRec.Size = new System.Drawing.Size(334, 1340);
            planeacionRec.TabIndex = 33;
            // metroToolbar1
            metroToolbar1.BackColor = System.Drawing.Color.White;
            metroToolbar1.BackgroundStyle.CornerType = eCornerType.Square;
            metroToolbar1.ContainerControlProcessDialogKey = true;
            metroToolbar1.Dock = DockStyle.Bottom;
            metroToolbar1.DragDropSupport = true;
            metroToolbar1.ExpandButtonVisible = false;
            metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            metroToolbar1.ForeColor = System.Drawing.Color.Black;
            metroToolbar1.Items.AddRange(new BaseItem[] { btnCalcularRec });
            metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            metroToolbar1.Location = new System.Drawing.Point(0, 1340);
            metroToolbar1.Name = "metroToolbar1";
            metroToolbar1.Size = new System.Drawing.Size(334, 0);
            metroToolbar1.TabIndex = 32;
            metroToolbar1.Text = "metroToolbar1";
            // btnCalcularRec
            btnCalcularRec.ButtonStyle = eButtonStyle.ImageAndText;
            btnCalcularRec.ItemAlignment = eItemAlignment.Far;
            btnCalcularRec.Name = "btnCalcularRec";
            btnCalcularRec.Symbol = "\uF1EC";
            btnCalcularRec.Text = "Calcular";
            btnCalcularRec.Click += btnCalcularRec_Click;
            // tabPlan
            tabPlan.AttachedControl = superTabControlPanel3;
            tabPlan.GlobalItem = false;
            tabPlan.Name = "tabPlan";
            tabPlan.PredefinedColor = eTabItemColor.Pink;
            tabPlan.Symbol = "\uF0FA";
            tabPlan.Text = "Plan de atención";
            // layoutGroup7
            layoutGroup7.Height = 100;
            layoutGroup7.MinSize = new System.Drawing.Size(120, 32);
            layoutGroup7.Name = "layoutGroup7";
            layoutGroup7.Text = "¿Tiene edema?";
            layoutGroup7.TextPosition = eLayoutPosition.Bottom;
            layoutGroup7.Width = 50;
            layoutGroup7.WidthType = eLayoutSizeType.Absolute;
            // layoutGroup6
            layoutGroup6.Height = 100;
            layoutGroup6.MinSize = new System.Drawing.Size(120, 32);
            layoutGroup6.Name = "layoutGroup6";
            layoutGroup6.Text = "Niños Menores Forma de alimentación";
            layoutGroup6.TextPosition = eLayoutPosition.Bottom;
            layoutGroup6.Width = 200;
            layoutGroup6.WidthType = eLayoutSizeType.Absolute;
            // metroToolbar2
            metroToolbar2.BackColor = System.Drawing.Color.White;
            metroToolbar2.BackgroundStyle.CornerType = eCornerType.Square;
            metroToolbar2.ContainerControlProcessDialogKey = true;
            metroToolbar2.Dock = DockStyle.Top;
            metroToolbar2.DragDropSupport = true;
            metroToolbar2.ExpandButtonVisible = false;
            metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            metroToolbar2.ForeColor = System.Drawing.Color.Black;
            metroToolbar2.Items.AddRange(new BaseItem[] { lblPersona, lblFecha, lblEdad });
            metroToolbar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            metroToolbar2.Location = new System.Drawing.Point(0, 30);
            metroToolbar2.Name = "metroToolbar2";
            metroToolbar2.Size = new System.Drawing.Size(923, 19);
            metroToolbar2.TabIndex = 34;
            metroToolbar2.Text = "metroToolbar2";
            // lblPersona
            lblPersona.FontBold = true;
            lblPersona.ItemAlignment = eItemAlignment.Center;
            lblPersona.Name = "lblPersona";
            lblPersona.Text = "zyz";
            // lblFecha
            lblFecha.FontBold = true;
            lblFecha.ItemAlignment = eItemAlignment.Far;
            lblFecha.Name = "lblFecha";
            lblFecha.Text = "Fecha";
            // lblEdad
            lblEdad.BeginGroup = true;
            lblEdad.ItemAlignment = eItemAlignment.Far;
            lblEdad.Name = "lblEdad";
            lblEdad.Text = "Edad";
            // metroToolbar3
            metroToolbar3.BackColor = System.Drawing.Color.White;
            metroToolbar3.BackgroundStyle.CornerType = eCornerType.Square;
            metroToolbar3.ContainerControlProcessDialogKey = true;
            metroToolbar3.Dock = DockStyle.Top;
            metroToolbar3.DragDropSupport = true;
            metroToolbar3.ExpandButtonVisible = false;
            metroToolbar3.Font = new System.Drawing.Font("Segoe UI", 10.25F);
            metroToolbar3.ForeColor = System.Drawing.Color.Black;
            metroToolbar3.Items.AddRange(new BaseItem[] { btnMaximizar, btnCerrar, btnCerrar2, labelItem3, btnVisitaAnterior, btnVisitaSiguiente });
            metroToolbar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            metroToolbar3.Location = new System.Drawing.Point(0, 0);
            metroToolbar3.Name = "metroToolbar3";
            metroToolbar3.Size = new System.Drawing.Size(923, 30);
            metroToolbar3.TabIndex = 36;
            metroToolbar3.Text = "metroToolbar3";
            // btnMaximizar
            btnMaximizar.ItemAlignment = eItemAlignment.Far;
            btnMaximizar.Name = "btnMaximizar";
            btnMaximizar.Symbol = "\uF096";
            btnMaximizar.Text = "Maximizar";
            btnMaximizar.Tooltip = "Maximizar";
            btnMaximizar.Click += btnMaximizar_Click;
            // btnCerrar
            btnCerrar.ItemAlignment = eItemAlignment.Far;
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Symbol = "\uF00D";
            btnCerrar.Text = "Cerrar";
            btnCerrar.Tooltip = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            // btnCerrar2
            btnCerrar2.ImagePaddingHorizontal = 32;
            btnCerrar2.Name = "btnCerrar2";
            btnCerrar2.Symbol = "\uF00D";
            btnCerrar2.Text = "buttonItem1";
            btnCerrar2.Click += btnCerrar_Click;
            // labelItem3
            labelItem3.FontBold = true;
            labelItem3.Name = "labelItem3";
            labelItem3.Text = "Historia nutricional";
            // btnVisitaAnterior
            btnVisitaAnterior.ItemAlignment = eItemAlignment.Center;
            btnVisitaAnterior.Name = "btnVisitaAnterior";
            btnVisitaAnterior.Symbol = "\uF0A8";
            btnVisitaAnterior.Text = "Visita anterior";
            btnVisitaAnterior.Tooltip = "Visita anterior";
            btnVisitaAnterior.Click += btnVisitaAnterior_Click;
            // btnVisitaSiguiente
            btnVisitaSiguiente.ItemAlignment = eItemAlignment.Center;
            btnVisitaSiguiente.Name = "btnVisitaSiguiente";
            btnVisitaSiguiente.Symbol = "\uF0A9";
            btnVisitaSiguiente.Text = "Visita siguiente";
            btnVisitaSiguiente.Tooltip = "Visita siguiente";
            btnVisitaSiguiente.Click += btnVisitaSiguiente_Click;
            // HistoriaNutricionalControl
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(navPasos);
            Controls.Add(metroToolbar2);
            Controls.Add(metroToolbar3);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            Name = "HistoriaNutricionalControl";
            Size = new System.Drawing.Size(923, 1432);
            ((ISupportInitialize)navPasos).EndInit();
            navPasos.ResumeLayout(false);
            superTabControlPanel9.ResumeLayout(false);
            superTabControlPanel1.ResumeLayout(false);
            expandablePanel1.ResumeLayout(false);
            pnlValoracionAntro.ResumeLayout(false);
            superTabControlPanel8.ResumeLayout(false);
            superTabControlPanel4.ResumeLayout(false);
            superTabControlPanel6.ResumeLayout(false);
            groupPanel6.ResumeLayout(false);
            superTabControlPanel10.ResumeLayout(false);
            superTabControlPanel7.ResumeLayout(false);
            expandablePanel3.ResumeLayout(false);
            superTabControlPanel2.ResumeLayout(false);
            expandablePanel2.ResumeLayout(false);
            superTabControlPanel5.ResumeLayout(false);
            superTabControlPanel3.ResumeLayout(false);
            groupPanel3.ResumeLayout(false);
            groupPanel3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion


        public void SelecionarVisita()
        {
            // Brings the visit tab to the front without changing the loaded visit.
            navPasos.SelectedTab = tabVisita;
        }

        public void SelecionarPersona()
        {
            navPasos.SelectedTab = tabPersona;
        }

        private ExpandablePanel expandablePanel1;
        public EvleLia.ucMemo resumenValoracionA;
        private SuperTabItem tabAntro;
        private SuperTabControlPanel superTabControlPanel3;
        private GroupPanel groupPanel3;
        internal ucMenuActual planeacionRec;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private ButtonItem btnCalcularRec;
        private SuperTabItem tabPlan;
        private SuperTabControlPanel superTabControlPanel4;
        internal ucInformacionMedica InfoMedica;
        private SuperTabItem tabInfoMedica;
        private SuperTabControlPanel superTabControlPanel6;
        private SuperTabControlPanel superTabControlPanel2;
        internal ucEvaluacionIngesta ucEvaluacionIngesta1;
        private SuperTabItem tabEvaluacionA;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem tabCaracteristicasA;
        private SuperTabControlPanel superTabControlPanel8;
        private SuperTabItem tabVisita;
        private SuperTabControlPanel superTabControlPanel1;
        internal ValoracionAntroControl valoracionAntro;
        private ExpandablePanel expandablePanel2;
        internal EvleLia.ucMemo resumenAlimentacion;
        private ExpandablePanel expandablePanel3;
        internal EvleLia.ucMemo resumenCaracteristicasA;
        private ExpandablePanel pnlValoracionAntro;
        /// <summary>
        /// Receives the visit's ValoracionAntro as its ItemArbol; its edits go to
        /// OnAntroOnActualizarItemArbol.
        /// </summary>
        public ucPropiedades propAntro;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem tabDiagnostico;
        private LayoutGroup layoutGroup7;
        private LayoutGroup layoutGroup6;
        /// <summary>
        /// Its Propiedades raise the PropertyChanged events that refresh the header.
        /// </summary>
        private VisitaControl visitaControl;
        private ResumenHistoraNutricionalControl resumenControl;
        private SuperTabControlPanel superTabControlPanel9;
        private PersonaControl personaControl;
        private SuperTabItem tabPersona;
        private PlanCaracteristicasControl planCaracteristicasControl;
        private SuperTabControlPanel superTabControlPanel10;
        private EvaluacionPlanControl evaluacionPlanControl;
        private SuperTabItem tabPlanAnterior;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar3;
        private ButtonItem btnMaximizar;
        private ButtonItem btnCerrar;
        private ButtonItem btnCerrar2;
        private LabelItem labelItem3;
        private ButtonItem btnVisitaAnterior;
        private ButtonItem btnVisitaSiguiente;
        private AlimentacionControl alimentacionControl;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private LabelItem lblPersona;
        private LabelItem lblFecha;
        private LabelItem lblEdad;
    }
}
