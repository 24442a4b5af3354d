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

    public delegate void ValidateTokenEventHandler(object sender, ValidateTokenEventArgs ea);

    /// <summary>Data of a token being added; IsValid false rejects it.</summary>
    public class ValidateTokenEventArgs : EventArgs
    {
        public ValidateTokenEventArgs(EditToken token, bool isNewToken)
        {
            Token = token;
            IsNewToken = isNewToken;
        }

        public EditToken Token { get; }
        public bool IsNewToken { get; }
        public bool IsValid { get; set; } = true;
    }

    public delegate void RemovingTokenEventHandler(object sender, RemovingTokenEventArgs ea);

    /// <summary>Data of a token being removed; Cancel keeps it.</summary>
    public class RemovingTokenEventArgs : EventArgs
    {
        public RemovingTokenEventArgs(EditToken token, eEventSource source)
        {
            Token = token;
            EventSource = source;
        }

        public EditToken Token { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }
}
