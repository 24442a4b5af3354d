/*
 * A user control for a PlaneacionAntro object. The constructor fills four combo boxes with fixed
 * option lists and links them and the numeric input to property names through a
 * ManejadorPropiedades. Setting Plan gives the handler and both memos the object. Every
 * PropertyChanged from the handler saves and marks the project modified.
 */
namespace TormeRa.Antro
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using IxveLin.Antro;
    using EvleLia;

    public partial class PlanCaracteristicasControl : UserControl
    {
        bool _designMode = false;

        public PlanCaracteristicasControl()
        {
            InitializeComponent();
            // At design time the constructor returns here, so _resumenes stays null and no
            // options, links or event handler are set up.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
            {
                return;
            }
            // Plan and Recargar pass the object to each memo listed here.
            this._resumenes = new ucMemo[] {
                this.memoObjetivo, this.memoCaracteristicas
            };
			memoObjetivo.Propiedad = "Objetivo";
            memoCaracteristicas.Propiedad = "Caracteristicas";

            var tiposDieta = new string[] { "Normal", "Diabetes tipo II", "Diabetes tipo I", "Alimentación por sonda", "Obesidad", "Preparación exámenes" };
            var consistencia = new string[] { "Normal", "Blanda", "Liquida" };
            var noComidas = new string[] { "Normal", "Fraccionado" };
            var vias = new string[] { "Oral", "Sonda", "Gastrostomía", "Nasogástrica" };

            this.comboTipoDieta.Items.AddRange(tiposDieta);
            this.comboConsistencia.Items.AddRange(consistencia);
            this.comboNoComidas.Items.AddRange(noComidas);
            this.comboViasSuministro.Items.AddRange(vias);

            // Each editor is tied to a property name, but the handler's Objeto stays null until
            // Plan is set.
            Propiedades.Asociar("TipoDieta", comboTipoDieta);
            Propiedades.Asociar("Consistencia", comboConsistencia);
            Propiedades.Asociar("NumeroComidas", comboNoComidas);
            Propiedades.Asociar("ViaSuministro", comboViasSuministro);
            Propiedades.Asociar("NivelGlicemico", inputNivelGlicemico);

            Propiedades.PropertyChanged += DoPropertyChanged; 
        }
        
        /// <summary>
        /// Each change the handler reports is saved at once, then the main form's menu handler is
        /// told the project changed.
        /// </summary>
        private void DoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Propiedades.GuardarPropiedades();
            Mp.ManejadorMenus.ProyectoModificado(false);
        }

        private IxveLin.Antro.PlaneacionAntro _plan;

        [Browsable(false)]
        internal PlaneacionAntro Plan 
        { 
            get
            {
                return this._plan;
            }
            set
            {
                // The handler gets the object before CargarPropiedades runs, and the memos receive
                // it after.
                this._plan = value;
                Propiedades.Objeto = value;
                Propiedades.CargarPropiedades();
                foreach (var c in _resumenes)
                {
                    c.Objeto = value;
                }
            }
        }

        [Browsable(false)]
        public FormMenusPlus Mp
        {
            get
            {
                return FormMenusPlus.Principal;
            }
        }

        EvleLia.ucMemo[] _resumenes; 

        [Browsable(false)]
        internal ManejadorPropiedades Propiedades = new ManejadorPropiedades();

        /// <summary>
        /// Reloads the handler and every memo from the object Plan last set, without replacing it.
        /// </summary>
        public void Recargar()
        {
            Propiedades.CargarPropiedades();
            foreach (var c in _resumenes)
            {
                c.Recargar();
            }
        }
    }
}
