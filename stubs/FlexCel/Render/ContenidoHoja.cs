// Stand-in for the FlexCel library, written from this program's callers.
using System.Collections.Generic;
using System.Linq;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using NPOI.SS.UserModel;

namespace FlexCel.Render
{
    /// <summary>The visible sheets of a workbook as the texts their cells show, for the plain renderers.</summary>
    internal class ContenidoHoja
    {
        public string Nombre;
        public bool Horizontal;
        public List<double> AnchosColumna = new List<double>();
        public List<(double alto, Dictionary<int, string> textos)> Filas = new List<(double, Dictionary<int, string>)>();

        public static List<ContenidoHoja> HojasVisibles(ExcelFile libro, bool todas = true)
        {
            var wb = ((XlsFile)libro).Libro;
            var formato = new DataFormatter();
            var evaluador = wb.GetCreationHelper().CreateFormulaEvaluator();
            var indices = todas
                ? Enumerable.Range(0, wb.NumberOfSheets).Where(i => !wb.IsSheetHidden(i) && !wb.IsSheetVeryHidden(i))
                : new[] { libro.ActiveSheet - 1 };
            var result = new List<ContenidoHoja>();
            foreach (var i in indices)
            {
                var hoja = wb.GetSheetAt(i);
                var c = new ContenidoHoja { Nombre = hoja.SheetName, Horizontal = hoja.PrintSetup.Landscape };
                int maxCol = 0;
                int ultima = hoja.PhysicalNumberOfRows == 0 ? -1 : hoja.LastRowNum;
                for (int r = 0; r <= ultima; r++)
                {
                    var fila = hoja.GetRow(r);
                    var textos = new Dictionary<int, string>();
                    if (fila != null)
                    {
                        foreach (var celda in fila.Cells)
                        {
                            string t;
                            try { t = formato.FormatCellValue(celda, evaluador); }
                            catch (System.Exception) { t = (XlsFile.Valor(celda) as TFormula)?.Result?.ToString() ?? ""; }
                            if (string.IsNullOrEmpty(t)) continue;
                            textos[celda.ColumnIndex] = t;
                            maxCol = System.Math.Max(maxCol, celda.ColumnIndex);
                        }
                    }
                    c.Filas.Add((fila == null || fila.ZeroHeight ? (fila == null ? hoja.DefaultRowHeightInPoints : 0) : fila.HeightInPoints, textos));
                }
                for (int col = 0; col <= maxCol; col++)
                    c.AnchosColumna.Add(hoja.IsColumnHidden(col) ? 0 : hoja.GetColumnWidth(col) / 256.0 * 5.25);
                result.Add(c);
            }
            return result;
        }
    }
}
