/*
 * Binds the visit fields (date, reason text and combo boxes) to named properties through a
 * ManejadorPropiedades, and edits flow back to the assigned ControlPersona. Setting Visita loads
 * that object's values into the controls. Each change then saves the values, marks the project
 * modified and flags the age for recalculation. In the designer the bindings and the handler are
 * not set up.
 */
using System.ComponentModel;
using System.Windows.Forms;

using IxveLin.Antro;


namespace TormeRa.Antro
{
    public partial class VisitaControl : UserControl
    {

        public FormMenusPlus Mp => FormMenusPlus.Principal;

        [Browsable(false)]
        internal ControlPersona Visita
        {
            get { return _controlPersona; }

            set
            {
                // The field is stored first so that DoPropertyChanged and CargarEdad see the new
                // object.
                _controlPersona = value;
                Propiedades.Objeto = value;
                Propiedades.CargarPropiedades();
                CargarEdad();

            }
        }

        internal ControlPersona _controlPersona;
        [Browsable(false)]
        internal ManejadorPropiedades Propiedades = new ManejadorPropiedades();

        private bool _designMode;


        public VisitaControl()
        {
            InitializeComponent();

            _designMode = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);

            // At design time construction stops here, leaving the controls unbound.
            if (_designMode) return;

            Propiedades.Asociar("Fecha", dtFechaVisita);
            Propiedades.Asociar("MotivoConsulta", textMotivoConsulta);
            Propiedades.Asociar("AdicionEnergiaGestante", comboDistribucionAdicion);
            Propiedades.Asociar("Gestacion", comboGestacionTrimestre);
            Propiedades.Asociar("PeriodoLactancia", comboPeriodoLactancia);
            Propiedades.Asociar("EstadoNutricionalLactancia", comboEstadoNutricional);
            Propiedades.Asociar("AlimentacionBebe", comboFormaAlimentacion);

            Propiedades.PropertyChanged += DoPropertyChanged;

            // Replaces the designer's DockStyle.Top so the layout fills the whole control at run
            // time.
            layoutControl1.Dock = DockStyle.Fill;
        }


        private void DoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Visita must already be assigned, because the age flag is set on it after saving.
            Propiedades.GuardarPropiedades();
            Mp.ManejadorMenus.ProyectoModificado(false);
            Visita.CalcularEdad = true;
            CargarEdad();
        }


        private void CargarEdad()
        {
            var paciente = Visita;
        }
    }
}
