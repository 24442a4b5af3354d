// Stand-in for DevComponents DotNetBar (IPropertyValueEditor), written from this program's callers.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Control that edits a property value in the property grid.</summary>
    public interface IPropertyValueEditor
    {
        Font EditorFont { get; set; }
        bool IsEditorFocused { get; }
        void FocusEditor();
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }
}
