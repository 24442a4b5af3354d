// Stand-in for DevComponents DotNetBar (DesktopAlert), written from this program's callers.
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Short notification shown in a corner of the screen for a few seconds.</summary>
    public static class DesktopAlert
    {
        public static bool PlaySound { get; set; } = true;

        /// <summary>
        /// In this stub the symbol, symbolSet and symbolColor arguments and markupLinkClick are
        /// never used, and the text goes into a plain Label. The library's alert draws the symbol
        /// and renders the text as markup with clickable links.
        /// </summary>
        public static void Show(string text, string symbol, eSymbolSet symbolSet, Color symbolColor, eDesktopAlertColor alertColor,
            eAlertPosition position, int autoCloseSeconds, long alertId, Action<long> alertClicked,
            MarkupLinkClickEventHandler markupLinkClick, Control referenceControl)
        {
            var screen = referenceControl != null ? Screen.FromControl(referenceControl) : Screen.PrimaryScreen;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                BackColor = alertColor == eDesktopAlertColor.Default ? SystemColors.Info : AlertBack(alertColor),
                Size = new Size(320, 90),
            };
            var label = new Label
            {
                Dock = DockStyle.Fill,
                Text = text,
                Padding = new Padding(10),
                ForeColor = SystemColors.InfoText,
                TextAlign = ContentAlignment.MiddleLeft,
            };
            form.Controls.Add(label);
            var area = screen.WorkingArea;
            int x = position == eAlertPosition.TopLeft || position == eAlertPosition.BottomLeft ? area.Left + 8 : area.Right - form.Width - 8;
            int y = position == eAlertPosition.TopLeft || position == eAlertPosition.TopRight ? area.Top + 8 : area.Bottom - form.Height - 8;
            form.Location = new Point(x, y);
            EventHandler click = (s, e) =>
            {
                form.Close();
                alertClicked?.Invoke(alertId);
            };
            label.Click += click;
            form.Click += click;
            if (autoCloseSeconds > 0)
            {
                var timer = new Timer { Interval = autoCloseSeconds * 1000 };
                timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); if (!form.IsDisposed) form.Close(); };
                timer.Start();
            }
            form.FormClosed += (s, e) => form.Dispose();
            if (PlaySound) SystemSounds.Asterisk.Play();
            form.Show();
        }

        private static Color AlertBack(eDesktopAlertColor c)
        {
            switch (c)
            {
                case eDesktopAlertColor.Blue: return Color.LightSteelBlue;
                case eDesktopAlertColor.Green: return Color.PaleGreen;
                case eDesktopAlertColor.Orange: return Color.NavajoWhite;
                case eDesktopAlertColor.Red: return Color.MistyRose;
            }
            return SystemColors.Info;
        }
    }
}
