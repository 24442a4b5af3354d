/*
 * Associates the designer's apetito text box and nine token editors with property names of a
 * visit's intake evaluation, and saves whenever a value changes. Setting Visita loads two property
 * managers: Propiedades from the person, and PropiedadesAlimentacion from its EvaluacionIngesta. A
 * change on either manager saves that manager's properties and flags the project as modified
 * through the main form's menu handler. At design time the constructor stops right after
 * InitializeComponent.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using IxveLin;
using IxveLin.Antro;

#endregion

namespace TormeRa.Antro
{
    public partial class AlimentacionControl : UserControl
    {
        public AlimentacionControl()
        {
            InitializeComponent();

            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            // In the designer, returning here means no control is associated and no event handler
            // is attached.
            if (_designMode) return;

            PropiedadesAlimentacion.Asociar("Apetito", textApetito);
            PropiedadesAlimentacion.Asociar("Preferidos", tokenPreferidos);
            PropiedadesAlimentacion.Asociar("Rechazados", tokenRechazados);
            PropiedadesAlimentacion.Asociar("Alergias", tokenAlergias);
            PropiedadesAlimentacion.Asociar("Intolerancias", tokenIntolerancias);
            PropiedadesAlimentacion.Asociar("SuprimioAlimentos", tokenSuprimioAlimentos);
            PropiedadesAlimentacion.Asociar("AdicionoAlimentos", tokenAdicionoAlimentos);
            PropiedadesAlimentacion.Asociar("ModificoPreparaciones", tokenModificoPreparaciones);
            PropiedadesAlimentacion.Asociar("DietasEspeciales", tokenDietasEspeciales);
            PropiedadesAlimentacion.Asociar("Suplementos", tokenSuplementos);
            Propiedades.PropertyChanged += DoPropertyChanged;
            PropiedadesAlimentacion.PropertyChanged += DoPropertyAlimentosChanged;
            // At run time the layout fills the control instead of keeping the designer's top
            // docking.
            layoutControl1.Dock = DockStyle.Fill;
        }

        void DoPropertyAlimentosChanged(object sender, PropertyChangedEventArgs e)
        {
            PropiedadesAlimentacion.GuardarPropiedades();
            Mp.ManejadorMenus.ProyectoModificado(false);
        }

        /// <summary>
        /// Unlike the intake handler, this one also sets CalcularEdad on the current visit and
        /// calls CargarEdad after saving.
        /// </summary>
        void DoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Propiedades.GuardarPropiedades();
            Mp.ManejadorMenus.ProyectoModificado(false);
            Visita.CalcularEdad = true;
            CargarEdad();
        }

        public FormMenusPlus Mp
        {
            get
            {
                return FormMenusPlus.Principal;
            }
        }

        internal IxveLin.Antro.ControlPersona _controlPersona;
        internal IxveLin.Antro.ControlPersona Visita
        {
            get
            {
                return _controlPersona;
            }
            set
            {
                _controlPersona = value;
                // Objeto is set before CargarPropiedades so that the load reads the new visit.
                Propiedades.Objeto = value;
                Propiedades.CargarPropiedades();
                CargarEdad();

                // When value is null, the ?. operator assigns null here instead of reading
                // EvaluacionIngesta.
                PropiedadesAlimentacion.Objeto = _controlPersona?.EvaluacionIngesta;
                PropiedadesAlimentacion.CargarPropiedades();
            }
        }

        [Browsable(false)]
        internal ManejadorPropiedades Propiedades = new ManejadorPropiedades();

        internal ManejadorPropiedades PropiedadesAlimentacion = new ManejadorPropiedades();
        bool _designMode;

        void CargarEdad()
        {
        }

        private void comboDistribucionAdicion_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
