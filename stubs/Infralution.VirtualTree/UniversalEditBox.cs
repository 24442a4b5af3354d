// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infralution.Controls {
    /// <summary>
    /// Text box that edits a value of any type: the value is shown as text and the text is
    /// turned back into the type of the value given, by its type converter.
    /// </summary>
    public class UniversalEditBox : TextBox {
        private Type _tipo;

        public object Value {
            get {
                if (_tipo == null || _tipo == typeof(string)) return Text;
                if (Text.Length == 0) return _tipo.IsValueType ? Activator.CreateInstance(_tipo) : null;
                var converter = TypeDescriptor.GetConverter(_tipo);
                try {
                    return converter.ConvertFromString(Text);
                } catch (Exception ex) when (ex is FormatException || ex.InnerException is FormatException || ex is NotSupportedException) {
                    return Text;
                }
            }
            set {
                _tipo = value?.GetType();
                Text = value == null ? "" : TypeDescriptor.GetConverter(value).ConvertToString(value);
            }
        }
    }
}
