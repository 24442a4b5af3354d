// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.TokenEditor), written from this program's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Editor of a list of tokens. Selected tokens are shown as chips with a remove link; a token
    /// is added by picking it from the drop-down or typing its text followed by Enter or a
    /// separator. ValidateToken may reject an addition and RemovingToken a removal.
    /// </summary>
    public class TokenEditor : UserControl
    {
        private readonly FlowLayoutPanel _flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true, AutoScroll = true, Padding = new Padding(1) };
        private readonly TextBox _input = new TextBox { BorderStyle = BorderStyle.None, Width = 60, Margin = new Padding(2, 4, 2, 2) };
        private readonly Button _dropDown = new Button { Dock = DockStyle.Right, Width = 20, Text = "▼", FlatStyle = FlatStyle.Flat, TabStop = false };
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();
        private readonly ToolTip _tip = new ToolTip();

        public TokenEditor()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            _dropDown.FlatAppearance.BorderSize = 0;
            _dropDown.Click += (s, e) => ShowTokens();
            Controls.Add(_flow);
            Controls.Add(_dropDown);
            _input.KeyDown += InputKeyDown;
            _input.TextChanged += (s, e) => InputTextChanged();
            var selected = new ObservableCollection<EditToken>();
            // A chip may be removed from its own click handler, so the relayout waits for it to end.
            selected.CollectionChanged += (s, e) =>
            {
                if (IsHandleCreated) BeginInvoke(new MethodInvoker(LayoutTokens));
                else LayoutTokens();
            };
            SelectedTokens = selected;
            LayoutTokens();
        }

        public event ValidateTokenEventHandler ValidateToken;
        public event RemovingTokenEventHandler RemovingToken;

        /// <summary>Tokens the user may pick.</summary>
        public List<EditToken> Tokens { get; } = new List<EditToken>();

        /// <summary>Tokens currently in the editor.</summary>
        public Collection<EditToken> SelectedTokens { get; }

        /// <summary>Strings that end a typed token.</summary>
        public List<string> Separators { get; } = new List<string>();

        /// <summary>
        /// BackgroundStyle and CheckBoxesVisible are only stored in this stub; DotNetBar's
        /// TokenEditor paints with the first and shows check boxes in its popup list with the
        /// second.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AutoSizeHeight { get; set; }
        public bool CheckBoxesVisible { get; set; }
        public int DropDownHeight { get; set; } = 200;

        public bool DropDownButtonVisible
        {
            get { return _dropDown.Visible; }
            set { _dropDown.Visible = value; }
        }

        private void LayoutTokens()
        {
            _flow.SuspendLayout();
            foreach (Control c in _flow.Controls.Cast<Control>().Where(c => c != _input).ToArray())
            {
                _flow.Controls.Remove(c);
                c.Dispose();
            }
            _flow.Controls.Remove(_input);
            foreach (var token in SelectedTokens)
            {
                var t = token;
                var chip = new LinkLabel
                {
                    AutoSize = true,
                    Text = t.Text + "  ×",
                    BackColor = SystemColors.Control,
                    LinkBehavior = LinkBehavior.HoverUnderline,
                    Margin = new Padding(2),
                    Padding = new Padding(2),
                };
                chip.Links.Clear();
                chip.Links.Add(t.Text.Length + 2, 1);
                chip.LinkClicked += (s, e) => RemoveToken(t, eEventSource.Mouse);
                if (!string.IsNullOrEmpty(t.Tooltip)) _tip.SetToolTip(chip, t.Tooltip);
                _flow.Controls.Add(chip);
            }
            _flow.Controls.Add(_input);
            _flow.ResumeLayout();
            if (AutoSizeHeight) Height = Math.Max(Height, _flow.PreferredSize.Height + 2);
        }

        /// <summary>
        /// In this stub the list opens only from the drop-down button and is not filtered by the
        /// typed text, whereas DotNetBar's TokenEditor pops up matching tokens as the user types.
        /// </summary>
        private void ShowTokens()
        {
            _menu.Items.Clear();
            foreach (var token in Tokens)
            {
                var t = token;
                var mi = new ToolStripMenuItem(t.Text) { Checked = SelectedTokens.Contains(t), ToolTipText = t.Tooltip };
                mi.Click += (s, e) =>
                {
                    if (SelectedTokens.Contains(t)) RemoveToken(t, eEventSource.Mouse);
                    else AddToken(t, false);
                };
                _menu.Items.Add(mi);
            }
            _menu.MaximumSize = new Size(0, DropDownHeight);
            _menu.Show(this, new Point(0, Height));
        }

        private void InputKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CommitInput(_input.Text);
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Back && _input.TextLength == 0 && SelectedTokens.Count > 0)
            {
                RemoveToken(SelectedTokens[SelectedTokens.Count - 1], eEventSource.Keyboard);
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void InputTextChanged()
        {
            string text = _input.Text;
            foreach (var sep in Separators.Where(s => !string.IsNullOrEmpty(s)))
            {
                if (!text.EndsWith(sep)) continue;
                CommitInput(text.Substring(0, text.Length - sep.Length));
                return;
            }
        }

        private void CommitInput(string text)
        {
            text = text.Trim();
            _input.Text = "";
            if (text.Length == 0) return;
            var known = Tokens.FirstOrDefault(t => string.Equals(t.Text, text, StringComparison.CurrentCultureIgnoreCase));
            if (known != null) AddToken(known, false);
            else AddToken(new EditToken(text, text), true);
        }

        private void AddToken(EditToken token, bool isNew)
        {
            var e = new ValidateTokenEventArgs(token, isNew);
            ValidateToken?.Invoke(this, e);
            if (!e.IsValid) return;
            if (isNew && !Tokens.Contains(token)) Tokens.Add(token);
            if (!SelectedTokens.Contains(token)) SelectedTokens.Add(token);
        }

        private void RemoveToken(EditToken token, eEventSource source)
        {
            var e = new RemovingTokenEventArgs(token, source);
            RemovingToken?.Invoke(this, e);
            if (e.Cancel) return;
            SelectedTokens.Remove(token);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu.Dispose();
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
