// Stand-in for DevComponents DotNetBar (PropertyTreeStyles), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Node styles of the property tree, created on first use.</summary>
    public class PropertyTreeStyles
    {
        private readonly Dictionary<string, ElementStyle> _styles;

        internal PropertyTreeStyles(Dictionary<string, ElementStyle> styles) { _styles = styles; }

        public ElementStyle this[string name]
        {
            get
            {
                ElementStyle s;
                if (!_styles.TryGetValue(name, out s)) _styles[name] = s = new ElementStyle { Name = name };
                return s;
            }
        }
    }
}
