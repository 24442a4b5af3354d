/*
 * Binds properties of any object, found by name through reflection, to WinForms and DotNetBar
 * controls. Asociar records which controls show each property and hooks their change events.
 * CargarPropiedades copies property values into the controls with change notices suppressed, and
 * GuardarPropiedades reads the first control of each property back, converting text to the
 * property's type. User edits between those calls raise PropertyChanged with the property name.
 * Objeto must be set before loading or saving, and it can be swapped to reuse the same controls
 * for another object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using VelvaTix;

namespace TormeRa.Antro
{
    /// <summary>
    /// Une propiedades de Objeto, por nombre, con los controles que las muestran: CargarPropiedades
    /// llena los controles, GuardarPropiedades escribe sus valores en el objeto y PropertyChanged
    /// avisa cuando el usuario cambia un control.
    /// </summary>
    internal class ManejadorPropiedades : INotifyPropertyChanged
    {
        /// <summary>
        /// Maps a property name to its controls; calling Asociar again for a name replaces the
        /// array that is loaded and saved.
        /// </summary>
        private readonly Dictionary<string, Control[]> _asociaciones = new Dictionary<string, Control[]>();
        /// <summary>
        /// True while CargarPropiedades fills the controls, so the change events this causes are
        /// not reported as user edits.
        /// </summary>
        private bool _cargando;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Objeto { get; set; }

        public void Asociar(string propiedad, params Control[] controles)
        {
            _asociaciones[propiedad] = controles;
            foreach (var control in controles)
            {
                // A local function, so each handler carries the property name it was registered
                // for.
                void Cambio(object s, EventArgs e) => OnCambio(propiedad);
                switch (control)
                {
                    case ComboBox combo:
                        combo.SelectedIndexChanged += Cambio;
                        // Both events are hooked so that picking from the list and typing in the
                        // box are each reported.
                        combo.TextChanged += Cambio;
                        // Enum items are shown by their GetEnumDescription text, while
                        // SelectedItem stays the enum value.
                        combo.Format += (s, e) => { if (e.ListItem is Enum valor) e.Value = valor.GetEnumDescription(); };
                        break;
                    case DateTimePicker fecha:
                        fecha.ValueChanged += Cambio;
                        break;
                    case NumericInputBase numero:
                        numero.ValueChanged += Cambio;
                        break;
                    case TokenEditor tokens:
                        ((INotifyCollectionChanged)tokens.SelectedTokens).CollectionChanged += (s, e) => OnCambio(propiedad);
                        break;
                    default:
                        control.TextChanged += Cambio;
                        break;
                }
            }
        }

        private void OnCambio(string propiedad)
        {
            // No event is raised during loading or when there is no object to change.
            if (_cargando || Objeto == null) return;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propiedad));
        }

        /// <summary>
        /// Looks up a public instance property on the object's runtime type; returns null when
        /// there is no object or no such property.
        /// </summary>
        private PropertyInfo Propiedad(string nombre) => Objeto?.GetType().GetProperty(nombre);

        /// <summary>
        /// Muestra en cada control el valor de su propiedad; sin objeto, los controles quedan vacíos.
        /// </summary>
        public void CargarPropiedades()
        {
            _cargando = true;
            try
            {
                foreach (var asociacion in _asociaciones)
                {
                    // A missing property gives a null value and a null type, so its controls are
                    // shown empty.
                    var propiedad = Propiedad(asociacion.Key);
                    var valor = propiedad?.GetValue(Objeto);
                    foreach (var control in asociacion.Value)
                        Mostrar(control, propiedad?.PropertyType, valor);
                }
            }
            finally
            {
                // Reset in finally so that an exception from a control does not leave
                // notifications switched off.
                _cargando = false;
            }
        }

        private static void Mostrar(Control control, Type tipo, object valor)
        {
            // Nullable types are unwrapped, so a nullable enum property still fills the combo with
            // the enum's values.
            var tipoEnum = tipo == null ? null : Nullable.GetUnderlyingType(tipo) ?? tipo;
            switch (control)
            {
                case ComboBox combo when tipoEnum != null && tipoEnum.IsEnum:
                    // Items are added only on the first load, so each combo's list is built once.
                    if (combo.Items.Count == 0)
                        combo.Items.AddRange(Enum.GetValues(tipoEnum).Cast<object>().ToArray());
                    combo.SelectedItem = valor;
                    break;
                case ComboBox combo:
                    combo.Text = valor?.ToString() ?? "";
                    break;
                case DateTimePicker fecha:
                    // A null or non-date value shows today, and so does a date outside the
                    // picker's range, such as DateTime.MinValue, which is below MinDate.
                    var dia = valor as DateTime? ?? DateTime.Today;
                    fecha.Value = dia < fecha.MinDate || dia > fecha.MaxDate ? DateTime.Today : dia;
                    break;
                case DoubleInput numero:
                    // The value is converted to double for the input; null leaves the input empty.
                    numero.ValueObject = valor == null ? null : (object)Convert.ToDouble(valor);
                    break;
                case TokenEditor tokens:
                    tokens.SelectedTokens.Clear();
                    // Text is split on semicolons and commas: "a; b,c" gives the tokens a, b and
                    // c, which matches the "; " join in Leer.
                    foreach (var texto in (valor?.ToString() ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        tokens.SelectedTokens.Add(new EditToken(texto.Trim()));
                    break;
                default:
                    control.Text = valor?.ToString() ?? "";
                    break;
            }
        }

        /// <summary>
        /// Escribe en el objeto el valor de los controles de cada propiedad que se puede escribir.
        /// </summary>
        public void GuardarPropiedades()
        {
            if (Objeto == null) return;
            foreach (var asociacion in _asociaciones)
            {
                var propiedad = Propiedad(asociacion.Key);
                // Only the first control of each association is read, and properties without a
                // setter are skipped.
                if (propiedad == null || !propiedad.CanWrite || asociacion.Value.Length == 0) continue;
                var valor = Leer(asociacion.Value[0], propiedad.PropertyType);
                // A conversion error in Leer propagates here and stops the loop, leaving the
                // earlier properties already written.
                propiedad.SetValue(Objeto, valor);
            }
        }

        private static object Leer(Control control, Type tipo)
        {
            var tipoBase = Nullable.GetUnderlyingType(tipo) ?? tipo;
            object valor;
            switch (control)
            {
                case ComboBox combo when tipoBase.IsEnum:
                    valor = combo.SelectedItem;
                    break;
                case DateTimePicker fecha:
                    valor = fecha.Value;
                    break;
                case DoubleInput numero:
                    valor = numero.ValueObject;
                    break;
                case TokenEditor tokens:
                    valor = string.Join("; ", tokens.SelectedTokens.Select(t => t.Value));
                    break;
                default:
                    valor = control.Text;
                    break;
            }

            // No value, or empty text for a non-string type, gives the type's default: 0 for int,
            // and null for int? or a reference type.
            if (valor == null || (valor is string s && s.Length == 0 && tipoBase != typeof(string)))
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            // Values already of the right type, such as a DateTime from the picker or an enum from
            // the combo, are returned as they are.
            if (tipoBase.IsInstanceOfType(valor)) return valor;
            // Otherwise enum text is parsed by member name and other text goes through
            // Convert.ChangeType, so "12" becomes 12 for an int property and "abc" throws
            // FormatException.
            return tipoBase.IsEnum ? Enum.Parse(tipoBase, valor.ToString()) : Convert.ChangeType(valor, tipoBase);
        }
    }
}
