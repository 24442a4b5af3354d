// Stand-in for the FlexCel library, written from this program's callers.
using System.IO;

namespace FlexCel.Core
{
    /// <summary>
    /// A workbook. Sheets, rows and columns are numbered from 1; ActiveSheet is the sheet that the
    /// cell methods read and write.
    /// </summary>
    public abstract class ExcelFile
    {
        public abstract int ActiveSheet { get; set; }
        public abstract string ActiveSheetByName { get; set; }
        public abstract int SheetCount { get; }
        public abstract string SheetName { get; set; }
        public abstract TXlsSheetVisible SheetVisible { get; set; }
        public abstract string GetSheetName(int sheetIndex);
        public abstract int GetSheetIndex(string sheetName, bool throwException = true);

        public abstract void NewFile(int sheetCount = 1);
        public abstract void Open(string fileName);
        public abstract void Open(Stream stream);
        public abstract void Save(string fileName);
        public abstract void Save(Stream stream);
        public abstract void Save(Stream stream, TFileFormats fileFormat);

        public abstract void AddSheet();
        public abstract void DeleteSheet(int sheetCount);
        public abstract void DeleteSheet(int sheetToDelete, int sheetCount);
        public abstract void InsertAndCopySheets(int sourceSheet, int destSheet, int sheetCount, ExcelFile sourceWorkbook);

        public abstract int RowCount { get; }
        public abstract int GetRowCount(int sheet);
        public abstract int ColCount { get; }
        public abstract int ColCountOnlyData { get; }
        public abstract int ColCountInRow(int row);

        public abstract object GetCellValue(int row, int col);
        public abstract object GetCellValue(int row, int col, ref int XF);
        public abstract object GetCellValue(int sheet, int row, int col, ref int XF);
        public abstract void SetCellValue(int row, int col, object value);
        public abstract void SetCellValue(int row, int col, object value, int XF);
        public abstract void SetCellValue(int sheet, int row, int col, object value, int XF);

        public abstract TFlxFormat GetFormat(int XF);
        public abstract TFlxFormat GetCellVisibleFormatDef(int row, int col);
        public abstract int AddFormat(TFlxFormat format);
        public abstract void SetCellFormat(int row, int col, int XF);

        public abstract void MergeCells(int firstRow, int firstCol, int lastRow, int lastCol);
        public abstract void SetAutoFilter(int row, int firstCol, int lastCol);
        /// <summary>Width in 1/256 of a character.</summary>
        public abstract void SetColWidth(int firstCol, int lastCol, int width);
        /// <summary>Height in 1/20 of a point.</summary>
        public abstract void SetRowHeight(int row, int height);

        public abstract bool OptionsDates1904 { get; }
        public abstract void Recalc();
        public abstract void ConvertFormulasToValues(bool recalcular);

        public abstract bool PrintLandscape { get; set; }
        public abstract bool PrintGridLines { get; set; }
        public abstract bool PrintHeadings { get; set; }
        public abstract TPrintOptions PrintOptions { get; set; }
    }
}
