// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ValidateTokenEventArgs), written from this program's callers.
using System;

namespace DevComponents.DotNetBar.Controls
{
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
}
