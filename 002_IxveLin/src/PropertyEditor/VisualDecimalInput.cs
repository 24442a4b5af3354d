/*
 * Provides a decimal number editor on top of VisualNumericInput. Keystrokes build a text buffer
 * (InputStack) that ValidateNewInputStack checks. OnInputStackChanged then parses the buffer into
 * _Value. While focused with typed text the editor shows the raw buffer; otherwise it shows the
 * formatted value. The minimum and maximum are enforced by clamping in the Value getter and setter
 * and when focus is lost, and the step buttons move by Increment. The decimal and group separators
 * and the number formats all come from DateTimeInput.GetActiveCulture, so they follow that
 * culture's settings.
 */
using System;
using System.ComponentModel;
using DevComponents.Editors;
using System.Windows.Forms;
using System.Globalization;

namespace IxveLin.PropertyEditor
{
    /// <summary>
    /// Represents the decimal/number input.
    /// </summary>
    internal class VisualDecimalInput : VisualNumericInput
    {
        #region Internal Implementation

        /// <summary>
        /// Can lie outside MinValue..MaxValue while the user is typing; the Value getter clamps on
        /// read and ValidateValue corrects it on focus loss.
        /// </summary>
        private decimal _Value = 0;
        private decimal _MinValue = decimal.MinValue;
        private decimal _MaxValue = decimal.MaxValue;
        private decimal _Increment = 1;
        /// <summary>
        /// Empty means no display format; FormatNumber then falls back to "n" plus the culture's
        /// decimal digits.
        /// </summary>
        private string _DisplayFormat = "";

        /// <summary>
        /// Clamps any out-of-range typed value once editing ends.
        /// </summary>
        protected override void OnLostFocus()
        {
            ValidateValue();
            base.OnLostFocus();
        }

        /// <summary>
        /// Assigns through Value, so the corrected number goes through the focused or unfocused
        /// path of the setter.
        /// </summary>
        protected virtual void ValidateValue()
        {
            if (_Value < _MinValue)
                this.Value = _MinValue;
            else if (_Value > _MaxValue)
                this.Value = _MaxValue;
        }

        /// <summary>
        /// The decimal separator is accepted only once: with "1.5" typed, another "." is rejected.
        /// Every other key goes to the base class.
        /// </summary>
        protected override bool AcceptKeyPress(KeyPressEventArgs e)
        {
            string decimalSeparator = this.NumberDecimalSeparator;
            if (e.KeyChar.ToString() == decimalSeparator)
            {
                if (base.InputStack.Contains(decimalSeparator))
                    return false;
                return true;
            }

            return base.AcceptKeyPress(e);
        }

        /// <summary>
        /// With the buffer at "0", typing the separator gives "0."; that text is returned unchanged
        /// instead of going through the base processing.
        /// </summary>
        protected override string ProcessNewInputStack(string s)
        {
            if (base.InputStack == "0" && s != "0" && s.StartsWith("0") && s.EndsWith(NumberDecimalSeparator))
                return s;
            return base.ProcessNewInputStack(s);
        }

        /// <summary>
        /// The partial entries "-", "." and "-." cannot be parsed, so the value is set to 0 with a
        /// forced change notification. An empty buffer marks the editor empty (when allowed) and
        /// notifies only if the value actually changes.
        /// </summary>
        protected override void OnInputStackChanged()
        {
            if (base.InputStack.Length > 0)
            {
                this.IsEmpty = false;
                if (base.InputStack == "-")
                {
                    this.SetValue(0, true);
                    return;
                }
                else if (base.InputStack == this.NumberDecimalSeparator || base.InputStack == "-" + this.NumberDecimalSeparator)
                {
                    this.SetValue(0, true);
                    return;
                }
                else
                {
                    this.SetValue(this.Parse(base.InputStack), true);
                }
            }
            else
            {
                if (base.AllowEmptyState)
                    this.IsEmpty = true;
                this.SetValue(0);
            }
            base.OnInputStackChanged();
        }

        /// <summary>
        /// decimal.Parse throws FormatException on text the active culture cannot read.
        /// </summary>
        private decimal Parse(string s)
        {
            IFormatProvider format = DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().GetFormat(typeof(NumberFormatInfo)) as IFormatProvider;
            if (format != null)
                return decimal.Parse(s, format);
            return decimal.Parse(s);
        }


        protected override void OnInputKeyAccepted()
        {
            this.CheckInputComplete(true);
            base.OnInputKeyAccepted();
        }

        /// <summary>
        /// Checks whether one more character could still be valid. With a separator in the buffer
        /// it tries appending "1"; without one it tries the separator and "0". For example, with 2
        /// decimal places "3.14" probes "3.141", which fails, so input completes. Input also
        /// completes when the value equals MaxValue. The partial forms "-", a leading separator and
        /// "-." never complete.
        /// </summary>
        private void CheckInputComplete(bool sendNotification)
        {
            string input1 = "";
            string input2 = "";
            if (base.InputStack.Length > 0)
            {
                if (base.InputStack.Contains(NumberDecimalSeparator))
                {
                    input1 = base.InputStack + "1";
                    input2 = input1;
                }
                else
                {
                    input1 = base.InputStack + NumberDecimalSeparator;
                    input2 = base.InputStack + "0";
                }
            }

            if (base.InputStack == "-" || base.InputStack.StartsWith(NumberDecimalSeparator) || base.InputStack == "-" + NumberDecimalSeparator)
            {
                return;
            }

            if (_Value == _MaxValue ||
                !(ValidateNewInputStack(input1) || ValidateNewInputStack(input2)))
            {
                this.InputComplete(sendNotification);
            }
        }

        /// <summary>
        /// Notifies when the value changes or when forced, and always re-arranges because the
        /// rendered text may change.
        /// </summary>
        private void SetValue(decimal i, bool raiseValueChanged)
        {
            bool notifyTextChanged = (_Value != i) | raiseValueChanged;
            _Value = i;
            if (notifyTextChanged)
                this.OnValueChanged();
            this.InvalidateArrange();
        }

        private void SetValue(decimal i)
        {
            this.SetValue(i, false);
        }

        /// <summary>
        /// A single "T" is measured for the empty state, and the partial entries are measured as
        /// typed.
        /// </summary>
        protected override string GetMeasureString()
        {
            string s = this.GetRenderString();
            if (this.IsEmpty && base.AllowEmptyState)
                s = "T";
            else if (base.InputStack == "-" && _Value == 0)
                s = "-";
            else if (base.InputStack == this.NumberDecimalSeparator || base.InputStack == "-" + this.NumberDecimalSeparator)
            {
                if (_Value == 0)
                    return base.InputStack;
            }
            return s;
        }

        /// <summary>
        /// While focused with text in the buffer, the raw buffer is shown, so the user sees exactly
        /// what was typed.
        /// </summary>
        protected override string GetRenderString()
        {
            if (base.InputStack == "-" && _Value == 0)
                return "-";
            else if (base.InputStack == this.NumberDecimalSeparator || base.InputStack == "-" + this.NumberDecimalSeparator)
            {
                if (_Value == 0)
                    return base.InputStack;
            }

            if (base.IsFocused && base.InputStack.Length > 0)
                return base.InputStack;
            return ConvertToString(_Value, true/*use format*/);
        }

        /// <summary>
        /// Does nothing when MaxValue is negative. Otherwise the negated number replaces the buffer
        /// through SetValueDirect.
        /// </summary>
        protected override void NegateValue()
        {
            if (_MaxValue < 0)
                return;
            decimal value = -_Value;
            SetValueDirect(FormatNumber(value));
        }

        /// <summary>
        /// Resets to 0 pulled into range: with MinValue 5 the value becomes 5.
        /// </summary>
        protected override void ResetValue()
        {
            this.ResetInputStack();
            decimal value = 0;
            if (_MinValue > value)
                value = _MinValue;
            if (value > _MaxValue)
                value = _MaxValue;
            this.SetValue(value);
            this.InvalidateArrange();
        }

        #endregion

        #region Public Implementation

        /// <summary>
        /// Gets or sets the minimum value for the number input.
        /// </summary>
        public decimal MinValue
        {
            get { return _MinValue; }
            // The sign of the minimum decides whether "-" may be typed: MinValue -10 allows it, 0
            // does not. The current value is then re-clamped.
            set
            {
                if (_MinValue != value)
                {
                    _MinValue = value;
                    if (_MinValue >= 0)
                        this.AllowsNegativeValue = false;
                    else
                        this.AllowsNegativeValue = true;

                    this.ValidateValue();
                }
            }
        }

        /// <summary>
        ///  Gets or sets the maximum value for the number input.
        /// </summary>
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set
            {
                if (_MaxValue != value)
                {
                    _MaxValue = value;
                    ValidateValue();
                }
            }
        }

        /// <summary>
        /// NumberStyles.Number accepts a leading sign, group separators and a decimal point in the
        /// active culture.
        /// </summary>
        private bool TryParse(string s, out decimal value)
        {
            IFormatProvider format = DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().GetFormat(typeof(NumberFormatInfo)) as IFormatProvider;
            if (format != null)
                return decimal.TryParse(s, NumberStyles.Number, format, out value);
            return decimal.TryParse(s, out value);
        }

        /// <summary>
        /// Spaces are removed and the text is cut down to its numeric part. A value outside
        /// MinValue..MaxValue is dropped without any change. Otherwise the value is written to the
        /// buffer in the active culture and completion is checked.
        /// </summary>
        protected override void OnClipboardPaste()
        {
            if (Clipboard.ContainsText())
            {
                string s = Clipboard.GetText().Replace(" ", "");
                s = this.StripNonNumeric(s);
                decimal value;
                if (this.TryParse(s, out value))
                {
                    if (value > _MaxValue || value < _MinValue)
                        return;
                    if (this.SetInputStack(value.ToString(DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture())))
                    {
                        this.SetInputPosition(base.InputStack.Length);
                        this.OnInputKeyAccepted();
                    }
                }
            }
            else
                base.OnClipboardPaste();
        }

        /// <summary>
        /// A lone "-" (when negatives are allowed), ".", or "-." is accepted as a partial entry.
        /// Otherwise the text must parse and is checked against the range.
        /// </summary>
        protected override bool ValidateNewInputStack(string s)
        {
            if (s.Length > 0)
            {
                if (s == "-" && base.AllowsNegativeValue)
                    return true;
                if (s == NumberDecimalSeparator || s == "-" + NumberDecimalSeparator)
                    return true;

                decimal i = 0;
                if (TryParse(s, out i))
                {
                    // MaxValue is checked only when it is not negative, and MinValue only when it
                    // is negative. With MinValue 5 the user can type "1" on the way to "12", and
                    // ValidateValue clamps any low result on focus loss.
                    if ((i > _MaxValue && _MaxValue >= 0) || (i < _MinValue && _MinValue < 0))
                        return false;

                    string valueString = this.ConvertToString(i, true, true);
                    if (s.Contains(NumberDecimalSeparator) && valueString.Contains(NumberDecimalSeparator))
                    {
                        // Rejects extra fraction digits: with 2 places, "3.141" has 3 and fails. A
                        // separator is rejected outright when the format allows 0 places.
                        int places = this.GetNumberOfDecimalPlaces();
                        int inputPlaces = s.Substring(s.IndexOf(NumberDecimalSeparator) + 1).Length;
                        if (places > 0 && inputPlaces > places)
                            return false;
                    }
                    else if (s.Contains(NumberDecimalSeparator) && this.GetNumberOfDecimalPlaces() == 0)
                        return false;
                    return true;
                }
                return false;
            }

            return base.ValidateNewInputStack(s);
        }

        /// <summary>
        /// Without a display format, this uses the culture's NumberDecimalDigits, or 2 when no
        /// NumberFormatInfo is available. With one, it formats a long test number and counts the
        /// digits after the separator: "0.000" gives "11.111", so 3.
        /// </summary>
        private int GetNumberOfDecimalPlaces()
        {
            if (this.DisplayFormat == null || this.DisplayFormat.Length == 0)
            {
                IFormatProvider format = DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().GetFormat(typeof(NumberFormatInfo)) as IFormatProvider;
                if (format != null)
                {
                    NumberFormatInfo nfi = format as NumberFormatInfo;
                    if (nfi != null)
                        return nfi.NumberDecimalDigits;
                }
                return 2;
            }

            string testString = this.ConvertToString(11.111111111111M, true, true);
            int index = testString.IndexOf(NumberDecimalSeparator);
            if (index < 0)
                return 0;
            return testString.Substring(index + 1).Length;
        }

        /// <summary>
        /// Increases the value of the input.
        /// </summary>
        public override void IncreaseValue()
        {
            // A zero Increment disables stepping. The result is clamped: 9.5 + 1 with MaxValue 10
            // gives 10. An empty editor starts from the larger of 0 and MinValue instead.
            if (_Increment > 0)
            {
                decimal adjustedValue = _Value + _Increment;
                if (adjustedValue > _MaxValue)
                    adjustedValue = _MaxValue;
                else if (adjustedValue < _MinValue)
                    adjustedValue = _MinValue;
                // Check for overflow situation where value should be max but was adjusted above
                if (_Value < _MaxValue && adjustedValue > _MaxValue)
                    adjustedValue = _MaxValue;
                if (adjustedValue <= _MaxValue)
                {
                    if (this.IsEmpty && this.AllowEmptyState)
                        adjustedValue = Math.Max(0m, _MinValue);
                    SetValueDirect(this.StripNonNumeric(this.FormatNumber(adjustedValue)));
                    // Passes false, so reaching completion here sends no notification; the base
                    // step runs in every case.
                    this.CheckInputComplete(false);
                }
            }
            base.IncreaseValue();
        }

        /// <summary>
        /// Decreases the value of the input.
        /// </summary>
        public override void DecreaseValue()
        {
            if (_Increment > 0)
            {
                // Mirrors IncreaseValue downward: 0.5 - 1 with MinValue 0 gives 0. It has no
                // special start value for the empty state.
                decimal adjustedValue = _Value - _Increment;
                if (adjustedValue > _MaxValue)
                    adjustedValue = _MaxValue;
                else if (adjustedValue < _MinValue)
                    adjustedValue = _MinValue;
                if (_Value > _MinValue && adjustedValue < _MinValue)
                    adjustedValue = _MinValue;
                if (adjustedValue >= _MinValue)
                {
                    SetValueDirect(this.StripNonNumeric(this.FormatNumber(adjustedValue)));
                    this.CheckInputComplete(false);
                }
            }
            base.DecreaseValue();
        }

        /// <summary>
        /// Gets or sets the value that is used as the increment/decrement value when increase/decrease buttons are used. Default value is 1.
        /// </summary>
        [DefaultValue(1)]
        public decimal Increment
        {
            get
            {
                return _Increment;
            }
            set
            {
                // Stores the absolute value, so -0.5 becomes 0.5.
                value = Math.Abs(value);
                if (_Increment != value)
                    _Increment = value;
            }
        }

        /// <summary>
        /// Cuts extra fraction digits rather than rounding: with 2 places, "3.14159" becomes
        /// "3.14". The buffer position then moves to the end.
        /// </summary>
        private void SetValueDirect(string s)
        {
            string originalString = s;
            if (s.Contains(this.NumberDecimalSeparator) && originalString.Contains(this.NumberDecimalSeparator))
            {
                int places = this.GetNumberOfDecimalPlaces();
                int inputPlaces = s.Substring(s.IndexOf(NumberDecimalSeparator) + 1).Length;
                if (places > 0 && inputPlaces > places)
                    s = s.Substring(0, s.IndexOf(NumberDecimalSeparator) + 1 + places);
            }

            if (this.SetInputStack(s))
                this.SetInputPosition(base.InputStack.Length);
        }

        private string ConvertToString(decimal d)
        {
            return ConvertToString(d, false, false);
        }

        private string ConvertToString(decimal d, bool useFormat)
        {
            return ConvertToString(d, useFormat, false);
        }

        /// <summary>
        /// Unless forced, or unless a display format applies while unfocused with useFormat set,
        /// this returns FormatNumber's text with the fraction typed in the buffer. For example,
        /// buffer "2.5" with formatted "2.50" returns "2.5". Otherwise DisplayFormat is applied
        /// with the culture, and an invalid format falls back to plain ToString.
        /// </summary>
        private string ConvertToString(decimal d, bool useFormat, bool forceDisplayFormat)
        {
            string s = this.FormatNumber(d);
            if (!forceDisplayFormat)
            {
                if (!(_DisplayFormat.Length > 0 && !(base.IsFocused) && useFormat))
                {
                    if (this.InputStack.Contains(this.NumberDecimalSeparator))
                    {
                        if (!s.Contains(this.NumberDecimalSeparator))
                            s += this.InputStack.Substring(this.InputStack.IndexOf(this.NumberDecimalSeparator));
                        else if (s.Substring(s.IndexOf(this.NumberDecimalSeparator)) != this.InputStack.Substring(this.InputStack.IndexOf(this.NumberDecimalSeparator)))
                            s = s.Substring(0, s.IndexOf(this.NumberDecimalSeparator)) + this.InputStack.Substring(this.InputStack.IndexOf(this.NumberDecimalSeparator));
                    }

                    return s;
                }
            }
            if (_DisplayFormat.Length > 0)
            {
                try
                {
                    IFormatProvider format = DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().GetFormat(typeof(NumberFormatInfo)) as IFormatProvider;
                    if (format != null)
                        s = d.ToString(_DisplayFormat, format);
                    else
                        s = d.ToString(_DisplayFormat);
                }
                catch
                {
                    s = d.ToString();
                }
            }

            return s;
        }

        /// <summary>
        /// Uses DisplayFormat only while focused and when it is not "p" or "P". Otherwise it uses
        /// "n" plus the culture's digit count, so 2 digits gives "n2" and 1234.5 becomes "1,234.50"
        /// under a comma-group culture. Callers run the result through StripNonNumeric before
        /// putting it in the buffer.
        /// </summary>
        private string FormatNumber(decimal d)
        {
            string sFormat = null;
            CultureInfo ci = DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture();
            if (!string.IsNullOrEmpty(this.DisplayFormat) && this.DisplayFormat.ToLower() != "p" && base.IsFocused)
            {
                sFormat = this.DisplayFormat;
            }
            else
            {
                sFormat = "n";
                int i = ci.NumberFormat.NumberDecimalDigits;
                if (i > 0)
                    sFormat += i.ToString();
            }

            IFormatProvider format = ci.GetFormat(typeof(NumberFormatInfo)) as IFormatProvider;
            if (format != null)
                return sFormat == null ? d.ToString(format) : d.ToString(sFormat, format);
            else
                return sFormat == null ? d.ToString() : d.ToString(sFormat);
        }

        private int GetDecimalPlaces(double d)
        {
            double t = d - Math.Truncate(d);
            if (t == 0)
                return 0;

            int places = 0;
            while (t < 1)
            {
                t *= 10;
                places++;
            }

            return places;
        }

        /// <summary>
        /// Gets or sets the value of the input.
        /// </summary>
        public decimal Value
        {
            // Clamps only the returned number; the stored value is left unchanged.
            get
            {
                if (_Value < _MinValue)
                    return _MinValue;
                if (_Value > _MaxValue)
                    return _MaxValue;
                return _Value;
            }
            // The value is clamped first. While focused it replaces the typed buffer and ends
            // input. Unfocused, it clears the empty state and always raises a change notification.
            set
            {
                if (value < _MinValue)
                    value = _MinValue;
                if (value > _MaxValue)
                    value = _MaxValue;
                if (base.IsFocused)
                {
                    this.SetValueDirect(this.StripNonNumeric(this.FormatNumber(value)));
                    if (base.IsFocused)
                        this.InputComplete(false);
                }
                else
                {
                    this.IsEmpty = false;
                    this.SetValue(value, true);
                }
            }
        }

        /// <summary>
        /// Keeps digits, the decimal separator and a '-' only at index 0. Group separators after
        /// the first kept character are skipped, and any other character after that ends the scan.
        /// For example, "$1,234.50USD" gives "1234.50", and "$-5" gives "5".
        /// </summary>
        private string StripNonNumeric(string p)
        {
            string s = "";
            int length = p.Length;
            for (int i = 0; i < length; i++)
            {
                if (p[i].ToString() == NumberDecimalSeparator ||
                    (p[i] >= '0' && p[i] <= '9') ||
                    (i == 0 && p[i] == '-'))
                {
                    s += p[i].ToString();
                }
                else if (s.Length > 0)
                {
                    if (p[i].ToString() == this.NumberThousandsSeparator)
                    {
                        continue;
                    }
                    else
                        break;
                }
            }

            return s;
        }

        /// <summary>
        /// Gets or sets the display format for the input.
        /// </summary>
        [DefaultValue("")]
        public string DisplayFormat
        {
            get { return _DisplayFormat; }
            // Null is ignored, so the format stays a string and an empty string means no format.
            set
            {
                if (value != null)
                    _DisplayFormat = value;
            }
        }

        /// <summary>
        /// Read from the active culture on each access, so a culture change takes effect on the
        /// next keystroke or render.
        /// </summary>
        private string NumberDecimalSeparator
        {
            get
            {
                return DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().NumberFormat.NumberDecimalSeparator;
            }
        }

        private string NumberThousandsSeparator
        {
            get
            {
                return DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture().NumberFormat.NumberGroupSeparator;
            }
        }

        /// <summary>
        /// Gets the string value of the input.
        /// </summary>
        /// <returns></returns>
        protected override string GetInputStringValue() { return ConvertToString(_Value); }

        /// <summary>
        /// Gets the string value of input.
        /// </summary>
        [Browsable(false)]
        public virtual string Text
        {
            // An allowed empty state gives "". Otherwise forceDisplayFormat applies DisplayFormat
            // when it is set, focused or not.
            get
            {
                if (this.IsEmpty && this.AllowEmptyState)
                    return "";
                return ConvertToString(_Value, true, true);
            }
        }

        internal virtual void ProcessClipboardCopy()
        {
            base.OnClipboardCopy();
        }

        internal virtual void ProcessClipboardCut()
        {
            base.OnClipboardCut();
        }

        /// <summary>
        /// Calls the base handler directly, bypassing this class's OnClipboardPaste override and
        /// its range check.
        /// </summary>
        internal virtual void ProcessClipboardPaste()
        {
            base.OnClipboardPaste();
        }
        #endregion
    }
}
