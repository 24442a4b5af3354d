// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.WarningBox), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Bar showing a message with an options link and a close button.</summary>
    public class WarningBox : Panel
    {
        private readonly PictureBox _image = new PictureBox { Dock = DockStyle.Left, SizeMode = PictureBoxSizeMode.CenterImage, Width = 0 };
        private readonly LinkLabel _text = new LinkLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private string _markup = "";
        private readonly LinkLabel _options = new LinkLabel { Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleCenter, AutoSize = true };
        private readonly Button _close = new Button { Dock = DockStyle.Right, Width = 28, Text = "×", FlatStyle = FlatStyle.Flat };
        private readonly ToolTip _tip = new ToolTip();
        private eWarningBoxColorScheme _ColorScheme;

        public WarningBox()
        {
            _close.FlatAppearance.BorderSize = 0;
            Controls.Add(_text);
            Controls.Add(_options);
            Controls.Add(_image);
            Controls.Add(_close);
            _close.Click += (s, e) => CloseClick?.Invoke(this, e);
            _options.LinkClicked += (s, e) => OptionsClick?.Invoke(this, EventArgs.Empty);
            _text.LinkClicked += (s, e) =>
            {
                var link = (string[])e.Link.LinkData;
                MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(link[0], link[1]));
            };
            ColorScheme = eWarningBoxColorScheme.Default;
        }

        public event EventHandler CloseClick;
        public event EventHandler OptionsClick;
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        /// <summary>Message; &lt;a href="..."&gt;...&lt;/a&gt; parts become links, other tags are dropped.</summary>
        public override string Text
        {
            get { return _markup; }
            set
            {
                _markup = value ?? "";
                var links = new System.Collections.Generic.List<LinkLabel.Link>();
                var plain = new System.Text.StringBuilder();
                int pos = 0;
                // Only links keep their markup in this stub; bold, italic and font tags lose their
                // formatting and show as plain text, whereas DotNetBar's text-markup renderer
                // draws them.
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(_markup, "<a(?:\\s+href=\"([^\"]*)\")?[^>]*>(.*?)</a>", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    plain.Append(StripTags(_markup.Substring(pos, m.Index - pos)));
                    string label = StripTags(m.Groups[2].Value);
                    links.Add(new LinkLabel.Link(plain.Length, label.Length, new[] { label, m.Groups[1].Value }));
                    plain.Append(label);
                    pos = m.Index + m.Length;
                }
                plain.Append(StripTags(_markup.Substring(pos)));
                _text.Text = plain.ToString();
                _text.Links.Clear();
                foreach (var l in links) _text.Links.Add(l);
            }
        }

        private static string StripTags(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s, "<[^>]+>", "");
        }

        public Image Image
        {
            get { return _image.Image; }
            set { _image.Image = value; _image.Width = value == null ? 0 : value.Width + 8; }
        }

        public string OptionsText { get { return _options.Text; } set { _options.Text = value; } }
        public bool OptionsButtonVisible { get { return _options.Visible; } set { _options.Visible = value; } }
        public bool CloseButtonVisible { get { return _close.Visible; } set { _close.Visible = value; } }
        public string CloseButtonTooltip { get { return _tip.GetToolTip(_close); } set { _tip.SetToolTip(_close, value); } }

        /// <summary>Background colour scheme of the bar.</summary>
        public eWarningBoxColorScheme ColorScheme
        {
            get { return _ColorScheme; }
            set
            {
                _ColorScheme = value;
                _text.BackColor = value == eWarningBoxColorScheme.Yellow ? Color.FromArgb(255, 242, 157)
                    : value == eWarningBoxColorScheme.Green ? Color.FromArgb(198, 239, 206)
                    : value == eWarningBoxColorScheme.Red ? Color.FromArgb(255, 199, 206) : SystemColors.Info;
            }
        }
    }
}
