// Stand-in for DevComponents DotNetBar (ValidatePropertyValueEventHandler), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void ValidatePropertyValueEventHandler(object sender, ValidatePropertyValueEventArgs e);
}
