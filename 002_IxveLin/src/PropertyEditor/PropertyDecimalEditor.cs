using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Forms = System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using UserControl = System.Windows.Forms.UserControl;
using System.ComponentModel;
using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar.Controls;
using System.Diagnostics.CodeAnalysis;
using DevComponents.Editors.NumberAdv;
using DevComponents.Editors.DateTimeAdvInternal;

namespace IxveLin.PropertyEditor
{
    /// <summary>
    /// Provides PropertyGrid Editor that uses DecimalInput control to edit decimal values.
    /// </summary>
    /// <example>
    /// The usage of the types from this namespace is best shown on example of PropertyEditorAttribute attribute
    /// which allows you specify the code that creates the custom editor which will be used by PropertyGrid control.
    /// <code title="Editing decimal property value" lang="CS">
    /// [PropertyEditor(typeof(PropertyDecimalEditor))]
    /// public decimal Amount { get; set; }
    /// </code>
    /// </example>
    public class PropertyDecimalEditor : PropertyValueEditor
    {

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor()
        {
        }

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor(bool showUpDownButton)
        {
            ShowUpDownButton = showUpDownButton;
        }

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor(double minValue, double maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor(bool showUpDownButton, double minValue, double maxValue)
        {
            ShowUpDownButton = showUpDownButton;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor(bool showUpDownButton, string displayFormat, double minValue, double maxValue)
        {
            ShowUpDownButton = showUpDownButton;
            DisplayFormat = displayFormat;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        /// <summary>
        /// Initializes new instance of the PropertyDecimalEditor
        /// </summary>
        public PropertyDecimalEditor(bool showUpDownButton, string displayFormat)
        {
            ShowUpDownButton = showUpDownButton;
            DisplayFormat = displayFormat;
        }

        public bool ShowUpDownButton;


        public string DisplayFormat = "";
        /// <summary>
        /// These defaults lie outside decimal's range and are clamped by ToDecimalLimit when the
        /// editor is created.
        /// </summary>
        public double MinValue = Double.MinValue;
        public double MaxValue = Double.MaxValue;
        public bool AllowEmptyState;

        /// <summary>
        /// Creates new instance of decimal editor control that will be used to represent property value in PropertyGrid.
        /// </summary>
        /// <param name="propertyDescriptor">Property descriptor</param>
        /// <param name="targetObject">Target object</param>
        /// <returns>Decimal Editor</returns>
        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            // Both decimal and decimal? properties are accepted; any other type fails before a
            // control is built.
            if (propertyDescriptor.PropertyType != typeof(Decimal) && propertyDescriptor.PropertyType != typeof(Decimal?))
                throw new InvalidOperationException("PropertyDateTimeEditor works only with double type properties");

            DecimalValueEditor editor = new DecimalValueEditor()
            {
                Height = Dpi.Height14,
                ValueChangedTrigger = DevComponents.Editors.eTriggerType.TextChange,
                ShowUpDown = ShowUpDownButton,
                MinValue = ToDecimalLimit(MinValue),
                MaxValue = ToDecimalLimit(MaxValue),
                AllowEmptyState = AllowEmptyState,
            };
            editor.ButtonCalculator.Visible = true;

            editor.BackgroundStyle.Class = "";
            editor.BackgroundStyle.BackColor = Color.White;
            // An empty or null format falls back to "G", the general numeric format.
            if (!String.IsNullOrEmpty(DisplayFormat))
                editor.DisplayFormat = DisplayFormat;
            else
                editor.DisplayFormat = "G";

            editor.KeyDown += OnControlOnKeyDown;

            return editor;
        }

        /// <summary>
        /// Maps a double limit onto decimal's range. Casting a double outside that range throws
        /// OverflowException, so the defaults Double.MinValue and Double.MaxValue become
        /// Decimal.MinValue and Decimal.MaxValue. For example, 1e30 becomes Decimal.MaxValue (about
        /// 7.9e28), while 12.5 stays 12.5.
        /// </summary>
        private static decimal ToDecimalLimit(double value)
        {
            if (value <= (double)Decimal.MinValue)
                return Decimal.MinValue;
            if (value >= (double)Decimal.MaxValue)
                return Decimal.MaxValue;
            return (decimal)value;
        }

        /// <summary>
        /// Keys.Decimal is the numeric keypad decimal key. Comparing KeyData means it matches only
        /// when Shift, Ctrl and Alt are not held. The key press is swallowed and the current
        /// culture's separator is typed instead, so in a comma culture the keypad key enters a
        /// comma.
        /// </summary>
        private void OnControlOnKeyDown(object sender1, KeyEventArgs e1)
        {

            if (e1.KeyData != Keys.Decimal)
                return;
            // Handled alone would still let the key's own character through to KeyPress;
            // SuppressKeyPress stops it.
            e1.Handled = true;
            e1.SuppressKeyPress = true;
            SendKeys.Send(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }


        internal class DecimalValueEditor : DecimalInput, IPropertyValueEditor
        {
            private decimal _Valor;
            public Font EditorFont
            {
                get { return this.Font; }
                set { this.Font = value; }
            }

            public bool IsEditorFocused
            {
                get { return this.Focused; }
            }

            public DecimalValueEditor()
            {
                base.ValueChanged += DoValueChanged;
            }

            private void DoValueChanged(object sender, EventArgs e)
            {
                // Forwarded on every value change; with the TextChange trigger this fires as the
                // text changes.
                this.OnEditValueChanged(e);
            }

            public void FocusEditor()
            {
                this.Focus();
            }

            public event EventHandler EditValueChanged;

            public object EditValue
            {
                get
                {
                    // Returns ValueObject rather than Value, so an editor emptied by a null
                    // EditValue hands null back.
                    return this.ValueObject;
                }
                set
                {
                    if (value == null)
                    {
                        this.ValueObject = null;
                        return;
                    }
                    // Convert.ToDecimal takes any IConvertible, so a double 2.5 becomes 2.5m; a
                    // value that does not convert throws.
                    this.Value = Convert.ToDecimal(value);
                }
            }
            private void OnEditValueChanged(EventArgs e)
            {
                this.EditValueChanged?.Invoke(this, e);
            }
        }
    }
}
