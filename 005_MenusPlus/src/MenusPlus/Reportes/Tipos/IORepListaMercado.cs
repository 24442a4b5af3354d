/*
 * Builds a market-list workbook from a template in two passes over the same XlsFile. WriteDataBase
 * first writes, on the named sheet, one block per group: food names down one column and each
 * menu's quantities in the next columns. It records the row and column of every food and quantity
 * in the shared Celda objects. WriteHojaReporte then writes, on the sheet that was active before,
 * a table of servings per menu and group with a default of 1. Below it goes a consolidated table
 * whose formulas point back at those recorded cells, so the two passes must run in that order.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MenusPlus.Reportes.Tipos
{
    public class IORepListaMercado
    {
        /// <summary>
        /// Next row where WriteGrupo starts a group block on the data sheet; each group advances it
        /// by the number of foods, and it is never reset, so a second WriteFile call writes below
        /// the first.
        /// </summary>
        private int FilaInicialGrupo { get; set; } = 2;
        /// <summary>
        /// Food key to a Celda whose Valor is the food name; WriteAlimentosPorGrupo overwrites X
        /// and Y with the row and column used by the group written last.
        /// </summary>
        private Dictionary<string, Celda> dAlimentos { get; set; }
        /// <summary>
        /// Snapshot of dAlimentos taken once, so every loop over foods visits them in the same
        /// order; it holds the same Celda objects, so it sees the positions set later.
        /// </summary>
        private List<KeyValuePair<string, Celda>> lstAlimentos { get; set; }
        /// <summary>
        /// Full food objects by key; ewRow indexes it directly, so every key in dAlimentos must be
        /// present here.
        /// </summary>
        private Dictionary<string, CIACustomServidor> dAlimentosBase { get; set; }
        /// <summary>
        /// Menu key to display name, used for the order of menu columns and for the header labels.
        /// </summary>
        private Dictionary<string, string> dMenus { get; set; }
        private List<string> Grupos { get; set; }
        public XlsFile xls = new XlsFile(true);
        /// <summary>
        /// Group-and-menu key built by GetKeyGrupoMenu, mapped to the cell holding that serving
        /// count in the quantities table.
        /// </summary>
        public Dictionary<string, Celda> RefMenus { get; set; } = new Dictionary<string, Celda>();
        /// <summary>
        /// Food key to a map from a variable name to the cell in the consolidated table where that
        /// value was written.
        /// </summary>
        public Dictionary<string, Dictionary<string, Celda>> RefAlm { get; set; } = new Dictionary<string, Dictionary<string, Celda>>();
        /// <summary>
        /// One entry per group and menu pair, holding the serving count cell; WriteTablaCantidadM
        /// fills in its position.
        /// </summary>
        private List<DataBase> CantidadMenus { get; set; }

        /// <summary>
        /// Opens the template at once, so every later write lands on a copy of that workbook.
        /// </summary>
        public IORepListaMercado(string plantilla,
            List<string> grupos,
            Dictionary<string, CIACustomMenu> _lstMenus,
            Dictionary<string, CIACustomServidor> _dAlimentos)
        {
            xls.Open(plantilla);

            Grupos = grupos;

            dMenus = _lstMenus.ToDictionary(x => x.Key, x => x.Value.Nombre);
            dAlimentosBase = _dAlimentos;

            // Each food gets its own Celda instance, so positions written for one food never
            // change another.
            dAlimentos = _dAlimentos.ToDictionary(x => x.Key, x =>
            {
                Celda c = new Celda();
                c.Valor = x.Value.Nombre;
                return c;
            });
            lstAlimentos = dAlimentos.ToList();

            CantidadMenus = new List<DataBase>();
            // Cartesian product of groups and menus; 2 groups and 3 menus give 6 entries, each
            // starting with a count of 1.
            Grupos.ForEach(grupo =>
            {
                _lstMenus.ToList().ForEach(m =>
                {
                    CantidadMenus.Add(new DataBase() { Grupo = grupo, MenuKey = m.Key, Celda = new Celda() { Valor = 1 } });
                });
            });
        }

        /// <summary>
        /// The data sheet must be written first, since the report formulas read the cell positions
        /// it records.
        /// </summary>
        public void WriteFile(List<DataBase> baseAlimentos, string hoja)
        {
            WriteDataBase(baseAlimentos, hoja);
            WriteHojaReporte(baseAlimentos, 5, 3);
        }

        #region BFuncs

        /// <summary>
        /// Switches to the target sheet by name and restores the previous active sheet afterwards,
        /// so the report that follows is written to the original sheet.
        /// </summary>
        private void WriteDataBase(List<DataBase> lstData, string hoja)
        {
            int Sh = xls.ActiveSheet;
            xls.ActiveSheetByName = hoja;

            Grupos.ForEach(g => WriteGrupo(g, lstData.Where(i => i.Grupo == g).ToList()));

            xls.ActiveSheet = Sh;
        }

        /// <summary>
        /// Writes one group block: group name in column 2, food names in column 3 from
        /// FilaInicialGrupo, then one column per menu from column 4. For example, with 3 foods and
        /// 2 menus the first group fills rows 2–4 and the next group starts at row 5.
        /// </summary>
        private void WriteGrupo(string grupo, List<DataBase> lstData)
        {
            int row = FilaInicialGrupo;
            int col = 2;

            /*PAINT GRUPO*/
            xls.SetCellValue(row, col++, grupo);

            /*PRINT ALIMENTOS ETC*/
            FilaInicialGrupo = WriteAlimentosPorGrupo(row, col++);

            /*PRINT MENUS Y ALIMENTOS*/
            int i = 0, Lim = dMenus.Count;
            List<string> lstMenus = dMenus.Keys.ToList();
            while (i < Lim)
            {
                // ToDictionary throws if a menu lists the same food key twice within one group.
                Dictionary<string, Celda> d_Menu = lstData.Where(d => d.MenuKey == lstMenus[i])
                                                          .ToDictionary(x => x.AlimentoKey, x => x.Celda);
                // Every food gets a cell in every menu column, so the block stays rectangular and
                // a food missing from the menu shows 0.
                foreach (var a in lstAlimentos)
                {
                    if (d_Menu.ContainsKey(a.Key))
                    {
                        Celda c = d_Menu[a.Key];
                        // Stores the written position back into the DataBase Celda;
                        // WriteConsolidado later reads it to build the MPHideData references.
                        xls.SetCellValue(c.X = a.Value.X, c.Y = col, c.Valor);
                    }
                    else
                    {
                        // Foods missing from this menu are left without a recorded position, and
                        // WriteConsolidado substitutes the constant 0 for them.
                        xls.SetCellValue(a.Value.X, col, 0);
                    }
                }

                i++;
                col++;
            }
        }

        /// <summary>
        /// Writes the food names one per row and returns the first free row below them, which
        /// becomes the start of the next group.
        /// </summary>
        private int WriteAlimentosPorGrupo(int fila, int col)
        {
            dAlimentos.Values.ToList().ForEach(c =>
            {
                xls.SetCellValue(c.X = fila++, c.Y = col, c.Valor);
            });

            return fila;
        }

        #endregion BFuncs

        #region Hoja RepMercado

        /// <summary>
        /// Lays out the report from the given row and column: counts table, a gap, a title row,
        /// then the consolidated rows. Starting at row 5 with 2 groups, counts end at row 7 and
        /// return 8; r becomes 11, titles go on row 10 and data starts at row 11.
        /// </summary>
        private void WriteHojaReporte(List<DataBase> baseAlimentos, int row, int colStart)
        {
            int r = WriteTablaCantidadM(row, colStart);
            r += 3;/*ESPACIO ENTRE TABLAS*/
            WriteTitles(r - 1);
            WriteConsolidado(baseAlimentos, r);
        }

        /// <summary>
        /// Writes the header row of the consolidated table; the group columns sit between the fixed
        /// leading and trailing columns, so their count shifts every later column.
        /// </summary>
        private void WriteTitles(int row)
        {
            int format = GetStyleTitle();
            xls.SetRowHeight(row, 780);

            void EscribirTitulo(enumColRM col, string name, double width)
            {
                int c = GetCol(col);
                // Column width is set in 1/256 of a character; the 0.75 pads the width, so 8.5
                // becomes 9.25*256 = 2368.
                xls.SetColWidth(c, c, Convert.ToInt32((width + 0.75) * 256));
                xls.SetCellFormat(row, c, format);
                xls.SetCellValue(row, c, name);
            }

            EscribirTitulo(enumColRM.Codigo, "Código", 8.5);
            EscribirTitulo(enumColRM.Categoria, "Categoría", 11.2);
            EscribirTitulo(enumColRM.Proveedor, "Proveedor", 11.2);
            EscribirTitulo(enumColRM.Producto, "Producto", 37);
            EscribirTitulo(enumColRM.FC, "Parte Comestible", 12);

            //GRUPOS
            int gCol = GetCol(enumColRM.ColInicialGrupos);
            // One header per group, starting at column 6; gCol advances inside the lambda, so the
            // groups land in consecutive columns.
            Grupos.ForEach(g =>
            {
                int width = 11;
                xls.SetColWidth(gCol, gCol, Convert.ToInt32((width + 0.75) * 256));
                xls.SetCellFormat(row, gCol, format);
                xls.SetCellValue(row, gCol++, g);
            });

            EscribirTitulo(enumColRM.TotalPesoNeto, "Total Peso Neto", 11.5);
            EscribirTitulo(enumColRM.TotalPesoBruto, "Total Peso Bruto", 11.5);
            EscribirTitulo(enumColRM.FUnidadCompra, "Factor Unidad de Compra", 12);
            EscribirTitulo(enumColRM.PrecioUnidadC, "Precio por Unidad de Compra", 12);
            EscribirTitulo(enumColRM.FechaPrecioUnidadC, "Fecha Precio Unidad de Compra", 13);
            EscribirTitulo(enumColRM.Subtotal, "Subtotal", 11);
            EscribirTitulo(enumColRM.Adicion, "Adición", 9);
            EscribirTitulo(enumColRM.Cancelacion, "Cancelación", 13);
            EscribirTitulo(enumColRM.Total, "Total", 11);
            EscribirTitulo(enumColRM.CostoNeto, "Costo Neto", 12);
            EscribirTitulo(enumColRM.Costo, "Costo Total", 12);

            // The filter spans from column 1 to the last cost column on the title row.
            AgregarFiltros(row, GetCol(enumColRM.Costo));
        }

        private void AgregarFiltros(int fila, int colFinal) { xls.SetAutoFilter(fila, 1, colFinal); }

        /// <summary>
        /// Writes one row per food starting at _row: first the per-group quantity formulas, then
        /// the fixed columns and the derived formulas. Both passes walk lstAlimentos in the same
        /// order from _row, so the rows line up.
        /// </summary>
        private void WriteConsolidado(List<DataBase> baseAlimentos, int _row)
        {
            int format = GetStyle();
            int formatNumber = GetStyleNumber();
            int formatPC = GetStylePC();
            int row = _row;

            /*TOMAMOS EN CUENTA LOS ALIMENTOS CON RELACION A LA BASE DE DATOS*/
            List<KeyValuePair<string, Celda>> lstAlimentos = dAlimentos.ToList();
            // First group column; it moves right once per group in the loop below.
            int col = GetCol(enumColRM.ColInicialGrupos);

            // Writes the descriptive and derived cells for one food on the current row and records
            // its reference cells in RefAlm; Add throws on a repeated food key, so this runs only
            // once per instance.
            void ewRow(KeyValuePair<string, Celda> c)
            {
                /*SE GUARDAN LAS COORDENADAS DE LOS ALIMENTOS*/
                var a = dAlimentosBase[c.Key];
                // RefAlm.Add throws if the key is already present, so a second WriteFile call on
                // the same instance fails here.
                RefAlm.Add(c.Key, new Dictionary<string, Celda>());
                var lstCelda = RefAlm[c.Key];

                void EscribirTexto(enumColRM colRM, object val)
                {
                    int _coln = GetCol(colRM);
                    xls.SetCellFormat(row, _coln, format);
                    xls.SetCellValue(row, _coln, val);
                }

                void EscribirNumero(enumColRM colRM, object val)
                {
                    int _coln = GetCol(colRM);
                    xls.SetCellFormat(row, _coln, formatNumber);
                    xls.SetCellValue(row, _coln, val);
                }

                void EscribirPorcentaje(enumColRM colRM, object val)
                {
                    int _coln = GetCol(colRM);
                    xls.SetCellFormat(row, _coln, formatPC);
                    xls.SetCellValue(row, _coln, val);
                }

                /*FORMULAS BASICAS*/
                EscribirTexto(enumColRM.Codigo, Variables.VariableAsVariant(
                    "CODIGO", a.Clientes[0], false, ""));
                // Category comes from a database lookup per food; see ObtenerCategoria.
                EscribirTexto(enumColRM.Categoria, ObtenerCategoria(a));
                // A source that is not a CIAAlimento yields null, written as an empty cell.
                EscribirTexto(enumColRM.Proveedor, (a.Fuente as CIAAlimento)?.Contratista);
                EscribirTexto(enumColRM.Producto, Variables.VariableAsVariant(
                    "NOMBRE", a, false, ""));
                EscribirPorcentaje(enumColRM.FC, Variables.VariableAsVariant(
                    "FACTOR_CONVERSION", a, false, ""));
                // The recorded positions let other code refer to the conversion factor, purchase
                // unit and price cells of this food.
                lstCelda.Add("FACTOR_CONVERSION", new Celda() { X = row, Y = GetCol(enumColRM.FC) });
                EscribirNumero(enumColRM.FUnidadCompra, Variables.VariableAsVariant(
                    "UC_PESO_NETO", a, false, ""));/*UNIDAD DE COMPRA*/
                lstCelda.Add("UC_PESO_NETO", new Celda() { X = row, Y = GetCol(enumColRM.FUnidadCompra) });
                EscribirNumero(enumColRM.PrecioUnidadC, Variables.VariableAsVariant(
                    "UC_PRECIO", a, false, ""));/*PRECIO UNIDAD COMPRA*/
                lstCelda.Add("UC_PRECIO", new Celda() { X = row, Y = GetCol(enumColRM.PrecioUnidadC) });
                // Values that are not DateTime become null and are written as an empty string.
                var _fecha = Variables.VariableAsVariant("UC_FECHA_PRECIO", a, false, "") as DateTime?;
                EscribirTexto(enumColRM.FechaPrecioUnidadC, _fecha.HasValue ? _fecha.Value.ToShortDateString() : "");

                /*FORMULAS POR FUNCION*/

                EscribirNumero(enumColRM.TotalPesoNeto, GetFormulaColFunc(enumColRM.TotalPesoNeto, row));
                EscribirNumero(enumColRM.TotalPesoBruto, GetFormulaColFunc(enumColRM.TotalPesoBruto, row));
                EscribirNumero(enumColRM.Subtotal, GetFormulaColFunc(enumColRM.Subtotal, row));
                EscribirNumero(enumColRM.Total, GetFormulaColFunc(enumColRM.Total, row));
                EscribirNumero(enumColRM.CostoNeto, GetFormulaColFunc(enumColRM.CostoNeto, row));
                EscribirNumero(enumColRM.Costo, GetFormulaColFunc(enumColRM.Costo, row));

                // Addition and cancellation start at 0 as plain values; the Total and CostoNeto
                // formulas read them.
                EscribirTexto(enumColRM.Adicion, 0);
                EscribirTexto(enumColRM.Cancelacion, 0);

                row++;
            }

            // Every generated formula is wrapped so that an error shows "NA" instead of an Excel
            // error value.
            string formulaDefault = "=+IF(ISERROR({0}),\"NA\",{0})";

            /*POR CADA GRUPO  SE BUSCA LA CANTIDAD DE ALIMENTOS*/
            string sF = "";
            // For each group, each food's cell sums count times quantity over all menus. With
            // counts at D$6 and E$6 and only the first menu having data, the formula becomes
            // (D$6*MPHideData!D$2)+(E$6*0), using ColumnExcel names for the columns.
            Grupos.ForEach(grupo =>
            {
                // Each group restarts at the first food row, because groups occupy columns, not
                // rows.
                row = _row;
                lstAlimentos.ForEach(c =>
                {
                    sF = "";

                    var lstDatabaseCantidad = CantidadMenus.Where(i => i.Grupo == grupo).ToList();
                    lstDatabaseCantidad.ForEach(cmg =>
                    {
                        // The row is fixed with $ and the column stays relative; X and Y were set
                        // by WriteTablaCantidadM.
                        string cC = GetCoordenadaFija(cmg.Celda.Y, cmg.Celda.X);/*COORDENADA CANTIDAD EN MENUS*/
                        var lst = baseAlimentos.FirstOrDefault(d => d.Grupo == grupo && d.MenuKey == cmg.MenuKey && d.AlimentoKey == c.Key);/*COORDENADA CANTIDAD EN BASE*/
                        // References the sheet named MPHideData at the position WriteGrupo
                        // recorded; a food absent from the menu contributes the constant 0.
                        string cF = (lst == null) ? "0" : "MPHideData!" + GetCoordenadaFija(lst.Celda.Y, lst.Celda.X);
                        sF += "(" + cC + "*" + cF + ")+";
                    });

                    xls.SetCellFormat(row, col, formatNumber);
                    // Drops the trailing '+'. With no menus sF is empty and Substring throws, so
                    // at least one menu is required.
                    xls.SetCellValue(row, col, new TFormula(string.Format(formulaDefault, sF.Substring(0, sF.Length - 1))));
                    row++;
                });
                col++;
            });

            // After the group loop, row is rewound so the fixed columns are written on the same
            // rows as the quantities.
            row = _row;
            lstAlimentos.ForEach(ewRow);

            // row is one past the last food row after ewRow, so _RF is the last food row, used as
            // the end of the SUM ranges.
            int _FI = _row; int _RF = row - 1; row = _RF;
            SetCostoTotal(_FI, _RF);
        }

        /// <summary>
        /// Puts SUM totals of the Costo and CostoNeto columns two rows below the last food row,
        /// with a merged "COSTO TOTAL" label to the left.
        /// </summary>
        private void SetCostoTotal(int filaInicial, int filaFinal)
        {
            int row = filaFinal + 2;
            string formulaDefault = "=+IF(ISERROR({0}),\"NA\",{0})";

            void SetTotal(enumColRM _ecol)
            {
                // Ranges are relative; for rows 11–20 the result is SUM(x11:x20), where x is that
                // column's name.
                string sF = "SUM(" + GetCoordenada(_ecol, filaInicial) + ":" + GetCoordenada(_ecol, filaFinal) + ")";
                TFormula tF = new TFormula(string.Format(formulaDefault, sF));

                int col = GetCol(_ecol);
                int format = GetStyleTotalCost();
                xls.SetCellFormat(row, col, format);
                xls.SetCellValue(row, col, tF);
            }

            SetTotal(enumColRM.Costo);
            SetTotal(enumColRM.CostoNeto);

            int _col = GetCol(enumColRM.CostoNeto);
            int colInicio = 1;

            // The label spans from column 1 to the column just before CostoNeto; each cell is
            // styled, so the borders cover the whole merged range.
            xls.MergeCells(row, colInicio, row, _col - 1);
            xls.SetCellValue(row, colInicio, "COSTO TOTAL");
            for (; colInicio < _col; colInicio++)
            {
                xls.SetCellFormat(row, colInicio, GetStyleTitle());
            }
        }

        /// <summary>
        /// Header row _rt holds menu names, and one row per group follows, starting at row+1. The
        /// title goes one row above the header, merged across all columns used. It returns the
        /// first row after the last group.
        /// </summary>
        private int WriteTablaCantidadM(int row, int colStart)
        {
            int format = GetStyle();
            int col = colStart;

            int _rt = row;
            row++;
            // Styles the corner cell above the group-name column, which gets no value.
            xls.SetCellFormat(row - 1, col, format);

            // col restarts for each group, so every group uses the same menu columns in
            // CantidadMenus order.
            Grupos.ForEach(grupo =>
            {
                col = colStart + 1;
                xls.SetCellFormat(row, col - 1, format);
                xls.SetCellValue(row, col - 1, grupo);
                var lst = CantidadMenus.Where(cm => cm.Grupo == grupo).ToList();

                lst.ForEach(l =>
                {
                    // Menu names are written only while filling the first group row, since the
                    // header is shared.
                    if (row - 1 == _rt)
                    {
                        xls.SetCellFormat(row - 1, col, format);
                        xls.SetCellValue(row - 1, col, dMenus[l.MenuKey]);
                    }

                    xls.SetCellFormat(row, col, format);
                    // Records the count cell on the CantidadMenus entry; WriteConsolidado reads
                    // these coordinates for its formulas.
                    xls.SetCellValue(l.Celda.X = row, l.Celda.Y = col, l.Celda.Valor);
                    RefMenus.Add(GetKeyGrupoMenu(grupo, l.MenuKey), new Celda() { X = row, Y = col });
                    col++;
                });

                row++;
            });

            // col ends one past the last menu column of the last group, which bounds the merged
            // title.
            int _fila = _rt - 1, _fls = colStart;
            xls.MergeCells(_fila, colStart, _fila, col - 1);
            xls.SetCellValue(_fila, colStart, "CANTIDAD DE SERVICIOS POR MENÚ Y GRUPO ETARIO");
            for (; _fls < col; _fls++)
            {
                xls.SetCellFormat(_fila, _fls, GetStyleTitleTable());
            }
            return row;
        }

        #endregion Hoja RepMercado

        #region Funciones

        /// <summary>
        /// Joins group and menu keys with "¬"; this key must be unique, because RefMenus.Add throws
        /// on duplicates.
        /// </summary>
        private string GetKeyGrupoMenu(string g, string m) { return g + "¬" + m; }

        /// <summary>
        /// Builds the formula for a derived column on one row, each wrapped in the "NA" guard.
        /// </summary>
        private TFormula GetFormulaColFunc(enumColRM refCol, int row)
        {
            string f;
            string formulaDefault = "=+IF(ISERROR({0}),\"NA\",{0})";

            switch (refCol)
            {
                // Net weight is the sum across all group columns of this row.
                case enumColRM.TotalPesoNeto:
                    f = "SUM(" + GetCoordenada(enumColRM.ColInicialGrupos, row) + ":" + GetCoordenada(enumColRM.ColFinalGrupos, row) + ")";
                    return new TFormula(string.Format(formulaDefault, f));

                // Gross weight is net divided by the edible fraction; for example, 4500 / 0.9 =
                // 5000.
                case enumColRM.TotalPesoBruto:
                    f = GetCoordenada(enumColRM.TotalPesoNeto, row) + "/" + GetCoordenada(enumColRM.FC, row);
                    return new TFormula(string.Format(formulaDefault, f));

                // Purchase units rounded up; 5000 / 1000 per unit = 5.
                case enumColRM.Subtotal:
                    f = "ROUNDUP(" + GetCoordenada(enumColRM.TotalPesoBruto, row) + "/" + GetCoordenada(enumColRM.FUnidadCompra, row) + ",0)";
                    return new TFormula(string.Format(formulaDefault, f));

                // Total units are Subtotal + Adicion − Cancelacion; with 5 + 1 − 0 that gives 6.
                case enumColRM.Total:
                    string Sb = GetCoordenada(enumColRM.Subtotal, row);
                    string A = GetCoordenada(enumColRM.Adicion, row);
                    string C = GetCoordenada(enumColRM.Cancelacion, row);
                    f = Sb + "+" + A + "-" + C;
                    return new TFormula(string.Format(formulaDefault, f));

                // Adjusts gross weight by the added and cancelled units converted to weight, then
                // prices it per weight unit and rounds up. (5000 + 1*1000 − 0)*(20/1000) = 120.
                case enumColRM.CostoNeto:
                    string d = GetCoordenada(enumColRM.PrecioUnidadC, row) + "/" + GetCoordenada(enumColRM.FUnidadCompra, row);
                    string e = GetCoordenada(enumColRM.TotalPesoBruto, row);
                    string A1 = "(" + GetCoordenada(enumColRM.Adicion, row) + "*" + GetCoordenada(enumColRM.FUnidadCompra, row) + ")";
                    string C1 = "(" + GetCoordenada(enumColRM.Cancelacion, row) + "*" + GetCoordenada(enumColRM.FUnidadCompra, row) + ")";
                    string fT1 = "(" + e + "+" + A1 + "-" + C1 + ")*" + d;
                    f = "ROUNDUP(" + fT1 + ",0)";
                    return new TFormula(string.Format(formulaDefault, f));

                // Cost is total units times price per purchase unit; 6*20 = 120.
                case enumColRM.Costo:
                    f = GetCoordenada(enumColRM.Total, row) + "*" + GetCoordenada(enumColRM.PrecioUnidadC, row);
                    return new TFormula(string.Format(formulaDefault, f));

                // Any other column gets a guarded constant 0.
                default: return new TFormula(string.Format(formulaDefault, 0));
            }
        }

        /// <summary>
        /// Relative A1-style reference from ColumnExcel's name for the column, followed by the row.
        /// </summary>
        public string GetCoordenada(enumColRM col, int row) { return ((ColumnExcel)GetCol(col)).ToString() + row.ToString(); }

        public string GetCoordenada(int col, int row) { return ((ColumnExcel)col).ToString() + row.ToString(); }

        /// <summary>
        /// Only the row is anchored with $, so a copied formula keeps its row but not its column.
        /// </summary>
        public string GetCoordenadaFija(int col, int row) { return ((ColumnExcel)col).ToString() + "$" + row.ToString(); }

        /// <summary>
        /// Maps a logical column to a worksheet column. The five leading columns use the enum value
        /// directly, the trailing ones shift right by the number of groups, and the group block
        /// starts at column 6.
        /// </summary>
        private int GetCol(enumColRM refCol)
        {
            switch (refCol)
            {
                case enumColRM.Codigo:
                case enumColRM.Categoria:
                case enumColRM.Proveedor:
                case enumColRM.Producto:
                case enumColRM.FC:
                    return (int)refCol;

                case enumColRM.TotalPesoNeto:
                case enumColRM.TotalPesoBruto:
                case enumColRM.FUnidadCompra:
                case enumColRM.PrecioUnidadC:
                case enumColRM.FechaPrecioUnidadC:
                case enumColRM.Subtotal:
                case enumColRM.Adicion:
                case enumColRM.Cancelacion:
                case enumColRM.Total:
                case enumColRM.CostoNeto:
                case enumColRM.Costo:
                    // With 3 groups every trailing column moves 3 places right to make room for
                    // the group columns.
                    return ((int)refCol) + Grupos.Count;

                case enumColRM.ColInicialGrupos:
                    return 6;

                case enumColRM.ColFinalGrupos:
                    // With 3 groups the block spans columns 6 to 8.
                    return 6 + (Grupos.Count - 1);
            }
            // Unmapped values give column 0.
            return 0;
        }

        #endregion Funciones

        #region Formatos

        /// <summary>
        /// Each style starts from the visible format of cell (1,1) and registers a new format with
        /// AddFormat, returning its index. This one is bold with medium borders, centered and
        /// wrapped, for headers.
        /// </summary>
        private int GetStyleTitle()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Font.Style = TFlxFontStyles.Bold;
            //
            f.Borders.Left.Style = TFlxBorderStyle.Medium;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Medium;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Medium;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Medium;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //ALINEACION
            f.HAlignment = THFlxAlignment.center;
            f.VAlignment = TVFlxAlignment.center;
            //
            f.WrapText = true;

            return xls.AddFormat(f);
        }

        /// <summary>
        /// Same as GetStyleTitle but with thin borders, used for the counts table title.
        /// </summary>
        private int GetStyleTitleTable()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Font.Style = TFlxFontStyles.Bold;
            //
            f.Borders.Left.Style = TFlxBorderStyle.Thin;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Thin;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Thin;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //ALINEACION
            f.HAlignment = THFlxAlignment.center;
            f.VAlignment = TVFlxAlignment.center;
            //
            f.WrapText = true;

            return xls.AddFormat(f);
        }

        /// <summary>
        /// Bold, medium borders and two decimals with thousands separators, for the cost totals.
        /// </summary>
        private int GetStyleTotalCost()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Font.Style = TFlxFontStyles.Bold;
            //
            f.Borders.Left.Style = TFlxBorderStyle.Medium;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Medium;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Medium;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Medium;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //ALINEACION
            f.HAlignment = THFlxAlignment.center;
            f.VAlignment = TVFlxAlignment.center;
            //
            f.Format = "#,##0.00";
            f.WrapText = true;

            return xls.AddFormat(f);
        }

        /// <summary>
        /// Thin borders only, for text and count cells.
        /// </summary>
        private int GetStyle()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Borders.Left.Style = TFlxBorderStyle.Thin;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Thin;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Thin;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //
            return xls.AddFormat(f);
        }

        /// <summary>
        /// Thin borders with "#,##0.00", so 1234.5 shows as 1,234.50.
        /// </summary>
        private int GetStyleNumber()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Borders.Left.Style = TFlxBorderStyle.Thin;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Thin;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Thin;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //
            f.Format = "#,##0.00";

            return xls.AddFormat(f);
        }

        /// <summary>
        /// Thin borders with "0%", so 0.9 shows as 90%.
        /// </summary>
        private int GetStylePC()
        {
            TFlxFormat f = xls.GetCellVisibleFormatDef(1, 1);
            f.Borders.Left.Style = TFlxBorderStyle.Thin;
            f.Borders.Left.Color = TExcelColor.Automatic;
            //
            f.Borders.Right.Style = TFlxBorderStyle.Thin;
            f.Borders.Right.Color = TExcelColor.Automatic;
            //
            f.Borders.Top.Style = TFlxBorderStyle.Thin;
            f.Borders.Top.Color = TExcelColor.Automatic;
            //
            f.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            f.Borders.Bottom.Color = TExcelColor.Automatic;
            //
            f.Format = "0%";

            return xls.AddFormat(f);
        }

        #endregion Formatos

        /// <summary>
        /// Returns an empty string when the food has no source; otherwise it loads the food group
        /// by its id from the database and returns its name.
        /// </summary>
        internal static string ObtenerCategoria(CIACustomServidor _alm)
        {
            if (_alm.Fuente == null) return "";

            CIAGrupoAlimentos grupo = new CIAGrupoAlimentos();
            grupo.CargarDesdeDB(_alm.Fuente.IdGrupo);
            return grupo.Nombre;
        }
    }
}
