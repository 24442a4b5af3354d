// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Value and display data of one cell, filled by the binding and the GetCellData event.</summary>
    public class CellData {
        public object Value { get; set; }
        /// <summary>Format of the value: a format string ("N2") or a composite one ("{0} g").</summary>
        public string Format { get; set; }
        public bool FormatUsingTypeConverter { get; set; }
        public TypeConverter TypeConverter { get; set; }
        /// <summary>Editor that paints a preview of the value when <see cref="ShowPreview"/> is set.</summary>
        public UITypeEditor TypeEditor { get; set; }
        /// <summary>Take the type editor from the value's type when none is set.</summary>
        public bool UseDefaultTypeEditor { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowText { get; set; } = true;
        /// <summary>Size of the preview; empty fills the cell.</summary>
        public Size PreviewSize { get; set; }
        public bool DrawPreviewBorder { get; set; } = true;
        public CellEditor Editor { get; set; }
        public Style EvenStyle { get; set; }
        public Style OddStyle { get; set; }
        public string ToolTip { get; set; }
        public bool AlwaysDisplayToolTip { get; set; }
        public bool AutoFitHeight { get; set; }
        public string Error { get; set; }
        public bool IsRichTextFormat { get; set; }

        /// <summary>The text drawn in the cell.</summary>
        public string Text {
            get {
                if (!ShowText || Value == null || Value is DBNull) return "";
                if (FormatUsingTypeConverter) {
                    var converter = TypeConverter ?? TypeDescriptor.GetConverter(Value);
                    if (converter != null && converter.CanConvertTo(typeof(string)))
                        return converter.ConvertToString(Value);
                }
                if (!string.IsNullOrEmpty(Format) && Format.Contains("{0"))
                    return string.Format(Format, Value);
                if (!string.IsNullOrEmpty(Format) && Value is IFormattable formattable)
                    return formattable.ToString(Format, null);
                return Value.ToString();
            }
        }

        /// <summary>The type editor that paints the preview, or null.</summary>
        public UITypeEditor PreviewEditor {
            get {
                if (TypeEditor != null) return TypeEditor;
                if (UseDefaultTypeEditor && Value != null)
                    return TypeDescriptor.GetEditor(Value, typeof(UITypeEditor)) as UITypeEditor;
                return null;
            }
        }
    }
}
