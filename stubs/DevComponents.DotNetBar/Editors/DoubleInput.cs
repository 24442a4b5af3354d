// Stand-in for DevComponents DotNetBar (DevComponents.Editors.DoubleInput), written from this program's callers.
using System;

namespace DevComponents.Editors
{
    /// <summary>Input of a double value.</summary>
    public class DoubleInput : NumericInputBase
    {
        private readonly VisualDoubleInput _input;

        public DoubleInput() : this(false) { }

        internal DoubleInput(bool integerOnly)
        {
            _input = new VisualDoubleInput { IntegerOnly = integerOnly };
            SetVisual(_input);
        }

        public double Value
        {
            get { return _input.Value; }
            set { _input.Value = value; }
        }

        /// <summary>The value, or null when the input is empty.</summary>
        public object ValueObject
        {
            get { return _input.IsEmpty && _input.AllowEmptyState ? null : (object)_input.Value; }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    _input.IsEmpty = true;
                    OnValueChanged(EventArgs.Empty);
                }
                else
                    _input.Value = Convert.ToDouble(value);
                Invalidate();
            }
        }

        public double MinValue { get { return _input.MinValue; } set { _input.MinValue = value; } }
        public double MaxValue { get { return _input.MaxValue; } set { _input.MaxValue = value; } }
        public double Increment { get { return _input.Increment; } set { _input.Increment = Math.Abs(value); } }
        public string DisplayFormat { get { return _input.DisplayFormat; } set { _input.DisplayFormat = value; Invalidate(); } }

        public override string Text
        {
            get { return _input.Text; }
            set { base.Text = value; }
        }

    }
}
