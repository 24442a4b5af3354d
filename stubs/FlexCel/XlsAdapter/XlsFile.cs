// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.Core;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// A workbook read and written through NPOI (.xls and .xlsx). Rows, columns and sheets are
    /// numbered from 1; a format index (XF) is the NPOI cell style index.
    /// </summary>
    public class XlsFile : ExcelFile
    {
        private IWorkbook _wb;
        private int _activeSheet = 1;
        private readonly Dictionary<string, short> _formatosCreados = new Dictionary<string, short>();
        /// <summary>
        /// Unlike FlexCel, which reads print gridlines, headings and options from the active sheet,
        /// these fields are shared by the whole file: each getter returns the last value set on any
        /// sheet, and after Open it returns false or None whatever the file holds.
        /// </summary>
        private bool _printGridLines, _printHeadings;
        private TPrintOptions _printOptions;

        public XlsFile() : this(false) { }

        public XlsFile(bool allowOverwritingFiles)
        {
            AllowOverwritingFiles = allowOverwritingFiles;
            NewFile(1);
        }

        public XlsFile(int sheetCount, bool allowOverwritingFiles)
        {
            AllowOverwritingFiles = allowOverwritingFiles;
            NewFile(sheetCount);
        }

        public bool AllowOverwritingFiles { get; set; }

        /// <summary>The NPOI workbook behind this file, for the report engine and the exports.</summary>
        public IWorkbook Libro => _wb;

        internal ISheet Hoja => _wb.GetSheetAt(_activeSheet - 1);

        #region Archivo

        public override void NewFile(int sheetCount = 1)
        {
            _wb = new XSSFWorkbook();
            _formatosCreados.Clear();
            for (int i = 1; i <= Math.Max(1, sheetCount); i++)
                _wb.CreateSheet("Sheet" + i);
            _activeSheet = 1;
        }

        public override void Open(string fileName)
        {
            using (var fs = File.OpenRead(fileName))
                Open(fs);
        }

        public override void Open(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            _wb = WorkbookFactory.Create(ms);
            _formatosCreados.Clear();
            _activeSheet = Math.Min(_wb.NumberOfSheets, _wb.ActiveSheetIndex + 1);
            if (_activeSheet < 1) _activeSheet = 1;
        }

        public override void Save(string fileName)
        {
            if (!AllowOverwritingFiles && File.Exists(fileName))
                throw new IOException($"El archivo \"{fileName}\" ya existe.");
            var formato = string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase)
                ? TFileFormats.Xls : TFileFormats.Xlsx;
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                Save(fs, formato);
        }

        public override void Save(Stream stream)
        {
            Save(stream, TFileFormats.Automatic);
        }

        public override void Save(Stream stream, TFileFormats fileFormat)
        {
            var libro = _wb;
            if (fileFormat == TFileFormats.Xlsx && !(_wb is XSSFWorkbook))
                libro = Convertir(new XSSFWorkbook());
            else if (fileFormat == TFileFormats.Xls && !(_wb is HSSFWorkbook))
                libro = Convertir(new HSSFWorkbook());
            if (libro.NumberOfSheets > 0)
            {
                int activa = Math.Min(_activeSheet, libro.NumberOfSheets) - 1;
                for (int i = 0; i < libro.NumberOfSheets; i++)
                    libro.GetSheetAt(i).IsSelected = i == activa;
                libro.SetActiveSheet(activa);
            }
            // Formulas are recalculated on save, as FlexCel does, so the file carries their values.
            libro.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            libro.Write(stream, true);
        }

        private IWorkbook Convertir(IWorkbook destino)
        {
            var estilos = new Dictionary<short, ICellStyle>();
            for (int i = 0; i < _wb.NumberOfSheets; i++)
            {
                var origen = _wb.GetSheetAt(i);
                CopiarHoja(_wb, origen, destino, destino.CreateSheet(origen.SheetName), estilos);
            }
            return destino;
        }

        #endregion

        #region Hojas

        public override int SheetCount => _wb.NumberOfSheets;

        public override int ActiveSheet
        {
            get => _activeSheet;
            set
            {
                if (value < 1 || value > _wb.NumberOfSheets)
                    throw new ArgumentOutOfRangeException(nameof(value), $"La hoja {value} no existe.");
                _activeSheet = value;
            }
        }

        public override string ActiveSheetByName
        {
            get => SheetName;
            set => ActiveSheet = GetSheetIndex(value);
        }

        public override string SheetName
        {
            get => _wb.GetSheetName(_activeSheet - 1);
            set => _wb.SetSheetName(_activeSheet - 1, value);
        }

        public override TXlsSheetVisible SheetVisible
        {
            get
            {
                if (_wb.IsSheetVeryHidden(_activeSheet - 1)) return TXlsSheetVisible.VeryHidden;
                return _wb.IsSheetHidden(_activeSheet - 1) ? TXlsSheetVisible.Hidden : TXlsSheetVisible.Visible;
            }
            set
            {
                var v = value == TXlsSheetVisible.Hidden ? SheetState.Hidden
                    : value == TXlsSheetVisible.VeryHidden ? SheetState.VeryHidden : SheetState.Visible;
                _wb.SetSheetHidden(_activeSheet - 1, v);
            }
        }

        public override string GetSheetName(int sheetIndex) => _wb.GetSheetName(sheetIndex - 1);

        public override int GetSheetIndex(string sheetName, bool throwException = true)
        {
            int i = _wb.GetSheetIndex(sheetName);
            if (i < 0 && throwException)
                throw new ArgumentException($"La hoja \"{sheetName}\" no existe.", nameof(sheetName));
            return i < 0 ? -1 : i + 1;
        }

        public override void AddSheet()
        {
            _wb.CreateSheet(NombreLibre("Sheet" + (_wb.NumberOfSheets + 1)));
        }

        public override void DeleteSheet(int sheetCount)
        {
            DeleteSheet(_activeSheet, sheetCount);
        }

        public override void DeleteSheet(int sheetToDelete, int sheetCount)
        {
            for (int i = 0; i < sheetCount; i++)
                _wb.RemoveSheetAt(sheetToDelete - 1);
            if (_activeSheet > _wb.NumberOfSheets) _activeSheet = Math.Max(1, _wb.NumberOfSheets);
        }

        /// <summary>
        /// Copies sheetCount sheets of sourceWorkbook, starting at sourceSheet, and inserts them before
        /// destSheet; a destSheet past the last sheet appends them.
        /// </summary>
        public override void InsertAndCopySheets(int sourceSheet, int destSheet, int sheetCount, ExcelFile sourceWorkbook)
        {
            // Only what CopiarHoja handles is carried over: values, formulas, styles, row heights,
            // column widths, hidden columns, merged cells and orientation. FlexCel copies the
            // whole sheet, but here images, comments, hyperlinks, conditional formats and data
            // validation are not copied.
            var origen = ((XlsFile)sourceWorkbook)._wb;
            var estilos = new Dictionary<short, ICellStyle>();
            var hojasOrigen = Enumerable.Range(sourceSheet - 1, sheetCount).Select(origen.GetSheetAt).ToList();
            for (int i = 0; i < hojasOrigen.Count; i++)
            {
                var hoja = hojasOrigen[i];
                var nueva = _wb.CreateSheet(NombreLibre(hoja.SheetName));
                CopiarHoja(origen, hoja, _wb, nueva, ReferenceEquals(origen, _wb) ? null : estilos);
                _wb.SetSheetOrder(nueva.SheetName, Math.Min(destSheet - 1 + i, _wb.NumberOfSheets - 1));
            }
        }

        private string NombreLibre(string nombre)
        {
            var result = nombre;
            for (int i = 2; _wb.GetSheetIndex(result) >= 0; i++)
                result = $"{nombre} ({i})";
            return result;
        }

        /// <summary>
        /// Copies values, formulas, formats, row heights, column widths and merged cells. estilos maps the
        /// source style indexes to styles of the destination; null means both sheets share the workbook.
        /// </summary>
        internal static void CopiarHoja(IWorkbook libroOrigen, ISheet origen, IWorkbook libroDestino, ISheet destino,
            Dictionary<short, ICellStyle> estilos)
        {
            ICellStyle Estilo(ICellStyle s)
            {
                if (estilos == null) return s;
                if (estilos.TryGetValue(s.Index, out var e)) return e;
                if (libroOrigen.GetType() == libroDestino.GetType())
                {
                    e = libroDestino.CreateCellStyle();
                    e.CloneStyleFrom(s);
                }
                else
                {
                    e = CrearEstilo(libroDestino, LeerFormato(libroOrigen, s), new Dictionary<string, IFont>());
                }
                estilos.Add(s.Index, e);
                return e;
            }

            int maxCol = 0;
            for (int r = origen.FirstRowNum; r <= origen.LastRowNum; r++)
            {
                var fila = origen.GetRow(r);
                if (fila == null) continue;
                var nueva = destino.CreateRow(r);
                nueva.Height = fila.Height;
                if (fila.RowStyle != null) nueva.RowStyle = Estilo(fila.RowStyle);
                foreach (var celda in fila.Cells)
                {
                    var c = nueva.CreateCell(celda.ColumnIndex);
                    c.CellStyle = Estilo(celda.CellStyle);
                    CopiarValor(celda, c);
                    maxCol = Math.Max(maxCol, celda.ColumnIndex);
                }
            }
            for (int c = 0; c <= maxCol + 1; c++)
            {
                destino.SetColumnWidth(c, origen.GetColumnWidth(c));
                if (origen.IsColumnHidden(c)) destino.SetColumnHidden(c, true);
            }
            destino.DefaultColumnWidth = origen.DefaultColumnWidth;
            destino.DefaultRowHeight = origen.DefaultRowHeight;
            foreach (var region in origen.MergedRegions)
                destino.AddMergedRegion(region.Copy());
            destino.PrintSetup.Landscape = origen.PrintSetup.Landscape;
        }

        internal static void CopiarValor(ICell origen, ICell destino)
        {
            switch (origen.CellType)
            {
                case CellType.Numeric: destino.SetCellValue(origen.NumericCellValue); break;
                case CellType.String: destino.SetCellValue(origen.StringCellValue); break;
                case CellType.Boolean: destino.SetCellValue(origen.BooleanCellValue); break;
                case CellType.Formula: destino.SetCellFormula(origen.CellFormula); break;
                case CellType.Error: destino.SetCellErrorValue(origen.ErrorCellValue); break;
            }
        }

        #endregion

        #region Celdas

        private IRow Fila(int row, bool crear) =>
            Hoja.GetRow(row - 1) ?? (crear ? Hoja.CreateRow(row - 1) : null);

        private ICell Celda(int row, int col, bool crear)
        {
            var fila = Fila(row, crear);
            return fila?.GetCell(col - 1) ?? (crear ? fila.CreateCell(col - 1) : null);
        }

        public override int RowCount => GetRowCount(_activeSheet);

        public override int GetRowCount(int sheet)
        {
            var hoja = _wb.GetSheetAt(sheet - 1);
            return hoja.PhysicalNumberOfRows == 0 ? 0 : hoja.LastRowNum + 1;
        }

        public override int ColCount
        {
            get
            {
                int max = 0;
                foreach (IRow fila in Hoja)
                    max = Math.Max(max, (int)fila.LastCellNum);
                return max;
            }
        }

        public override int ColCountOnlyData
        {
            get
            {
                int max = 0;
                foreach (IRow fila in Hoja)
                    foreach (var c in fila.Cells)
                        if (c.CellType != CellType.Blank)
                            max = Math.Max(max, c.ColumnIndex + 1);
                return max;
            }
        }

        public override int ColCountInRow(int row)
        {
            var fila = Fila(row, false);
            return fila == null ? 0 : Math.Max(0, (int)fila.LastCellNum);
        }

        public override object GetCellValue(int row, int col)
        {
            int xf = 0;
            return GetCellValue(row, col, ref xf);
        }

        public override object GetCellValue(int sheet, int row, int col, ref int XF)
        {
            int activa = _activeSheet;
            _activeSheet = sheet;
            try { return GetCellValue(row, col, ref XF); }
            finally { _activeSheet = activa; }
        }

        /// <summary>Numbers (dates too) come back as double, formulas as TFormula; XF is -1 for a missing cell.</summary>
        public override object GetCellValue(int row, int col, ref int XF)
        {
            var c = Celda(row, col, false);
            if (c == null)
            {
                XF = -1;
                return null;
            }
            XF = c.CellStyle?.Index ?? 0;
            return Valor(c);
        }

        internal static object Valor(ICell c)
        {
            switch (c.CellType)
            {
                case CellType.Numeric: return c.NumericCellValue;
                case CellType.String: return c.StringCellValue;
                case CellType.Boolean: return c.BooleanCellValue;
                // Error cells and formula error results differ from FlexCel. An error cell comes
                // back as its display text, such as "#DIV/0!", where FlexCel returns a
                // TFlxFormulaErrorValue. A formula whose cached result is an error gets a null
                // Result.
                case CellType.Error: return FormulaError.ForInt(c.ErrorCellValue).String;
                case CellType.Formula:
                    object result = null;
                    switch (c.CachedFormulaResultType)
                    {
                        case CellType.Numeric: result = c.NumericCellValue; break;
                        case CellType.String: result = c.StringCellValue; break;
                        case CellType.Boolean: result = c.BooleanCellValue; break;
                    }
                    return new TFormula("=" + c.CellFormula, result);
                default: return null;
            }
        }

        public override void SetCellValue(int row, int col, object value) => SetCellValue(row, col, value, -1);

        public override void SetCellValue(int sheet, int row, int col, object value, int XF)
        {
            int activa = _activeSheet;
            _activeSheet = sheet;
            try { SetCellValue(row, col, value, XF); }
            finally { _activeSheet = activa; }
        }

        /// <summary>An XF of -1 keeps the cell's format.</summary>
        public override void SetCellValue(int row, int col, object value, int XF)
        {
            var c = Celda(row, col, true);
            if (XF >= 0) c.CellStyle = _wb.GetCellStyleAt((short)XF);
            AsignarValor(_wb, c, value);
        }

        internal static void AsignarValor(IWorkbook wb, ICell c, object value)
        {
            switch (value)
            {
                case null: c.SetBlank(); break;
                case TFormula f: c.SetCellFormula(f.Text.TrimStart('=')); break;
                case string s: c.SetCellValue(s); break;
                case bool b: c.SetCellValue(b); break;
                case DateTime d:
                    c.SetCellValue(d);
                    if (!DateUtil.IsADateFormat(c.CellStyle.DataFormat, c.CellStyle.GetDataFormatString()))
                    {
                        var estilo = wb.CreateCellStyle();
                        estilo.CloneStyleFrom(c.CellStyle);
                        estilo.DataFormat = wb.CreateDataFormat().GetFormat("dd/mm/yyyy");
                        c.CellStyle = estilo;
                    }
                    break;
                case byte _: case sbyte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    c.SetCellValue(Convert.ToDouble(value)); break;
                default: c.SetCellValue(value.ToString()); break;
            }
        }

        #endregion

        #region Formatos

        public override TFlxFormat GetFormat(int XF) => LeerFormato(_wb, _wb.GetCellStyleAt((short)Math.Max(0, XF)));

        public override TFlxFormat GetCellVisibleFormatDef(int row, int col)
        {
            var c = Celda(row, col, false);
            return LeerFormato(_wb, c?.CellStyle ?? _wb.GetCellStyleAt(0));
        }

        /// <summary>Returns the index of a style equal to the format, creating it the first time.</summary>
        public override int AddFormat(TFlxFormat format)
        {
            // Unlike FlexCel, which returns the index of any equal format already in the file,
            // reuse here covers only formats this instance added since the last Open or NewFile.
            // An equal style already in the workbook gets a duplicate.
            var key = format.Key();
            if (_formatosCreados.TryGetValue(key, out var idx)) return idx;
            var estilo = CrearEstilo(_wb, format, new Dictionary<string, IFont>());
            _formatosCreados.Add(key, estilo.Index);
            return estilo.Index;
        }

        public override void SetCellFormat(int row, int col, int XF)
        {
            Celda(row, col, true).CellStyle = _wb.GetCellStyleAt((short)XF);
        }

        private static readonly (BorderStyle npoi, TFlxBorderStyle flx)[] Bordes =
        {
            (BorderStyle.None, TFlxBorderStyle.None), (BorderStyle.Thin, TFlxBorderStyle.Thin),
            (BorderStyle.Medium, TFlxBorderStyle.Medium), (BorderStyle.Dashed, TFlxBorderStyle.Dashed),
            (BorderStyle.Dotted, TFlxBorderStyle.Dotted), (BorderStyle.Thick, TFlxBorderStyle.Thick),
            (BorderStyle.Double, TFlxBorderStyle.Double), (BorderStyle.Hair, TFlxBorderStyle.Hair)
        };

        private static TFlxBorderStyle ABorde(BorderStyle b) =>
            Bordes.FirstOrDefault(x => x.npoi == b).flx;

        private static BorderStyle DeBorde(TFlxBorderStyle b) =>
            Bordes.FirstOrDefault(x => x.flx == b).npoi;

        /// <summary>
        /// Only a subset of the format is read: number format, wrap, alignment, font name, size,
        /// bold, italic, strikeout and border line styles. FlexCel also fills in fill pattern,
        /// colours, underline and border colours, which stay at their defaults here.
        /// </summary>
        internal static TFlxFormat LeerFormato(IWorkbook wb, ICellStyle s)
        {
            var font = s.GetFont(wb);
            var f = new TFlxFormat
            {
                Format = s.GetDataFormatString() ?? "",
                WrapText = s.WrapText,
                HAlignment = (THFlxAlignment)Enum.Parse(typeof(THFlxAlignment), s.Alignment.ToString(), true),
                VAlignment = s.VerticalAlignment == VerticalAlignment.Top ? TVFlxAlignment.top
                    : s.VerticalAlignment == VerticalAlignment.Center ? TVFlxAlignment.center
                    : s.VerticalAlignment == VerticalAlignment.Justify ? TVFlxAlignment.justify : TVFlxAlignment.bottom
            };
            if (f.Format == "General") f.Format = "";
            f.Font.Name = font.FontName;
            f.Font.Size20 = (int)(font.FontHeightInPoints * 20);
            f.Font.Style = (font.IsBold ? TFlxFontStyles.Bold : 0) | (font.IsItalic ? TFlxFontStyles.Italic : 0)
                | (font.IsStrikeout ? TFlxFontStyles.StrikeOut : 0);
            f.Borders.Left.Style = ABorde(s.BorderLeft);
            f.Borders.Right.Style = ABorde(s.BorderRight);
            f.Borders.Top.Style = ABorde(s.BorderTop);
            f.Borders.Bottom.Style = ABorde(s.BorderBottom);
            return f;
        }

        /// <summary>
        /// Only the subset LeerFormato reads is written. Fill, colours, underline and border
        /// colours in the TFlxFormat are ignored, unlike FlexCel's AddFormat, which keeps them.
        /// </summary>
        internal static ICellStyle CrearEstilo(IWorkbook wb, TFlxFormat f, Dictionary<string, IFont> fuentes)
        {
            var s = wb.CreateCellStyle();
            var fkey = f.Font.Name + "|" + f.Font.Size20 + "|" + f.Font.Style;
            if (!fuentes.TryGetValue(fkey, out var font))
            {
                font = wb.CreateFont();
                font.FontName = f.Font.Name;
                font.FontHeightInPoints = f.Font.Size20 / 20.0;
                font.IsBold = f.Font.Style.HasFlag(TFlxFontStyles.Bold);
                font.IsItalic = f.Font.Style.HasFlag(TFlxFontStyles.Italic);
                font.IsStrikeout = f.Font.Style.HasFlag(TFlxFontStyles.StrikeOut);
                fuentes.Add(fkey, font);
            }
            s.SetFont(font);
            s.BorderLeft = DeBorde(f.Borders.Left.Style);
            s.BorderRight = DeBorde(f.Borders.Right.Style);
            s.BorderTop = DeBorde(f.Borders.Top.Style);
            s.BorderBottom = DeBorde(f.Borders.Bottom.Style);
            if (!string.IsNullOrEmpty(f.Format))
                s.DataFormat = wb.CreateDataFormat().GetFormat(f.Format);
            s.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment),
                f.HAlignment == THFlxAlignment.center_across_selection ? "CenterSelection" : f.HAlignment.ToString(), true);
            s.VerticalAlignment = f.VAlignment == TVFlxAlignment.top ? VerticalAlignment.Top
                : f.VAlignment == TVFlxAlignment.center ? VerticalAlignment.Center
                : f.VAlignment == TVFlxAlignment.justify ? VerticalAlignment.Justify : VerticalAlignment.Bottom;
            s.WrapText = f.WrapText;
            return s;
        }

        #endregion

        #region Hoja: celdas combinadas, filtros, tamaños

        public override void MergeCells(int firstRow, int firstCol, int lastRow, int lastCol)
        {
            // Una sola celda no es una región combinada (un solo grupo en la remisión).
            if (firstRow == lastRow && firstCol == lastCol) return;
            Hoja.AddMergedRegion(new CellRangeAddress(firstRow - 1, lastRow - 1, firstCol - 1, lastCol - 1));
        }

        public override void SetAutoFilter(int row, int firstCol, int lastCol)
        {
            Hoja.SetAutoFilter(new CellRangeAddress(row - 1, row - 1, firstCol - 1, lastCol - 1));
        }

        public override void SetColWidth(int firstCol, int lastCol, int width)
        {
            for (int c = firstCol; c <= lastCol; c++)
                Hoja.SetColumnWidth(c - 1, Math.Min(width, 255 * 256));
        }

        public override void SetRowHeight(int row, int height)
        {
            Fila(row, true).Height = (short)Math.Min(height, short.MaxValue);
        }

        #endregion

        #region Fórmulas y opciones

        public override bool OptionsDates1904 =>
            _wb is XSSFWorkbook x ? x.IsDate1904() : _wb is HSSFWorkbook h && h.InternalWorkbook.IsUsing1904DateWindowing;

        public override void Recalc()
        {
            _wb.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
        }

        /// <summary>Computes every formula and keeps only its result in the cell.</summary>
        public override void ConvertFormulasToValues(bool recalcular)
        {
            // The flag means something else here. In FlexCel it limits the conversion to formulas
            // with external references. Here it decides whether each formula is recalculated or
            // keeps its cached result, and every formula is converted either way.
            var ev = _wb.GetCreationHelper().CreateFormulaEvaluator();
            for (int i = 0; i < _wb.NumberOfSheets; i++)
            {
                foreach (IRow fila in _wb.GetSheetAt(i))
                {
                    foreach (var c in fila.Cells.Where(x => x.CellType == CellType.Formula).ToList())
                    {
                        CellValue v;
                        try { v = recalcular ? ev.Evaluate(c) : null; }
                        catch (Exception) { v = null; }
                        object valor = v == null ? (Valor(c) as TFormula)?.Result
                            : v.CellType == CellType.Numeric ? v.NumberValue
                            : v.CellType == CellType.Boolean ? (object)v.BooleanValue
                            : v.CellType == CellType.String ? v.StringValue : null;
                        c.SetCellType(CellType.Blank);
                        AsignarValor(_wb, c, valor);
                    }
                }
            }
        }

        public override bool PrintLandscape
        {
            get => Hoja.PrintSetup.Landscape;
            set => Hoja.PrintSetup.Landscape = value;
        }

        public override bool PrintGridLines
        {
            get => _printGridLines;
            set { _printGridLines = value; Hoja.IsPrintGridlines = value; }
        }

        public override bool PrintHeadings
        {
            get => _printHeadings;
            set { _printHeadings = value; Hoja.IsPrintRowAndColumnHeadings = value; }
        }

        public override TPrintOptions PrintOptions
        {
            get => _printOptions;
            set
            {
                _printOptions = value;
                // Only NoPls reaches the sheet. LeftToRight, Orientation and NoColor are kept in
                // the field but not written to the print setup, unlike FlexCel, which applies them
                // to the sheet.
                Hoja.PrintSetup.NoOrientation = value.HasFlag(TPrintOptions.NoPls);
            }
        }

        #endregion
    }
}
