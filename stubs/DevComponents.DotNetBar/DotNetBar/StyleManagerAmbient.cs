// Stand-in for DevComponents DotNetBar (StyleManagerAmbient), written from this program's callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Marks controls whose style follows the style manager.</summary>
    [ProvideProperty("EnableAmbientSettings", typeof(Control))]
    public class StyleManagerAmbient : Component, IExtenderProvider
    {
        private readonly System.Collections.Generic.Dictionary<Control, eAmbientSettings> _settings = new System.Collections.Generic.Dictionary<Control, eAmbientSettings>();

        public StyleManagerAmbient() { }

        public StyleManagerAmbient(IContainer container) : this() { container?.Add(this); }

        public bool CanExtend(object extendee) { return extendee is Control; }

        public eAmbientSettings GetEnableAmbientSettings(Control control)
        {
            eAmbientSettings s;
            return control != null && _settings.TryGetValue(control, out s) ? s : eAmbientSettings.All;
        }

        public void SetEnableAmbientSettings(Control control, eAmbientSettings settings)
        {
            // The setting is only recorded here, and nothing in this stub applies the style
            // manager's look to the control. In DotNetBar, this setting chooses which parts of the
            // control follow the style manager.
            if (control != null) _settings[control] = settings;
        }
    }
}
