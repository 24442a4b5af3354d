// Stand-in for DevComponents DotNetBar (shortcut handling of items), written from this program's callers.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Clicks the visible, enabled item whose shortcut is pressed on the active form.</summary>
    internal sealed class ShortcutRouter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private static readonly List<BaseItem> _items = new List<BaseItem>();
        private static ShortcutRouter _instance;

        internal static void Register(BaseItem item)
        {
            if (!_items.Contains(item)) _items.Add(item);
            if (_instance == null)
            {
                _instance = new ShortcutRouter();
                Application.AddMessageFilter(_instance);
            }
        }

        internal static void Unregister(BaseItem item) { _items.Remove(item); }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
            Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
            var shortcut = (eShortcut)(key | Control.ModifierKeys);
            // The form receiving the key: the active one, else the form of the control it went to.
            Form active = Form.ActiveForm ?? Control.FromChildHandle(m.HWnd)?.FindForm();
            if (active == null) return false;
            foreach (var item in _items.ToArray())
            {
                if (!item.HasShortcuts || !item.Shortcuts.Contains(shortcut)) continue;
                if (!IsShown(item)) continue;
                var host = item.ContainerControl as Control;
                if (host == null || host.FindForm() != active) continue;
                item.RaiseClick();
                return true;
            }
            return false;
        }

        private static bool IsShown(BaseItem item)
        {
            for (var i = item; i != null; i = i.Parent)
                if (!i.Visible || !i.Enabled) return false;
            return true;
        }
    }
}
