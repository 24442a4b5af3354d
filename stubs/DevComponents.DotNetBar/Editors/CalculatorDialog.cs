// Stand-in for DevComponents DotNetBar (calculator of number inputs), written from this program's callers.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>Evaluates an arithmetic expression (+ - * / and brackets) typed by the user.</summary>
    internal sealed class CalculatorDialog : Form
    {
        private readonly TextBox _expression = new TextBox { Dock = DockStyle.Top };
        private readonly Label _result = new Label { Dock = DockStyle.Top, Height = 20 };

        public CalculatorDialog(double value)
        {
            Text = "=";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(220, 72);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(ok);
            Controls.Add(_result);
            Controls.Add(_expression);
            AcceptButton = ok;
            _expression.Text = value.ToString(CultureInfo.InvariantCulture);
            _expression.TextChanged += (s, e) => Evaluate();
            Result = value;
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK && !Evaluate()) e.Cancel = true; };
        }

        public double Result { get; private set; }

        /// <summary>
        /// Here the user types an expression, and DataTable.Compute evaluates it. DotNetBar's
        /// calculator button opens a drop-down calculator instead.
        /// </summary>
        private bool Evaluate()
        {
            try
            {
                string expr = _expression.Text.Replace(',', '.');
                Result = Convert.ToDouble(new DataTable().Compute(expr, null), CultureInfo.InvariantCulture);
                _result.Text = "= " + Result.ToString(CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                _result.Text = "?";
                return false;
            }
        }
    }
}
