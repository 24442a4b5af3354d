// Stand-in for DevComponents DotNetBar (StepItem), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Step of a progress-steps bar; Value (0 to 100) is how far the step is done.</summary>
    public class StepItem : BaseItem
    {
        private int _Value;

        public StepItem() { }

        public StepItem(string name, string text) : base(name, text) { }

        public Size MinimumSize { get; set; }
        /// <summary>
        /// In this stub Symbol and SymbolSize are only stored, and the view built below shows no
        /// symbol. A DotNetBar step can show its symbol beside its text.
        /// </summary>
        public float SymbolSize { get; set; }
        public string Symbol { get; set; } = "";
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;

        public int Value
        {
            get { return _Value; }
            set { _Value = value; Refresh(); }
        }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripLabel { AutoSize = false, Padding = new Padding(8, 0, 8, 0) };
        }

        protected override void ApplyToView(ToolStripItem v)
        {
            base.ApplyToView(v);
            int range = System.Math.Max(1, Maximum - Minimum);
            int pct = (_Value - Minimum) * 100 / range;
            // Progress shows here as just three states: not started, partly done and done. For
            // example, Value 50 in the range 0 to 100 gives 50, which is the partly done state
            // with the ellipsis mark. DotNetBar fills each step in proportion to its value
            // instead.
            string mark = pct >= 100 ? "✓ " : pct > 0 ? "… " : "";
            v.Text = mark + TextMarkup.ToPlain(Text);
            v.BackColor = pct >= 100 ? Color.FromArgb(198, 239, 206) : pct > 0 ? Color.FromArgb(255, 242, 157) : SystemColors.Control;
            var size = TextRenderer.MeasureText(v.Text, v.Font ?? SystemFonts.DefaultFont);
            v.Size = new Size(System.Math.Max(MinimumSize.Width, size.Width + 20), System.Math.Max(MinimumSize.Height, size.Height + 8));
        }
    }
}
