// Stand-in for DevComponents DotNetBar (DevComponents.Editors.VisualInputBase), written from this program's callers.
using System;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>
    /// Typed input kept as a stack of characters. Each key is offered to AcceptKeyPress; the stack it
    /// would give is checked by ValidateNewInputStack and shaped by ProcessNewInputStack before it
    /// replaces the current one, and OnInputStackChanged then turns it into a value.
    /// </summary>
    public abstract class VisualInputBase : VisualItem
    {
        private string _InputStack = "";
        private int _InputPosition;
        private bool _IsEmpty;

        /// <summary>Raised when the input is complete (no further key could be valid, or Enter).</summary>
        public event EventHandler InputCompleted;
        public event EventHandler ValueChanged;

        /// <summary>Characters typed so far.</summary>
        protected string InputStack { get { return _InputStack; } }

        protected int InputPosition { get { return _InputPosition; } }

        /// <summary>Whether the input holds no value.</summary>
        public bool IsEmpty
        {
            get { return _IsEmpty; }
            set
            {
                if (_IsEmpty == value) return;
                _IsEmpty = value;
                InvalidateArrange();
            }
        }

        /// <summary>Whether the input may be left empty.</summary>
        public bool AllowEmptyState { get; set; } = true;

        /// <summary>Offers a typed character to the input.</summary>
        internal bool ProcessKeyPress(KeyPressEventArgs e)
        {
            if (!AcceptKeyPress(e)) return false;
            string s = _InputStack + e.KeyChar;
            if (!ValidateNewInputStack(s)) return false;
            if (!SetInputStack(ProcessNewInputStack(s))) return false;
            SetInputPosition(_InputStack.Length);
            OnInputKeyAccepted();
            return true;
        }

        /// <summary>Removes the last typed character.</summary>
        internal void ProcessBackspace()
        {
            if (_InputStack.Length == 0) return;
            string s = _InputStack.Substring(0, _InputStack.Length - 1);
            _InputStack = s;
            _InputPosition = s.Length;
            OnInputStackChanged();
        }

        /// <summary>Empties the input, or resets the value when the empty state is not allowed.</summary>
        internal void ProcessClear()
        {
            if (AllowEmptyState)
            {
                ResetInputStack();
                IsEmpty = true;
                OnInputStackChanged();
            }
            else
                ResetValue();
        }

        protected virtual bool AcceptKeyPress(KeyPressEventArgs e) { return !char.IsControl(e.KeyChar); }

        protected virtual bool ValidateNewInputStack(string s) { return true; }

        protected virtual string ProcessNewInputStack(string s) { return s; }

        /// <summary>Replaces the stack after validating it; returns whether it was taken.</summary>
        protected bool SetInputStack(string s)
        {
            if (s == null) s = "";
            if (s.Length > 0 && !ValidateNewInputStack(s)) return false;
            _InputStack = s;
            OnInputStackChanged();
            return true;
        }

        protected void ResetInputStack()
        {
            _InputStack = "";
            _InputPosition = 0;
        }

        protected void SetInputPosition(int position)
        {
            _InputPosition = Math.Max(0, Math.Min(position, _InputStack.Length));
        }

        protected virtual void OnInputStackChanged() { InvalidateArrange(); }

        protected virtual void OnInputKeyAccepted() { }

        /// <summary>Ends the current input: the next key starts a new stack.</summary>
        protected void InputComplete(bool sendNotification)
        {
            ResetInputStack();
            if (sendNotification) InputCompleted?.Invoke(this, EventArgs.Empty);
            InvalidateArrange();
        }

        protected virtual void OnValueChanged() { ValueChanged?.Invoke(this, EventArgs.Empty); }

        protected override void OnLostFocus()
        {
            ResetInputStack();
            base.OnLostFocus();
        }

        protected virtual void OnClipboardCopy()
        {
            string s = GetInputStringValue();
            if (!string.IsNullOrEmpty(s)) Clipboard.SetText(s);
        }

        protected virtual void OnClipboardCut()
        {
            OnClipboardCopy();
            ProcessClear();
        }

        protected virtual void OnClipboardPaste()
        {
            if (!Clipboard.ContainsText()) return;
            ResetInputStack();
            foreach (char c in Clipboard.GetText())
                ProcessKeyPress(new KeyPressEventArgs(c));
        }

        /// <summary>Types <paramref name="text"/> as a new input and completes it.</summary>
        internal void EnterText(string text)
        {
            ResetInputStack();
            foreach (char c in text) ProcessKeyPress(new KeyPressEventArgs(c));
            InputComplete(true);
        }

        internal void ResetToDefault() { ResetValue(); }

        internal string InputStringValue { get { return GetInputStringValue(); } }

        internal void Copy() { OnClipboardCopy(); }
        internal void Cut() { OnClipboardCut(); }
        internal void Paste() { OnClipboardPaste(); }

        /// <summary>Value as text, for the clipboard.</summary>
        protected abstract string GetInputStringValue();

        /// <summary>Text drawn by the control.</summary>
        protected abstract string GetRenderString();

        /// <summary>Text used to measure the input.</summary>
        protected abstract string GetMeasureString();

        protected abstract void ResetValue();

        internal string RenderString { get { return GetRenderString(); } }
        internal string MeasureString { get { return GetMeasureString(); } }
    }
}
