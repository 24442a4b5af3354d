// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.eExpandButtonType), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eExpandButtonType { Rectangle, Ellipse, Triangle, Image }
}
