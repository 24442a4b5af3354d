/*
 * Builds an Excel report from a set of menus and age groups, in one of two forms. CreateReport
 * collects the distinct foods of all menus, stores each food's truncated net weight per group and
 * menu in BaseAlimentos, and has IORepListaMercado write the main sheet, which is then named
 * "Servicios". With no ParametrosListaMercado on ReporteWizard, one sheet per menu is added whose
 * formulas read servings, conversion factors and prices from cells of that main sheet. Otherwise a
 * separate workbook is built from PlantillaRemision.xlsx, with one sheet per parameter and a final
 * "Total" sheet. Several steps set the current group index on shared project objects, so weights
 * are read with the group being processed selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Repositorios;
using FlexCel.Core;
using FlexCel.Report;
using FlexCel.XlsAdapter;
using MenusPlus.Reportes.Base;
using MenusPlus.Reportes.Menus;
using TormeRa;
using TormeRa.Reportes;

namespace MenusPlus.Reportes.Tipos
{
    public class RepListaMercado : ReportePlantillaBase
    {
        /// <summary>
        /// Ordered group names. A group's position sets its column block on menu sheets and which
        /// Covertura1..5 value applies to it.
        /// </summary>
        private List<String> Grupos { get; set; }
        /// <summary>
        /// Menus keyed by Herencia. ToDictionary throws if two menus share a Herencia.
        /// </summary>
        private Dictionary<String, CIACustomMenu> Menus { get; set; }
        /// <summary>
        /// Distinct foods keyed by GetKeyAlimento, built in name order. The Indice numbering of
        /// remission rows follows this order.
        /// </summary>
        private Dictionary<String, CIACustomServidor> Alimentos { get; set; }
        public ReporteWizard ReporteWizard { get; set; }
        /// <summary>
        /// One entry per group, menu and food, holding the truncated net weight read while that
        /// group was selected. CrearReporteRemision looks weights up here by all three keys.
        /// </summary>
        private List<DataBase> BaseAlimentos { get; set; } = new List<DataBase>();
        /// <summary>
        /// Cleaned menu sheet name to sheet index. Every group's block for a menu is written to the
        /// same sheet.
        /// </summary>
        private Dictionary<String, int> HojaMenu { get; set; } = new Dictionary<String, int>();

        public RepListaMercado()
        {
        }

        /// <summary>
        /// ReporteWizard must be set before this call, because its ParametrosListaMercado is read
        /// below. Grupos must be assigned before CargarBaseAlimentos, since that method walks it.
        /// </summary>
        public ExcelFile CreateReport(string plantilla, CIAMenus menus, List<string> grupos, bool guardar)
        {
            ProyectoInterno.SetPlanes(menus);
            ProyectoInterno.NotificarCambioGrupos();

            this.Menus = menus.Nodos.Cast<CIACustomMenu>()
                .ToList().ToDictionary(x => x.Herencia, x => x);

            this.Grupos = grupos;
            this.Alimentos = this.ObtenerAlimentos(this.Menus.Values.ToList());
            CargarBaseAlimentos();

            IORepListaMercado io = new IORepListaMercado(plantilla, Grupos, Menus, Alimentos);
            // BaseAlimentos has to be fully loaded before this write, so CargarBaseAlimentos runs
            // first.
            io.WriteFile(BaseAlimentos, "MPHideData");

            io.xls.SheetName = "Servicios";

            // Menu sheets added by AgregarPreparaciones change the active sheet. The index is kept
            // so the main sheet is active again when the workbook is returned.
            int hojaActiva = io.xls.ActiveSheet;

            if (ReporteWizard.ParametrosListaMercado == null)
            {
                AgregarPreparaciones(io.xls, io.RefMenus, io.RefAlm);
            }
            else
            {
                // The remission report is a new workbook. The main workbook written above is not
                // returned on this path.
                return CrearReporteRemision();
            }
            
            io.xls.ActiveSheet = hojaActiva;

            return io.xls;
        }

        private ExcelFile CrearReporteRemision()
        {
            var pathPlantillas = Configuracion.PathPlantillas;
            var plantillaRemision = $"{pathPlantillas}{Path.DirectorySeparatorChar}PlantillaRemision.xlsx";

            if (!File.Exists(plantillaRemision))
            {
                throw new Exception("No se encontró la plantilla de remisión");
            }
            
            // Running totals of Covertura1..5 across all parameters. CrearPagina adds to them, and
            // they become the coverages of the Total sheet.
            int s1 = 0; 
            int s2 = 0; 
            int s3 = 0; 
            int s4 = 0;
            int s5 = 0;
            
            
            // Takes a 1-based index. Returns null when there are fewer groups than the index,
            // leaving that template field empty.
            string NombreGrupo(int indice)
            {
                if (this.Grupos.Count >= indice)
                {
                    return this.Grupos[indice - 1];
                }

                return null;
            }

            // Coverage for group position indice (1..5). It is 0 when that group does not exist,
            // so unused coverages add nothing to weights or totals.
            int SuministroParametro(int indice, ParametroListaMercado parametro)
            {
                if (Grupos.Count >= indice)
                {
                    switch (indice)
                    {
                        case 1: return parametro.Covertura1;
                        case 2: return parametro.Covertura2;
                        case 3: return parametro.Covertura3;
                        case 4: return parametro.Covertura4;
                        case 5: return parametro.Covertura5;
                    }
                }

                return 0;
            }

            // Opens a fresh copy of the template and loads the header values into reporte. The
            // caller must still add the "Alimento" table and run reporte on the returned workbook.
            XlsFile CrearPagina(ParametroListaMercado parametro, FlexCelReport reporte, bool sumarTotal = true)
            {
                int Suministro(int indice)
                {
                    return SuministroParametro(indice, parametro);
                }

                int SuministroTotal()
                {
                    return Suministro(1) + Suministro(2) + Suministro(3) + Suministro(4) + Suministro(5);
                }

                // Municipality pages pass true. The Total page passes false so its own coverages,
                // which are the sums, are not added again.
                if (sumarTotal)
                {
                    s1 = s1 + Suministro(1);
                    s2 = s2 + Suministro(2);
                    s3 = s3 + Suministro(3);
                    s4 = s4 + Suministro(4);
                    s5 = s5 + Suministro(5);
                }
                
                XlsFile workbook = new XlsFile(true);
                workbook.Open(plantillaRemision);
                
                reporte.SetValue("Centro", parametro.CentroEducativo);
                reporte.SetValue("Unidad", parametro.Unidad);
                reporte.SetValue("Direccion", parametro.Direccion);
                reporte.SetValue("Operador", parametro.Operador);
                reporte.SetValue("Municipio", parametro.Municipio);
                reporte.SetValue("Celular", parametro.Celular);
                
                // ST is the sum of the five coverages. Example: coverages 100, 50, 0, 0, 0 give ST
                // 150.
                reporte.SetValue("ST", SuministroTotal());
                reporte.SetValue("S1", Suministro(1));
                reporte.SetValue("S2", Suministro(2));
                reporte.SetValue("S3", Suministro(3));
                reporte.SetValue("S4", Suministro(4));
                reporte.SetValue("S5", Suministro(5));
                
                reporte.SetValue("Grupo1", NombreGrupo(1));
                reporte.SetValue("Grupo2", NombreGrupo(2));
                reporte.SetValue("Grupo3", NombreGrupo(3));
                reporte.SetValue("Grupo4", NombreGrupo(4));
                reporte.SetValue("Grupo5", NombreGrupo(5));
                
                reporte.SetValue("FechaInicial", parametro.SuministroDesde);
                reporte.SetValue("FechaFinal", parametro.SuminitroHasta);
                reporte.SetValue("Menus", parametro.Menus);
                
                reporte.SetValue("Alistamiento", parametro.Alistamiento);
                reporte.SetValue("Despacho", parametro.Despacho);
                reporte.SetValue("Codigo", parametro.Codigo);
                
                return workbook;
            }

            XlsFile xls = new XlsFile(true);
            // Starts with one blank sheet. Each inserted page pushes it one place right, so it
            // ends up last and is deleted at the end.
            xls.NewFile(1);
            bool primeraIteracion = true;
            List<AlimentoRemision> alimentosTotales = new List<AlimentoRemision>();

            // hojas de cada municipio
            foreach (var parametro in ReporteWizard.ParametrosListaMercado)
            {
                // Menu names selected for this parameter. Matching below is exact, so names with
                // spaces around the commas will not match.
                var menus = parametro.Menus.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
                using (FlexCelReport reporte = new FlexCelReport ())
                {
                    XlsFile xlsOrigen = CrearPagina(parametro, reporte, true);

                    List<AlimentoRemision> alms = new List<AlimentoRemision>();
                    int indice = 1;

                    foreach (var alimento in this.Alimentos)
                    {
                        var almM = new AlimentoRemision()
                        {
                            Indice = indice++,
                            Servidor = alimento.Value,
                            AlimentoKey = alimento.Key,
                        };

                        decimal totalPesoNeto = decimal.Zero; 
                        // Only the first five groups are used, matching the five coverage fields
                        // and Peso slots.
                        for (int i = 0; i < this.Grupos.Count; i++)
                        {
                            string grupo = this.Grupos[i];
                            if (i >= 5)
                                break;
                            
                            decimal suministro = SuministroParametro(i + 1, parametro);
                            decimal pesoNetoAlimento = decimal.Zero;
                            decimal fc = alimento.Value.Fuente.FC;
                    
                            foreach (KeyValuePair<string, CIACustomMenu> menu in this.Menus)
                            {
                                if (menus.Contains(menu.Value.Nombre))
                                {
                                    var bd = this.BaseAlimentos.FirstOrDefault(d => d.Grupo == grupo && d.MenuKey == menu.Key && d.AlimentoKey == alimento.Key);
                                    // Net weight times servings divided by the food's FC. Example:
                                    // 50 g, coverage 100 and FC 2 give 2500. A missing entry adds
                                    // zero. If an entry exists and FC is 0, decimal division
                                    // throws DivideByZeroException.
                                    pesoNetoAlimento += bd == null ? decimal.Zero : Convert.ToDecimal(bd.Celda.Valor) * suministro / fc;
                                }
                            }
                    
                            almM.Peso[i] = pesoNetoAlimento;
                            totalPesoNeto += pesoNetoAlimento;
                        }

                        var fuente = alimento.Value.Fuente as CIAAlimento;
                        // Foods whose source is not a CIAAlimento divide by 1, so Cantidad equals
                        // the total weight.
                        decimal cantUnidad = fuente != null ? fuente.CantUnidad : decimal.One;
                        almM.Cantidad = totalPesoNeto / cantUnidad;
                    
                        alms.Add(almM);
                    }
                    
                    // Alimentos totales, acumula todos los valores que se van añadiendo para la hoja total
                    alimentosTotales.AddRange(alms);

                    reporte.AddTable<AlimentoRemision>("Alimento", alms);
                    // Fills the template copy's named ranges with this page's values and rows
                    // before the page is copied into xls.
                    reporte.Run(xlsOrigen);

                    // First page goes to position 1. Each later page goes one position right of
                    // the previous one, so sheets stay in parameter order ahead of the trailing
                    // blank sheet.
                    if (!primeraIteracion)
                    {
                        xls.ActiveSheet += 1;
                    }
                    else
                    {
                        xls.ActiveSheet = 1;
                        primeraIteracion = false;
                    }
                
                    xls.InsertAndCopySheets(1, xls.ActiveSheet, 1, xlsOrigen);

                    // The position prefix keeps names unique when municipalities repeat. Spaces
                    // are removed. Municipio must not be null.
                    var sheetName = $"{xls.ActiveSheet}-{parametro.Municipio.Trim()}".Replace(" ", "");
                    if (sheetName.Length > 31)
                    {
                        // Excel sheet names are limited to 31 characters, so 28 characters plus
                        // "..." gives exactly 31.
                        sheetName = sheetName.Substring(0, 28) + "...";
                    }
                    
                    xls.SheetName = sheetName;
                }
            }

            // Total
            var parametroTotal = new ParametroListaMercado
            {
                Municipio = "TOTAL",
                Covertura1 = s1,
                Covertura2 = s2,
                Covertura3 = s3,
                Covertura4 = s4,
                Covertura5 = s5
            };
            using (FlexCelReport reporte = new FlexCelReport ())
            {
                XlsFile xlsOrigen = CrearPagina(parametroTotal, reporte, false);

                List<AlimentoRemision> alms = new List<AlimentoRemision>();
                int indice = 1;
                // Total rows repeat the food order of the municipality pages, so Indice values
                // line up with them.
                foreach (var alimento in this.Alimentos)
                {
                    var almT = new AlimentoRemision()
                    {
                        Indice = indice++,
                        Servidor = alimento.Value,
                        AlimentoKey = alimento.Key,
                    };

                    // Hoja total: suma los acumulados de alimentos calculados en cada hoja de los municipios
                    foreach (var almTotal in alimentosTotales.Where(almTotal => almTotal.AlimentoKey == almT.AlimentoKey))
                    {
                        almT.Cantidad += almTotal.Cantidad;
                        for (int i = 0; i < 5; i++)
                        {
                            // Each of the five per-group weights is summed separately across all
                            // municipality pages.
                            almT.Peso[i] += almTotal.Peso[i];
                        }
                    }

                    alms.Add(almT);
                }

                reporte.AddTable<AlimentoRemision>("Alimento", alms);
                reporte.Run(xlsOrigen);
                
                xls.ActiveSheet += 1;
                xls.InsertAndCopySheets(1, xls.ActiveSheet, 1, xlsOrigen);
                xls.SheetName = "Total";
            }

            // Borrar la hoja 1 inicial
            xls.ActiveSheet = xls.SheetCount;
            xls.DeleteSheet(1);

            return xls;
        }

        /// <summary>
        /// Must build the same composite key used for refMenus: group name, "¬", then the menu's
        /// Herencia.
        /// </summary>
        private string GetKeyGrupoMenu(string g, string m)
        {
            return g + "¬" + m;
        }
        
        /// <summary>
        /// Converts a row and an EColumnas value to a cell reference through ReporteUtil.
        /// </summary>
        public static string GetCoordenada(int row, EColumnas col) => ReporteUtil.GetCoordenada(row, (int)col);

        /// <summary>
        /// Copies the visible format of cell A1 on the active sheet and adds bold, medium borders,
        /// centering and wrapping. Returns the index to pass to SetCellFormat.
        /// </summary>
        private int GetStyleTitle(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Font.Style = TFlxFontStyles.Bold;
            fmt.Borders.Left.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.HAlignment = THFlxAlignment.center;
            fmt.VAlignment = TVFlxAlignment.center;
            fmt.WrapText = true;
            return xls.AddFormat(fmt);

        }
        /// <summary>
        /// Same A1-based format with thin borders. Used for plain data cells.
        /// </summary>
        private int GetStyle(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            return xls.AddFormat(fmt);
        }
        /// <summary>
        /// Thin-bordered format with wrapping, for long texts such as food names and descriptions.
        /// </summary>
        private int GetStyleWrapText(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.WrapText = true;
            return xls.AddFormat(fmt);
        }
        /// <summary>
        /// Thin-bordered format with a thousands separator and two decimals.
        /// </summary>
        private int GetStyleNumber(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.Format = "#,##0.00";
            return xls.AddFormat(fmt);
        }

        /// <summary>
        /// Keeps the first food seen for each key across all menus. Foods without clients are
        /// skipped, because the key comes from the first client.
        /// </summary>
        private Dictionary<String, CIACustomServidor> ObtenerAlimentos(List<CIACustomMenu> menus)
        {
            var dRes = new Dictionary<String, CIACustomServidor>();

            foreach (var m in menus)
            {
                foreach (CIACustomServidor a in m.Alimentos.Nodos.Cast<CIAItemArbol>())
                {
                    AgregarAlimento(a);
                }
            }

            void AgregarAlimento(CIACustomServidor alimento)
            {
                if ((alimento as CIACustomServidor).Clientes.Count == 0) return;
                var fuente = alimento.Clientes[0];
                var key = GetKeyAlimento(fuente);
                if (!dRes.ContainsKey(key)) dRes.Add(key, alimento);
            }

            // The result is rebuilt from the name-sorted sequence. Later loops enumerate it to
            // number remission rows.
            return dRes.OrderBy(o => o.Value.Nombre).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Keys by the client's ID text. Falls back to NombreFuente and Codigo joined by a comma
        /// when the ID equals the zero GUID checked here.
        /// </summary>
        private string GetKeyAlimento(CIACustomCliente alm)
        {
            if (!alm.ID.ToString().Equals("00000000-0000-0000-0000-000000000000"))
            {
                return alm.ID.ToString();
            }

            return alm.NombreFuente + "," + alm.Codigo;
        }

        /// <summary>
        /// Appends to BaseAlimentos and never clears it, so each report instance should run
        /// CreateReport once.
        /// </summary>
        private void CargarBaseAlimentos()
        {
            this.Grupos.ForEach(grupo =>
            {
                ProcesarGrupo(grupo);
            });
        }

        private void ProcesarGrupo(string grupo)
        {
            // The group index is set on both project objects before any weight is read. This makes
            // the entries recorded under grupo be read with that group selected.
            Configuracion.Proyecto.IndiceGrupoActual =  Configuracion.Proyecto.GruposEtarios.Indice(grupo);
            ProyectoInterno.IndiceGrupoActual = Configuracion.Proyecto.GruposEtarios.Indice(grupo);
            foreach (var menu in this.Menus.ToList())
            {
                foreach (CIACustomServidor alimento in menu.Value.Alimentos.Nodos.Cast<CIAItemArbol>())
                {
                    // Clients are synchronized before the first one is taken. Foods that still
                    // have none are left out of BaseAlimentos.
                    alimento.SincronizarClientes();
                    if (alimento.Clientes.Count == 0)
                        continue;
                    var fuente = alimento.Clientes[0];
                    var key = GetKeyAlimento(fuente);
                    this.BaseAlimentos.Add(new DataBase
                    {
                        Grupo = grupo,
                        MenuKey = menu.Key,
                        AlimentoKey = key,
                        Celda = new Celda
                        {
                            Valor = MathUtil.TruncarDecimal(alimento.GetPesoNetoParticipacion())
                        }
                    });
                }
            }
        }

        /// <summary>
        /// For one group, writes that group's block on every menu sheet. Each block's servings
        /// formulas point at the cell in refMenus for this group and menu. A missing key throws
        /// KeyNotFoundException.
        /// </summary>
        private void AgregarPreparaciones( XlsFile xls, Dictionary<String, Celda> refMenus, String hojaRepListMercado, String grupo, Dictionary<String, Dictionary<String, Celda>> refAlm)
        {
            foreach (CIACustomMenu m in this.Menus.Values)
            {
                AgregarHojaMenu(xls, m.Nombre);

                string kGrupoMenu = GetKeyGrupoMenu(grupo, m.Herencia);

                Celda cMenu = refMenus[kGrupoMenu];

                string refMenu = ReporteUtil.GetCoordenada(cMenu.X, cMenu.Y);
                ProcesarMenu(xls, m, hojaRepListMercado, refMenu, refAlm, grupo);
            }
        }

        /// <summary>
        /// The active sheet's name, "Servicios" here, prefixes every cross-sheet formula. It
        /// contains no spaces, so it works unquoted.
        /// </summary>
        private void AgregarPreparaciones( XlsFile xls, Dictionary<String, Celda> refMenus, Dictionary<String, Dictionary<String, Celda>> refAlm)
        {
            var hojaRepListMercado = xls.SheetName;
            var iGrupoActual = Configuracion.Proyecto.IndiceGrupo;

            var _indice = 0;
            foreach (string grupo in Grupos)
            {
                _indice = Configuracion.Proyecto.GruposEtarios.Indice(grupo);
                Configuracion.Proyecto.IndiceGrupoActual = _indice;
                ProyectoInterno.IndiceGrupoActual = _indice;
                // Listeners are told about the group change before preparations and variables are
                // read for that group.
                ProyectoInterno.NotificarCambioGrupos();

                AgregarPreparaciones(xls, refMenus, hojaRepListMercado, grupo, refAlm);
            }

            // Only Configuracion.Proyecto's index is put back. ProyectoInterno keeps the last
            // group.
            Configuracion.Proyecto.IndiceGrupoActual = iGrupoActual; ;
        }

        private void AgregarHojaMenu(XlsFile xls, string nombreMenu)
        {
            int activeSheet = 0;

            // '/' is not allowed in Excel sheet names. It is replaced by '_', so names that differ
            // only there share a sheet.
            nombreMenu = nombreMenu.Replace('/', '_');

            // A cached sheet is reused so later groups add their column blocks beside earlier ones
            // instead of creating new sheets.
            if (HojaMenu.TryGetValue(nombreMenu, out activeSheet))
            {
                xls.ActiveSheet = activeSheet;
            }
            else
            {
                xls.AddSheet();
                xls.ActiveSheet = xls.SheetCount;
                xls.SheetName = nombreMenu;
                HojaMenu.Add(xls.SheetName, xls.ActiveSheet);
            }
        }

        /// <summary>
        /// Writes one group's block for one menu on the active sheet, starting again at row 1.
        /// Blocks are shifted right by the group's position in Grupos.
        /// </summary>
        private XlsFile ProcesarMenu(XlsFile xls, CIACustomMenu m, String hojaRepListMercado, String refMenu, Dictionary<String, Dictionary<String, Celda>> refAlm, string grupo)
        {
            int Fila = 1;
            int formatTitle = GetStyleTitle(xls);
            int format = GetStyle(xls);
            int formatNumber = GetStyleNumber(xls);
            int formatWrapText = GetStyleWrapText(xls);

            int nroCols = Enum.GetNames(typeof(EColumnas)).Length;
            // Each block takes one column per EColumnas name plus two spare columns. Example: with
            // 10 names, the third group (factor 2) is shifted 24 columns.
            int desplazamientoCols = nroCols + 2;

            int factor = Grupos.IndexOf(grupo);

            int Columna(EColumnas refCol) => (int)refCol + factor * desplazamientoCols;

            void EscribirTitulo(int row, EColumnas col, object val, double _width)
            {
                int refCol = Columna(col);

                if (_width > 0)
                {
                    // Width in 1/256 of a character, with 0.75 added. Example: 15 gives 15.75 ×
                    // 256 = 4032.
                    xls.SetColWidth(refCol, refCol, Convert.ToInt32((_width + 0.75) * 256));
                }

                xls.SetCellFormat(row, refCol, formatTitle);
                xls.SetCellValue(row, refCol, val);
            }

            void EscribirEncabezado(int row, EColumnas col, object val)
            {
                int refCol = Columna(col);
                // The header is merged over the block's full width, nroCols cells starting at the
                // given column.
                int refColFin = refCol + nroCols;
                for (int i = refCol; i < refColFin; i++)
                {
                    xls.SetCellFormat(row, i, formatTitle);
                }

                xls.MergeCells(row, refCol, row, refColFin - 1);
                xls.SetCellValue(row, refCol, val);
            }

            void AplicarFormato(int row, EColumnas col, int _format)
            {
                int refCol = Columna(col);

                xls.SetCellFormat(row, refCol, _format);
            }

            void EscribirCelda(int row, EColumnas col, object val)
            {
                int refCol = Columna(col);
                xls.SetCellFormat(row, refCol, format);
                xls.SetCellValue(row, refCol, val);
            }

            void EscribirTexto(int row, EColumnas col, object val)
            {
                int refCol = Columna(col);
                xls.SetCellFormat(row, refCol, formatWrapText);
                xls.SetCellValue(row, refCol, val);
            }

            void EscribirNumero(int row, EColumnas col, object val)
            {
                int refCol = Columna(col);
                xls.SetCellFormat(row, refCol, formatNumber);
                xls.SetCellValue(row, refCol, val);
            }

            object FormulaPesoBruto(CIACustomCliente _alm)
            {
                object pesoNeto = Variables.VariableAsVariant("PESO_NETO", _alm, false);
                Celda cfc = refAlm[GetKeyAlimento(_alm)]["FACTOR_CONVERSION"];
                string fmt = "=+IF(ISERROR({0}),\"NA\",{0})";
                // PESO_NETO is written as a literal and divided by the food's conversion-factor
                // cell on the main sheet. Errors show as "NA". The variable must be a boxed
                // decimal, or the unboxing cast throws.
                string fml = TextoDecimal((decimal)pesoNeto) + "/" + hojaRepListMercado + "!" + ReporteUtil.GetCoordenada(cfc.X,cfc.Y);
                string formula = String.Format(fmt, fml);
                return new TFormula(formula);
            }
            object FormulaCostoUnidad(CIACustomCliente _alm)
            {
                Celda c_c =  refAlm[GetKeyAlimento(_alm)]["UC_PESO_NETO"];
                string ref_c = ReporteUtil.GetCoordenada(c_c.X, c_c.Y);
                Celda c_d = refAlm[GetKeyAlimento(_alm)]["UC_PRECIO"];
                string ref_d = ReporteUtil.GetCoordenada(c_d.X, c_d.Y);
                // Refers to PesoBruto in the current Fila, so this must be called while Fila is
                // the row being written.
                string ref_g = ReporteUtil.GetCoordenada(Fila, Columna(EColumnas.PesoBruto));
                string fmt = "=+IF(ISERROR({0}),\"NA\",{0})";
                // Price divided by the unit's net weight on the main sheet, times this row's gross
                // weight, gives the food's cost per serving.
                string fml = "(" + hojaRepListMercado + "!" + ref_d + "/" + hojaRepListMercado + "!" + ref_c + ")*" + ref_g;
                string formula = String.Format(fmt, fml);
                return new TFormula(formula);
            }

            void AgregarAlimentos(List<CIAItemArbol> _nodos, string _refPreparacion)
            {
                var l =_nodos.OfType<CIACustomCliente>().ToList();

                // A preparation with no client nodes still takes one empty row. Foods with zero
                // net weight are not written.
                if (l.Count == 0)
                {
                    Fila++;
                }
                foreach (var a in l.Where(a => a.PesoNeto != decimal.Zero))
                {
                    EscribirCelda(Fila, EColumnas.Porcion, a.Porcion);
                    EscribirTexto(Fila, EColumnas.Alimento, a.Nombre);
                    EscribirNumero(Fila, EColumnas.PesoBruto, FormulaPesoBruto(a));
                    // Servings times grams per serving, divided by 1000 for kilograms. Example:
                    // 100 servings of 80 g give 8 kg.
                    EscribirNumero(Fila, EColumnas.TotalPesoBruto, new TFormula("=" + _refPreparacion + "*"+ ReporteUtil.GetCoordenada(Fila,Columna(EColumnas.PesoBruto))+"/1000"));
                    EscribirTexto(Fila, EColumnas.Descripcion, a.Descripcion);
                    EscribirNumero(Fila, EColumnas.CostoUnidad, FormulaCostoUnidad(a));
                    EscribirNumero(Fila, EColumnas.CostoTotal, new TFormula("=" + _refPreparacion + "*" + ReporteUtil.GetCoordenada(Fila, Columna(EColumnas.CostoUnidad))));
                    // The preparation-level columns of food rows only get bordered formats, with
                    // no values.
                    AplicarFormato(Fila, EColumnas.TiempoComida, format);
                    AplicarFormato(Fila, EColumnas.Preparacion, format);
                    AplicarFormato(Fila, EColumnas.CantidadPorPreparacion, format);
                    Fila++;
                }
            }

            // Optional preparations take only their share of the menu's servings. Example: 200
            // servings with Participacion 0.5 give 100.
            object FormulaCantidad(CIAContenedorDieta _pre)
            {
                string f = "";
                if (_pre.Opcional)
                    f = "="+ hojaRepListMercado+"!" + refMenu + "*" + TextoDouble((double)_pre.Participacion);
                else
                {
                    f = "=" + hojaRepListMercado + "!" + refMenu;
                }

                return new TFormula(f);
            }

            // Writes the meal-time name on the current row, then one row per non-empty preparation
            // followed by its food rows.
            void AgregarTiempoComida(CIAContenedorDieta i)
            {
                EscribirTexto(Fila, EColumnas.TiempoComida, i.Nombre);
                var l = ObtenerPreparaciones(i).Where(p => p.PesoNeto != decimal.Zero).ToList();
                foreach (var __pre in l)
                {
                    var pre = (__pre.Opcional ? "(Opcional) " : "") + __pre.Nombre;
                    EscribirTexto(Fila, EColumnas.Preparacion, pre);
                    EscribirNumero(Fila, EColumnas.CantidadPorPreparacion, FormulaCantidad(__pre));
                    string refCantidadPorPreparacion = ReporteUtil.GetCoordenada(Fila, Columna(EColumnas.CantidadPorPreparacion));
                    EscribirNumero(Fila, EColumnas.CostoTotal, new TFormula(
                         $"={refCantidadPorPreparacion}*{ReporteUtil.GetCoordenada(Fila, Columna(EColumnas.CostoUnidad))}"));
                    // The preparation's row is remembered, because its unit cost can be written
                    // only after its food rows exist.
                    int Fila_animaliega = Fila;
                    AplicarFormato(Fila, EColumnas.TiempoComida, formatWrapText);
                    AplicarFormato(Fila, EColumnas.Porcion, format);
                    AplicarFormato(Fila, EColumnas.Alimento, format);
                    AplicarFormato(Fila, EColumnas.PesoBruto, format);
                    AplicarFormato(Fila, EColumnas.TotalPesoBruto, format);
                    AplicarFormato(Fila, EColumnas.Descripcion, format);
                    Fila++;
                    AgregarAlimentos(__pre.Nodos, refCantidadPorPreparacion);
                    int col_fin = Fila - 1;
                    string col_bya = ReporteUtil.GetCoordenada(Fila_animaliega + 1, Columna(EColumnas.CostoUnidad));
                    string col_byb = ReporteUtil.GetCoordenada(col_fin, Columna(EColumnas.CostoUnidad));
                    // The preparation's unit cost is the SUM of CostoUnidad over the food rows
                    // written just below it.
                    EscribirNumero(Fila_animaliega, EColumnas.CostoUnidad, new TFormula("=SUM(" + col_bya + ":" + col_byb + ")"));
                }
            }

            // Row 1 is left blank. Rows 2 and 3 hold the group and menu headers, and row 4 holds
            // the column titles.
            Fila++;
            EscribirEncabezado(Fila, EColumnas.TiempoComida, grupo);
            Fila++;
            EscribirEncabezado(Fila, EColumnas.TiempoComida, m.Nombre);
            Fila++;
            int altoFila = 39;
            // Row height is in twentieths of a point, so 39 points become 780.
            xls.SetRowHeight(Fila, altoFila * 20);
            EscribirTitulo(Fila, EColumnas.TiempoComida, "Tiempo de Comida", 15);
            EscribirTitulo(Fila, EColumnas.Preparacion, "Preparación", 22);
            EscribirTitulo(Fila, EColumnas.CantidadPorPreparacion, "Servicios por Preparación", 13);
            EscribirTitulo(Fila, EColumnas.Porcion, "Porción", 10);
            EscribirTitulo(Fila, EColumnas.Alimento, "Alimento", 32);
            EscribirTitulo(Fila, EColumnas.PesoBruto, "Peso Bruto (g)", 9);
            EscribirTitulo(Fila, EColumnas.TotalPesoBruto, "Total Peso Bruto (Kg)", 12);
            EscribirTitulo(Fila, EColumnas.Descripcion, "Descripción", 40);
            EscribirTitulo(Fila, EColumnas.CostoUnidad, "Costo Unidad", 15);
            EscribirTitulo(Fila, EColumnas.CostoTotal, "Costo Total", 20);
            Fila++;

            var tiempos = m.Cliente.Nodos.OfType<CIAContenedorDieta>().ToList();

            tiempos.ForEach(AgregarTiempoComida);

            return xls;
        }
        
        /// <summary>
        /// Flattens a meal time one level. A child with container children contributes those
        /// children, and a child without them is a preparation itself.
        /// </summary>
        private List<CIAContenedorDieta> ObtenerPreparaciones(CIAContenedorDieta nodo)
        {
            List<CIAContenedorDieta> res = new List<CIAContenedorDieta>();

            void AgregarPreparacion(CIAContenedorDieta i)
            {
                List<CIAContenedorDieta> l = i.Nodos.OfType<CIAContenedorDieta>().ToList();
                if (l.Count > 0)
                {
                    res.AddRange(l);
                }
                else
                {
                    res.Add(i);
                }
            }

            nodo.Nodos.OfType<CIAContenedorDieta>().ToList().ForEach(AgregarPreparacion);
            return res;
        }

        /// <summary>
        /// Invariant culture keeps '.' as the decimal separator in formula text on any system
        /// locale.
        /// </summary>
        internal static string TextoDouble(double _val) => _val.ToString(System.Globalization.CultureInfo.InvariantCulture);
        internal static string TextoDecimal(decimal _val) => _val.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
