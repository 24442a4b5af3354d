/*
 * Widens a report template sideways by reading the template cells of one column, then writing a
 * copy of that column for each enabled property and each nutrient. Procesar drives the flow:
 * GetData collects per-row tag prefixes or formulas, AgregarColumnas writes the property columns,
 * and nutrient columns follow from where those stop. Nothing changes unless the header row has
 * columns and a sheet named MPPlantillaDinamica exists.
 */
namespace MenusPlus.Reportes.Menus
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxveLin;
    using FlexCel.Core;
    using FlexCel.XlsAdapter;
    using MenusPlus.Reportes.Tipos;
    using TormeRa.Reportes;

    public class PreProcesarPlantilla
    {
        private XlsFile _plantillaXls;

        /// <summary>
        /// Header row and the first row GetData scans; titles are written after the data, so they
        /// replace whatever was copied into this row.
        /// </summary>
        public int filaInicial = 2;

        public PreProcesarPlantilla(XlsFile plantillaXls)
        {
            _plantillaXls = plantillaXls;
        }

        /// <summary>
        /// Only tests for a sheet named MPPlantillaDinamica; GetSheetIndex gives -1 when it is
        /// absent.
        /// </summary>
        private bool ModificarPlantilla(XlsFile xls, int lastCol)
        {
            var index = xls.GetSheetIndex("MPPlantillaDinamica", false);
            return index != -1;
        }

        /// <summary>
        /// Repoints cell references in a formula to column col while keeping their rows. Runs of
        /// letters and digits are split from other characters, and each run holding both is
        /// replaced by col's ColumnExcel name plus its digits, so =SUM(B3:B9) yields =SUM(X3:X9)
        /// for name X. In $B$3 the $ splits B from 3, so that reference stays. The formula object
        /// is edited in place, and non-formulas give null.
        /// </summary>
        private TFormula ProcesarFormula(object _tformula, int col)
        {
            var formula = _tformula as TFormula;
            if (formula == null)
                return null;

            var texto = formula.Text;
            var textos = new List<string>();
            var texto_temp = "";
            foreach (var c in texto)
            {
                if (char.IsLetterOrDigit(c))
                {
                    texto_temp += c;
                }
                else
                {
                    if (texto_temp.Length > 0)
                    {
                        textos.Add(texto_temp);
                        texto_temp = "";
                    }
                    textos.Add(c.ToString());
                }
            }

            if (texto_temp.Length > 0)
            {
                textos.Add(texto_temp);
            }

            var len = textos.Count;

            for (int i = 0; i < len; i++)
            {
                var t = IsLetterOrDigit(textos[i]);
                if (t != null)
                {
                    textos[i] = ((ColumnExcel)col).ToString() + t[1];
                }
            }

            var new_text = "";
            foreach (var t in textos)
            {
                new_text += t;
            }

            formula.Text = new_text;

            return formula;
        }

        /// <summary>
        /// Pairs all letters and all digits of a run, whatever their order; returns null when
        /// either is missing, so names like SUM and plain numbers pass unchanged.
        /// </summary>
        private string[] IsLetterOrDigit(string text)
        {
            var t = new string[] { "", "" };
            foreach (var c in text)
            {
                if (char.IsLetter(c))
                {
                    t[0] += c;
                }

                if (char.IsDigit(c))
                {
                    t[1] += c;
                }
            }

            if (t[0].Length == 0 || t[1].Length == 0)
                return null;

            return t;
        }

        /// <summary>
        /// Property columns in a fixed order taken from the project toggles; PESO_NETO is always
        /// added. Widths are in characters.
        /// </summary>
        private List<DataCol> GetColumns()
        {
            var columnas = new List<DataCol>();

            void AgregarColumna(string nombrePropiedad, string titulo, double ancho)
            {
                columnas.Add(new DataCol()
                {
                    NombrePropiedad = nombrePropiedad,
                    TituloColumna = titulo,
                    AnchoColumna = ancho
                });
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerPC.Checked)
            {
                AgregarColumna("PC", "PC", 6);
            }

            AgregarColumna("PESO_NETO", "PESO NETO(g/cc)", 8.43);

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerPesoCocido.Checked)
            {
                AgregarColumna("PESO_COCIDO", "PESO COCIDO(g/cc)", 8.43);
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerCantidad.Checked)
            {
                AgregarColumna("CANTIDAD", "CANTIDAD", 8.43);
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerFuente.Checked)
            {
                AgregarColumna("FUENTE", "TABLA FUENTE", 13.86);
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerFrecuencia.Checked)
            {
                AgregarColumna("FRECUENCIA", "FRECUENCIA", 5);
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerDescripcion.Checked)
            {
                AgregarColumna("DESCRIPCION", "DESCRIPCIÓN", 9);
            }

            if (IxveLin.AnalisisQuimico.Configuracion.Proyecto.VerCosto.Checked)
            {
                AgregarColumna("COSTO", "COSTO", 9);
            }

            return columnas;
        }

        /// <summary>
        /// Starts at lastCol - 1, the template column itself, so the first property column
        /// overwrites it. Each row gets its prefix plus .PROPERTY&gt;, so &lt;#menu becomes
        /// &lt;#menu.PESO_NETO&gt;, or else gets its repointed formula, and it keeps its format
        /// index. Returns the next free column.
        /// </summary>
        private int AgregarColumnas(XlsFile xls, int lastCol)
        {
            lastCol -= 1;
            var data = GetData(xls, lastCol);
            var columnas = GetColumns();

            foreach (var col in columnas)
            {
                foreach (var item in data)
                {
                    xls.SetCellValue(item.Key.Fila, lastCol, item.Value == null || item.Value is TFormula ? (object)ProcesarFormula(item.Value, lastCol) : item.Value?.ToString() + "." + col.NombrePropiedad + ">", item.Key.IdTemplate);
                }
                xls.SetCellValue(filaInicial, lastCol, col.TituloColumna);
                // Width is in 1/256 of a character with 0.75 added: 8.43 gives (8.43 + 0.75) * 256
                // = 2350.08, which rounds to 2350.
                xls.SetColWidth(lastCol, lastCol, Convert.ToInt32((col.AnchoColumna + .75) * 256));
                ++lastCol;
            }

            return lastCol;
        }

        /// <summary>
        /// Edits the XlsFile returned by Duplicar rather than the stored template. The template
        /// column is lastCol - 1, where lastCol is the header row's column count, and it is read
        /// here and again in AgregarColumnas.
        /// </summary>
        public XlsFile Procesar(string plantilla, List<IxveLin.CNutriente> nutrientes)
        {
            XlsFile xls = _plantillaXls.Duplicar();
            int lastCol = xls.ColCountInRow(filaInicial);
            if (lastCol == 0 || !ModificarPlantilla(xls, lastCol))
                return xls;

            var data = GetData(xls, lastCol - 1);
            lastCol = AgregarColumnas(xls, lastCol);

            foreach (var nt in nutrientes)
            {
                foreach (var item in data)
                {
                    // Nutrient columns use Descripcion as the tag suffix and Nombre as the header.
                    xls.SetCellValue(item.Key.Fila, lastCol, item.Value == null || item.Value is TFormula ? (object)ProcesarFormula(item.Value, lastCol) : item.Value?.ToString() + "." + nt.Descripcion + ">", item.Key.IdTemplate);
                }
                xls.SetCellValue(filaInicial, lastCol, nt.Nombre);
                ++lastCol;
            }

            return xls;
        }

        /// <summary>
        /// Maps each row from filaInicial to RowCount in column lastCol to its tag prefix (the text
        /// before the first dot of a cell containing &lt;#), its formula, or null. Keys are
        /// distinct CellTemp objects compared by reference.
        /// </summary>
        private Dictionary<CellTemp, object> GetData(XlsFile xls, int lastCol)
        {
            Dictionary<CellTemp, object> dic = new Dictionary<CellTemp, object>();

            int rowCount = xls.RowCount;
            object text = null;
            string sText = "";
            int idT = 0;
            void obtenerCeldas()
            {
                for (int i = filaInicial; i <= rowCount; i++)
                {
                    text = xls.GetCellValue(i, lastCol, ref idT);
                    sText = text?.ToString();
                    if (sText == null)
                    {
                        // Empty cells are kept only when a format index other than -1 comes back,
                        // so that format reaches the new columns.
                        if (idT != -1)
                        {
                            dic.Add(new CellTemp { Fila = i, IdTemplate = idT }, null);
                        }
                    }
                    else if (sText.Contains("<#"))
                    {
                        dic.Add(new CellTemp { Fila = i, IdTemplate = idT }, sText.Split('.')[0]);
                    }
                    else if (text is TFormula)
                    {
                        dic.Add(new CellTemp { Fila = i, IdTemplate = idT }, text);
                    }
                    else
                    {
                        dic.Add(new CellTemp { Fila = i, IdTemplate = idT }, null);
                    }
                }
            }

            // When nothing was collected and lastCol equals ColCount, the scan repeats one column
            // to the left, because the local function reads the captured lastCol. After that the
            // two values differ, so this retries at most once.
            while (true)
            {
                obtenerCeldas();

                if (dic.Count == 0 && xls.ColCount == lastCol)
                {
                    --lastCol;
                    continue;
                }

                break;
            }

            return dic;
        }
    }
}
