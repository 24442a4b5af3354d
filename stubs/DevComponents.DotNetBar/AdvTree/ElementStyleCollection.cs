// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.ElementStyleCollection), written from this program's callers.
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
    /// <summary>Styles available to the tree's nodes.</summary>
    public class ElementStyleCollection : System.Collections.ObjectModel.Collection<ElementStyle>
    {
    }
}
