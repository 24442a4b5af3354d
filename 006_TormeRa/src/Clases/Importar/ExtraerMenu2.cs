/*
 * Reads a FlexCel workbook of menus and turns each sheet's rows into a CProyectoMenus tree of
 * plans, containers and foods, optionally collecting per-food nutrient values and total rows for
 * evaluation. ProcesarArchivo picks one sheet, or every visible sheet that is not omitted, and the
 * per-sheet overload reads the hierarchy columns from the top level down: for each level it first
 * blanks repeated labels in the in-memory sheet, then turns the remaining non-empty cells into
 * CeldaE row ranges that bound the level below. Food rows become AlimentoEM objects, and one of
 * three CrearProyectoTemp overloads nests them by row range. The container and food adders find
 * their parent as the last plan and the last node at each level, so nodes must be created parent
 * first, in sheet order. ProyectoImp and the evaluation collections are instance state that
 * nothing here clears between sheets or calls.
 */
namespace TormeRa.Clases.Importar
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using VelvaTix;
    using IxveLin.AnalisisQuimico;
    using IxveLin.Antro;
    using IxveLin.Basicas;
    using IxveLin.Extensiones;
    using IxveLin.ItemArbol;
    using FlexCel.Core;
    using FlexCel.XlsAdapter;
    using TormeRa.Clases.Evaluacion;
    using TormeRa.Dialogos;
    using TormeRa.Importar.Menus;

    public class ExtraerMenu2
    {
        /// <summary>
        /// Instancia del dialogo mensajes
        /// </summary>
        private readonly DlgProcesandoHoja _dlgProcesandoHoja;

        /// <summary>
        /// Set for each sheet to its row count plus 10, and used by GetHijos as the exclusive end
        /// row of the last sibling, so that sibling owns every remaining data row.
        /// </summary>
        private long RowLimit;

        private string Posfijo;

        /// <summary>
        /// The plan that containers and foods are added to: the last node of ProyectoImp.Planes, or
        /// null when there are no plans or that node is not a CIAPlanAlimentacion.
        /// </summary>
        public CIAPlanAlimentacion PlanAlimentacion
        {
            get
            {
                if (ProyectoImp.Planes.Nodos.Count == 0)
                {
                    return null;
                }

                return ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
            }
        }

        /// <summary>
        /// Keyed by the AlimentoEM read from a food row; filled by ObtenerNutrientes only when the
        /// cycle is evaluated, and looked up again when the food is added to the tree.
        /// </summary>
        public Dictionary<AlimentoEM, AlimentoEvaluacion> AlimentosEvaluacion { get; set; } = new Dictionary<AlimentoEM, AlimentoEvaluacion>();

        /// <summary>
        /// Handed to ImportarUtil.AgregarAlimento with every food; after a sheet is built, each
        /// entry's Nombre and AlimentoAnterior are matched against AlimentosEvaluacion.
        /// </summary>
        public List<NewAlmEstandar> lstAlmNoExistentes { get; set; } = new List<NewAlmEstandar>();

        public CProyectoMenus ProyectoImp { get; set; } = new CProyectoMenus(false);

        /// <summary>
        /// Holds one Total node for each total row found by ObtenerRecomendaciones, across all
        /// sheets processed.
        /// </summary>
        public List<AlimentoEvaluacion> RecomendacionesEvaluacion { get; set; } = new List<AlimentoEvaluacion>();

        public ExtraerMenu2(DlgProcesandoHoja dlgProcesandoHoja)
        {
            _dlgProcesandoHoja = dlgProcesandoHoja;
        }

        /// <summary>
        /// Returns the column of the first pair whose key equals val exactly, or -1 when the key is
        /// absent; callers treat -1 as a missing level.
        /// </summary>
        private int GetCol(List<KeyValuePair<string, int>> cols, string val)
        {
            var p = cols.Where(i => i.Key.Equals(val)).ToList();
            if (p.Count > 0)
            {
                return p[0].Value;
            }

            return -1;
        }

        /// <summary>
        /// Opens the file, resolves the sheet named in info and processes either that sheet or
        /// every visible, non-omitted sheet; returns false only when the named sheet lookup throws.
        /// </summary>
        public virtual bool ProcesarArchivo(InfoArchivoListadoMenus info, List<GrupoTemp> pesosGrupos)
        {
            string rutaArchivo = info.RutaArchivo;
            string hojaOrigen = info.Hoja;

            // The workbook lives only in memory and nothing here saves it, so the cells blanked
            // later while removing duplicates do not change the file.
            XlsFile libro = new XlsFile();
            libro.Open(rutaArchivo);

            int hoja = 0;
            // Names are split on commas without trimming, so "Hoja1, Hoja2" yields " Hoja2", which
            // matches no sheet name.
            string[] hojasOmitidas = info.OmitirHojas.Split(',');
            try
            {
                // The named sheet is looked up even when all sheets are imported, so it must exist
                // in both modes.
                hoja = libro.GetSheetIndex(hojaOrigen);
            }
            catch
            {
                return false;
            }

            if (info.ImportarDatosHojas)
            {
                var isOk = false;
                // FlexCel sheet indexes start at 1, so the loop runs from 1 to SheetCount
                // inclusive.
                for (int i = 1; i <= libro.SheetCount; i++)
                {
                    libro.ActiveSheet = i;
                    if (libro.SheetVisible != TXlsSheetVisible.Visible)
                    {
                        continue;
                    }

                    if (hojasOmitidas.FirstOrDefault(o => o.Equals(libro.SheetName)) != null)
                    {
                        continue;
                    }

                    // Each sheet's own name is the fallback menu name when it has no menu column.
                    var isProcesar = ProcesarArchivo(libro, i, info, pesosGrupos, libro.SheetName);
                    // Once one sheet has succeeded the result stays true, while the remaining
                    // sheets are still processed.
                    if (!isOk)
                    {
                        isOk = isProcesar;
                    }
                }

                return isOk;
            }

            // A single named sheet without a menu column gets the default menu name "Menú 1".
            return ProcesarArchivo(libro, hoja, info, pesosGrupos);
        }

        public bool ProcesarArchivo(XlsFile libro, int hoja, InfoArchivoListadoMenus info, List<GrupoTemp> pesosGrupos, string defaultNameMenu = "Menú 1")
        {
            // Row 1 is taken as the header row; data is read from row 2 through RowCount
            // inclusive.
            int fila = 2;

            libro.ActiveSheet = hoja;
            RowLimit = libro.RowCount + 10;
            int colCount = libro.ColCountOnlyData;
            int rowCount = libro.RowCount;

            // Hierarchy columns are found by fixed keys; any that are missing become -1 and drop
            // that level from the tree.
            List<KeyValuePair<string, int>> cols = info.Columnas;
            int colMenu = GetCol(cols, "Menu");
            int colTC = GetCol(cols, "TiempoComida");
            int colComp = GetCol(cols, "Componente");
            int colPreparacion = GetCol(cols, "Preparacion");
            int colAlimento = GetCol(cols, "Alimento");

            int colCodigo = info.ColumnaCodigo;
            int colNombre = info.ColumnaDescripcion;
            int colContratista = info.ColumnaContratista;

            Posfijo = info.Posfijo;

            var colsPesos = new List<KeyValuePair<int, int>>();
            // Starts at the last existing group index so that new groups are numbered after it.
            var indexGrupo = Configuracion.Proyecto.GruposEtarios.Count - 1;
            foreach (var pg in pesosGrupos)
            {
                if (pg.Existente)
                {
                    colsPesos.Add(new KeyValuePair<int, int>(pg.Columna, pg.IndexGrupo));
                }
                else
                {
                    // An age group not yet in the project is appended to the global configuration
                    // once, and later sheets and calls reuse the group with the same name. Its
                    // index continues after the last existing one. Example: with 3 groups, two new
                    // ones get indexes 3 and 4.
                    var indexExistente = Configuracion.Proyecto.GruposEtarios.Cast<GrupoEtario>().ToList().FindIndex(g => g.Nombre == pg.NombreGrupo);
                    if (indexExistente != -1)
                    {
                        colsPesos.Add(new KeyValuePair<int, int>(pg.Columna, indexExistente));
                        continue;
                    }

                    Configuracion.Proyecto.GruposEtarios.Add(new GrupoEtario()
                    {
                        Nombre = pg.NombreGrupo,
                    });
                    indexGrupo++;
                    colsPesos.Add(new KeyValuePair<int, int>(pg.Columna, indexGrupo));
                }
            }

            // With no weight columns configured, the net weight column is read as weights for
            // group 0.
            if (colsPesos.Count == 0)
            {
                colsPesos.Add(new KeyValuePair<int, int>(info.ColumnaPesoNeto, 0));
            }

            // Duplicates in a column are removed from the in-memory sheet before its ObtenerDatos
            // call. ObtenerDatos starts a new group at every non-empty cell, so a label repeated
            // on each row would otherwise give one group per row. Each level is read before the
            // level below it is cleaned, so EliminarDuplicadosPorPadre can use its row ranges.
            EliminarDuplicados(libro, hoja, colMenu, fila, rowCount, this.GetTexto);

            List<CeldaE> lstDatosMenus = (colMenu != -1) ? this.ObtenerDatos(libro, hoja, colMenu, fila, rowCount, this.GetTexto) : null;

            // Without a menu column, one synthetic menu at row 2 with column -1 stands in; as the
            // only entry it spans the whole sheet in GetHijos.
            var _m = lstDatosMenus ?? new List<CeldaE>
            {
                new CeldaE(defaultNameMenu, fila, -1),
            };

            // Meal times are deduplicated per menu, so the same meal name under two different
            // menus is kept in both.
            EliminarDuplicadosPorPadre(libro, hoja, colTC, fila, rowCount, this.GetTexto, _m);

            List<CeldaE> lstDatosTCs = (colTC != -1) ? this.ObtenerDatos(libro, hoja, colTC, fila, rowCount, this.GetTexto) : null;
            // Components take the nearest upper level that exists as their parents: meal times,
            // else menus, else no parent at all.
            var padresComponente = lstDatosTCs ?? lstDatosMenus;
            if (padresComponente != null)
            {
                EliminarDuplicadosPorPadre(libro, hoja, colComp, fila, rowCount, this.GetTexto, padresComponente);
            }
            else
            {
                EliminarDuplicados(libro, hoja, colComp, fila, rowCount, this.GetTexto);
            }

            List<CeldaE> lstDatosComps = (colComp != -1) ? this.ObtenerDatos(libro, hoja, colComp, fila, rowCount, this.GetTexto) : null;
            var padresPreparacion = lstDatosComps ?? lstDatosTCs ?? lstDatosMenus;
            if (padresPreparacion != null)
            {
                EliminarDuplicadosPorPadre(libro, hoja, colPreparacion, fila, rowCount, this.GetTexto, padresPreparacion);
            }
            else
            {
                EliminarDuplicados(libro, hoja, colPreparacion, fila, rowCount, this.GetTexto);
            }

            // Preparations are read in every case, since each build overload nests foods under
            // them.
            List<CeldaE> lstDatosPrep = this.ObtenerDatos(libro, hoja, colPreparacion, fila, rowCount, this.GetTexto);
            List<AlimentoEM> lstAlimentos = this.ObtenerAlimentos(
                                                                    libro,
                                                                    hoja,
                                                                    fila,
                                                                    rowCount,
                                                                    colAlimento,
                                                                    colCodigo,
                                                                    colContratista,
                                                                    info.ColumnaFuente,
                                                                    info.ColumnaDescripcion,
                                                                    colsPesos,
                                                                    info.ColsNutrientes,
                                                                    info.EvaluarCiclo,
                                                                    info.UsarPersonalizados,
                                                                    info.TablaPorDefecto,
                                                                    libro.SheetName,
                                                                    info.TipoPeso);

            if (info.EvaluarCiclo)
            {
                var existeFilaRecomendaciones = false;
                // The second menu is taken as the name for the totals, unless it holds the total
                // text, in which case the first is used. Example: menus "Lunes" and "TOTAL" with
                // TextoTotal "TOTAL" give "Lunes".
                CeldaE filaPrincipal = _m.Count > 1 ? _m[1] : _m[0];
                if (filaPrincipal.Valor.ToString().Contains(info.TextoTotal))
                {
                    filaPrincipal = _m[0];
                }

                // Total rows are searched first in the menu column and, when none is found there
                // or that column is missing, in the preparation column.
                var d = ObtenerRecomendaciones(libro, hoja, colMenu, fila, rowCount, this.GetTexto, info.ColsNutrientes, filaPrincipal.Valor.ToString(), info.TextoTotal, out existeFilaRecomendaciones);
                if (!existeFilaRecomendaciones)
                {
                    d = ObtenerRecomendaciones(libro, hoja, colPreparacion, fila, rowCount, this.GetTexto, info.ColsNutrientes, filaPrincipal.Valor.ToString(), info.TextoTotal, out existeFilaRecomendaciones);
                }
            }

            // The overload is chosen by the levels present: neither meal time nor component gives
            // three levels, both give five, and only one of them gives four with that list
            // standing in as meal times.
            if ((lstDatosTCs == null) && (lstDatosComps == null))
            {
                CrearProyectoTemp(_m, lstDatosPrep, lstAlimentos);
            }
            else if ((lstDatosTCs != null) && (lstDatosComps != null))
            {
                CrearProyectoTemp(_m, lstDatosTCs, lstDatosComps, lstDatosPrep, lstAlimentos);
            }
            else
            {
                CrearProyectoTemp(_m, lstDatosTCs ?? lstDatosComps, lstDatosPrep, lstAlimentos);
            }

            if (info.EvaluarCiclo)
            {
                // After the tree is built, an evaluation entry whose code is blank or matches the
                // contractor code of a food that was not found, and whose name matches that food's
                // name, is marked as not existing.
                this.lstAlmNoExistentes.ForEach(i =>
                {
                    this.AlimentosEvaluacion.Where(j => string.IsNullOrWhiteSpace(j.Key.Codigo) || StrUtil.Comparar(j.Key.Codigo, ImportarUtil.ObtenerCodigoContratista(i.AlimentoAnterior), true)).ToList().ForEach(j =>
                    {
                        if (StrUtil.Comparar(j.Key.Nombre, i.Nombre, true))
                        {
                            j.Value.ExisteAlimento = false;
                        }
                    });
                });
            }

            // Reaching this point always reports success, including after the user cancels the
            // five-level build.
            return true;
        }

        /// <summary>
        /// Builds one AlimentoEM per data row that has a name or a code, with a weight for each
        /// configured age group column and, when evaluating, its nutrient values.
        /// </summary>
        private List<AlimentoEM> ObtenerAlimentos(
                                                    XlsFile libro,
                                                    int hoja,
                                                    int filaInicial,
                                                    int filaFinal,
                                                    int colNombre,
                                                    int colCodigo,
                                                    int colContratista,
                                                    int colFuente,
                                                    int colDescripcion,
                                                    List<KeyValuePair<int, int>> colPesos,
                                                    List<KeyValuePair<IxveLin.Basicas.Nutriente, int>> colsNutrientes,
                                                    bool evaluarCiclo,
                                                    bool usarPersonalizados,
                                                    string tablaPorDefecto,
                                                    string nombreHoja,
                                                    TipoPeso tipoPeso)
        {
            var XF = 0;

            List<AlimentoEM> datos = new List<AlimentoEM>();

            for (int fila = filaInicial; fila <= filaFinal; fila++)
            {
                string nombre = colNombre > 0 ? this.GetTexto(libro.GetCellValue(hoja, fila, colNombre, ref XF))?.ToString() : null;
                string codigo = colCodigo != 0 ? this.GetTexto(libro.GetCellValue(hoja, fila, colCodigo, ref XF))?.ToString() : null;
                string contratistaOriginal = colContratista != 0 ? this.GetTexto(libro.GetCellValue(hoja, fila, colContratista, ref XF))?.ToString() : null;
                string fuente = colFuente != 0 ? this.GetTexto(libro.GetCellValue(hoja, fila, colFuente, ref XF))?.ToString() : null;
                // An empty source cell falls back to the table given as default.
                fuente = fuente ?? tablaPorDefecto;
                string descripcion = colDescripcion != 0 ? this.GetTexto(libro.GetCellValue(hoja, fila, colDescripcion, ref XF))?.ToString() : null;

                // Repeated "INGREDIENTES" header rows and rows with neither name nor code are not
                // foods. Here column 0 means not configured; the name column also treats the -1
                // returned by GetCol as not configured.
                if ((nombre ?? string.Empty).Equals("INGREDIENTES"))
                {
                    continue;
                }

                if ((nombre == null) && (codigo == null))
                {
                    continue;
                }

                var alm = new AlimentoEM(nombre, codigo, fila, contratistaOriginal, fuente, usarPersonalizados, tipoPeso)
                {
                    Descripcion = descripcion,
                };

                // Each weight is stored under its age group index; empty or non-numeric cells give
                // 0.
                colPesos.ForEach(p =>
                {
                    var peso = this.GetDecimal(libro.GetCellValue(hoja, fila, p.Key, ref XF));
                    alm.Pesos.Add(new KeyValuePair<int, decimal>(p.Value, peso));
                });

                if (evaluarCiclo)
                {
                    ObtenerNutrientes(libro, hoja, fila, alm, colsNutrientes, codigo, colNombre, nombreHoja);
                }

                datos.Add(alm);
            }

            return datos;
        }

        /// <summary>
        /// Creates the evaluation record for one food row and stores the row's value for each
        /// configured nutrient column with its cell position.
        /// </summary>
        private void ObtenerNutrientes(
                                        XlsFile libro,
                                        int hoja,
                                        int fila,
                                        AlimentoEM alm,
                                        List<KeyValuePair<IxveLin.Basicas.Nutriente, int>> colsNutrientes,
                                        string codigo,
                                        int colName,
                                        string nombreHoja)
        {
            var alimentoEval = new AlimentoEvaluacion() { AlimentoLectura = alm, CodigoAlm = codigo, Fila = fila, Columna = colName, NombreMenu = nombreHoja };

            // Dictionary.Add throws on a key that is already present, and the nutrient adds below
            // throw likewise if a nutrient appears twice in colsNutrientes.
            this.AlimentosEvaluacion.Add(alimentoEval.AlimentoLectura, alimentoEval);

            var XF = 0;

            foreach (var n in colsNutrientes)
            {
                var valor = this.GetDecimal(libro.GetCellValue(hoja, fila, n.Value, ref XF));
                alimentoEval.Nutrientes.Add(n.Key, new NutrienteEvaluacion() { ENutriente = n.Key, NombreNutriente = n.Key.ToString(), Fila = fila, Columna = n.Value, ValorArchivo = valor });
            }
        }

        /// <summary>
        /// Blanks a cell whose text equals the last non-empty value kept above it, provided fewer
        /// than three empty rows lie between them. Example: "Lunes" at rows 2, 3 and 4 leaves only
        /// row 2; "Lunes" at row 2 and again at row 6 after three empty rows keeps both, so the
        /// second starts a new group.
        /// </summary>
        private void EliminarDuplicados(XlsFile libro, int hoja, int columna, int filaInicial, int filaFinal, Func<object, object> getValue)
        {
            if (columna == -1)
            {
                return;
            }

            var XF = 0;

            object valor = null;
            List<CeldaE> datos = new List<CeldaE>();
            string _valorBase = string.Empty;
            // Counts the empty rows since the last non-empty cell; it is reset at every non-empty
            // cell.
            int limitador = 0;
            for (int fila = filaInicial; fila <= filaFinal; fila++)
            {
                object val = libro.GetCellValue(hoja, fila, columna, ref XF);
                valor = getValue(val);
                if (valor == null)
                {
                    limitador++;
                    continue;
                }

                if (_valorBase == valor.ToString() && limitador < 3)
                {
                    // The XF read from the same cell is written back, so the blanked cell keeps
                    // its format.
                    libro.SetCellValue(hoja, fila, columna, null, XF);
                }
                else
                {
                    _valorBase = valor.ToString();
                }

                limitador = 0;
            }
        }

        /// <summary>
        /// Works like EliminarDuplicados, but the remembered value is reset whenever the rows pass
        /// into the next parent's range. Example: "Desayuno" at row 10 under a menu ending at row
        /// 10 and again at row 11 under the next menu keeps both, where EliminarDuplicados would
        /// blank row 11.
        /// </summary>
        private void EliminarDuplicadosPorPadre(XlsFile libro, int hoja, int columna, int filaInicial, int filaFinal, Func<object, object> getValue, List<CeldaE> padres)
        {
            if (padres.Count == 0)
            {
                return;
            }

            var padre = padres.First();
            if (columna == -1)
            {
                return;
            }

            var XF = 0;

            object valor = null;
            List<CeldaE> datos = new List<CeldaE>();
            string _valorBase = string.Empty;
            int i = 0;
            int limitador = 0;
            for (int fila = filaInicial; fila <= filaFinal; fila++)
            {
                object val = libro.GetCellValue(hoja, fila, columna, ref XF);
                valor = getValue(val);
                if (valor == null)
                {
                    limitador++;
                    continue;
                }

                // Advances over every parent whose range ends above this row, never past the last
                // parent, and forgets the remembered value and the empty-row count.
                while ((fila > padre.UltimaFila) && (i + 1 < padres.Count))
                {
                    i++;
                    limitador = 0;
                    _valorBase = string.Empty;

                    padre = padres[i];
                    if (padres.Count < i)
                    {
                        return;
                    }
                }

                // Cells below the last parent's UltimaFila are never blanked.
                if (_valorBase == valor.ToString() && limitador < 3 && padre.UltimaFila >= fila)
                {
                    libro.SetCellValue(hoja, fila, columna, null, XF);
                }
                else
                {
                    _valorBase = valor.ToString();
                }

                limitador = 0;
            }
        }

        /// <summary>
        /// Returns 0 for null and for any value Convert.ToDecimal rejects; text is parsed with the
        /// current culture.
        /// </summary>
        private decimal GetDecimal(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            try
            {
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Children of obj are the items whose row is at or below obj's row and above the next
        /// sibling's row. Example: menus at rows 2 and 30 with preparations at rows 2, 5 and 31
        /// give the first menu rows 2 and 5 and the second row 31.
        /// </summary>
        private List<CeldaE> GetHijos(List<CeldaE> origen, CeldaE obj, List<CeldaE> data)
        {
            int indexIgual = origen.IndexOf(obj);
            long filaFinal = indexIgual == origen.Count - 1 ? RowLimit : origen[indexIgual + 1].Fila;
            long filaInicio = obj.Fila;

            return data.Where(j => j.Fila >= obj.Fila && j.Fila < filaFinal).ToList();
        }

        /// <summary>
        /// Same row-range rule as the CeldaE overload, applied to food rows.
        /// </summary>
        private List<AlimentoEM> GetHijos(List<CeldaE> origen, CeldaE obj, List<AlimentoEM> data)
        {
            int indexIgual = origen.IndexOf(obj);
            long filaFinal = indexIgual == origen.Count - 1 ? RowLimit : origen[indexIgual + 1].Fila;
            long filaInicio = obj.Fila;

            return data.Where(j => j.Fila >= obj.Fila && j.Fila < filaFinal).ToList();
        }

        /// <summary>
        /// Turns a cell value into trimmed text, with null or whitespace-only values becoming null,
        /// so numbers are compared as text as well.
        /// </summary>
        private object GetTexto(object valor)
        {
            if (valor == null || string.IsNullOrWhiteSpace(valor + string.Empty))
            {
                return null;
            }

            return (valor + string.Empty).Trim();
        }

        /// <summary>
        /// Returns one CeldaE per non-empty cell, each ending on the row before the next one and
        /// the last ending at filaFinal; returns null when the column is missing. Example: values
        /// at rows 2, 7 and 12 with filaFinal 20 give ranges 2–6, 7–11 and 12–20.
        /// </summary>
        private List<CeldaE> ObtenerDatos(XlsFile libro, int hoja, int columna, int filaInicial, int filaFinal, Func<object, object> getValue)
        {
            if (columna == -1)
            {
                return null;
            }

            var XF = 0;

            object valor = null;
            List<CeldaE> datos = new List<CeldaE>();
            for (int fila = filaInicial; fila <= filaFinal; fila++)
            {
                object val = libro.GetCellValue(hoja, fila, columna, ref XF);
                valor = getValue(val);
                if (valor == null)
                {
                    continue;
                }

                CeldaE celdaBase = new CeldaE(valor, fila, columna) { UltimaFila = filaFinal };

                if (datos.Count > 0)
                {
                    // The previous entry is closed only once the next non-empty cell is seen.
                    datos[datos.Count - 1].UltimaFila = fila - 1;
                }

                datos.Add(celdaBase);
            }

            return datos;
        }

        /// <summary>
        /// Each row whose text contains textoBusqueda becomes a Total node named after nombreMenu,
        /// carrying that row's nutrient values; the out flag tells whether any such row was found.
        /// </summary>
        private List<CeldaE> ObtenerRecomendaciones(XlsFile libro, int hoja, int columna, int filaInicial, int filaFinal, Func<object, object> getValue, List<KeyValuePair<IxveLin.Basicas.Nutriente, int>> colsNutrientes, string nombreMenu, string textoBusqueda, out bool existeFilaRecomendaciones)
        {
            existeFilaRecomendaciones = false;

            if (columna == -1)
            {
                return null;
            }

            var XF = 0;

            object valor = null;
            List<CeldaE> datos = new List<CeldaE>();
            for (int fila = filaInicial; fila <= filaFinal; fila++)
            {
                object val = libro.GetCellValue(hoja, fila, columna, ref XF);
                valor = getValue(val);
                if (valor == null)
                {
                    continue;
                }

                // The match uses string.Contains, which is case-sensitive.
                if (!(valor.ToString().Trim().Contains(textoBusqueda)))
                {
                    continue;
                }

                existeFilaRecomendaciones = true;
                var d = new AlimentoEvaluacion() { TipoNodoEvaluacion = ENodoEvaluacion.Total, NombreMenu = nombreMenu };
                this.RecomendacionesEvaluacion.Add(d);

                foreach (var n in colsNutrientes)
                {
                    var objVal = libro.GetCellValue(hoja, fila, n.Value, ref XF);
                    var valDecimal = this.GetDecimal(objVal);
                    d.Nutrientes.Add(n.Key, new NutrienteEvaluacion() { ENutriente = n.Key, NombreNutriente = n.Key.ToString(), Fila = fila, Columna = n.Value, ValorArchivo = valDecimal });
                }
            }

            return datos;
        }

        /// <summary>
        /// Three-level build: menu, then preparation as a level 2 container, then foods at level 3.
        /// </summary>
        private void CrearProyectoTemp(
                            List<CeldaE> _m,
                            List<CeldaE> _p,
                            List<AlimentoEM> _a)
        {
            foreach (CeldaE mObj in _m)
            {
                this.AgregarMenu(mObj.Valor + string.Empty);
                var pObjs = this.GetHijos(_m, mObj, _p);
                foreach (CeldaE pObj in pObjs)
                {
                    this.AgregarContenedor(pObj.Valor + string.Empty, 2);
                    var aObjs = this.GetHijos(_p, pObj, _a);
                    foreach (AlimentoEM aObj in aObjs)
                    {
                        this.AgregarAlimento(aObj, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Four-level build: menu, meal time, preparation, then foods at level 4.
        /// </summary>
        private void CrearProyectoTemp(
                                    List<CeldaE> _m,
                                    List<CeldaE> _tc,
                                    List<CeldaE> _p,
                                    List<AlimentoEM> _a)
        {
            foreach (CeldaE mObj in _m)
            {
                this.AgregarMenu(mObj.Valor + string.Empty);
                var tcObjs = this.GetHijos(_m, mObj, _tc);
                foreach (CeldaE tcObj in tcObjs)
                {
                    this.AgregarTiempoComida(tcObj.Valor + string.Empty);
                    var pObjs = this.GetHijos(_tc, tcObj, _p);
                    foreach (CeldaE pObj in pObjs)
                    {
                        this.AgregarPreparacion(pObj.Valor + string.Empty);
                        var aObjs = this.GetHijos(_p, pObj, _a);
                        foreach (AlimentoEM aObj in aObjs)
                        {
                            this.AgregarAlimento(aObj, 4);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Five-level build: menu, meal time, component and preparation as containers at levels 2
        /// to 4, with foods at level 5; only this path reports menus to the dialog and can be
        /// cancelled.
        /// </summary>
        private void CrearProyectoTemp(
            List<CeldaE> _m,
            List<CeldaE> _tc,
            List<CeldaE> _c,
            List<CeldaE> _p,
            List<AlimentoEM> _a)
        {
            foreach (CeldaE mObj in _m)
            {
                string nombreMenu = mObj.Valor + string.Empty;
                this.AgregarMenu(nombreMenu);
                this._dlgProcesandoHoja.AgregarMenu(nombreMenu);
                var tcObjs = this.GetHijos(_m, mObj, _tc);
                foreach (CeldaE tcObj in tcObjs)
                {
                    this.AgregarContenedor(tcObj.Valor + string.Empty, 2);
                    var cObjs = this.GetHijos(_tc, tcObj, _c);
                    foreach (CeldaE cObj in cObjs)
                    {
                        this.AgregarContenedor(cObj.Valor + string.Empty, 3);
                        var pObjs = this.GetHijos(_c, cObj, _p);
                        foreach (CeldaE pObj in pObjs)
                        {
                            this.AgregarContenedor(pObj.Valor + string.Empty, 4);
                            var aObjs = this.GetHijos(_p, pObj, _a);
                            foreach (AlimentoEM aObj in aObjs)
                            {
                                this.AgregarAlimento(aObj, 5);

                                // Lets the dialog process pending window messages after each food,
                                // so a click on cancel can set Cancelar before the next food.
                                Application.DoEvents();

                                if (this._dlgProcesandoHoja.Cancelar)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a plan that becomes the target for everything added afterwards; a blank name adds
        /// nothing, so later nodes attach to the plan added before.
        /// </summary>
        private void AgregarMenu(string menu, string semana = "")
        {
            if (menu.IsNull() || string.IsNullOrWhiteSpace(menu))
            {
                return;
            }

            this.ProyectoImp.AgregarPlanAlimentacion(menu).NombreSemana = semana;
        }

        /// <summary>
        /// Appends a meal time at the top level of the current plan's diet; a blank name adds
        /// nothing.
        /// </summary>
        private void AgregarTiempoComida(string tc)
        {
            if (tc.IsNull() || string.IsNullOrWhiteSpace(tc))
            {
                return;
            }

            var am = this.PlanAlimentacion.Dieta.GetContenedor();
            am.AgregarContenedor(tc);
        }

        /// <summary>
        /// Appends the preparation under the last node at the top level, so a meal time must
        /// already exist in the current plan.
        /// </summary>
        private void AgregarPreparacion(string preparacion)
        {
            var am1 = this.PlanAlimentacion.Dieta.GetContenedor();
            var am2 = am1.Nodos[am1.Nodos.Count - 1].GetContenedor();
            am2.AgregarContenedor(preparacion);
        }

        /// <summary>
        /// Level 2 adds at the top of the diet, level 3 under its last node, and level 4 under the
        /// last node of that; any other level leaves am null and the call throws.
        /// </summary>
        private void AgregarContenedor(string preparacion, int nivel)
        {
            CIAContenedorDieta am = null;
            switch (nivel)
            {
                case 2:
                    am = this.PlanAlimentacion.Dieta.GetContenedor();
                    break;

                case 3:
                    am = this.PlanAlimentacion.Dieta.GetContenedor().Nodos[this.PlanAlimentacion.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor();
                    break;
                case 4:
                    am = this.PlanAlimentacion.Dieta.GetContenedor().Nodos[this.PlanAlimentacion.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor().Nodos[this.PlanAlimentacion.Dieta.GetContenedor().Nodos[this.PlanAlimentacion.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor().Nodos.Count - 1].GetContenedor();
                    break;
            }

            am.AgregarContenedor(preparacion);
        }

        /// <summary>
        /// Adds a food under the last container reached at the given level, together with its
        /// evaluation record when one exists; nothing is added when there is no plan.
        /// </summary>
        private void AgregarAlimento(AlimentoEM _alimento, int nivel)
        {
            var codigo = _alimento.Codigo;
            var contratista = _alimento.Contratista;
            var nombre = _alimento.Nombre;

            var plan = this.PlanAlimentacion;
            if (plan == null)
            {
                return;
            }

            var alimentoEval = ObtenerAlmEval(_alimento);

            CIAContenedorDieta am1 = null;
            // Level n here resolves to the same container that AgregarContenedor reaches at level
            // n - 1; the food goes into the last container added there (its preparation).
            switch (nivel)
            {
                case 3:
                    am1 = plan.Dieta.GetContenedor();
                    break;
                case 4:
                    am1 = plan.Dieta.GetContenedor().Nodos[plan.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor();
                    break;
                case 5:
                    am1 = plan.Dieta.GetContenedor().Nodos[plan.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor().Nodos[plan.Dieta.GetContenedor().Nodos[plan.Dieta.GetContenedor().Nodos.Count - 1].GetContenedor().Nodos.Count - 1].GetContenedor();
                    break;
            }
            // Moves down into the last container at the resolved level, so one must already have
            // been added there.
            am1 = am1.Nodos[am1.Nodos.Count - 1].GetContenedor();

            ImportarUtil.AgregarAlimento(
                                        _alimento.Nombre,
                                        _alimento.Codigo,
                                        _alimento.Fuente,
                                        _alimento.Pesos,
                                        _alimento.Contratista,
                                        am1,
                                        plan,
                                        this.lstAlmNoExistentes,
                                        _alimento.TipoPeso,
                                        _dlgProcesandoHoja.AgregarError,
                                        alimentoEval,
                                        _alimento.UsarPersonalizados,
                                        _alimento.Descripcion);
        }

        /// <summary>
        /// Returns null when the food has no evaluation record, as happens whenever the cycle is
        /// not evaluated.
        /// </summary>
        private AlimentoEvaluacion ObtenerAlmEval(AlimentoEM alm)
        {
            if (this.AlimentosEvaluacion.ContainsKey(alm))
            {
                return this.AlimentosEvaluacion[alm];
            }

            return null;
        }

        /// <summary>
        /// Returns false for an empty or all-whitespace code and for exactly "0", and true
        /// otherwise; " 0" is not trimmed before the comparison and gives true. The code must not
        /// be null, since Trim is called on it.
        /// </summary>
        protected bool ConsultarEnAlmNoExistentes(string codigo)
        {
            if (codigo.Trim().Length == 0)
            {
                return false;
            }

            var codigosIgnorados = new List<string>()
            {
                "0",
            };

            return !codigosIgnorados.Contains(codigo);
        }
    }
}
