// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace FlexCel.Report
{
    /// <summary>
    /// Fills a template. A named range "__Tabla__" (or "_Tabla_") marks the rows repeated once per
    /// record of the table Tabla; ranges inside it are its details. A cell text "&lt;#Tabla.Campo&gt;"
    /// takes the field of the current record, "&lt;#Nombre&gt;" a value given to SetValue. Formulas
    /// are moved with their rows, and a range over a band grows to cover all its copies.
    /// </summary>
    public class FlexCelReport : Component
    {
        private static readonly Regex Etiqueta = new Regex(@"<#([^<>]*)>", RegexOptions.Compiled);
        /// <summary>
        /// Any reference with a sheet name and "!" in front of it is left as it is here, while
        /// FlexCel also adjusts sheet-qualified references when it inserts rows.
        /// </summary>
        private static readonly Regex Referencia = new Regex(
            @"(?<![A-Za-z0-9_.!$'""])(\$?)([A-Z]{1,3})(\$?)(\d+)(?::(\$?)([A-Z]{1,3})(\$?)(\d+))?(?![A-Za-z0-9_(!])",
            RegexOptions.Compiled);

        private readonly Dictionary<string, VirtualDataTable> _tablas = new Dictionary<string, VirtualDataTable>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> _valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<(string maestro, string detalle, string campoMaestro, string campoDetalle)> _relaciones =
            new List<(string, string, string, string)>();

        /// <summary>When true, a band with no records is removed; otherwise its rows stay, with empty fields.</summary>
        public bool DeleteEmptyRanges { get; set; }

        public void SetValue(string name, object value) => _valores[name] = value;

        public void AddTable(string tableName, VirtualDataTable table) => _tablas[tableName] = table;

        public void AddTable<T>(string tableName, IEnumerable<T> table) =>
            _tablas[tableName] = new ListaVirtualDataTable(tableName, table, typeof(T));

        public void AddRelationship(string masterTable, string detailTable, string masterKeyFields, string detailKeyFields) =>
            _relaciones.Add((masterTable, detailTable, masterKeyFields, detailKeyFields));

        public void Run(ExcelFile workbook)
        {
            // Only an XlsFile works here, because the cast throws for any other ExcelFile, while
            // FlexCel fills any ExcelFile it is given.
            var xls = (XlsFile)workbook;
            var wb = xls.Libro;
            // Every sheet is filled the same way here, while FlexCel reads a sheet named
            // "<#Config>" as a configuration sheet and removes it from the result.
            for (int s = 0; s < wb.NumberOfSheets; s++)
                new Ejecucion(this, wb, wb.GetSheetAt(s), s).Procesar();
        }

        #region Modelo de la plantilla

        private class Banda
        {
            public string Tabla;
            public int Arriba, Abajo;
            public readonly List<Banda> Hijas = new List<Banda>();
            public int Id;
        }

        private class Celda
        {
            public int Col;
            public ICellStyle Estilo;
            public CellType Tipo;
            public object Valor;
            public string Formula;
        }

        private class FilaPlantilla
        {
            public short Alto = -1;
            public ICellStyle Estilo;
            public List<Celda> Celdas = new List<Celda>();
        }

        private class FilaSalida
        {
            public int Plantilla;
            public List<(int banda, int iteracion)> Cadena;
            public Dictionary<int, object> Valores = new Dictionary<int, object>();
        }

        private class Contexto
        {
            public string Tabla;
            public VirtualDataTableState Estado;
            public int Filas;
        }

        #endregion

        private class Ejecucion
        {
            private readonly FlexCelReport _r;
            private readonly IWorkbook _wb;
            private readonly ISheet _hoja;
            private readonly int _indiceHoja;
            private readonly Dictionary<int, FilaPlantilla> _filas = new Dictionary<int, FilaPlantilla>();
            private readonly List<FilaSalida> _salida = new List<FilaSalida>();
            private readonly Dictionary<string, Contexto> _estadosSueltos = new Dictionary<string, Contexto>(StringComparer.OrdinalIgnoreCase);
            private readonly List<(int fila, int col, byte[] imagen)> _imagenes = new List<(int, int, byte[])>();
            private int _ultimaFila;
            private int _siguienteBanda;

            public Ejecucion(FlexCelReport r, IWorkbook wb, ISheet hoja, int indiceHoja)
            {
                _r = r; _wb = wb; _hoja = hoja; _indiceHoja = indiceHoja;
            }

            public void Procesar()
            {
                var bandas = LeerBandas(out var nombres);
                // Rows of a band past the sheet's last row do not exist: they are read as empty.
                _ultimaFila = bandas.Select(b => b.Abajo).DefaultIfEmpty(-1).Max();
                if (!LeerHoja() && bandas.Count == 0) return;

                Generar(0, _ultimaFila, bandas, new List<Contexto>(), new List<(int, int)>(), false);
                Escribir();
                foreach (var n in nombres) _wb.RemoveName(n);
            }

            /// <summary>Reads the rows; true when some cell holds a tag.</summary>
            private bool LeerHoja()
            {
                bool etiquetas = false;
                _ultimaFila = Math.Max(_ultimaFila, _hoja.PhysicalNumberOfRows == 0 ? -1 : _hoja.LastRowNum);
                for (int r = 0; r <= _ultimaFila; r++)
                {
                    var fila = _hoja.GetRow(r);
                    var fp = new FilaPlantilla();
                    _filas[r] = fp;
                    if (fila == null) continue;
                    fp.Alto = fila.Height;
                    fp.Estilo = fila.RowStyle;
                    foreach (var c in fila.Cells)
                    {
                        var celda = new Celda { Col = c.ColumnIndex, Estilo = c.CellStyle, Tipo = c.CellType };
                        if (c.CellType == CellType.Formula) celda.Formula = c.CellFormula;
                        else celda.Valor = XlsFile.Valor(c);
                        if (celda.Valor is string s && s.Contains("<#")) etiquetas = true;
                        fp.Celdas.Add(celda);
                    }
                }
                return etiquetas;
            }

            private List<Banda> LeerBandas(out List<IName> nombres)
            {
                var todas = new List<Banda>();
                nombres = new List<IName>();
                foreach (var n in _wb.GetAllNames())
                {
                    // A "_Tabla_" range copies whole rows here, just as "__Tabla__" does, while
                    // FlexCel inserts only the cells inside a range named with single underscores.
                    var m = Regex.Match(n.NameName ?? "", @"^__?(.+?)__?$");
                    if (!m.Success || !n.NameName.StartsWith("_") || !n.NameName.EndsWith("_")) continue;
                    var formula = n.RefersToFormula ?? "";
                    int excl = formula.LastIndexOf('!');
                    var nombreHoja = excl < 0 ? null : formula.Substring(0, excl).Trim('\'');
                    bool estaHoja = n.SheetIndex == _indiceHoja || (n.SheetIndex < 0 && nombreHoja == _hoja.SheetName);
                    if (!estaHoja) continue;
                    var filas = Regex.Matches(formula.Substring(excl + 1), @"\$?[A-Z]*\$?(\d+)").Cast<Match>()
                        .Select(x => int.Parse(x.Groups[1].Value) - 1).ToList();
                    if (filas.Count == 0) continue;
                    todas.Add(new Banda { Tabla = m.Groups[1].Value, Arriba = filas.Min(), Abajo = filas.Max(), Id = ++_siguienteBanda });
                    nombres.Add(n);
                }
                // Each band goes under the smallest band that holds it.
                var raiz = new List<Banda>();
                foreach (var b in todas.OrderBy(b => b.Abajo - b.Arriba))
                {
                    var padre = todas.Where(p => p != b && p.Arriba <= b.Arriba && b.Abajo <= p.Abajo
                                                 && (p.Abajo - p.Arriba > b.Abajo - b.Arriba || p.Id < b.Id))
                        .OrderBy(p => p.Abajo - p.Arriba).FirstOrDefault();
                    (padre?.Hijas ?? raiz).Add(b);
                }
                foreach (var b in todas) b.Hijas.Sort((a, c) => a.Arriba.CompareTo(c.Arriba));
                raiz.Sort((a, c) => a.Arriba.CompareTo(c.Arriba));
                return raiz;
            }

            private void Generar(int desde, int hasta, List<Banda> bandas, List<Contexto> ctx, List<(int, int)> cadena, bool vacio)
            {
                for (int r = desde; r <= hasta; r++)
                {
                    var banda = bandas.FirstOrDefault(b => b.Arriba == r);
                    if (banda == null)
                    {
                        _salida.Add(LlenarFila(r, ctx, cadena, vacio));
                        continue;
                    }
                    Expandir(banda, ctx, cadena, vacio);
                    r = banda.Abajo;
                }
            }

            private void Expandir(Banda banda, List<Contexto> ctx, List<(int, int)> cadena, bool vacio)
            {
                var estado = vacio ? null : CrearEstado(banda.Tabla, ctx);
                int n = 0;
                if (estado != null)
                {
                    estado.MoveFirst();
                    n = estado.RowCount;
                }
                if (n == 0)
                {
                    if (_r.DeleteEmptyRanges) return;
                    var c0 = new List<Contexto>(ctx) { new Contexto { Tabla = banda.Tabla, Estado = null } };
                    Generar(banda.Arriba, banda.Abajo, banda.Hijas, c0, new List<(int, int)>(cadena) { (banda.Id, 0) }, true);
                    return;
                }
                var c = new List<Contexto>(ctx) { new Contexto { Tabla = banda.Tabla, Estado = estado, Filas = n } };
                for (int i = 0; i < n; i++)
                {
                    estado.Position = i;
                    Generar(banda.Arriba, banda.Abajo, banda.Hijas, c, new List<(int, int)>(cadena) { (banda.Id, i) }, false);
                    estado.MoveNext();
                    estado.Position = i + 1;
                }
            }

            /// <summary>
            /// A registered table, linked to the masters in ctx by the relationships; otherwise a list
            /// property of the current record of an enclosing band.
            /// </summary>
            private VirtualDataTableState CrearEstado(string tabla, List<Contexto> ctx)
            {
                if (_r._tablas.TryGetValue(tabla, out var t))
                {
                    var links = new List<TMasterDetailLink>();
                    foreach (var rel in _r._relaciones.Where(x => string.Equals(x.detalle, tabla, StringComparison.OrdinalIgnoreCase)))
                    {
                        var maestro = ctx.LastOrDefault(x => string.Equals(x.Tabla, rel.maestro, StringComparison.OrdinalIgnoreCase));
                        if (maestro?.Estado == null) continue;
                        links.Add(new TMasterDetailLink(maestro.Estado,
                            Columna(maestro.Estado.TableData, rel.campoMaestro), Columna(t, rel.campoDetalle)));
                    }
                    return t.CreateState(null, links.ToArray(), null);
                }
                for (int i = ctx.Count - 1; i >= 0; i--)
                {
                    if (!(ctx[i].Estado is ListaVirtualDataTableState le)) continue;
                    var fila = le.FilaActual;
                    var prop = fila?.GetType().GetProperty(tabla);
                    if (prop == null || prop.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(prop.PropertyType))
                        continue;
                    var lista = new ListaVirtualDataTable(tabla, (IEnumerable)prop.GetValue(fila, null),
                        ListaVirtualDataTable.TipoElemento(prop.PropertyType));
                    return lista.CreateState(null, null, null);
                }
                throw new ArgumentException($"La tabla \"{tabla}\" no existe en el reporte.");
            }

            private static int Columna(VirtualDataTable t, string campo)
            {
                int c = t.GetColumn(campo);
                if (c < 0) throw new ArgumentException($"La columna \"{campo}\" no existe en la tabla \"{t.TableName}\".");
                return c;
            }

            private FilaSalida LlenarFila(int r, List<Contexto> ctx, List<(int, int)> cadena, bool vacio)
            {
                var fs = new FilaSalida { Plantilla = r, Cadena = cadena };
                foreach (var celda in _filas[r].Celdas)
                {
                    if (!(celda.Valor is string texto) || !texto.Contains("<#")) continue;
                    var ms = Etiqueta.Matches(texto);
                    if (ms.Count == 1 && ms[0].Value == texto.Trim())
                    {
                        fs.Valores[celda.Col] = ValorEtiqueta(ms[0].Groups[1].Value.Trim(), ctx, vacio);
                        continue;
                    }
                    fs.Valores[celda.Col] = Etiqueta.Replace(texto, m =>
                        Convert.ToString(ValorEtiqueta(m.Groups[1].Value.Trim(), ctx, vacio), CultureInfo.CurrentCulture));
                }
                return fs;
            }

            private object ValorEtiqueta(string etiqueta, List<Contexto> ctx, bool vacio)
            {
                int punto = etiqueta.IndexOf('.');
                if (punto < 0)
                {
                    // Any tag without a dot is looked up only among the names given to SetValue
                    // here, so FlexCel tags such as "<#if(...)>", "<#format cell>" or "<#delete
                    // row>" throw unless SetValue was given that exact name, instead of being
                    // carried out.
                    if (_r._valores.TryGetValue(etiqueta, out var v)) return v;
                    throw new ArgumentException($"La etiqueta <#{etiqueta}> no tiene valor en el reporte.");
                }
                var tabla = etiqueta.Substring(0, punto);
                var campo = etiqueta.Substring(punto + 1);
                var c = ctx.LastOrDefault(x => string.Equals(x.Tabla, tabla, StringComparison.OrdinalIgnoreCase));
                if (c == null && !vacio && !_estadosSueltos.TryGetValue(tabla, out c))
                {
                    // A tag outside any band of its table reads the table's first record.
                    var suelto = CrearEstado(tabla, ctx);
                    suelto.MoveFirst();
                    suelto.Position = 0;
                    c = new Contexto { Tabla = tabla, Estado = suelto, Filas = suelto.RowCount };
                    _estadosSueltos.Add(tabla, c);
                }
                var estado = c?.Estado;
                if (estado == null || estado.Position >= c.Filas) return null;
                return estado.GetValue(Columna(estado.TableData, campo));
            }

            private void Escribir()
            {
                // Where each template row went, with the band copies it belongs to.
                var destinos = new Dictionary<int, List<(int fila, List<(int, int)> cadena)>>();
                for (int k = 0; k < _salida.Count; k++)
                {
                    if (!destinos.TryGetValue(_salida[k].Plantilla, out var l)) destinos[_salida[k].Plantilla] = l = new List<(int, List<(int, int)>)>();
                    l.Add((k, _salida[k].Cadena));
                }
                var combinadas = new List<CellRangeAddress>();
                for (int i = _hoja.NumMergedRegions - 1; i >= 0; i--)
                {
                    combinadas.Add(_hoja.GetMergedRegion(i));
                    _hoja.RemoveMergedRegion(i);
                }
                for (int r = _ultimaFila; r >= 0; r--)
                {
                    var fila = _hoja.GetRow(r);
                    if (fila != null) _hoja.RemoveRow(fila);
                }

                for (int k = 0; k < _salida.Count; k++)
                {
                    var fs = _salida[k];
                    var fp = _filas[fs.Plantilla];
                    if (fp.Alto < 0 && fp.Celdas.Count == 0) continue;
                    var fila = _hoja.CreateRow(k);
                    if (fp.Alto >= 0) fila.Height = fp.Alto;
                    if (fp.Estilo != null) fila.RowStyle = fp.Estilo;
                    foreach (var celda in fp.Celdas)
                    {
                        var c = fila.CreateCell(celda.Col);
                        if (celda.Estilo != null) c.CellStyle = celda.Estilo;
                        if (celda.Formula != null)
                        {
                            c.SetCellFormula(MoverFormula(celda.Formula, fs.Cadena, destinos));
                            continue;
                        }
                        var valor = fs.Valores.TryGetValue(celda.Col, out var v) ? v : celda.Valor;
                        if (valor is byte[] imagen)
                        {
                            _imagenes.Add((k, celda.Col, imagen));
                            valor = null;
                        }
                        if (celda.Tipo == CellType.Error && !fs.Valores.ContainsKey(celda.Col)) continue;
                        XlsFile.AsignarValor(_wb, c, valor);
                    }
                }

                foreach (var reg in combinadas)
                {
                    if (!destinos.TryGetValue(reg.FirstRow, out var inicios)) continue;
                    foreach (var (k, _) in inicios)
                    {
                        int alto = reg.LastRow - reg.FirstRow;
                        bool completa = Enumerable.Range(0, alto + 1)
                            .All(d => k + d < _salida.Count && _salida[k + d].Plantilla == reg.FirstRow + d);
                        if (completa && (alto > 0 || reg.FirstColumn != reg.LastColumn))
                            _hoja.AddMergedRegion(new CellRangeAddress(k, k + alto, reg.FirstColumn, reg.LastColumn));
                    }
                }

                if (_imagenes.Count > 0)
                {
                    var dibujo = _hoja.DrawingPatriarch ?? _hoja.CreateDrawingPatriarch();
                    foreach (var (fila, col, imagen) in _imagenes)
                    {
                        var anclaje = _wb.GetCreationHelper().CreateClientAnchor();
                        anclaje.Row1 = fila;
                        anclaje.Col1 = col;
                        dibujo.CreatePicture(anclaje, _wb.AddPicture(imagen, PictureType.PNG)).Resize();
                    }
                }
            }

            private static bool Compatibles(List<(int, int)> a, List<(int, int)> b)
            {
                foreach (var (banda, it) in a)
                    foreach (var (banda2, it2) in b)
                        if (banda == banda2 && it != it2) return false;
                return true;
            }

            /// <summary>
            /// Moves each reference to where its row went: to the copy in the same band record, and a
            /// range to all its copies. Rows past the template move by the rows added.
            /// </summary>
            private string MoverFormula(string formula, List<(int, int)> cadena,
                Dictionary<int, List<(int fila, List<(int, int)> cadena)>> destinos)
            {
                int delta = _salida.Count - (_ultimaFila + 1);

                int Uno(int r, bool ultimo)
                {
                    if (r > _ultimaFila) return r + delta;
                    if (destinos.TryGetValue(r, out var l))
                    {
                        var comp = l.Where(x => Compatibles(cadena, x.cadena)).ToList();
                        if (comp.Count == 0) comp = l;
                        return ultimo ? comp.Last().fila : comp.First().fila;
                    }
                    // The row was in a band that was removed: the reference goes to where it would be.
                    var siguiente = destinos.Keys.Where(x => x > r).DefaultIfEmpty(_ultimaFila + 1).Min();
                    return siguiente > _ultimaFila ? siguiente + delta : destinos[siguiente].First().fila;
                }

                return Referencia.Replace(formula, m =>
                {
                    int r1 = int.Parse(m.Groups[4].Value) - 1;
                    if (!m.Groups[8].Success)
                        return m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value + (Uno(r1, false) + 1);
                    int r2 = int.Parse(m.Groups[8].Value) - 1;
                    var filas = destinos.Where(d => d.Key >= r1 && d.Key <= r2)
                        .SelectMany(d => d.Value).Where(x => Compatibles(cadena, x.cadena)).Select(x => x.fila).ToList();
                    int n1 = filas.Count > 0 ? filas.Min() : Uno(r1, false);
                    int n2 = filas.Count > 0 ? filas.Max() : Uno(r2, true);
                    return m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value + (n1 + 1) + ":"
                           + m.Groups[5].Value + m.Groups[6].Value + m.Groups[7].Value + (n2 + 1);
                });
            }
        }
    }
}
