// Stand-in for DevComponents DotNetBar (text markup of items), written from this program's callers.
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    /// <summary>Item texts may hold markup tags (&lt;b&gt;, &lt;font&gt;, &lt;br/&gt;); they are shown as plain text.</summary>
    internal static class TextMarkup
    {
        internal static string ToPlain(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            return Regex.Replace(text, @"</?(b|i|u|font|a|span|div|p|strong|em|expand|symbol)\b[^>]*>", "", RegexOptions.IgnoreCase);
        }
    }
}
