// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.ComponentModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Reads and writes a cell as the property <see cref="Field"/> of the row item.</summary>
    public class ObjectCellBinding : CellBinding {
        /// <summary>Name of the property shown; a dotted path reads nested properties.</summary>
        public string Field { get; set; }
        /// <summary>Property of the item holding the format string for the value.</summary>
        public string FormatField { get; set; }
        public bool FormatToolTipText { get; set; } = true;

        public override void GetCellData(object item, CellData cellData) {
            cellData.Value = Leer(item, Field);
            if (!string.IsNullOrEmpty(FormatField))
                cellData.Format = Leer(item, FormatField)?.ToString();
            cellData.FormatUsingTypeConverter = FormatUsingTypeConverter;
            if (Editor != null) cellData.Editor = Editor;
            cellData.EvenStyle = Style.Sobre(Column?.CellEvenStyle);
            cellData.OddStyle = Style.Sobre(Column?.CellOddStyle);
        }

        public override bool SetValue(object item, object value) {
            if (item == null || string.IsNullOrEmpty(Field)) return false;
            object target = item;
            var path = Field.Split('.');
            for (int i = 0; i < path.Length - 1 && target != null; i++)
                target = TypeDescriptor.GetProperties(target)[path[i]]?.GetValue(target);
            var prop = target == null ? null : TypeDescriptor.GetProperties(target)[path[path.Length - 1]];
            if (prop == null || prop.IsReadOnly) return false;
            if (value != null && !prop.PropertyType.IsInstanceOfType(value)) {
                var converter = prop.Converter;
                if (converter == null || !converter.CanConvertFrom(value.GetType())) return false;
                value = converter.ConvertFrom(value);
            }
            prop.SetValue(target, value);
            return true;
        }

        private static object Leer(object item, string field) {
            if (string.IsNullOrEmpty(field)) return null;
            object value = item;
            foreach (var name in field.Split('.')) {
                if (value == null) return null;
                var prop = TypeDescriptor.GetProperties(value)[name];
                if (prop == null) return null;
                value = prop.GetValue(value);
            }
            return value;
        }
    }
}
