// Stand-in for Infralution.VirtualTree, written from this program's callers.
namespace Infralution.Controls.VirtualTree {
    /// <summary>How rows and cells are selected.</summary>
    public enum SelectionMode {
        /// <summary>One row at a time; the whole row is highlighted.</summary>
        FullRowSelect,
        /// <summary>Whole rows, several at a time.</summary>
        MultiSelect,
        /// <summary>Only the main cell text is highlighted.</summary>
        MainCellText,
        /// <summary>One cell is highlighted.</summary>
        OneCell,
        FullRow = FullRowSelect,
        MultiExtended = MultiSelect,
        MultipleRow = MultiSelect,
        OneFullRowWithFocus = FullRowSelect,
        Row = FullRowSelect,
        Single = FullRowSelect,
        SingleCell = OneCell
    }
}
