/*
 * A WinForms user control that edits a Persona through a ManejadorPropiedades. The constructor
 * binds each property name to one input control of the layout. Assigning Persona loads that
 * object's values into the controls. Each PropertyChanged raised by the handler saves the values
 * back and reports a change to the main menu form. In the designer the control only builds its
 * layout.
 */
using IxveLin.Antro;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Antro
{
    public partial class PersonaControl : UserControl
    {
        /// <summary>
        /// Maps property names to controls. Its Objeto is replaced each time Persona is assigned.
        /// </summary>
        [Browsable(false)]
        internal ManejadorPropiedades Propiedades = new ManejadorPropiedades();
        [Browsable(false)]
        public FormMenusPlus Mp => FormMenusPlus.Principal;
        private Persona _persona;
        private bool _designMode;

        [Browsable(false)]
        internal Persona Persona
        {
            get => _persona;
            set
            {
                _persona = value;
                // Objeto is set before CargarPropiedades is called, so the load runs against the
                // newly assigned person.
                Propiedades.Objeto = _persona;
                Propiedades.CargarPropiedades();
            }
        }

        public PersonaControl()
        {
            InitializeComponent();
            // At design time the constructor returns here, leaving no bindings and no
            // PropertyChanged subscription.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode) return;

            // Asociamos todos los campos con las propiedaes
            Propiedades.Asociar("Nombres", new Control[] { textNombres });
            Propiedades.Asociar("Apellidos", new Control[] { textApellidos });
            Propiedades.Asociar("FechaNacimiento", new Control[] { dtFechaNacimiento });
            Propiedades.Asociar("Genero", new Control[] { comboGenero });
            Propiedades.Asociar("Correo", new Control[] { textContactoC });
            Propiedades.Asociar("Telefono", new Control[] { textContactoT });
            Propiedades.Asociar("Direccion", new Control[] { textContactoD });
            // Actividad / Ocupación
            Propiedades.Asociar("Ocupacion", new Control[] { textActividad });
            // Documento
            Propiedades.Asociar("TipoDocumento", new Control[] { comboDocTipo });
            Propiedades.Asociar("Documento", new Control[] { textDocNumero });
            // Acudiente
            Propiedades.Asociar("AcudienteNombre", new Control[] { textAcudienteN });
            Propiedades.Asociar("AcudienteTelefono", new Control[] { textAcudienteT });
            Propiedades.Asociar("AcudienteParentesco", new Control[] { textAcudienteP });
            // Entidad
            Propiedades.Asociar("EPS", new Control[] { textEPS });
            Propiedades.Asociar("IPS", new Control[] { textIPS });
            // The box shown with the label "Profesional:" is bound to the Nutricionista property.
            Propiedades.Asociar("Nutricionista", new Control[] { textMedico });

            Propiedades.PropertyChanged += new PropertyChangedEventHandler(DoPropertyChanged);
        }

        private void DoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Saves all bound values into the current object first, then reports the change
            // through the main form's menu handler.
            Propiedades.GuardarPropiedades();
            Mp.ManejadorMenus.ProyectoModificado(false);
        }
    }
}
