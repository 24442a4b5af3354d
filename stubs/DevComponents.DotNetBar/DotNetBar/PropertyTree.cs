// Stand-in for DevComponents DotNetBar (PropertyTree), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Tree of the property grid; keeps its node styles by name.</summary>
    public class PropertyTree
    {
        private readonly Dictionary<string, ElementStyle> _styles = new Dictionary<string, ElementStyle>();

        public PropertyTreeStyles Styles { get { return new PropertyTreeStyles(_styles); } }
    }
}
