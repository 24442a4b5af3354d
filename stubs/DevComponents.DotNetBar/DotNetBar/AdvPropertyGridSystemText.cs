// Stand-in for DevComponents DotNetBar (AdvPropertyGridSystemText), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Texts of the property grid.</summary>
    public class AdvPropertyGridSystemText
    {
        public string AlphabeticalToolbarTooltip { get; set; }
        public string CategorizeToolbarTooltip { get; set; }
        public string ErrorSettingPropertyValueTooltip { get; set; }
        public string SearchBoxWatermarkText { get; set; }
    }
}
