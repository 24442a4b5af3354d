// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.ComponentModel;

namespace Infralution.Controls.VirtualTree {
    /// <summary>Supplies the value, editor and style of the cells of one column for a row binding.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class CellBinding : Component {
        protected CellBinding() { Style = new Style(); }

        public Column Column { get; set; }
        public CellEditor Editor { get; set; }
        public Style Style { get; }
        public bool FormatUsingTypeConverter { get; set; }

        public abstract void GetCellData(object item, CellData cellData);

        /// <summary>Stores the value in the item; false when it cannot.</summary>
        public abstract bool SetValue(object item, object value);
    }
}
