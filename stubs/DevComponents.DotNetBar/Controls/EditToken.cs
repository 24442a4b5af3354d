// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.EditToken), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Token of a TokenEditor: a value and the text shown for it.</summary>
    public class EditToken
    {
        public EditToken(string value) : this(value, value) { }

        public EditToken(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public string Value { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; } = "";
        public object Tag { get; set; }

        public override string ToString() { return Text; }
    }
}
