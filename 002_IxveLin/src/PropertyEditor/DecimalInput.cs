/*
 * Wraps a VisualDecimalInput in a NumericInputBase control and forwards the value, range and
 * display format to it; ValueObject adds an empty state for nullable or database values.
 */
using System;
using DevComponents.Editors;

namespace IxveLin.PropertyEditor
{
    /// <summary>
    /// Control de entrada de un valor decimal, sobre VisualDecimalInput.
    /// </summary>
    public class DecimalInput : NumericInputBase
    {
        /// <summary>
        /// The visual part that holds the actual value; every property reads or writes it.
        /// </summary>
        private readonly VisualDecimalInput _input;

        public DecimalInput()
        {
            _input = new VisualDecimalInput();
            SetVisual(_input);
        }

        public decimal Value
        {
            get { return _input.Value; }
            set { _input.Value = value; }
        }

        /// <summary>
        /// El valor, o null cuando la entrada está vacía.
        /// </summary>
        public object ValueObject
        {
            // An empty input reads as null only when it allows an empty state; otherwise the
            // stored Value is returned even if the box is marked empty.
            get { return _input.IsEmpty && _input.AllowEmptyState ? null : (object)_input.Value; }
            set
            {
                // DBNull is treated like null, and on that path ValueChanged is raised here. Any
                // other value goes through Convert.ToDecimal, which throws for text that is not a
                // number.
                if (value == null || value == DBNull.Value)
                {
                    _input.IsEmpty = true;
                    OnValueChanged(EventArgs.Empty);
                }
                else
                    _input.Value = Convert.ToDecimal(value);
                Invalidate();
            }
        }

        public decimal MinValue { get { return _input.MinValue; } set { _input.MinValue = value; } }

        public decimal MaxValue { get { return _input.MaxValue; } set { _input.MaxValue = value; } }

        /// <summary>
        /// Changing the format repaints the control so the shown text updates at once.
        /// </summary>
        public string DisplayFormat { get { return _input.DisplayFormat; } set { _input.DisplayFormat = value; Invalidate(); } }

        public override string Text
        {
            get { return _input.Text; }
            set { base.Text = value; }
        }
    }
}
