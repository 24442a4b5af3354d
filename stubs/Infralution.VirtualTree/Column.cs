// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.ComponentModel;
using System.Drawing;

namespace Infralution.Controls.VirtualTree {
    /// <summary>A column of a <see cref="VirtualTree"/>: caption, width, styles and the field it shows.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class Column : Component {
        private int _width = 100;
        private bool _active = true;

        public Column() {
            CellStyle = new Style();
            CellEvenStyle = new Style(CellStyle);
            CellOddStyle = new Style(CellStyle);
            HeaderStyle = new Style { BackColor = SystemColors.Control, BorderWidth = 1, BorderSide = System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom };
        }

        /// <summary>The tree the column belongs to.</summary>
        [Browsable(false)]
        public VirtualTree Tree { get; internal set; }

        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>Property of the row item shown in the column (used by the bindings).</summary>
        public string DataField { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public string AccessibleName { get; set; }

        public int Width {
            get => _width;
            set { _width = value < MinWidth ? MinWidth : value; Tree?.OnColumnsChanged(); }
        }
        public int MinWidth { get; set; }

        /// <summary>Width set by the tree's auto sizing, without a change notice.</summary>
        internal void FijarAncho(int width) => _width = width < MinWidth ? MinWidth : width;
        public int MaxAutoSizeWidth { get; set; }
        public ColumnAutoSizePolicy AutoSizePolicy { get; set; }

        /// <summary>False hides the column.</summary>
        public bool Active {
            get => _active;
            set { _active = value; Tree?.OnColumnsChanged(); }
        }
        /// <summary>The column is shown only while the focused row (else the root row) binds it, or as <see cref="VirtualTree.GetColumnInContext"/> says it applies.</summary>
        public bool ContextSensitive { get; set; }
        public bool Movable { get; set; } = true;
        public bool Resizable { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public bool Hidable { get; set; } = true;
        public bool Pinned { get; set; }
        public bool ShowPinIcon { get; set; }
        /// <summary>Column drawn before the indented main column text.</summary>
        public bool PrefixColumn { get; set; }
        public ListSortDirection SortDirection { get; set; }

        /// <summary>Editor used for the cells of the column when the binding names none.</summary>
        public CellEditor CellEditor { get; set; }

        public Style CellStyle { get; }
        public Style CellEvenStyle { get; }
        public Style CellOddStyle { get; }
        public Style HeaderStyle { get; }

        public override string ToString() => Caption ?? Name ?? base.ToString();
    }
}
