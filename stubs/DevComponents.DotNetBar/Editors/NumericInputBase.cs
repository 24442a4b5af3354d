// Stand-in for DevComponents DotNetBar (DevComponents.Editors.NumericInputBase), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>
    /// Number input control. Up/Down keys, the mouse wheel and the up-down buttons step the
    /// value. ValueChanged is raised as keys are typed (KeyPress, TextChange) or when the input
    /// is entered (Enter key or focus leaving).
    /// </summary>
    public abstract class NumericInputBase : VisualControlBase, System.ComponentModel.ISupportInitialize
    {
        private bool _pending;
        private bool _ShowUpDown;

        protected NumericInputBase()
        {
            ButtonCustom2 = AddButton("…", RaiseButtonCustom2Click);
            ButtonCustom = AddButton("…", RaiseButtonCustomClick);
            ButtonClear = AddButton("×", () => { if (RaiseButtonClearClick()) ClearValue(); });
            // Clicking the free-text button does nothing here; in DotNetBar it turns free-text
            // entry mode on and off.
            ButtonFreeText = AddButton("T", () => { });
            ButtonCalculator = AddButton("=", ShowCalculator);
            ButtonDropDown = AddButton("▼", ShowDropDown);
            ButtonUp = AddButton("+", () => { Focus(); NumericVisual.IncreaseValue(); });
            ButtonDown = AddButton("−", () => { Focus(); NumericVisual.DecreaseValue(); });
        }

        public event EventHandler ValueChanged;

        public eTriggerType ValueChangedTrigger { get; set; } = eTriggerType.ValueEntered;

        public InputButtonSettings ButtonCalculator { get; }
        public InputButtonSettings ButtonClear { get; }
        public InputButtonSettings ButtonFreeText { get; }
        public InputButtonSettings ButtonCustom { get; }
        public InputButtonSettings ButtonCustom2 { get; }
        public InputButtonSettings ButtonDropDown { get; }
        private InputButtonSettings ButtonUp { get; }
        private InputButtonSettings ButtonDown { get; }

        /// <summary>Shows the up and down buttons.</summary>
        public bool ShowUpDown
        {
            get { return _ShowUpDown; }
            set { _ShowUpDown = value; ButtonUp.Visible = ButtonDown.Visible = value; }
        }

        protected VisualNumericInput NumericVisual { get { return (VisualNumericInput)Visual; } }

        /// <summary>Whether the input may be left empty (ValueObject null).</summary>
        public bool AllowEmptyState
        {
            get { return Visual.AllowEmptyState; }
            set { Visual.AllowEmptyState = value; }
        }

        public bool IsEmpty
        {
            get { return Visual.IsEmpty; }
            set { Visual.IsEmpty = value; }
        }

        /// <summary>Attaches the visual and routes its value changes through the trigger.</summary>
        protected void SetVisual(VisualNumericInput visual)
        {
            Visual = visual;
            visual.ValueChanged += (s, e) =>
            {
                if (ValueChangedTrigger == eTriggerType.ValueEntered && Focused) _pending = true;
                else RaiseValueChanged();
            };
            visual.InputCompleted += (s, e) => FlushPending();
        }

        private void RaiseValueChanged()
        {
            _pending = false;
            OnValueChanged(EventArgs.Empty);
            base.Text = Visual.RenderString;
        }

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        private void FlushPending()
        {
            if (_pending) RaiseValueChanged();
        }

        private void ClearValue()
        {
            if (AllowEmptyState)
            {
                Visual.IsEmpty = true;
                RaiseValueChanged();
            }
            else
            {
                Visual.ResetToDefault();
            }
            Invalidate();
        }

        private void ShowCalculator()
        {
            double start;
            if (!double.TryParse(Visual.InputStringValue, System.Globalization.NumberStyles.Number, DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture(), out start))
                start = 0;
            using (var dlg = new CalculatorDialog(start))
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                Focus();
                Visual.EnterText(dlg.Result.ToString(DevComponents.Editors.DateTimeAdv.DateTimeInput.GetActiveCulture()));
            }
        }

        protected override void OnVisualKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) { NumericVisual.IncreaseValue(); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { NumericVisual.DecreaseValue(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) FlushPending();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Focused) return;
            if (e.Delta > 0) NumericVisual.IncreaseValue(); else if (e.Delta < 0) NumericVisual.DecreaseValue();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            FlushPending();
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
