// Stand-in for DevComponents DotNetBar (DevComponents.Editors.VisualNumericInput), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>Numeric input: digits and a leading minus sign; up and down step the value.</summary>
    public abstract class VisualNumericInput : VisualInputBase
    {
        /// <summary>Whether a minus sign may be typed.</summary>
        public bool AllowsNegativeValue { get; set; } = true;

        protected override bool AcceptKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                if (!AllowsNegativeValue) return false;
                // A minus typed after digits negates the value instead of being added.
                if (InputStack.Length > 0)
                {
                    NegateValue();
                    return false;
                }
                return true;
            }
            return char.IsDigit(e.KeyChar);
        }

        public virtual void IncreaseValue() { InvalidateArrange(); }

        public virtual void DecreaseValue() { InvalidateArrange(); }

        protected abstract void NegateValue();
    }
}
