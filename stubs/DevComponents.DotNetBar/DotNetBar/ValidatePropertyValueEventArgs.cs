// Stand-in for DevComponents DotNetBar (ValidatePropertyValueEventArgs), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Data of a property value being set; Cancel (with Message) restores the old value.</summary>
    public class ValidatePropertyValueEventArgs : EventArgs
    {
        public ValidatePropertyValueEventArgs(string propertyName, object newValue, object targetObject)
        {
            PropertyName = propertyName;
            NewValue = newValue;
            TargetObject = targetObject;
        }

        public string PropertyName { get; }
        public object NewValue { get; }
        public object TargetObject { get; }
        public bool Cancel { get; set; }
        public string Message { get; set; }
    }
}
