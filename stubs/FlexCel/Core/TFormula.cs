// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    /// <summary>A cell formula; Text starts with "=". Result holds the last computed value, if any.</summary>
    public class TFormula
    {
        public TFormula(string text) { Text = text; }
        public TFormula(string text, object result) { Text = text; Result = result; }
        public string Text { get; set; }
        public object Result { get; set; }
        public override string ToString() => Text;
    }
}
