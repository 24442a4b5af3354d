// Stand-in for Infralution.VirtualTree, written from this program's callers.
namespace Infralution.Controls.VirtualTree {
    /// <summary>When a cell editor's control is shown.</summary>
    public enum CellEditorDisplayMode {
        /// <summary>Only while the cell is edited.</summary>
        OnEdit,
        /// <summary>In every cell that uses the editor, all the time.</summary>
        Always
    }

    /// <summary>How a column's width follows its contents.</summary>
    public enum ColumnAutoSizePolicy {
        Manual,
        /// <summary>Grows to fit the visible cells, never shrinks.</summary>
        AutoIncrease,
        /// <summary>Grows and shrinks to fit the visible cells.</summary>
        AutoSize,
        ShrinkAndGrow = AutoSize,
        VisibleCells = AutoSize,
        ByContents = AutoSize,
        EntireTree = AutoSize,
        /// <summary>Fits the header caption.</summary>
        FitToHeader,
        /// <summary>Takes the width the other columns leave.</summary>
        FillAvailableWidth,
        /// <summary>Shares the remaining width with the other Equal columns.</summary>
        Equal
    }

    /// <summary>Where dragged rows may be dropped relative to a row.</summary>
    [System.Flags]
    public enum RowDropLocation {
        None = 0,
        Above = 1,
        OnRow = 2,
        Below = 4,
        Inside = OnRow
    }

    /// <summary>Preset colour schemes.</summary>
    public enum StyleTemplate {
        Simple,
        Office2007,
        Colorful,
        Sheet,
        Trees,
        Office = Office2007
    }
}
