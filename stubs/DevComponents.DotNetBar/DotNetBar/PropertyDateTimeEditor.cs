// Stand-in for DevComponents DotNetBar (PropertyDateTimeEditor), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace DevComponents.DotNetBar
{
    /// <summary>Edits a DateTime (or nullable DateTime) property with a date input.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyDateTimeEditor : PropertyValueEditor
    {
        public PropertyDateTimeEditor() { }

        public PropertyDateTimeEditor(eDateTimePickerFormat format) { Format = format; }

        public PropertyDateTimeEditor(eDateTimePickerFormat format, bool allowEmptyState)
        {
            Format = format;
            AllowEmptyState = allowEmptyState;
        }

        public eDateTimePickerFormat Format = eDateTimePickerFormat.Short;
        public bool AllowEmptyState;

        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            if (propertyDescriptor.PropertyType != typeof(DateTime) && propertyDescriptor.PropertyType != typeof(DateTime?))
                throw new InvalidOperationException("PropertyDateTimeEditor works only with DateTime type properties");
            var editor = new DateValueEditor { DateTimeFormat = Format };
            editor.ShowCheckBox = AllowEmptyState;
            return editor;
        }

        private sealed class DateValueEditor : DateTimeInput, IPropertyValueEditor
        {
            public DateValueEditor()
            {
                ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
            }

            public Font EditorFont { get { return Font; } set { Font = value; } }

            public bool IsEditorFocused { get { return Focused; } }

            public void FocusEditor() { Focus(); }

            public event EventHandler EditValueChanged;

            /// <summary>The date, or null when the empty state is allowed and the box is unchecked.</summary>
            public object EditValue
            {
                get { return ShowCheckBox && !Checked ? null : (object)Value; }
                set
                {
                    if (value == null)
                    {
                        if (ShowCheckBox) Checked = false;
                        return;
                    }
                    if (ShowCheckBox) Checked = true;
                    Value = Convert.ToDateTime(value);
                }
            }
        }
    }
}
