/*
 * Displays the nutritional recommendations for whichever item is selected in the main form: a tree
 * of recommendation rows, two heading labels and a pie micro-chart of the macronutrient split.
 * Cargar is the entry point. It takes an element, or falls back to the main form's current item,
 * resolves it through BuscarAdecuacion, and updates the labels and chart. It then hands the result
 * to a lazily created ManArbolMenuActualV and rebuilds the tree. Edits made in the tree rebuild
 * both this tree and the main manager's tree. All shared state is reached through
 * FormMenusPlus.Principal and Configuracion.Proyecto.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using EvleLia;
using AccionMP = MenusPlus.Domain.Tipos.AccionMenusPlus;


namespace TormeRa.Controles
{
    public partial class ucMenuActual : UserControl
    {

        /// <summary>
        /// Read afresh on every access, so each member below works against whatever form is
        /// currently registered as Principal.
        /// </summary>
        [Browsable(false)]
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        [Browsable(false)]
        internal PageManejadorMenus ManejadorMenus => Mp.ManejadorMenus;

        [Browsable(false)] internal ManArbolMenuActualV ManArbol { get; private set; }

        [Browsable(false)] 
        private CProyectoMenus Proyecto => Configuracion.Proyecto;

        bool _designMode = false;

        public ucMenuActual()
        {
            InitializeComponent();
            // In the designer, runtime setup is skipped, so the button stays enabled and the chart
            // keeps its default colours.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
            {
                return;
            }

            // Only MostrarPlaneacion re-enables this button, and calls to it are compiled in only
            // when DEBUG is defined.
            btnPlaneacion.Enabled = false;
            // Indexes 0 to 2 give the three pie slices fixed colours, so SliceColors must hold at
            // least three entries.
            chartVCT.PieChartStyle.SliceColors[0] = Color.Green;
            chartVCT.PieChartStyle.SliceColors[1] = Color.DeepPink;
            chartVCT.PieChartStyle.SliceColors[2] = Color.DeepSkyBlue;
        }

        [Conditional("DEBUG")]
        private void MostrarPlaneacion()
        {
            btnPlaneacion.Enabled = true;
        }


        #region propiedades
        [Browsable(false)]
        internal bool UsarRecProyecto
        {
            // With no project loaded, the getter reports true. The setter writes straight to the
            // project.
            get => Configuracion.Proyecto?.UsarObjetivosProyecto ?? true;
            set => Configuracion.Proyecto.UsarObjetivosProyecto = value;
        }


        #endregion

        #region graficos

        private void GraficarDistribucion(CIAItemArbol elemento)
        {
            // Null or any non-CIACQuimica element takes the else branch, which empties both the
            // points and the tooltips.
            if (elemento is CIACQuimica adecuacion)
            {
                FormUtil.GraficoMacronutrientes(chartVCT, adecuacion, Color.Green);
            }
            else
            {
                chartVCT.DataPoints.Clear();
                chartVCT.DataPointTooltips.Clear();
                chartVCT.Text = "No hay información";
            }




        }

        #endregion


        private void ucMenusPorGrupos_Load(object sender, EventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void IniciarManejadorArbol()
        {
            ManArbol = new ManArbolMenuActualV { HabilitarDragAndDrop = false, Arbol = ArbolMenus};
            ManArbol.SetHideSelection(false);
            ManArbol.OnActualizarItemArbol = OnActualizarItemArbol;
        }

        private void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            // Both trees are rebuilt so an edit here also shows in the main manager's tree. Focus
            // is then given back to this tree through FormUtil.EjecutarAsincronico.
            ManArbol?.RebuildAll(true);
            Mp?.ManejadorMenus.ManArbol.RebuildAll(true);
            FormUtil.EjecutarAsincronico(this,()=> ManArbol.Arbol.Focus());
        }

        #region eventos comunes

        private void btnCargar_Click(object sender, EventArgs e)
        {
            Cargar();
        }

        public void Cargar(CIAItemArbol elemento = null)
        {
            // Lazy creation lets Cargar run even if IniciarManejadorArbol was never called.
            if (ManArbol == null)
            {
                IniciarManejadorArbol();
            }
            // Any pending cell edit is dropped before the rows are rebuilt.
            ArbolMenus.AbandonEdit();
            
            if (elemento == null)
            {
                elemento = Mp.ItemArbol;
            }

            if (ManejadorMenus==null)
            {
                return;
            }

            IxveLin.Modelos.IAdecuacion adecuacion = null;

            elemento = elemento.BuscarAdecuacion();
            // Only an IAdecuacion result updates the labels and chart. Otherwise the labels are
            // reset, the chart keeps its last contents and the tree receives a null adequacy.
            if (elemento is IxveLin.Modelos.IAdecuacion)
            {
                adecuacion = (IxveLin.Modelos.IAdecuacion)elemento;
                string tipo = MPUtil.GetTipoRecomendacion(elemento);
                labelTipo.Text = "Recomendaciones por: " + tipo;
                labelElemento.Text = "Aportes por: " + elemento.Nombre;
                GraficarDistribucion(elemento);
            }
            else
            {
                labelElemento.Text = "Seleccione un menú o semana";
                labelTipo.Text = "";
            }

            // This is a reference comparison. Both branches rebuild, and a new adequacy is
            // assigned only when it differs from the current one.
            if (ManArbol?.Adecuacion != adecuacion)
            {
                ManArbol.Adecuacion = adecuacion;
                ManArbol?.RebuildAll(true);
                
            }
            else
            {
                ManArbol?.RebuildAll(true);
            }
            ManArbol?.Arbol.UpdateRows(true);
        }

        private void btnEditarRecomendacion_Click(object sender, EventArgs e)
        {
            Mp.MostrarRecomendaciones();
        }

        private void btnCopiarRecomendacion_Click(object sender, EventArgs e)
        {
            // Copy and paste are delegated to the manager's shared action table, keyed by
            // AccionMP.
            ManejadorMenus.Acciones[AccionMP.CopiarRequerimiento].Ejecutar(sender,e);
        }

        private void btnPegarRecomendacion_Click(object sender, EventArgs e)
        {
            ManejadorMenus.Acciones[AccionMP.PegarRequerimiento].Ejecutar(sender, e);
        }

        internal void VerRecomendacion(bool valor)
        {

        }


        #endregion
        private void btnObjetivosProyecto_Click(object sender, EventArgs e)
        {
            // Mirrors the switch's Value into the project flag, the same flag that UsarRecProyecto
            // exposes.
            if (!btnObjetivosProyecto.Value)
            {
                Configuracion.Proyecto.UsarObjetivosProyecto = false;
            }
            else
            {
                Configuracion.Proyecto.UsarObjetivosProyecto = true;
            }            
        }

        private void txtObservaciones_TextChanged(object sender, EventArgs e)
        {
            // Nothing is saved while the manager is loading. BeginInvoke defers marking the menu
            // modified and saving until the current event finishes.
            if (Mp.ManejadorMenus._cargando)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                Mp.ManejadorMenus.MenuModificado(false);
                Mp.ManejadorMenus.GuardarObservaciones();
            }));
        }

        private void btnPlaneacion_Click(object sender, EventArgs e)
        {
            
            Mp.ControlSeleccion.CalcularRecomendaciones(Mp.controlMenuActual, true);
        }

        private void cboxTipoDistribucion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActualizarGraficoVCT();
        }

        internal void ActualizarGraficoVCT()
        {
            // The chart always follows the form's current item, not the element last passed to
            // Cargar.
            CIAItemArbol padre = Mp.ItemArbol;
            padre = padre.BuscarAdecuacion();
            GraficarDistribucion(padre);

        }
    }
}
