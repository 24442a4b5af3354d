// Stand-in for DevComponents DotNetBar (PropertyValueEditorBridge), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Shows the control of a PropertyValueEditor attribute in the grid's drop-down.</summary>
    internal sealed class PropertyValueEditorBridge : System.Drawing.Design.UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var attribute = context?.PropertyDescriptor?.Attributes.OfType<PropertyValueEditor>().FirstOrDefault();
            var service = provider?.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;
            if (attribute == null || service == null) return value;
            var editor = attribute.CreateEditor(context.PropertyDescriptor, context.Instance);
            var control = editor as Control;
            if (control == null) return value;
            control.Width = Math.Max(control.Width, 160);
            editor.EditValue = value;
            service.DropDownControl(control);
            object result = editor.EditValue;
            control.Dispose();
            return result;
        }
    }
}
