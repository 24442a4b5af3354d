// Stand-in for DevComponents DotNetBar (DevComponents.Editors.VisualDoubleInput), written from this program's callers.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>Number input over a double value, kept within MinValue and MaxValue; with
    /// <see cref="IntegerOnly"/> no decimal separator is accepted.</summary>
    public class VisualDoubleInput : VisualNumericInput
    {
        private double _Value;
        private double _MinValue = double.MinValue;
        private double _MaxValue = double.MaxValue;
        private string _DisplayFormat = "";

        internal bool IntegerOnly { get; set; }

        private static NumberFormatInfo Format
        {
            get { return DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().NumberFormat; }
        }

        private static string Separator { get { return Format.NumberDecimalSeparator; } }

        public double Increment { get; set; } = 1;

        public string DisplayFormat
        {
            get { return _DisplayFormat; }
            set { if (value != null) _DisplayFormat = value; InvalidateArrange(); }
        }

        public double MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                AllowsNegativeValue = value < 0;
                if (_Value < value) SetValue(value, true);
            }
        }

        public double MaxValue
        {
            get { return _MaxValue; }
            set
            {
                _MaxValue = value;
                if (_Value > value) SetValue(value, true);
            }
        }

        public double Value
        {
            get { return _Value; }
            set
            {
                value = Math.Max(_MinValue, Math.Min(_MaxValue, value));
                ResetInputStack();
                IsEmpty = false;
                SetValue(value, false);
            }
        }

        private void SetValue(double v, bool force)
        {
            bool changed = v != _Value || force;
            _Value = v;
            if (changed) OnValueChanged();
            InvalidateArrange();
        }

        protected override bool AcceptKeyPress(KeyPressEventArgs e)
        {
            if (!IntegerOnly && e.KeyChar.ToString() == Separator)
                return !InputStack.Contains(Separator);
            return base.AcceptKeyPress(e);
        }

        protected override bool ValidateNewInputStack(string s)
        {
            if (s.Length == 0) return true;
            if (s == "-") return AllowsNegativeValue;
            if (s == Separator || s == "-" + Separator) return !IntegerOnly;
            double d;
            if (!double.TryParse(s, NumberStyles.Number, Format, out d)) return false;
            if (d > _MaxValue && _MaxValue >= 0) return false;
            if (d < _MinValue && _MinValue < 0) return false;
            return true;
        }

        protected override void OnInputStackChanged()
        {
            string s = InputStack;
            double d;
            if (s.Length == 0)
            {
                if (AllowEmptyState) IsEmpty = true;
                SetValue(0, false);
            }
            else
            {
                IsEmpty = false;
                SetValue(double.TryParse(s, NumberStyles.Number, Format, out d) ? d : 0, true);
            }
            base.OnInputStackChanged();
        }

        protected override void OnLostFocus()
        {
            if (_Value < _MinValue) SetValue(_MinValue, true);
            else if (_Value > _MaxValue) SetValue(_MaxValue, true);
            base.OnLostFocus();
        }

        public override void IncreaseValue()
        {
            Step(Increment);
            base.IncreaseValue();
        }

        public override void DecreaseValue()
        {
            Step(-Increment);
            base.DecreaseValue();
        }

        private void Step(double delta)
        {
            double v = IsEmpty && AllowEmptyState ? Math.Max(0, _MinValue) : _Value + delta;
            v = Math.Max(_MinValue, Math.Min(_MaxValue, v));
            ResetInputStack();
            IsEmpty = false;
            SetValue(v, false);
        }

        protected override void NegateValue()
        {
            double v = -_Value;
            if (v < _MinValue || v > _MaxValue) return;
            ResetInputStack();
            SetValue(v, false);
        }

        protected override void ResetValue()
        {
            ResetInputStack();
            SetValue(Math.Max(_MinValue, Math.Min(_MaxValue, 0)), false);
        }

        internal string FormatValue(double d)
        {
            try
            {
                if (_DisplayFormat.Length > 0) return d.ToString(_DisplayFormat, Format);
            }
            catch (FormatException)
            {
            }
            return d.ToString(IntegerOnly ? "0" : "G", Format);
        }

        protected override string GetInputStringValue() { return FormatValue(_Value); }

        protected override string GetRenderString()
        {
            if (IsFocused && InputStack.Length > 0) return InputStack;
            if (IsEmpty && AllowEmptyState) return "";
            return FormatValue(_Value);
        }

        protected override string GetMeasureString() { return GetRenderString(); }

        internal string Text
        {
            get { return IsEmpty && AllowEmptyState ? "" : FormatValue(_Value); }
        }
    }
}
