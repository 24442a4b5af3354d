// Stand-in for DevComponents DotNetBar (Command), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A command shared by items and buttons. Its text, image, enabled and checked state are
    /// pushed to every item bound to it, and clicking a bound item executes it.
    /// </summary>
    public class Command : Component
    {
        private readonly List<ICommandSource> _sources = new List<ICommandSource>();
        private string _Text = "";
        private bool _Enabled = true;
        private bool _Checked;
        private Image _Image;
        private Image _ImageSmall;

        public Command() { }

        public Command(IContainer container) { container?.Add(this); }

        public Command(IContainer container, EventHandler executed) : this(container)
        {
            if (executed != null) Executed += executed;
        }

        /// <summary>Raised each time the command is executed; the sender is the item that ran it.</summary>
        public event EventHandler Executed;

        public string Name { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; Propagate(s => s.OnCommandTextChanged(value)); }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; Propagate(s => s.OnCommandEnabledChanged(value)); }
        }

        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; Propagate(s => s.OnCommandCheckedChanged(value)); }
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; Propagate(s => s.OnCommandImageChanged(value)); }
        }

        public Image ImageSmall
        {
            get { return _ImageSmall; }
            set { _ImageSmall = value; }
        }

        /// <summary>Executes the command with no source.</summary>
        public void Execute() { Execute(this); }

        /// <summary>Executes the command on behalf of <paramref name="sender"/>.</summary>
        public void Execute(object sender)
        {
            if (!_Enabled) return;
            OnExecuted(sender, EventArgs.Empty);
        }

        protected virtual void OnExecuted(object sender, EventArgs e)
        {
            Executed?.Invoke(sender, e);
        }

        internal void Bind(ICommandSource source)
        {
            if (!_sources.Contains(source)) _sources.Add(source);
            if (!string.IsNullOrEmpty(_Text)) source.OnCommandTextChanged(_Text);
            source.OnCommandEnabledChanged(_Enabled);
            source.OnCommandCheckedChanged(_Checked);
            if (_Image != null) source.OnCommandImageChanged(_Image);
        }

        internal void Unbind(ICommandSource source) { _sources.Remove(source); }

        private void Propagate(Action<ICommandSource> action)
        {
            foreach (var s in _sources.ToArray()) action(s);
        }
    }
}
