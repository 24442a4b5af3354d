// Stand-in for DevComponents DotNetBar (TaskDialog), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Modal dialog showing a TaskDialogInfo. Choosing a radio command checks it (and unchecks the
    /// others); a command button executes its command and closes the dialog.
    /// </summary>
    public static class TaskDialog
    {
        public static eTaskDialogResult Show(TaskDialogInfo info) { return Show(null, info); }

        /// <summary>
        /// The info's TaskDialogIcon and DialogColor are not used by this stub, so the dialog shows
        /// no icon and no colour scheme, unlike DotNetBar's TaskDialog, which draws both.
        /// </summary>
        public static eTaskDialogResult Show(IWin32Window owner, TaskDialogInfo info)
        {
            var result = eTaskDialogResult.None;
            using (var form = new Form
            {
                Text = info.Title ?? "",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(12),
            })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                if (!string.IsNullOrEmpty(info.Header))
                    panel.Controls.Add(new Label { Text = TextMarkup.ToPlain(info.Header), AutoSize = true, Font = new Font(form.Font.FontFamily, form.Font.Size + 3, FontStyle.Bold), Margin = new Padding(0, 0, 0, 8) });
                if (!string.IsNullOrEmpty(info.Text))
                    panel.Controls.Add(new Label { Text = TextMarkup.ToPlain(info.Text), AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 0, 0, 8) });
                foreach (var cmd in info.RadioButtons ?? new Command[0])
                {
                    var c = cmd;
                    var rb = new RadioButton { Text = TextMarkup.ToPlain(c.Text), Checked = c.Checked, AutoSize = true, Enabled = c.Enabled };
                    rb.CheckedChanged += (s, e) =>
                    {
                        if (!rb.Checked) return;
                        foreach (var other in info.RadioButtons) other.Checked = other == c;
                    };
                    panel.Controls.Add(rb);
                }
                if (info.CheckBoxCommand != null)
                {
                    var cb = new CheckBox { Text = TextMarkup.ToPlain(info.CheckBoxCommand.Text), Checked = info.CheckBoxCommand.Checked, AutoSize = true };
                    cb.CheckedChanged += (s, e) => info.CheckBoxCommand.Checked = cb.Checked;
                    panel.Controls.Add(cb);
                }
                var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom, Margin = new Padding(0, 12, 0, 0) };
                int custom = 0;
                foreach (var cmd in info.Buttons ?? new Command[0])
                {
                    var c = cmd;
                    var r = custom == 0 ? eTaskDialogResult.Custom1 : custom == 1 ? eTaskDialogResult.Custom2 : eTaskDialogResult.Custom3;
                    custom++;
                    var b = new Button { Text = TextMarkup.ToPlain(c.Text), AutoSize = true, Enabled = c.Enabled };
                    b.Click += (s, e) => { result = r; c.Execute(b); form.Close(); };
                    buttons.Controls.Add(b);
                }
                AddButton(form, buttons, info, eTaskDialogButton.Close, "Cerrar", eTaskDialogResult.Close, r => result = r);
                AddButton(form, buttons, info, eTaskDialogButton.Cancel, "Cancelar", eTaskDialogResult.Cancel, r => result = r);
                AddButton(form, buttons, info, eTaskDialogButton.No, "No", eTaskDialogResult.No, r => result = r);
                AddButton(form, buttons, info, eTaskDialogButton.Yes, "Sí", eTaskDialogResult.Yes, r => result = r);
                AddButton(form, buttons, info, eTaskDialogButton.Ok, "Aceptar", eTaskDialogResult.Ok, r => result = r);
                panel.Controls.Add(buttons);
                if (!string.IsNullOrEmpty(info.FooterText))
                    panel.Controls.Add(new Label { Text = TextMarkup.ToPlain(info.FooterText), AutoSize = true, ForeColor = SystemColors.GrayText, Image = info.FooterImage, ImageAlign = ContentAlignment.MiddleLeft });
                form.ShowDialog(owner);
            }
            // Closing the window without a button counts as Cancel.
            return result == eTaskDialogResult.None ? eTaskDialogResult.Cancel : result;
        }

        private static void AddButton(Form form, FlowLayoutPanel buttons, TaskDialogInfo info, eTaskDialogButton flag, string text, eTaskDialogResult r, Action<eTaskDialogResult> set)
        {
            if ((info.DialogButtons & flag) == 0) return;
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => { set(r); form.Close(); };
            if (r == eTaskDialogResult.Cancel || r == eTaskDialogResult.Close) form.CancelButton = b;
            if (r == eTaskDialogResult.Ok || r == eTaskDialogResult.Yes) form.AcceptButton = b;
            buttons.Controls.Add(b);
        }
    }
}
