// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System;
using System.Collections;
using System.Linq;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Binds rows whose item is of the type named by <see cref="TypeName"/>, reading properties by reflection.</summary>
    public class ObjectRowBinding : RowBinding {
        /// <summary>Type name, full name or assembly-qualified name of the items bound.</summary>
        public string TypeName { get; set; }
        /// <summary>Property of the item that holds its children.</summary>
        public string ChildProperty { get; set; }

        public override bool BindsTo(object item) {
            if (item == null || string.IsNullOrEmpty(TypeName)) return false;
            var name = TypeName.Split(',')[0].Trim();
            for (var t = item.GetType(); t != null; t = t.BaseType)
                if (t.Name == name || t.FullName == name) return true;
            return false;
        }

        public override IList GetChildrenForRow(Row row) {
            if (string.IsNullOrEmpty(ChildProperty) || row.Item == null) return null;
            var value = row.Item.GetType().GetProperty(ChildProperty)?.GetValue(row.Item, null);
            return value as IList ?? (value as IEnumerable)?.Cast<object>().ToList();
        }
    }
}
