// Stand-in for DevComponents DotNetBar (SuperTooltip), written from this program's callers.
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Gives items and controls a tooltip made of a header and a body text.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _tip = new ToolTip();

        public SuperTooltip() { }

        public SuperTooltip(IContainer container) : this() { container?.Add(this); }

        public string LicenseKey { get; set; }
        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public bool PositionBelowControl { get; set; } = true;

        /// <summary>Sets (or with null removes) the tooltip of an item or control.</summary>
        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            if (target == null) return;
            string text = info == null ? "" : Compose(info);
            var item = target as BaseItem;
            if (item != null)
            {
                item.Tooltip = text;
                return;
            }
            var control = target as Control;
            if (control != null) _tip.SetToolTip(control, text);
        }

        private static string Compose(SuperTooltipInfo info)
        {
            var parts = new List<string>();
            if (info.HeaderVisible && !string.IsNullOrEmpty(info.HeaderText)) parts.Add(StripMarkup(info.HeaderText));
            if (!string.IsNullOrEmpty(info.BodyText)) parts.Add(StripMarkup(info.BodyText));
            if (info.FooterVisible && !string.IsNullOrEmpty(info.FooterText)) parts.Add(StripMarkup(info.FooterText));
            return string.Join("\r\n", parts);
        }

        /// <summary>Removes the text markup tags (&lt;b&gt;, &lt;br/&gt;...), keeping line breaks.</summary>
        private static string StripMarkup(string text)
        {
            text = Regex.Replace(text, @"<br\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            return Regex.Replace(text, "<[^>]+>", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
